using System;

namespace SnapDrive.Proxy
{
    /// <summary>
    /// Default implementation of IDisposable pattern.
    /// </summary>
    public abstract class DisposableBase : IDisposable
    {
        /// <summary>
        /// To ensure thread safe locking.
        /// </summary>
        private object lockDisposable = new object();

        /// <summary>
        /// Check to see if object has already been disposed.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Implementation of IDisposable Interface.
        /// </summary>
        public void Dispose()
        {
            // The lock serialises concurrent Dispose calls, so only one thread checks and sets the
            // disposed flag at a time.
            lock (lockDisposable)
            {
                Dispose(true);
                // Cleanup has already run, so the finalizer is not needed and is skipped.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Destructor of Object.
        /// </summary>
        ~DisposableBase()
        {
            // The finalizer path passes false, so only DisposeUnManaged runs and managed members
            // are not touched.
            Dispose(false);
        }

        /// <summary>
        /// Method to be implemented and overridden by the derived class.
        /// </summary>
        protected virtual void DisposeManaged()
        {
        }

        /// <summary>
        /// Method to be implemented and overridden by the derived class.
        /// </summary>
        protected virtual void DisposeUnManaged()
        {
        }

        /// <summary>
        /// Standard implementation of dispose pattern
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // After the first call, any later call does nothing.
            if (!disposed)
            {
                if (disposing)
                {
                    DisposeManaged();
                }

                DisposeUnManaged();
                disposed = true;
            }
        }
    }
}
