/*
 * Captures a TaskScheduler for the creating thread's synchronization context. When the thread has
 * none, a plain SynchronizationContext is installed first, and its posts run on the thread pool.
 * Dispose only drops the references.
 */
using System;
using System.Threading.Tasks;
using System.Threading;

namespace Octopus.Common
{
    public class UIContext : IDisposable
    {
        SynchronizationContext _context;

        private TaskScheduler m_Current;

        public TaskScheduler Current
        {
            get { return m_Current; }
            private set { m_Current = value; }
        }

        public UIContext()
        {
            if (SynchronizationContext.Current == null)
            {
                SynchronizationContext.SetSynchronizationContext(_context = new SynchronizationContext());
            }
            // Taken after the check above, so FromCurrentSynchronizationContext always finds a
            // context and does not throw.
            this.Current = TaskScheduler.FromCurrentSynchronizationContext();            
        }

        public void Dispose()
        {
            if (_context != null)
            {
                _context = null;
            }
            if (this.Current != null)
            {
                this.Current = null;
            }
        }
    }
}
