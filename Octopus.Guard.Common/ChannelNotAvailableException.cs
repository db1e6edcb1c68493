/*
 * Exception naming a channel whose shared-memory proxy IPCClient could not get; IPCClientWrapper
 * catches it and reports false instead.
 */
using System;

namespace Octopus.Guard.Common
{
    public class ChannelNotAvailableException: Exception
    {
        private string channelName;
        public ChannelNotAvailableException(string channelName)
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
