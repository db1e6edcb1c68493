using Octopus.Common;
using System;

namespace Octopus.Common
{
    public partial class RetryOperation
    {
        private const int RETRY_NUM = 3;
        private const int RETRY_INTERVAL_SEC = 500;

        public static RetryOperation Instance
        {
            get {
                return new RetryOperation();
            }
        }

        public void Retry(Action action, bool showErrorStackTrace = false)
        {
            this.Retry<Exception>(action, RETRY_NUM, RETRY_INTERVAL_SEC, showErrorStackTrace);
        }

        /// <summary>
        /// Runs the action, and again after the interval in milliseconds each time it throws
        /// TException, until it has been tried retryNum times; the last failure is thrown.
        /// </summary>
        public void Retry<TException>(Action action, int retryNum, int retryInterval, bool showErrorStackTrace) where TException : Exception
        {
            for (int i = 1; ; i++)
            {
                try
                {
                    action();
                    return;
                }
                catch (TException ex) when (i < retryNum)
                {
                    if (showErrorStackTrace)
                        Log.Default.Error("Retrying after error: ", ex);
                    System.Threading.Thread.Sleep(retryInterval);
                }
            }
        }
    }
}
