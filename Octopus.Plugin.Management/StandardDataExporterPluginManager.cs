/*
 * Keeps the in-process registry of exporter add-ins as a singleton. Load walks each subfolder of
 * the plugin folder, loads its DLLs into the current AppDomain and reads that folder's plugin.xml.
 * Register copies a new add-in folder into place, loads its DLLs and validates it before writing
 * plugin.xml. Both paths end in InitialPlugin, which creates the auto and manual exporter
 * instances by type name and files them in three dictionaries: plugins by name, details by name,
 * and exporters by type name. CreateInstance finds types only in assemblies already loaded, so DLL
 * loading must come first.
 */
using System;
using System.Collections.Generic;
using Octopus.Plugin.Management.Utils;
using System.IO;
using System.Linq;
using System.Reflection;
using Octopus.Resources.Properties;

namespace Octopus.Plugin.Management
{
    public class StandardDataExporterPluginManager : IDataExportPluginManager
    {
        /// <summary>
        /// Name of the descriptor file each plugin folder holds; Register writes it and Load reads
        /// it.
        /// </summary>
        private static string PluginConfigFileName = "plugin.xml";
        
        private static StandardDataExporterPluginManager _instance = new StandardDataExporterPluginManager();
        /// <summary>
        /// Keyed by config.Name; a later InitialPlugin with the same name replaces the entry.
        /// </summary>
        private Dictionary<string, DataExportPlugin> _allPlugins = new Dictionary<string, DataExportPlugin>();
        private Dictionary<string, PluginDetail> _allPluginsDetail = new Dictionary<string, PluginDetail>();
        /// <summary>
        /// Keyed by exporter type name, as looked up by GetPluginByType; the first instance stored
        /// for a type name is kept and later ones are not stored here.
        /// </summary>
        private Dictionary<string, Octopus.Plugin.Contract.IDataExportPlugin> _allExporters = new Dictionary<string, Contract.IDataExportPlugin>();
        /// <summary>
        /// Given to each exporter that InitialPlugin stores in _allExporters.
        /// </summary>
        private Octopus.Plugin.Contract.ILogger Logger = new PluginLogger();

        private StandardDataExporterPluginManager()
        { 
        }

        public static StandardDataExporterPluginManager Instance
        {
            get { return _instance; }
        }

        public void Load()
        {
            DirectoryInfo info = new DirectoryInfo(PluginSystem.PluginLocation);
            if (Directory.Exists(PluginSystem.PluginLocation) == true)
            {
                DirectoryInfo[] dirs = info.GetDirectories();
                if (dirs != null && dirs.Length > 0 )
                {
                    foreach (DirectoryInfo dir in dirs)
                    {
                        
                        FileInfo[] dlls = new DirectoryInfo(dir.FullName).GetFiles("*.dll");
                        foreach (var dll in dlls)
                        {
                            // GetAssemblyName only reads the DLL's identity; the load itself goes
                            // by that name, which CreateInstance later matches.
                            AppDomain.CurrentDomain.Load(AssemblyName.GetAssemblyName(dll.FullName));
                        }
                        // plugin.xml sits next to the DLLs in the same subfolder.
                        DataExportPluginConfig config = SerializerHelper.Deserialze<DataExportPluginConfig>(System.IO.Path.Combine(dir.FullName, PluginConfigFileName));
                        InitialPlugin(config);
                    }
                }
            }
        }

        public List<PluginDetail> DataExportPlugins
        {
            // Returns a new list on each call, so callers can change it without touching the
            // registry.
            get { return _allPluginsDetail.Values.ToList(); }
        }

        public DataExportPlugin GetPluginByName(string name)
        {
            DataExportPlugin plugin;
            // TryGetValue leaves plugin null for an unknown name, so null means not registered.
            _allPlugins.TryGetValue(name, out plugin);
            return plugin;
        }

        public Octopus.Plugin.Contract.IDataExportPlugin GetPluginByType(string type)
        {
            Octopus.Plugin.Contract.IDataExportPlugin exporter;
            _allExporters.TryGetValue(type, out exporter);
            return exporter;
        }

