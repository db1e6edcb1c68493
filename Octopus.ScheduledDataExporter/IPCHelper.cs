/*
 * Runs one IPC listener per user, with its channel named from a fixed prefix plus the key Program
 * passes, the username. Every received message, whatever its action type, brings the main window
 * to the front.
 */
using Octopus.Common.IPC;


namespace Octopus.ScheduledDataExporter
{
    class IPCHelper
    {
        private static IPCServer _ipcServer = new IPCServer();
        public static void StartIPCServer(string ipcKey)
        {

            _ipcServer.InitialChannel("OctopusScheduledDataExporter" + ipcKey, null, null);
            _ipcServer.StartListeningMessage(delegate(object s, IPCEventArgs ipcEventArg)
            {
                switch (ipcEventArg.Message.ActionType)
                {
                    default:
                        {
                            if (GlobalCache.CurrentForm != null)
                            {
                                // A window hidden in the tray is first restored as the tray icon does.
                                var manager = GlobalCache.CurrentForm as Frm_ScheduledExportingManager;
                                if (manager != null && !manager.Visible)
                                {
                                    // Restoring runs through TryInvoke on the form and reuses the
                                    // tray icon's restore path.
                                    Octopus.UIFramework.CustomControlExtensions.TryInvoke(manager, () => manager.notifyIcon1_DoubleClick(null, System.EventArgs.Empty));
                                }
                                // Setting TopMost on and then off lifts the window above others
                                // without leaving it always on top.
                                GlobalCache.CurrentForm.TopMost = true;
                                GlobalCache.CurrentForm.TopMost = false;
                                GlobalCache.CurrentForm.Activate();
                            }
                            break;
                        }
                }
            });
        }

        public static void StopIPCServer()
        {
            // Listening stops before the channel is disposed, the reverse of the start order.
            _ipcServer.EndListeningMessage();
            _ipcServer.DisposeChannel();
        }

    }
}
