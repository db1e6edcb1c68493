/*
 * Serializable so it crosses the remoting boundary by value between client and server.
 */
using System;

namespace Octopus.Guard.Common
{
    [Serializable]
    public class NotifyMessage
    {
        public SharedActionType ActionType { get; set; }

        public string Id { get; set; }

        public string MessageContent { get; set; }
    }
}
