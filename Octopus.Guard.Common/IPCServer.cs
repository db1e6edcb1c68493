using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Linq;
using System.Runtime.Serialization.Formatters;

namespace Octopus.Guard.Common
{
    /// <summary>
    /// Export data to a specific channel.
    /// </summary>
    public class IPCServer
    {
        private volatile bool _shouldStopListeningMessage = false;

        private Thread _listeningThread;

        public IPCServer()
        {
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(SharedMemoryStructure), IPCGlobal.IPC_SHARED_MEM_NAME, WellKnownObjectMode.SingleCall);
        }

        private bool CreateOneChannel(string channelName)
        {
            ValidateChannelName(channelName);
            bool isExist = ChannelServices.RegisteredChannels.ToList().Exists(c => c.ChannelName == channelName);
            if (isExist)
            {
                return false;
            }

            ChannelServices.RegisterChannel(new IpcServerChannel(channelName), false);

            SharedMemoryStructure.ChannelName = channelName;
            return true;
        }

        /// <summary>
        /// Get if the specific channel exist.
        /// </summary>
        /// <param name="channelName">The name of the channel.</param>
        /// <returns>Return true if exist or false if not.</returns>
        public bool ExistChannel(string channelName)
        {
            bool isExist = ChannelServices.RegisteredChannels.ToList().Exists(c => c.ChannelName == channelName);
            return isExist || IsServedByAnotherProcess(channelName);
        }

        /// <summary>
        /// Another process's channel is found by asking its shared memory for the status.
        /// </summary>
        private static bool IsServedByAnotherProcess(string channelName)
        {
            // The client channel is registered only for the question, so the server channel can
            // be registered afterwards.
            var client = new IpcClientChannel();
            ChannelServices.RegisterChannel(client, false);
            try
            {
                new IPCClient().GetChannelDataStatus(channelName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                ChannelServices.UnregisterChannel(client);
            }
        }

        /// <summary>
        /// Initial a specific channel with additional parameters and shared data.
        /// </summary>
        /// <param name="channelName">The name of the channel.</param>
        /// <param name="parameters">The additional parameters to be put to the channel.</param>
        /// <param name="data">The data to be added to the channel.</param>
        public void InitialChannel(string channelName, Dictionary<string, object> parameters = null, object data = null)
        {
            ValidateChannelName(channelName);

            this.CreateOneChannel(channelName);

            if (parameters != null)
            {
                foreach (var p in parameters)
                {
                    if (SharedMemoryStructure.Parameters.ContainsKey(p.Key))
                    {
                        SharedMemoryStructure.Parameters[p.Key] = p.Value;
                    }
                    else
                    {
                        SharedMemoryStructure.Parameters.Add(p.Key, p.Value);
                    }
                }
            }

            if (data != null)
            {
                SharedMemoryStructure.Data = data;
            }
        }

        /// <summary>
        /// Wait if the server should be access.
        /// </summary>
        public void WaitClient()
        {
            SharedMemoryStructure.WaitOneClient();
        }

        public void NotifyClient(NotifyMessage status)
        {
            SharedMemoryStructure.NotifyClient(status);
        }

        /// <summary>
        /// Dispose a channel and the data in it.
        /// </summary>
        public void DisposeChannel()
        {
            if (!this.ChannelCreated)
            {
                return;
            }

            SharedMemoryStructure.Data = null;
            SharedMemoryStructure.NotifiedMessage = null;
            // Emptied rather than dropped, so a channel initialised again can take parameters.
            SharedMemoryStructure.Parameters = new Dictionary<string, object>();

            bool isExist = ChannelServices.RegisteredChannels.ToList().Exists(c => c.ChannelName == SharedMemoryStructure.ChannelName);
            if (isExist)
            {
                ChannelServices.UnregisterChannel(ChannelServices.RegisteredChannels.First(c => c.ChannelName == SharedMemoryStructure.ChannelName));
            }
            SharedMemoryStructure.ChannelName = null;
        }

        private bool ChannelCreated
        {
            get
            {
                return SharedMemoryStructure.ChannelName != null;
            }
        }

        private void ValidateChannelName(string channelName)
        {
            if (string.IsNullOrEmpty(channelName))
            {
                throw new ArgumentNullException("channelName");
            }
        }

        public void StartListeningMessage(EventHandler<IPCEventArgs> messageHandler)
        {
            if (!this.ChannelCreated)
            {
                return;
            }

            // Cleared before the thread starts, so a stop that comes before it runs is kept.
            _shouldStopListeningMessage = false;
            this._listeningThread = new Thread(() =>
            {
                while (!_shouldStopListeningMessage)
                {
                    // A timeout brings no new message for the handler.
                    if (SharedMemoryStructure.WaitOneClient() && messageHandler != null)
                    {
                        messageHandler(this, new IPCEventArgs() { Message = SharedMemoryStructure.NotifiedMessage});
                    }
                    Thread.Sleep(500);
                }

                return;
            });

            this._listeningThread.Start();
        }

        public void EndListeningMessage()
        {
            if (!_shouldStopListeningMessage)
            {
                Thread.Sleep(500);
                // No thread was made when no channel was created.
                if (this._listeningThread != null)
                {
                    this._listeningThread.Abort();
                }
                _shouldStopListeningMessage = true;

                this.NotifyClient(new NotifyMessage() { ActionType = SharedActionType.None });
            }
        }
    }
}
