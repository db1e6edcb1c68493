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
    }
}
