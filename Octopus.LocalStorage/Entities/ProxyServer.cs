/*
 * Holds one saved proxy setting; ProxyServerStorage binds these properties by name to the
 * ProxyServerTable columns when reading and writing.
 */
namespace Octopus.LocalStorage.Entities
{
    public class ProxyServer
    {
        public string IPAddress { get; set; }

        public int Port { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public int SelectedIndex { get; set; }

        public bool IsUsageProxy { get; set; }
    }
}
