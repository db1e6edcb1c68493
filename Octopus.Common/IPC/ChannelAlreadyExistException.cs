/*
 * Exception carrying the name of an IPC channel that already exists; ChannelName is set by the
 * constructor and can be changed later.
 */
using System;

namespace Octopus.Common.IPC
{
    public class ChannelAlreadyExistException : Exception
    {
        public ChannelAlreadyExistException(string channelName)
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
