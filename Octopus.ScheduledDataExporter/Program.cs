/*
 * Starts the exporter for one user. It needs the username and session id as the first two
 * arguments, checks connectivity, fetches the token, opens the IPC channel and runs the manager
 * form until it closes. Any exception is logged, reported and shown in an error box.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Octopus.Common;
using Octopus.Resources.Properties;
using Octopus.SDK;
using Octopus.UIFramework.Forms;

namespace Octopus.ScheduledDataExporter
{
    class Program
    {

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                if (args.Length < 2)
                {
                    return;
                }

                var username = args[0];

                var sessionId = args[1];

                // UI culture is fixed to zh-CN, so resource strings are read in that culture.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");

                if (!TokenManager.IsConnectInternet())
                {
                    OctopusMessageBox.Show(Resources.InternetDisconnectedAndCheck);
                    Environment.Exit(0);
                }

                // The token must be cached before any GlobalCache.Token read by the form or the
                // runtime.
                TokenManager.GetToken(username, sessionId);


                IPCHelper.StartIPCServer(username);


                var frmExporterManager = new Frm_ScheduledExportingManager();
                // Until this line runs, IPC messages find no form and do nothing.
                GlobalCache.CurrentForm = frmExporterManager;


                Application.Run(frmExporterManager);

                IPCHelper.StopIPCServer();
            }
            catch (Exception ex)
            {
                Log.Default.Error(ex);
                GlobalCache.ReportException(ex);
                OctopusMessageBox.Show(Resources.Error, Resources.ContactCustomerServiceOnErrorRemind, MessageType.Error);


            }
        }
    }
}
