/*
 * Answers messages from another process over an IPC channel named "OctopusDataExporter" plus a key
 * from the caller. StartIPCServer opens the channel and registers one handler, and StopIPCServer
 * tears it down. The handler reads the flags and form kept in GlobalCache. It replies with a
 * NotifyMessage carrying the same key, then closes or raises the current form through TryInvoke.
 */
using Octopus.Common.IPC;
using Octopus.Models.Exports;
using Octopus.UIFramework;

namespace Octopus.DataExporter
{
    internal class IPCHelper
    {
        private static IPCServer _ipcServer = new IPCServer();

        public static void StartIPCServer(string ipcKey)
        {
            _ipcServer.InitialChannel("OctopusDataExporter" + ipcKey, null, null);
            _ipcServer.StartListeningMessage((s, ipcEventArg) =>
            {
                switch (ipcEventArg.Message.ActionType)
                {

                    // A close request gets a reply only while a form is open. The reply is
                    // CancelCloseForm if the user has clicked OK, otherwise None, and the form is
                    // then closed.
                    case SharedActionType.CloseExportProcess:
                        if (GlobalCache.CurrentForm != null)
                        {
                            var cancelNotify = new NotifyMessage
                                                   {
                                                       ActionType = SharedActionType.CloseExportProcess,
                                                       Id = ipcKey,
                                                       MessageContent = ExportCloseStatus.CancelCloseForm
                                                               .ToString()
                                                   };
                            if(!GlobalCache.IsClickedOK)
                            {
                                cancelNotify.MessageContent=ExportStatus.None.ToString();

                            }
         
            
                            _ipcServer.NotifyClient(cancelNotify);
                            // TryInvoke carries the close over to the form's UI thread.
                            CustomControlExtensions.TryInvoke(GlobalCache.CurrentForm,
                                                              () =>
                                                                  {
                                                                      GlobalCache.CurrentForm.Close();
                                                                  });
                        }

                        break;

                      case SharedActionType.ExportProcessStatus:
                        // A status reply is Success when IsFinished is set and Failed otherwise,
                        // but None replaces both while IsClickedOK is false. The close below
                        // depends only on IsFinished: with IsClickedOK false and IsFinished true,
                        // the reply is None and the form still closes.
                        var exportStatus = GlobalCache.IsFinished ? ExportStatus.Success : ExportStatus.Failed;
                        var statusNotify = new NotifyMessage
                                               {
                                                   ActionType = SharedActionType.ExportProcessStatus,
                                                   Id = ipcKey,
                                                   MessageContent = exportStatus.ToString()
                                               };
                        if (!GlobalCache.IsClickedOK)
                        {
                            statusNotify.MessageContent = ExportStatus.None.ToString();

                        }
                        
                        _ipcServer.NotifyClient(statusNotify);

                        if (GlobalCache.IsFinished)
                        {
                            CustomControlExtensions.TryInvoke(GlobalCache.CurrentForm,
                                                              () =>
                                                                  {
                                                                      GlobalCache.CurrentForm.Close();
                                                                  });
                        }
                        break;
                        // Any other action type brings the form forward, not only OpenExportForm.
                        default:   //OpenExportForm---active form
                        if (GlobalCache.CurrentForm != null)
                        {
                            CustomControlExtensions.TryInvoke(GlobalCache.CurrentForm, () =>
                                                        {
                                                            // Turning TopMost on and straight off lifts the
                                                            // window above the others without leaving it pinned
                                                            // on top. Activate then gives it focus.
                                                            GlobalCache.CurrentForm.TopMost = true;
                                                            GlobalCache.CurrentForm.TopMost = false;
                                                            GlobalCache.CurrentForm.Activate();
                                                        });
                        }
                        break;


                }
            });




        }

        public static void StopIPCServer()
        {
            // Listening is ended first and the channel disposed after, the reverse of the order in
            // StartIPCServer.
            _ipcServer.EndListeningMessage();
            _ipcServer.DisposeChannel();
        }



    }
}
