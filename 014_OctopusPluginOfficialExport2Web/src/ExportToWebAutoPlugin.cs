using System;
using System.Windows.Forms;
using System.IO.Compression;
using Octopus.Plugin.Contract;

namespace Octopus.Plugin.OfficialExport2Web
{
    public class ExportToWebAutoPlugin : BaseLogger, IAutoExportPlugin, IDataExportPlugin, IPlugin, ICloneable
    {
        /// <summary>
        /// Every member of this class throws NotImplementedException. Callers must not obtain the
        /// config wizard, initialize, export, clone or get the runtime from it.
        /// </summary>
        public UserControl GetConfigWizard()
        {
            throw new System.NotImplementedException("暂未实现");
        }

        public void Intialize(ExportConfig config)
        {
            throw new System.NotImplementedException("暂未实现");
        }

        public void Export()
        {
            throw new System.NotImplementedException("暂未实现");
        }
        public IDataExporterRuntime GetPluginRuntime()
        {
            throw new System.NotImplementedException("暂未实现");
        }

        public void SetPluginContainer(IPluginRuntime container)
        {
            throw new System.NotImplementedException("暂未实现");
        }

        public object Clone()
        {
            throw new System.NotImplementedException("暂未实现");
        }
    }
}
