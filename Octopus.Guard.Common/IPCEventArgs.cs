/*
 * Carries the NotifyMessage a client posted to the listening handler.
 */
using System;

namespace Octopus.Guard.Common
{
    public class IPCEventArgs : EventArgs
    {
        public NotifyMessage Message { get; set; }
    }
}
