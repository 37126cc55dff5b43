using SnapDrive.Pelnetia.Common;

namespace SnapDrive.Pelnetia.Common.Infrastructure
{
    /// <summary>
    /// Hands out an object for a using block. A plain handle does not own the object, so disposing
    /// it leaves the object as it is; a pooled handle gives the object back to its pool.
    /// </summary>
    public class PelnetiaObjectHandle<T> : PelnetiaDisposableBase
    {
        public PelnetiaObjectHandle(T instance)
        {
            Instance = instance;
        }

        public T Instance { get; private set; }
    }

    /// <summary>An object taken from an IResourcePool: Dispose releases it back to that pool.</summary>
    public class PelnetiaPooledObjectHandle<I, T> : PelnetiaObjectHandle<T>
    {
        private readonly IResourcePool<I, T> pool;

        public PelnetiaPooledObjectHandle(IResourcePool<I, T> pool, I identity, T instance)
            : base(instance)
        {
            this.pool = pool;
            Identity = identity;
        }

        public I Identity { get; private set; }

        protected override void DisposeManaged()
        {
            pool.ReleaseResource(this);
        }
    }
}
