/*
 * Contract for storing, reading and clearing one proxy setting: its address, port, credentials, a
 * selected index and whether the proxy is used.
 */
namespace Octopus.DataExporter.Library
{
    public interface IProxyServerStorage
    {
        void ClearProxyServer();
        ProxyServer GetProxyServer();
        void SaveFile(string ipAddress, int port, string userName, string password, int selectedIndex, bool isUsageProxy);
        void SaveFileAfterClear(string ipAddress, int port, string userName, string password, int selectedIndex, bool isUsageProxy);
    }
}
