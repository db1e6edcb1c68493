/*
 * Common descriptor fields; Assambly is the simple assembly name used to find exporter types.
 */
using System;

namespace Octopus.Plugin.Management
{
    [Serializable]
    public class PluginConfig
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }
        
        public string Assambly { get; set; }
        
    }
}
