/*
 * Plugin name and display name, as listed by the plugin manager.
 */
namespace Octopus.Plugin.Management
{
    public class PluginDetail
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public int PluginType { get; set; }
    }
}
