/*
 * Manual export plugin: it keeps the runtime given by SetPluginContainer and hands it, with the
 * logger, to the wizard that GetExportWizard builds.
 */
using System;
using System.Windows.Forms;
using Octopus.Plugin.Contract;
using Octopus.Plugin.OfficialExport2Web;

namespace Octopus.Plugin.OfficialExport2Web
{
    public class ExportToWebManualPlugin : BaseLogger, IManualExportPlugin
    {
        public ExportToWebManualPlugin()
        {
        }

        private IManualDataExporterRuntime Runtime;

        public IDataExporterRuntime GetPluginRuntime()
        {
            return Runtime;
        }

        public UserControl GetExportWizard()
        {
            // The wizard gets a null runtime if no container was set.
            return new XExportToWebManuallyWizard(Runtime,Logger);
        }

        public void SetPluginContainer(IPluginRuntime container)
        {
            if (container == null)
            {
                throw new NullReferenceException("插件容器不可为空");
            }

            // Runtime changes only for a manual runtime container; otherwise the earlier value
            // stays and the call throws.
            if (container is IManualDataExporterRuntime)
            {
                this.Runtime = container as IManualDataExporterRuntime;
            }
            else
            {
                throw new ArgumentException("容器必须是 Octopus.Plugin.Contract.IManualDataExporterRuntime");
            }
        }
    }
}
