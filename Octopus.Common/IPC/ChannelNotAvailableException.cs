/*
 * Exception carrying the name of an IPC channel that could not be reached; IPCClient throws it
 * when building the channel's remote proxy fails.
 */
using System;

namespace Octopus.Common.IPC
{
    public class ChannelNotAvailableException : System.Exception
    {
        public ChannelNotAvailableException(string channelName)
        {
            ChannelName = channelName;
        }

        private string channelName;

        public string ChannelName
        {
            get {
                return channelName;
            }
            set {
                channelName = value;
            }
        }
    }
}
