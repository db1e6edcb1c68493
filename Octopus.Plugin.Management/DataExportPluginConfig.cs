/*
 * Descriptor read from plugin.xml, adding the type names of both exporters.
 */
using System;

namespace Octopus.Plugin.Management
{
    [Serializable]
    public class DataExportPluginConfig : PluginConfig
    {
        public string ManualExporter { get; set; }

        public string AutoExporter { get; set; }

    }
}
