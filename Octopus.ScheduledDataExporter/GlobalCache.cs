/*
 * Shared static state: the main form used for IPC activation, exception reporting, and the token
 * the API calls use.
 */
using System;
using System.Windows.Forms;
using Octopus.API.SDK;
using Octopus.Resources.Properties;
using Octopus.SDK;
using Octopus.UIFramework.Forms;

namespace Octopus.ScheduledDataExporter
{
    class GlobalCache
    {
        public static Form CurrentForm { get; set; }

        public static void ReportException(Exception ex)
        {
            ExceptionHandlerFacade.Process(ex, Resources.VersionTitle, "Octopus.ScheduledDataExporter", "");
        }

        public static TokenData Token
        {
            get
            {
                // When offline, a message is shown but the cached token is still returned, so
                // callers always get a token back.
                if (!TokenManager.IsConnectInternet())
                {
                    OctopusMessageBox.Show(Resources.InternetDisconnectedAndCheck);
                }
                return TokenManager.CachedToken;
            }
        }
    }
}
