/*
 * Client side of the IPC link. Each call builds a remoting proxy to the SharedMemoryStructure
 * object that the server publishes on the named channel, then forwards the call to it. Through the
 * proxy it reads the server's data, parameters and last message, or posts a message that wakes the
 * server. No proxy is cached, so every call resolves the channel again.
 */
using System;
using System.Collections.Generic;

namespace Octopus.Common.IPC
{
    public class IPCClient : IIPCClient
    {
        public NotifyMessage GetChannelDataStatus(string channelName)
        {
            return GetChannelSharedMem(channelName).GetDataStatus();
        }

        public SharedMemoryStructure GetChannelSharedMem(string channelName)
        {
            ValidateChannelName(channelName);
            string url = string.Format(IPCGlobal.IPC_CH_URL_FORMAT, channelName, IPCGlobal.IPC_SHARED_MEM_NAME);
            try
            {
                return (SharedMemoryStructure)Activator.GetObject(typeof(SharedMemoryStructure), url);
            }
            catch (Exception)
            {
                // Any failure while building the proxy is reported as this exception, and the
                // original exception is not kept.
                throw new ChannelNotAvailableException(channelName);
            }
        }

        private void ValidateChannelName(string channelName)
        {
            if (string.IsNullOrEmpty(channelName))
                throw new ArgumentNullException("channelName");
        }

        public void NotifyChannel(string channelName, NotifyMessage status)
        {
            GetChannelSharedMem(channelName).NotifyServer(status);
        }

        public object GetChannelData(string channelName)
        {
            return GetChannelSharedMem(channelName).GetData();
        }

        public Dictionary<string, object> GetChannelParameters(string channelName)
        {
            return GetChannelSharedMem(channelName).GetParameters();
        }

        public void NotifyMessage(string channelName, NotifyMessage message)
        {
            GetChannelSharedMem(channelName).NotifyServer(message);
        }
    }
}
