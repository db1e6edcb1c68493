using Octopus.LocalStorage.Entities;

namespace Octopus.LocalStorage
{
    /// <summary>
    /// Store and retrieve the proxy settings from local DB
    /// </summary>
    public interface ILoginProxyStorage
    {
        /// <summary>
        /// get Proxy Server from local DB
        /// </summary>
        ProxyServer GetProxyServer();
        /// <summary>
        /// Save Proxy Server to local DB after clear all value 
        /// </summary>
        void SaveProxyAfterClear(string ipAddress, int port, string userName, string password, int selectedIndex, bool isUsageProxy);
        /// <summary>
        /// Save Proxy Server to local DB 
        /// </summary>
        void SaveProxy(string ipAddress, int port, string userName, string password, int selectedIndex, bool isUsageProxy);

        /// <summary>
        /// Removes the stored proxy settings; SaveProxyAfterClear runs this clear before saving.
        /// </summary>
        void ClearProxyServer();
    }
}
