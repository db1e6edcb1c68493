/*
 * Server side of the IPC link. The constructor publishes SharedMemoryStructure as a single-call
 * remoting service, and InitialChannel opens an IPC server channel and loads the parameters and
 * data that clients read. The channel state lives in SharedMemoryStructure's static members, so
 * one process has one active channel at a time. StartListeningMessage runs a thread that hands
 * each client message to a handler, EndListeningMessage stops that thread, and DisposeChannel
 * clears the state and unregisters the channel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;
using System.Threading;

namespace Octopus.Common.IPC
{
    public class IPCServer : IIPCServer
    {
        private volatile bool _shouldStopListeningMessage = false;
        private Thread _listeningThread;

        public IPCServer()
        {
            // SingleCall builds a new object for each remote call, which works here because the
            // object keeps its state in static members.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(SharedMemoryStructure),
                            IPCGlobal.IPC_SHARED_MEM_NAME,
                            WellKnownObjectMode.SingleCall);
        }

        /// <summary>
        /// Returns false, changing nothing, when this process already has a channel of this name;
        /// otherwise it registers the channel and records its name as the active one, replacing any
        /// earlier name.
        /// </summary>
        private bool CreateOneChannel(string channelName)
        {
            ValidateChannelName(channelName);

            if (ChannelServices.RegisteredChannels.ToList().Exists(c => c.ChannelName == channelName))
            {
                return false;
            }
            IDictionary properties = new Hashtable();
            properties["name"] = channelName;
            properties["portName"] = channelName;
            properties["exclusiveAddressUse"] = true;
            using (var identity = WindowsIdentity.GetCurrent())
            {
                // Grants connection rights to the account running this server, taken from its
                // current Windows identity.
                properties["authorizedGroup"] = identity.Name;
            }
            var formatterProvider = new BinaryServerFormatterSinkProvider();
            // The Low filter level limits which types the binary formatter deserializes from
            // incoming calls.
            formatterProvider.TypeFilterLevel = TypeFilterLevel.Low;
            ChannelServices.RegisterChannel(new IpcServerChannel(properties, formatterProvider), false);
            SharedMemoryStructure.ChannelName = channelName;
            return true;
        }

        public bool ExistChannel(string channelName)
        {
            return ChannelServices.RegisteredChannels.ToList().Exists(c => c.ChannelName == channelName);
        }

        public void InitialChannel(string channelName, Dictionary<string, object> parameters = null, object data = null)
        {
            ValidateChannelName(channelName);

            // The result is ignored: when a channel of this name is already open, only the
            // parameters and data are updated.
            CreateOneChannel(channelName);
            if (parameters != null)
            {
                foreach (var param in parameters)
                {
                    // Existing keys are overwritten and new keys added, so earlier parameters not
                    // named here remain.
                    if (SharedMemoryStructure.Parameters.ContainsKey(param.Key))
                        SharedMemoryStructure.Parameters[param.Key] = param.Value;
                    else
                        SharedMemoryStructure.Parameters.Add(param.Key, param.Value);
                }
            }
            // A null argument keeps the current data, so data cannot be cleared this way.
            if (data != null)
            {
                SharedMemoryStructure.Data = data;
            }
        }

        public void WaitClient()
        {
            // Blocks for up to 30 minutes waiting for a client's NotifyServer call; the timeout
            // result is discarded.
            SharedMemoryStructure.WaitOneClient();
        }

        public void NotifyClient(NotifyMessage status)
        {
            SharedMemoryStructure.NotifyClient(status);
        }

        public void DisposeChannel()
        {
            if (!ChannelCreated)
            {
                return;
            }
            SharedMemoryStructure.Data = null;
            SharedMemoryStructure.NotifiedMessage = null;
            // Emptied rather than dropped, so a channel initialised again can take parameters.
            SharedMemoryStructure.Parameters = new Dictionary<string, object>();
            // Looked up by the recorded name, which belongs to the last channel CreateOneChannel
            // opened.
            if (ChannelServices.RegisteredChannels.ToList().Exists(c => c.ChannelName == SharedMemoryStructure.ChannelName))
            {
                ChannelServices.UnregisterChannel(ChannelServices.RegisteredChannels.First(c => c.ChannelName == SharedMemoryStructure.ChannelName));
            }
            SharedMemoryStructure.ChannelName = null;
        }

        private bool ChannelCreated
        {
            get {
                return SharedMemoryStructure.ChannelName != null;
            }
        }

        private void ValidateChannelName(string channelName)
        {
            if (string.IsNullOrEmpty(channelName))
                throw new ArgumentNullException("channelName");
        }

        public void StartListeningMessage(EventHandler<IPCEventArgs> messageHandler)
        {
            if (!ChannelCreated)
            {
                return;
            }
            // Cleared before the thread starts, so a stop that comes before it runs is kept.
            _shouldStopListeningMessage = false;
            // The thread is not a background thread, so it keeps the process alive until
            // EndListeningMessage stops it.
            _listeningThread = new Thread(() => {
                while (_shouldStopListeningMessage != true)
                {
                    // A timeout or a stop brings no new message for the handler.
                    if (!SharedMemoryStructure.WaitOneClient() || _shouldStopListeningMessage)
                    {
                        continue;
                    }

                    if (messageHandler != null) {
                        // The handler runs on the listening thread and gets whatever message is
                        // stored at the moment it is called.
                        messageHandler(this, new IPCEventArgs(){Message = SharedMemoryStructure.NotifiedMessage});
                    }
                }
            });

            _listeningThread.Start();
        }

        public void EndListeningMessage()
        {
            // The flag turns a repeated call into a no-op until StartListeningMessage clears it
            // again.
            if (_shouldStopListeningMessage == false)
            {
                _shouldStopListeningMessage = true;
                NotifyClient(new NotifyMessage(){
                    ActionType = SharedActionType.None
                });
                // Wakes the listening thread, which waits for a client's message.
                new SharedMemoryStructure().NotifyServer(new NotifyMessage() { ActionType = SharedActionType.None });
            }
        }
    }
}
