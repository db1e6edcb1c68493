/*
 * Contract for the component that loads export plugins, lists them as PluginDetail entries, finds
 * one by name and registers new ones.
 */
namespace Octopus.Plugin.Management
{
    using System.Collections.Generic;
    
    public interface IDataExportPluginManager
    {
        void Load();
        List<PluginDetail> DataExportPlugins { get; }
        DataExportPlugin GetPluginByName(string name);
        bool Register(DataExportPluginConfig config, string pluginLocation, ref string message);
    }
}