        public bool Register(DataExportPluginConfig config, string pluginLocation, ref string message )
        {
            try
            {
                // Names are unique: an add-in whose name is already registered is refused before
                // any file is copied.
                if (!_allPlugins.ContainsKey(config.Name))
                {
                    string targetLocation = System.IO.Path.Combine(PluginSystem.PluginLocation, config.Name);
                    // Copies the whole source folder, subfolders included, into plugins/<Name>.
                    FileHelper.DirectoryCopy(pluginLocation, targetLocation, true);
                    DirectoryInfo dir = new DirectoryInfo(targetLocation);
                    FileInfo[] dlls = dir.GetFiles("*.dll");
                    foreach (var dll in dlls)
                    {
                        // Loads each top-level DLL from its bytes, so Validate and InitialPlugin
                        // can find its types.
                        AppDomain.CurrentDomain.Load(File.ReadAllBytes(dll.FullName));
                    }
                    // Only the manual exporter type is checked; an unresolvable auto exporter
                    // still registers, with AutoExportPlugin left null.
                    if (Validate(config) == true)
                    {
                        string targetFile = System.IO.Path.Combine(targetLocation, PluginConfigFileName);
                        // Writing plugin.xml lets Load pick the plugin up again on the next start.
                        SerializerHelper.Serialize(targetFile, config);
                        message = "注册成功";
                        InitialPlugin(config);
                        return true;
                    }
                    else
                    {
                        // Removes the copied folder of the rejected add-in.
                        Directory.Delete(targetLocation, true);
                        message = "插件不符合标准";
                        return false;
                    }
                }
                else
                {
                    message = "已存在同名的插件";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while copying, loading or saving is reported through message rather
                // than thrown.
                message = ex.Message;
                return false;
            }
        }

        private void InitialPlugin(DataExportPluginConfig config)
        {
            // A null config registers nothing.
            if (config != null)
            {
                DataExportPlugin dataExportPlugin = new DataExportPlugin();
                // Display names for the automatic and manual variants; the manual one appends a
                // fixed suffix meaning manual.
                dataExportPlugin.AutoName = String.Format(Resources.Properties.Resources.Automatic, config.Name);
                dataExportPlugin.ManualName = String.Format("{0}(手动)", config.Name);
                dataExportPlugin.AutoExportPlugin = CreateInstance(config.Assambly, config.AutoExporter) as Octopus.Plugin.Contract.IAutoExportPlugin;
                // The instance is stored only if it was created and its type name is not yet
                // taken; the DataExportPlugin entry keeps its own instance either way.
                if (dataExportPlugin.AutoExportPlugin != null && !_allExporters.ContainsKey(config.AutoExporter))
                {
                    dataExportPlugin.AutoExportPlugin.Logger = Logger;
                   _allExporters[config.AutoExporter] = dataExportPlugin.AutoExportPlugin;
                }
                dataExportPlugin.ManualExportPlugin = CreateInstance(config.Assambly, config.ManualExporter) as Octopus.Plugin.Contract.IManualExportPlugin;
                if (dataExportPlugin.ManualExportPlugin != null && !_allExporters.ContainsKey(config.ManualExporter))
                {
                    dataExportPlugin.ManualExportPlugin.Logger = Logger;
                    _allExporters[config.ManualExporter] = dataExportPlugin.ManualExportPlugin;
                }
                _allPlugins[config.Name] = dataExportPlugin;
                // PluginType is not set here, so it stays 0.
                _allPluginsDetail[config.Name] = new PluginDetail() { Name = config.Name, DisplayName = config.DisplayName };
            }
        }

        protected bool Validate(DataExportPluginConfig config)
        {
            // Creates a throwaway instance only to test its type.
            object pluginType = CreateInstance(config.Assambly, config.ManualExporter);
            if (pluginType != null && pluginType is Octopus.Plugin.Contract.IManualExportPlugin)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private object CreateInstance(string assemblyName, string type)
        {
            try
            {
                // First throws when no loaded assembly has this simple name, and the catch turns
                // that into null.
                var assembly = AppDomain.CurrentDomain.GetAssemblies().First(x => x.GetName().Name == assemblyName);
                object plugin = null;
                if (assembly != null)
                {
                    // Assembly.CreateInstance returns null when the type name is not found in the
                    // assembly.
                    plugin = assembly.CreateInstance(type);
                }
                return plugin;
            }
            catch
            {
                return null;
            }
        }
    }
}
