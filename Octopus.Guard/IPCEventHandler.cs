/*
 * Routes IPC messages from the guard's listening channel to GlobalCache, choosing the watch-list
 * operation by the message's action type.
 */
using System;
using Octopus.Guard.Common;

namespace Octopus.Guard
{
    public class IPCEventHandler
    {
        /// <summary>
        /// Messages without an id are dropped, and action types not listed here do nothing. The id
        /// becomes the watch-list key, and for a push the content is parsed into a path and
        /// arguments. Errors are logged with the exception message only.
        /// </summary>
        public static EventHandler<IPCEventArgs> Handler = (o, e) =>
        {
            try
            {
                if (e == null || e.Message == null || string.IsNullOrEmpty(e.Message.Id))
                    return;

                switch (e.Message.ActionType)
                {
                    case SharedActionType.PushWatchingProcess://add watching process
                        {
                            GlobalCache.PushWatchingProcess(e.Message.Id, e.Message.MessageContent);
                            break;
                        }
                    case SharedActionType.PopWatchingProcess://process started successfully, stop watching
                        {
                            GlobalCache.PopWatchingProcess(e.Message.Id);
                            break;
                        }
                    case SharedActionType.RefreshWatchingTime://refresh watching process
                        {
                            GlobalCache.RefreshWatchingTime(e.Message.Id);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                GlobalCache.Log(string.Format("IPC listening error： {0}", ex.Message));
            }
        };
    }
}
