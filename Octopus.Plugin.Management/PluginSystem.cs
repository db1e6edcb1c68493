/*
 * Static entry point of the plugin system. It forwards plugin lookups to the plugin manager and
 * export-setting operations to the config manager, and keeps an in-memory list of configs whose
 * automatic export has been started. Starting and stopping are done only by raising events, so the
 * code that runs an export must subscribe; with no subscriber nothing is started or recorded.
 * Initialize must run before Load, because the config manager picks local files or online storage
 * at load time.
 */
using Octopus.Plugin.Contract;
using System;
using System.Collections.Generic;

namespace Octopus.Plugin.Management
{
    public class PluginSystem
    {
        #region Fields
        internal static string PluginLocation
        {
            get { return _pluginStorage; }
        }

        internal static string ExportConfigStorage
        {
            get { return _exportConfigStorage; }
        }

        /// <summary>
        /// Relative folder names, resolved against the process's current directory.
        /// </summary>
        private static string _pluginStorage = "plugins";
        private static string _exportConfigStorage = "export_settings";

        /// <summary>
        /// Ids of configs started through StartAutoExport; the list lasts only as long as the
        /// process.
        /// </summary>
        private static List<string> StartedConfigs = new List<string>();

        #endregion

        #region Events

        public delegate void ExportConfigRemoved(string configId);
        /// <summary>
        /// 存储移除时事件
        /// </summary>
        public static event ExportConfigRemoved OnExportConfigRemoved;

        public delegate void StartExportTask(ExportConfig config);
        /// <summary>
        /// 开始线上自动导出任务事件
        /// </summary>
        public static event StartExportTask OnStartExportTask;

        public delegate void StopExportTask(string configId);
        /// <summary>
        /// 停止线上自动导出任务事件
        /// </summary>
        public static event StopExportTask OnStopExportTask;
        
        #endregion

        public static bool IsInitialized
        {
            // True only after Initialize with a non-null remote storage; Initialize(null) loads
            // plugins but keeps settings in local files and leaves this false.
            get { return StandardExportConfigManager.Instance.ConfigRemoteStorage != null; }
        }

        /// <summary>
        /// 初始化插件系统，可以传入线上存储管理对象
        /// </summary>
        /// <param name="remoteStorage">线上存储管理对象</param>
        public static void Initialize(IExportConfigRemoteStorage remoteStorage)
        {
           
            StandardDataExporterPluginManager.Instance.Load();
            // Sets the backend that StandardExportConfigManager.Load, later saves and removals
            // use.
            StandardExportConfigManager.Instance.ConfigRemoteStorage = remoteStorage;
        }

        /// <summary>
        /// 手动调用加载已经配置的插件
        /// </summary>
        public static void Load()
        {
            StandardExportConfigManager.Instance.Load();
        }

        /// <summary>
        /// 所有的导出插件列表
        /// </summary>
        /// <returns></returns>
        public static List<PluginDetail> GetExportPlugins()
        {
            return StandardDataExporterPluginManager.Instance.DataExportPlugins;
        }

        /// <summary>
        /// 获取导出插件
        /// </summary>
        /// <param name="name">插件名称</param>
        /// <returns></returns>
        public static DataExportPlugin GetExporter(string name)
        {
            return StandardDataExporterPluginManager.Instance.GetPluginByName(name);
        }

        /// <summary>
        /// 根据插件类型获取插件
        /// </summary>
        /// <param name="type">需要获取的插件类型</param>
        /// <returns></returns>
        public static IDataExportPlugin GetExporterByType(string type)
        {
            return StandardDataExporterPluginManager.Instance.GetPluginByType(type);
        }

        /// <summary>
        /// 根据Id移除导出任务设置.
        /// </summary>
        /// <param name="configId">任务Id</param>
        public static void RemoveExportConfig(string configId)
        {
            StandardExportConfigManager.Instance.RemoveConfig(configId);
            // A removed config also stops counting as started, but only OnExportConfigRemoved is
            // raised, not OnStopExportTask.
            StartedConfigs.Remove(configId);
            if (OnExportConfigRemoved != null)
            {
                OnExportConfigRemoved(configId);
            }
        }

        /// <summary>
        /// 获取导出任务设置
        /// </summary>
        /// <param name="configId">任务Id</param>
        /// <returns>任务设置实体</returns>
        public static ExportConfig GetExportConfig(string configId)
        {
            // Throws KeyNotFoundException for an id not in the cache.
            return StandardExportConfigManager.Instance.GetConfig(configId);
        }

        /// <summary>
        /// 保存导出任务设置
        /// </summary>
        /// <param name="config">需要保存的设置</param>
        /// <remarks>
        /// 系统会自动为该设置生成一个新的Id;线上存储下，若已经存在同名的配置，
        /// 则会把同名的配置替换掉</remarks>
        public static void SaveExportConfig(ExportConfig config)
        {
            // A new GUID replaces any existing ConfigId, so saving a loaded config again stores it
            // as a new entry instead of updating the old one.
            config.ConfigId = Guid.NewGuid().ToString();
            StandardExportConfigManager.Instance.SaveExportConfig(config);
        }

        /// <summary>
        /// 获取所有设置
        /// </summary>
        /// <returns>已经保存的所有导出任务设置的列表</returns>
        public static List<ExportConfig> GetAllExportConfig()
        {
            return StandardExportConfigManager.Instance.GetAllExportConfig();
        }

        /// <summary>
        /// 启动线上任务
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public static void StartAutoExport(string configId)
        {
            if (OnStartExportTask != null)
            {
                // GetExportConfig throws for an unknown id, and the id is recorded only after
                // every handler returns without throwing.
                OnStartExportTask(GetExportConfig(configId));
                StartedConfigs.Add(configId);
            }
        }

        /// <summary>
        /// 停止线上任务
        /// </summary>
        /// <param name="configId"></param>
        public static void StopAutoExport(string configId)
        {
            if (OnStopExportTask != null)
            {
                // Without a subscriber this block is skipped and the id stays recorded as started.
                OnStopExportTask(configId);
                StartedConfigs.Remove(configId);
            }
        }

        /// <summary>
        /// 查询线上任务状态
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public static bool CheckAutoExportStarted(string configId)
        {
            // Reflects only Start, Stop and Remove calls made in this process, not whether an
            // export is actually running.
            return StartedConfigs.Contains(configId);
        }
    }
}
