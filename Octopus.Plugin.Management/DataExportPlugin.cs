/*
 * Pairs one add-in's automatic and manual exporter instances with the names shown for each.
 */
using Octopus.Plugin.Contract;

namespace Octopus.Plugin.Management
{
    public  class DataExportPlugin
    {
        public IAutoExportPlugin AutoExportPlugin { get; set; }
        

        public IManualExportPlugin ManualExportPlugin { get; set; }

        public string AutoName { get; set; }

        public string ManualName { get; set; }
    }
}
