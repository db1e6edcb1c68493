/*
 * Static helpers: ReportException hands an exception to the shared exception handler under this
 * module's name, and Token returns the cached login token, showing a warning message box first
 * when there is no internet connection, without withholding the token.
 */
using Octopus.API.SDK;
using Octopus.Resources.Properties;
using Octopus.SDK;
using Octopus.UIFramework.Forms;
using System;
using System.Diagnostics;

namespace Octopus.Plugin.Management
{
    public class GlobalCache
    {
        public static void ReportException(Exception ex)
        {
            ExceptionHandlerFacade.Process(ex, Resources.Properties.Resources.VersionTitle, "Octopus.Plugin.Management", "");
        }

        public static TokenData Token
        {
            get
            {
                if (!TokenManager.IsConnectInternet())
                {
                    OctopusMessageBox.Show(Octopus.Resources.Properties.Resources.InternetDisconnectedAndCheck);
                }
                return TokenManager.CachedToken;
            }
        }
    }
}
