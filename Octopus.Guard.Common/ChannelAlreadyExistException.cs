/*
 * Exception that IPCServerWrapper.StartListeningMessage throws when the requested channel is
 * already registered in this process or answered by another process.
 */
using System;

namespace Octopus.Guard.Common
{
    public class ChannelAlreadyExistException : Exception
    {
        private string channelName;
        public ChannelAlreadyExistException(string channelName)
        {
            ChannelName = channelName;
        }

        public string ChannelName
        {
            get
            {
                return channelName;
            }
            set
            {
                channelName = value;
            }
        }
    }
}
