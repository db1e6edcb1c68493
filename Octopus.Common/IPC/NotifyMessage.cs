/*
 * Message passed between server and client; being serializable, it crosses the channel as a copy.
 */
using System;

namespace Octopus.Common.IPC
{
    [Serializable]
    public class NotifyMessage
    {
        public SharedActionType ActionType { get; set; }
        public string Id { get; set; }
        public string MessageContent { get; set; }
    }
}
