/*
 * Holds all export task settings in a static dictionary keyed by ConfigId and keeps them in one of
 * two backends: the online store when ConfigRemoteStorage is set, otherwise one file per config in
 * the export_settings folder. Load fills the cache from whichever backend is set at that moment,
 * and removals go to both the backend and the cache.
 */
using Octopus.Common;
using Octopus.Plugin.Contract;
using Octopus.Plugin.Management.Utils;
using System;
using System.Collections.Generic;
using System.IO;

namespace Octopus.Plugin.Management
{
    internal class StandardExportConfigManager
    {
        /// <summary>
        /// 导出配置缓存
        /// </summary>
        private static Dictionary<string, ExportConfig> _allExportConfig = new Dictionary<string, ExportConfig>();

        private StandardExportConfigManager()
        {
        }

        private static StandardExportConfigManager instance = new StandardExportConfigManager();

        internal static StandardExportConfigManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Null means local files; PluginSystem.Initialize sets it.
        /// </summary>
        internal IExportConfigRemoteStorage ConfigRemoteStorage
        {
            get;
            set;
        }

        internal void Load()
        {
            LoadExportConfig();
        }

        internal List<ExportConfig> GetAllExportConfig()
        {
            // A copy of the values, so callers can change the list without touching the cache.
            return new List<ExportConfig>(_allExportConfig.Values);
        }

        internal void RemoveConfig(string configId)
        {
            if (ConfigRemoteStorage != null)
            {
                ConfigRemoteStorage.RemoveConfig(configId);
            }
            else
            {
                // The file is named by the config id, and File.Delete raises no error when that
                // file is absent.
                File.Delete(Path.Combine(PluginSystem.ExportConfigStorage, configId));
            }
            // Dictionary.Remove does nothing for an id that is not cached.
            _allExportConfig.Remove(configId);
        }

        internal ExportConfig GetConfig(string configId)
        {
            // Throws KeyNotFoundException for an unknown id.
            return _allExportConfig[configId];
        }

        internal void SaveExportConfig(ExportConfig config)
        {
            if (ConfigRemoteStorage != null)
            {
                ConfigRemoteStorage.SaveExportConfig(config);
                // Add throws ArgumentException if the id is already cached;
                // PluginSystem.SaveExportConfig gives every config a new GUID first.
                _allExportConfig.Add(config.ConfigId, config);
            }
            else
            {
                // One file per config, named by its id with no extension; StreamWriter overwrites
                // an existing file.
                string configFile = Path.Combine(PluginSystem.ExportConfigStorage, config.ConfigId);
               
                try
                {
                    using (TextWriter writer = new StreamWriter(configFile))
                    {
                        writer.Write(SerializerHelper.SerializerToString(config));
                        writer.Flush();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                _allExportConfig[config.ConfigId] = config;
            }
        }

        private void LoadExportConfig()
        {
            if (ConfigRemoteStorage == null)
            {
                if (!Directory.Exists(PluginSystem.ExportConfigStorage))
                {
                    // Created on first load, so the listing below and later saves have a folder.
                    Directory.CreateDirectory(PluginSystem.ExportConfigStorage);
                }
                string[] configFiles = Directory.GetFiles(PluginSystem.ExportConfigStorage);
                foreach (string configFile in configFiles)
                {
                    try
                    {
                        // The key comes from the ConfigId in the file's content, not from the
                        // file's name; when two files carry the same id, the one read later wins.
                        ExportConfig config = SerializerHelper.Deserialze<ExportConfig>(configFile);
                        if (_allExportConfig.ContainsKey(config.ConfigId))
                        {
                            _allExportConfig[config.ConfigId] = config;
                        }
                        else
                        {
                            _allExportConfig.Add(config.ConfigId, config);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An unreadable file is logged and skipped.
                        LogHelper.LogError(ex);
                    }
                }
            }
            else
            {
                var configs = ConfigRemoteStorage.GetAllExportConfig();
                // A null list from the store loads nothing.
                if (configs != null)
                {
                    foreach (ExportConfig config in configs)
                    {
                        if (_allExportConfig.ContainsKey(config.ConfigId))
                        {
                            _allExportConfig[config.ConfigId] = config;
                        }
                        else
                        {
                            _allExportConfig.Add(config.ConfigId, config);
                        }
                    }
                }
            }
        }
    }
}
