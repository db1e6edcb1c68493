/*
 * Declares the client side of a named channel: reading its shared memory, status, data and
 * parameters, and posting NotifyMessage statuses.
 */
using System;
using System.Collections.Generic;

namespace Octopus.Common.IPC
{
	public interface IIPCClient
	{
		SharedMemoryStructure GetChannelSharedMem(String channelName);

		NotifyMessage GetChannelDataStatus(String channelName);

		void NotifyChannel(String channelName, NotifyMessage status);

		Object GetChannelData(String channelName);

		Dictionary<string,Object> GetChannelParameters(String channelName);

		void NotifyMessage(String channelName, NotifyMessage status);
	}
}
