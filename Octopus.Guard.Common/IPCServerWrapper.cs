/*
 * Runs one listener on a named channel. It refuses a channel that is already registered or served
 * elsewhere, creates the IPCServer lazily, sets up the channel and starts the listening thread.
 * EndListeningMessage stops that thread and disposes the channel.
 */
using System;

namespace Octopus.Guard.Common
{
    public class IPCServerWrapper
    {
        private IPCServer _ipcServer;

        public void StartListeningMessage(string channelName, EventHandler<IPCEventArgs> handler)
        {
            // ChannelExist also asks other processes through a temporary client channel.
            if (this.ChannelExist(channelName))
            {
                throw new ChannelAlreadyExistException(channelName);
            }

            // ChannelExist may already have created the server.
            if (this._ipcServer == null)
            {
                this._ipcServer = new IPCServer();
            }

            this._ipcServer.InitialChannel(channelName, null, null);
            this._ipcServer.StartListeningMessage(handler);
        }

        public void EndListeningMessage()
        {
            if (this._ipcServer != null)
            {
                this._ipcServer.EndListeningMessage();
                this._ipcServer.DisposeChannel();
            }
        }

        public bool ChannelExist(string channelName)
        {
            if (this._ipcServer == null)
            {
                this._ipcServer = new IPCServer();
            }
            
            return this._ipcServer.ExistChannel(channelName);
        }
    }
}
