/*
 * Provides a manual export plugin. The host must first call SetPluginContainer with an
 * IManualDataExporterRuntime. That runtime is stored and later passed, with the inherited Logger,
 * to each new wizard control that GetExportWizard returns. Before that call, GetPluginRuntime
 * returns null and the wizard receives a null runtime.
 */
using System;
using Octopus.Plugin.Contract;

namespace Octopus.Plugin.OfficialExport2DB
{
    public class ExportToDatabaseManualPlugin : BaseLogger, IManualExportPlugin
    {
        protected IManualDataExporterRuntime Runtime;

        public ExportToDatabaseManualPlugin()
        {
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

            // Any other container type throws before assignment, so a failed call keeps the
            // previously stored runtime.
            if (container is IManualDataExporterRuntime)
            {
                Runtime = container as IManualDataExporterRuntime;
            }
            else
            {
                throw new ArgumentException("容器必须是 Octopus.Plugin.Contract.IDataExporterRuntime");
            }
        }

        public System.Windows.Forms.UserControl GetExportWizard()
        {
            try
            {
                return new XExportToDatabaseWizard(Runtime, Logger);
            }
            catch (Exception)
            {
                throw;
            }
        }

        ILogger IPlugin.Logger
        {
            get { return Logger; }
            set { Logger = value; }
        }
    }
}
