using System.Collections.Generic;
using System.Threading;

namespace Octopus.Guard.Common
{
    public class SharedMemoryStructure : System.MarshalByRefObject
    {
        private static AutoResetEvent _clientSignal = new AutoResetEvent(false);
        private static AutoResetEvent _serverSignal = new AutoResetEvent(false);

        public static string ChannelName { get; set; }
        public static Dictionary<string, object> Parameters { get; set; }
        public static object Data { get; set; }
        public static NotifyMessage NotifiedMessage { get; set; }

        static SharedMemoryStructure()
        {
            ChannelName = null;
            Parameters = new Dictionary<string, object>();
            Data = new object();
            NotifiedMessage = new NotifyMessage();
        }

        /// <summary>False when the wait timed out without a message.</summary>
        public static bool WaitOneClient()
        {
            int millTimeout = IPCGlobal.IPC_WAIT_TIMEOUT_MIN * 60 * 1000;
            return _clientSignal.WaitOne(millTimeout);
        }

        public static void NotifyClient(NotifyMessage status)
        {
            NotifiedMessage = status;
            _serverSignal.Set();
        }

        public void WaitOneServer()
        {
            int millTimeout = IPCGlobal.IPC_WAIT_TIMEOUT_MIN * 60 * 1000;
            _serverSignal.WaitOne(millTimeout);
        }

        public void NotifyServer(NotifyMessage status)
        {
            NotifiedMessage = status;
            _clientSignal.Set();
        }

        /// <summary>
        /// Get the data from shared memory by the client.
        /// </summary>
        /// <returns>The shared memory data.</returns>
        public object GetData()
        {
            return Data;
        }

        /// <summary>
        /// Get the parameters from shared memory by the client.
        /// </summary>
        /// <returns>The shared memory data.</returns>
        public Dictionary<string, object> GetParameters()
        {
            return Parameters;
        }

        /// <summary>
        /// Get the status of shared memory by the client.
        /// </summary>
        /// <returns>The shared memory status.</returns>
        public NotifyMessage GetDataStatus()
        {
            return NotifiedMessage;
        }
    }
}
