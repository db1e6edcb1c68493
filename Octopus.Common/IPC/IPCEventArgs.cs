/*
 * Event data handing a received NotifyMessage to the server's message handler.
 */
using System;

namespace Octopus.Common.IPC
{
    public class IPCEventArgs : System.EventArgs
    {
        public NotifyMessage Message{ get; set; }
    }
}
