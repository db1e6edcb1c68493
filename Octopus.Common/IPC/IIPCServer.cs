/*
 * Declares a channel server: set up a channel with parameters and data, await clients, listen for
 * messages.
 */
using System;
using System.Collections.Generic;

namespace Octopus.Common.IPC
{
	public interface IIPCServer
	{
		void InitialChannel(String channelName, Dictionary<string, Object> parameters, Object data);

		void WaitClient();

		void DisposeChannel();

		void StartListeningMessage(EventHandler<IPCEventArgs> handler);

		void EndListeningMessage();
	}
}
