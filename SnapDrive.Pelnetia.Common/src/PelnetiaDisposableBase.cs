using System;

namespace SnapDrive.Pelnetia.Common
{
    /// <summary>
    /// Dispose pattern for the Pelnetia classes: subclasses release what they own in DisposeManaged,
    /// which runs once however often Dispose is called.
    /// </summary>
    public abstract class PelnetiaDisposableBase : IDisposable
    {
        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            IsDisposed = true;
            DisposeManaged();
        }

        protected virtual void DisposeManaged()
        {
        }
    }
}
