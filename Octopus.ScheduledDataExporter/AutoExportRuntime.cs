/*
 * Gives a scheduled export its data and config access for one task. Rows come in pages from a
 * fetcher bound to the task id, with retries and growing waits on failure. SaveConfig stamps that
 * task id into a config before handing it to PluginSystem, and that Source is what the monitor
 * later uses to build the runtime for that config's driver. The user-settings members convert
 * between exporter types and user-config types and call the remote config API with the cached
 * token.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Octopus.API.SDK;
using Octopus.Plugin.Contract;
using Octopus.Plugin.Management;
using Octopus.Common;
using System.Threading;


namespace Octopus.ScheduledDataExporter
{
    public class AutoExportRuntime : BaseLogger, IAutoDataExporterRuntime, IUserConfigStorage
    {
        private string _taskId;
        private List<DataColumn> _schema;
        private UserConfig _configApi = new UserConfig();

        /// <summary>
        /// Only this constructor sets the schema, and only the other one creates the fetcher that
        /// GetDataPaged and Finished use.
        /// </summary>
        public AutoExportRuntime(string taskId, List<DataColumn> schema)
        {
            this._taskId = taskId;
            this._schema = schema;
        }

        public AutoExportRuntime(string taskId)
        {
            this._taskId = taskId;
            _fetcher = new TaskRemoteDataFetcher(_taskId);
        }

        private ITaskDataFetcher _fetcher;

        public DataTable GetDataPaged(int pageNumber, ref int total, bool markAsExported)
        {
            // Page size passed to the fetcher: 100 rows per page.
            int times = 100;
            int sleepInterval = 2; //seconds
            int tryCount = 0;
            int tryLimit = 3;
            bool ok = false;
            // Up to three attempts. After each failed one the wait doubles, so three failures
            // sleep 2, 4 and 8 seconds, about 14 in all, before null is returned.
            while (!ok && tryCount < tryLimit)
            {
                try
                {
                    ok = true;
                    DataSet ds = new DataSet();
                    // Total is passed by ref, so whatever the fetcher writes to it reaches the
                    // caller.
                    _fetcher.LoadNotExportedDataPaged(pageNumber, times, ds, ref total, markAsExported);
                    return ds.Tables[0];
                }
                catch (Exception e)
                {
                    LogError(string.Format("Custom Error:{0}\r\n,Message:{1}\r\n,StackTrace:{2}\r\n,Source:{3}",
                         "AutoExportRuntime GetDataPaged", e.Message, e.StackTrace, e.Source));
                    ok = false;
                    // A broken sequence is logged, then rethrown at once without further attempts.
                    if(e is BrokenSequenceException)
                    {
                        throw;
                    }
                }
                tryCount++;
                Thread.Sleep(TimeSpan.FromSeconds(sleepInterval));
                sleepInterval *= 2;
            }
            return null;
        }

        public void Finished()
        {
            _fetcher.ExportFinished();
        }

        public void SaveConfig(ExportConfig config)
        {
            // Overwrites any Source already set on the caller's config object.
            config.Source = this._taskId;
            PluginSystem.SaveExportConfig(config);
        }

        public void FinishConfig()
        {
            // Re-running Initialize re-binds the monitor's event handlers, and its
            // unsubscribe-first order keeps them from doubling.
            AutoExportMoniter.Instance.Initialize();
        }

        public List<DataColumn> GetSchema()
        {
            return this._schema;
        }

        #region IUserConfigStorage members
        public List<ExportSettings> GetSettingsList(ExporterType type)
        {
            // Stays null, not empty, when the API returns no configs, so callers must check for
            // null.
            List<ExportSettings> configList = null;
            var result = _configApi.GetConfigListByType(GlobalCache.Token, (int)ExportTypeHelper.ConvertToUserConfigType(type));
            var localConfList = result.Data;
            if (localConfList != null && localConfList.Count > 0)
            {
                configList = new List<ExportSettings>();
                localConfList.ForEach(e => {
                    configList.Add(new ExportSettings() { ConfigType = ExportTypeHelper.ConvertToExporterType((API.SDK.UserConfigurationType)e.ConfigType), Name = e.ConfigName, Content = e.Config });
                });
                
            }

            return configList;
        }

        public int SaveSettings(ExportSettings settings)
        {
            if (settings == null)
            {
                return 0;
            }
            // The account lookup supplies the UserId that the saved entry belongs to.
            var result = API.SDK.Account.Instance.GetAccount(GlobalCache.Token);
            if (result != null && result.IsSuccess && result.Data != null)
            {
                UserConfigInfo info = new UserConfigInfo()
                {
                    ConfigType = (int)ExportTypeHelper.ConvertToUserConfigType(settings.ConfigType),
                    ConfigName = settings.Name,
                    Config = settings.Content,
                    UserId = result.Data.UserId
                };
                var saveResult = _configApi.SaveConfig(GlobalCache.Token, info);
                // 1 means saved. Every other path, including null settings or a failed account
                // lookup, returns 0.
                if (saveResult != null && saveResult.IsSuccess)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        public void RemoveSettings(string configName, ExporterType type)
        {
            // An empty name or ExporterType.None returns without calling the API, and the
            // removal's result is not checked.
            if (string.IsNullOrEmpty(configName))
            {
                return;
            }
            if (type == ExporterType.None)
            {
                return;
            }

            _configApi.RemoveConfig(GlobalCache.Token, new UserConfigInfo() { ConfigType = (int)ExportTypeHelper.ConvertToUserConfigType(type), ConfigName = configName });
        }
        #endregion
    }
}
