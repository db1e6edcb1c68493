/*
 * Shared state and signalling for one IPC channel. Clients reach it through a remoting proxy, but
 * every field is static, so each server-side instance sees the same channel name, parameters, data
 * and last message. Two auto-reset events carry signals, one in each direction. NotifyServer sets
 * the client signal that WaitOneClient waits on, and NotifyClient sets the server signal that
 * WaitOneServer waits on. Both directions write the same NotifiedMessage slot.
 */
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;

namespace Octopus.Common.IPC
{
    public class SharedMemoryStructure: System.MarshalByRefObject
    {
        public static string ChannelName
        {
            get;
            set;
        }

        public static Dictionary<string, object> Parameters
        {
            get;
            set;
        }

        public static object Data
        {
            get;
            set;
        }

        public static NotifyMessage NotifiedMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Set by a client's message; a signal set while nothing waits stays set until the next
        /// wait, which then returns at once.
        /// </summary>
        private static AutoResetEvent _clientSignal;

        private static AutoResetEvent _serverSignal;

        static SharedMemoryStructure()
        {
            _clientSignal = new AutoResetEvent(false);
            _serverSignal = new AutoResetEvent(false);

            ChannelName = null;
            Parameters = new Dictionary<string, object>();
            // Starts as an empty object rather than null, so GetData returns a value before any
            // data is set.
            Data = new object();
            NotifiedMessage = new NotifyMessage();
        }

        #region API to Call from Client or Server
        /// <summary>False when the wait timed out without a message.</summary>
        public static bool WaitOneClient()
        {
            // 30 minutes × 60 × 1000 = 1,800,000 milliseconds.
            int waitTime = IPCGlobal.IPC_WAIT_TIMEOUT_MIN * 60 * 1000;
            return _clientSignal.WaitOne(waitTime);
        }

        /// <summary>
        ///  发送零时通知，需要外部程序手动保存数据
        /// </summary>
        /// <param name="status"></param>
        public static void NotifyClient(NotifyMessage status)
        {
            NotifiedMessage = status;
            _serverSignal.Set();
        }

        public void WaitOneServer()
        {
            int waitTime = IPCGlobal.IPC_WAIT_TIMEOUT_MIN * 60 * 1000;
            // Returns without a result after the timeout, so the caller cannot tell a timeout from
            // a signal.
            _serverSignal.WaitOne(waitTime);
        }

        /// <summary>
        ///  发送零时通知，需要外部程序手动保存数据
        /// </summary>
        /// <param name="status"></param>
        public void NotifyServer(NotifyMessage status)
        {
            NotifiedMessage = status;
            _clientSignal.Set();
        }
        #endregion

        #region Interface for IPC Server and Client to use
        public object GetData()
        {
            return Data;
        }

        public Dictionary<string, object> GetParameters()
        {
            return Parameters;
        }

        public NotifyMessage GetDataStatus()
        {
            return NotifiedMessage;
        }
        #endregion
    }
}
