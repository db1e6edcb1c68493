using System;
using System.Collections.Generic;
using System.Runtime.Remoting;

namespace Octopus.Guard.Common
{
    public class IPCClient
    {
		/// <summary>
        /// Get the NotifyMessage exist in the specific channel.
        /// </summary>
        /// <param name="channelName">The name of the channel.</param>
        /// <returns>The status object.</returns>
        public NotifyMessage GetChannelDataStatus(string channelName)
        {
            return this.GetChannelSharedMem(channelName).GetDataStatus();
        }

        /// <summary>
        /// Get a shared memory struct instance for the specific channel
        /// </summary>
        /// <param name="channelName">The name of the channel.</param>
        /// <returns>A SharedMemoryStructure instance.</returns>
        public SharedMemoryStructure GetChannelSharedMem(string channelName)
        {
            this.ValidateChannelName(channelName);
            string wellKnownObject = string.Format(IPCGlobal.IPC_CH_URL_FORMAT, channelName, IPCGlobal.IPC_SHARED_MEM_NAME);
            try
            {
                return (SharedMemoryStructure)Activator.GetObject(typeof(SharedMemoryStructure), wellKnownObject);
            }
            catch (Exception)
            {
                throw new ChannelNotAvailableException(channelName);
            }
        }

        private void ValidateChannelName(string channelName)
        {
            if (string.IsNullOrEmpty(channelName))
            {
                throw new ArgumentNullException("channelName");
            }
        }

        /// <summary>
        /// Notify the exist chanel to let the client fetch the data.
        /// </summary>
        /// <param name="channelName">The name of the channel.</param>
        public void NotifyChannel(string channelName, NotifyMessage status)
        {
            this.GetChannelSharedMem(channelName).NotifyServer(status);
        }

        /// <summary>
        /// Get the data exist in the specific channel.
        /// </summary>
        /// <param name="channelName">The name of the channel.</param>
        /// <returns>The shared data objct have been put into the channel.</returns>
        public object GetChannelData(string channelName)
        {
            return this.GetChannelSharedMem(channelName).GetData();
        }

        /// <summary>
        /// Get the additional parameters exist in the specific channel.
        /// </summary>
        /// <param name="channelName">The name of the channel.</param>
        /// <returns>the additional parameters have been put into the channel.</returns>
        public Dictionary<string, object> GetChannelParameters(string channelName)
        {
            return this.GetChannelSharedMem(channelName).GetParameters();
        }

        public void NotifyMessage(string channelName, NotifyMessage message)
        {
            this.GetChannelSharedMem(channelName).NotifyServer(message);
        }
    }
}
