/*
 * Runs an automatic export that pulls data from the host runtime page by page and appends each
 * page to a database table. The host first passes its runtime to SetPluginContainer. Intialize
 * then reads the XML execute configuration and builds a database exporter for the configured
 * database type. Export loops over pages until the runtime returns no more data or an error stops
 * it. The exporter, the parsed configuration and the runtime are shared instance state, so Export
 * relies on both earlier calls having run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Octopus.Plugin.Contract;
using Octopus.Resources.Properties;
using Octopus.UIFramework.Forms;

namespace Octopus.Plugin.OfficialExport2DB
{
    /// <summary>
    ///     自动数据导出（to DataBase）插件
    /// </summary>
    public class ExportToDatabaseAutoPlugin : BaseLogger, IAutoExportPlugin
    {
        #region Members
        /// <summary>
        /// Built by Intialize for the configured database type and reused for every page that
        /// Export appends; it stays null when the execute configuration deserializes to null.
        /// </summary>
        private IDatabaseExporter _exporter = null;
        private ExportDataBaseConfig _executeConfig = null;
        /// <summary>
        /// Set only by SetPluginContainer and returned by GetPluginRuntime, so Export, Clone and
        /// the wizard all depend on that call having run first.
        /// </summary>
        protected IAutoDataExporterRuntime Runtime;
        #endregion

        #region IPlugin Members

        public IDataExporterRuntime GetPluginRuntime()
        {
            return Runtime;
        }

        ILogger IPlugin.Logger
        {
            get
            {
                return Logger;
            }
            set
            {
                Logger = value;
            }
        }

        /// <summary>
        /// A null container throws NullReferenceException. A container that does not implement
        /// IAutoDataExporterRuntime throws ArgumentException and leaves Runtime unchanged.
        /// </summary>
        public void SetPluginContainer(IPluginRuntime container)
        {
            if (container == null)
            {
                throw new NullReferenceException("插件容器不可为空");
            }

            if (container is IAutoDataExporterRuntime)
            {
                Runtime = container as IAutoDataExporterRuntime;
            }
            else
            {
                throw new ArgumentException("容器必须是 Octopus.Plugin.Contract.IDataExporterRuntime");
            }
        }

        #region 获取UI界面
        public UserControl GetConfigWizard()
        {
            return new XAutoExportToDatabaseWizard(Runtime);
        }
        #endregion
        #endregion

        #region IDataExportPlugin Members

        public void Intialize(ExportConfig config)
        {
            _executeConfig = XmlHelper.XmlDeserialize<ExportDataBaseConfig>(config.ExecuteConfig, System.Text.Encoding.UTF8);
            if (_executeConfig != null)
            {
                // The connection string, database and logger are all set before any Append. The
                // table owner is copied only for Oracle targets.
                _exporter = DatabaseExporterBuilder.Create(_executeConfig.DbType);
                _exporter.ConnectionString = _executeConfig.ConnectionString;
                _exporter.ChangeDatabase(_executeConfig.DataBase);
                _exporter.Logger = Logger;
                if (_executeConfig.DbType == DatabaseType.Oracle)
                {
                    _exporter.TableOwner = _executeConfig.TableOwner;
                }
            }
        }

        public void Export()
        {
            // pageSize is never passed to the runtime; it is used only in the end-of-data checks,
            // which compare pageIndex times 100 with the part count.
            int pageIndex = 1;
            int pageSize = 100;
            int partNumber = 0;
            int totalPartNumber = 0;
            bool isFirst = true;
            for (; ; )
            {
                try
                {
                    // The runtime fills partNumber by reference. The value from the first non-null
                    // page is kept as the total for the checks below.
                    DataTable dt = GetPluginRuntime().GetDataPaged(pageIndex, ref partNumber, true);
                    if (dt == null)
                    {
                        // A null page always ends the export. If pageIndex times 100 is still
                        // below the total, it is logged as a fetch failure; otherwise it is logged
                        // as finished.
                        if (pageIndex * pageSize < totalPartNumber)
                        {
                            LogError("ExportToDatabaseAutoPlugin Export " + Resources.Properties.Resources.FetchDataFailedExportStopedRemind);
                        }
                        else
                        {
                            LogInfo("ExportToDatabaseAutoPlugin Export " + Resources.Properties.Resources.Finished);
                        }
                        return;
                    }
                    if (isFirst)
                    {
                        totalPartNumber = partNumber;
                        isFirst = false;
                    }
                    // An empty page stops the loop only once pageIndex times 100 passes the total;
                    // otherwise the next page is tried. With a total of 250, an empty page 3 stops
                    // (300 > 250), while an empty page 2 (200) moves on to page 3.
                    if (dt.Rows == null || dt.Rows.Count == 0)
                    {
                        //结束条件
                        if (pageIndex * pageSize > totalPartNumber)
                        {
                            break;
                        }
                        pageIndex += 1;
                        continue;
                    }
                    try
                    {
                        // An Append failure shows a message box and ends the export without
                        // calling Finished for that page.
                        _exporter.Append(dt, _executeConfig.Target, _executeConfig.Mappings, true);
                    }
                    catch (Exception ex)
                    {
                        LogError(ex);
                        OctopusMessageBox.Show(ex.Message);
                        return;
                    }
                    LogInfo(string.Format("AutoExporter Exports {0} row(s) data to database.", dt.Rows.Count));
                    // Finished is called once for each page that was written successfully.
                    GetPluginRuntime().Finished();
                    pageIndex += 1;
                }
                catch (Exception ex)
                {
                    LogError(ex);

                    // Errors from fetching land here. A BrokenSequenceException skips to the next
                    // page while pageIndex times 100 is below the latest partNumber. Any other
                    // error ends the export.
                    if (ex is BrokenSequenceException)
                    {
                        if (pageIndex * pageSize < partNumber)
                        {
                            //记录下最大PartNumber前继续抽取
                            pageIndex += 1;
                            continue;
                        }
                        else
                        {
                            return;
                        }

                    }
                    else
                    {
                        return;
                    }
                }
            }
            // Reached only through the break above, so an export that ends by return never logs
            // this summary.
            LogInfo(string.Format("Export Count:{0}\r\n AutoExportEndDate:{1}", totalPartNumber, DateTime.Now));

        }
        #endregion

        #region ICloneable Members
        public object Clone()
        {
            // The copy shares the logger and runtime but not the configuration or the exporter, so
            // it needs Intialize before Export.
            IAutoExportPlugin newObject = new ExportToDatabaseAutoPlugin();
            newObject.Logger = Logger;
            if (GetPluginRuntime() != null)
            {
                newObject.SetPluginContainer(GetPluginRuntime());
            }
            return newObject;
        }
        #endregion
    }
}
