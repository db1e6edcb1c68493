/*
 * Runs an unattended export: Intialize loads saved settings from XML, then Export pulls rows from
 * the runtime page by page and posts each row through WebPostPublisher. Every response comes back
 * to this object through Display. SetPluginContainer must run before the wizard, Export or Clone
 * use the runtime, and Intialize must run before Export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Octopus.Plugin.Contract;

namespace Octopus.Plugin.OfficialExport2Web
{
    /// <summary>
    /// Publishes the rows not yet exported to the saved web address, page by page, each row as a
    /// POST like the manual wizard does.
    /// </summary>
    public class ExportToWebAutoPlugin : BaseLogger, IAutoExportPlugin, IDataExportPlugin, IPlugin, ICloneable, IResponseRender
    {
        private IAutoDataExporterRuntime Runtime;
        /// <summary>
        /// Stays null until Intialize runs; Export reads it without a check.
        /// </summary>
        private ManualExportSettings _settings;

        public UserControl GetConfigWizard()
        {
            return new XAutoExportToWebWizard(Runtime);
        }

        public void Intialize(ExportConfig config)
        {
            _settings = XmlHelper.XmlDeserialize<ManualExportSettings>(config.ExecuteConfig, Encoding.UTF8);
        }

        public void Export()
        {
            int total = 0;
            int published = 0;
            var fixInfo = new Dictionary<string, string>();
            // fid and username are sent only when they are set, and mapped fields with the same
            // names win over them.
            if (!string.IsNullOrEmpty(_settings.CategoryId))
            {
                fixInfo["fid"] = _settings.CategoryId;
            }
            if (!string.IsNullOrEmpty(_settings.UserName))
            {
                fixInfo["username"] = _settings.UserName;
            }
            // Page 1 always runs, because total is known only after the first GetDataPaged call
            // fills it. If pages hold 100 rows and total is 250, published goes 100, 200, 250 and
            // the loop stops after page 3.
            for (int page = 1; page == 1 || published < total; page++)
            {
                DataTable rows = Runtime.GetDataPaged(page, ref total, true);
                if (rows == null || rows.Rows.Count == 0)
                {
                    break;
                }
                try
                {
                    new WebPostPublisher().Publish(rows, _settings.Mappings, fixInfo, _settings.ApiAddress, _settings.Password, "utf-8", this);
                }
                catch (Exception ex)
                {
                    LogError(ex);
                    // A failed page ends the export: Finished is not called for it and the summary
                    // is not logged, but rows posted before the failure were already sent.
                    return;
                }
                published += rows.Rows.Count;
                // Reached only after a whole page was posted.
                Runtime.Finished();
            }
            LogInfo(string.Format("AutoExporter publishes {0} row(s) to {1}.", published, _settings.ApiAddress));
        }

        /// <summary>
        /// The code is ignored; each response body becomes an info log line.
        /// </summary>
        public void Display(int code, string message)
        {
            LogInfo(message);
        }

        public IDataExporterRuntime GetPluginRuntime()
        {
            return Runtime;
        }

        public void SetPluginContainer(IPluginRuntime container)
        {
            if (container == null)
            {
                throw new NullReferenceException("插件容器不可为空");
            }
            // If the cast fails, Runtime is already null when the exception is thrown.
            Runtime = container as IAutoDataExporterRuntime;
            if (Runtime == null)
            {
                throw new ArgumentException("容器必须是 Octopus.Plugin.Contract.IAutoDataExporterRuntime");
            }
        }

        /// <summary>The clone shares the logger and runtime; Intialize gives it its config.</summary>
        public object Clone()
        {
            var newObject = new ExportToWebAutoPlugin { Logger = Logger };
            if (Runtime != null)
            {
                newObject.SetPluginContainer(Runtime);
            }
            return newObject;
        }
    }
}
