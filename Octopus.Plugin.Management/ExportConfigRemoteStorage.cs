/*
 * Keeps automatic export task settings in the user's online configuration store, as JSON entries
 * of type LocalIterationAutomatic named by each config's ConfigId.
 */
using Octopus.API.SDK;
using Octopus.Common;
using Octopus.Plugin.Contract;
using Octopus.SDK;
using System;
using System.Collections.Generic;

namespace Octopus.Plugin.Management
{
    /// <summary>
    /// 线上存储导出任务设置存储
    /// </summary>
    public class ExportConfigRemoteStorage : IExportConfigRemoteStorage
    {
        /// <summary>
        /// 获取所有自动导出任务
        /// </summary>
        /// <returns></returns>
        public List<ExportConfig> GetAllExportConfig()
        {
            // The ?. turns a missing reply into null, which the method passes on as null rather
            // than as an empty list.
            List<UserConfigInfo> users = UserConfig.Instance.GetConfigListByType(TokenManager.CachedToken, (int)UserConfigurationType.ScheduledExportingConfig)?.Data;
            if (users != null)
            {
                List<ExportConfig> configs = new List<ExportConfig>();
                foreach (var user in users)
                {

                    ExportConfig expConfig = null;
                    try
                    {
                        // An entry that fails to parse is reported and skipped, so one bad entry
                        // does not hide the others.
                        expConfig = JsonSerialization.Instance.DeserializeObject<ExportConfig>(user.Config);
                    }
                    catch(Exception ex)
                    {
                        GlobalCache.ReportException(ex);
                    }
                    if (expConfig != null)
                    {
                        // The stored entry name overrides any ConfigId inside the JSON, so the
                        // name is the identity.
                        expConfig.ConfigId = user.ConfigName;
                        configs.Add(expConfig);
                    }
                }
                return configs;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 移除指定的任务
        /// </summary>
        /// <param name="configName"></param>
        public void RemoveConfig(string configName)
        {
            // Only type and name identify the entry to remove.
            UserConfigInfo user = new UserConfigInfo()
            {
                ConfigType = (int)UserConfigurationType.ScheduledExportingConfig,
                ConfigName = configName
            };
            UserConfig.Instance.RemoveConfig(TokenManager.CachedToken, user);
        }

        /// <summary>
        /// 存储一个导出任务
        /// </summary>
        /// <param name="config"></param>
        public bool SaveExportConfig(ExportConfig config)
        {
            Requires.NotNull(config, "config");
            // ConfigName is the ConfigId, matching how GetAllExportConfig restores ConfigId from
            // the name.
            UserConfigInfo userConfigInfo = new UserConfigInfo()
            {
                Config = JsonSerialization.Instance.SerializeObject(config),
                ConfigName = config.ConfigId,
                ConfigType = (int)UserConfigurationType.ScheduledExportingConfig,
            };
            var result = UserConfig.Instance.SaveConfig(TokenManager.CachedToken, userConfigInfo);
            // Returns the store's success flag.
            return result.IsSuccess;
        }

		/// <summary>
		/// Shared default instance of this storage.
		/// </summary>
		public static IExportConfigRemoteStorage Instance = new ExportConfigRemoteStorage();
    }
}
