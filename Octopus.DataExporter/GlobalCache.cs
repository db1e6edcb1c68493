/*
 * Holds static state for the whole process, shared by the export form and IPCHelper, which reads
 * IsClickedOK and IsFinished and closes CurrentForm. It also has helpers for error reporting and
 * the cached token.
 */
using System;
using System.Windows.Forms;
using Octopus.API.SDK;
using Octopus.SDK;
using Octopus.UIFramework.Forms;
using Octopus.Resources.Properties;

namespace Octopus.DataExporter
{
    class GlobalCache
    {
        //store the export form status
        public static bool IsClickedOK { get; set; }

        public static bool IsFinished { get; set; }

        public static Form CurrentForm { get; set; }

        public static void ReportException(Exception ex)
        {
            ExceptionHandlerFacade.Process(ex, Octopus.Resources.Properties.Resources.VersionTitle, "Octopus.DataExporter", "");
        }


        /// <summary>
        /// get token
        /// </summary>
        public static TokenData Token
        {
            get
            {
                // Having no connection only shows a warning. The cached token is returned either
                // way.
                if (! TokenManager.IsConnectInternet() )
                {
                    OctopusMessageBox.Show(Octopus.Resources.Properties.Resources.InternetDisconnectedAndCheck);
                }
                return TokenManager.CachedToken;
            }
        }

    }
}
