/*
 * Contract for remote storage of export settings: list every ExportConfig, remove one by name, and
 * save one with a success flag.
 */
namespace Octopus.Plugin.Management
{
    using System.Collections.Generic;

    using Octopus.Plugin.Contract;

    public interface IExportConfigRemoteStorage
    {
        List<ExportConfig> GetAllExportConfig();

        void RemoveConfig(string configName);

        bool SaveExportConfig(ExportConfig config);
    }
}
