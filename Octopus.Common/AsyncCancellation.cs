namespace Octopus.Common
{
    /// <summary>
    /// Holds a cancel flag that callers can poll. Cancel also aborts the given task's thread at
    /// once.
    /// </summary>
    public class AsyncCancellation
    {
        public AsyncCancellation() { }

        /// <summary>
        /// True if this object has been canceled
        /// </summary>
        private bool m_isCancellationRequested;

        /// <summary>
        /// 是否取消异步操作
        /// </summary>
        public bool IsCancellationRequested
        {
            get
            {
                return m_isCancellationRequested;
            }
            set
            {
                m_isCancellationRequested=value;
            }
        }

        /// <summary>
        /// Request cancellation of a cancellable task.  The Async.Start thread  will tidy up
        /// once it notices it has been canceled, so there is no need to wait.
        /// </summary>
        public void Cancel(Async asyncTask)
        {
            // The flag is set before the abort so that code reacting to the abort already sees the
            // cancellation.
            m_isCancellationRequested = true;
            asyncTask.Abort();
        }

    }
}
