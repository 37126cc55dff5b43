using System;
using System.Collections.Generic;
using System.Linq;

namespace SnapDrive.Pelnetia.Common.Infrastructure
{
    /// <summary>
    /// Keeps the idle objects of each identity in pool (lock it to act on several calls at once).
    /// GetResource reuses the newest idle object or makes one; the handle's Dispose gives it back.
    /// Objects that are in use when MarkStaleResources runs are dropped when they come back.
    /// </summary>
    public class ResourcePool<I, T> : IResourcePool<I, T> where T : class
    {
        protected readonly Dictionary<I, List<T>> pool = new Dictionary<I, List<T>>();
        private readonly Dictionary<I, List<T>> busy = new Dictionary<I, List<T>>();
        private readonly HashSet<T> stale = new HashSet<T>();

        public ResourcePool(PoolConfigurationSettings<I, T> configSettings)
        {
            PoolConfiguration = configSettings;
        }

        public PoolConfigurationSettings<I, T> PoolConfiguration { get; set; }

        public PelnetiaPooledObjectHandle<I, T> GetResource(I identity)
        {
            lock (pool)
            {
                T instance;
                List<T> idle;
                if (pool.TryGetValue(identity, out idle) && idle.Count > 0)
                {
                    instance = idle[idle.Count - 1];
                    idle.RemoveAt(idle.Count - 1);
                }
                else
                {
                    instance = PoolConfiguration.CreateObject(identity);
                }
                ListOf(busy, identity).Add(instance);
                return new PelnetiaPooledObjectHandle<I, T>(this, identity, instance);
            }
        }

        public void ReleaseResource(PelnetiaPooledObjectHandle<I, T> handle)
        {
            lock (pool)
            {
                T instance = handle.Instance;
                List<T> inUse;
                if (busy.TryGetValue(handle.Identity, out inUse))
                {
                    inUse.Remove(instance);
                }
                if (stale.Remove(instance))
                {
                    Drop(new[] { instance });
                    return;
                }
                List<T> idle = ListOf(pool, handle.Identity);
                idle.Add(instance);
                List<T> before = new List<T>(idle);
                TrimExtraElements(idle);
                Drop(before.Where(o => !idle.Contains(o)));
            }
        }

        /// <summary>Drops the idle objects of the identity; objects in use stay with their holders.</summary>
        public void RemoveResources(I identity)
        {
            lock (pool)
            {
                List<T> idle;
                if (pool.TryGetValue(identity, out idle))
                {
                    pool.Remove(identity);
                    Drop(idle);
                }
            }
        }

        /// <summary>The objects of the identity that are in use now are dropped when released.</summary>
        public void MarkStaleResources(I identity)
        {
            lock (pool)
            {
                List<T> inUse;
                if (busy.TryGetValue(identity, out inUse))
                {
                    stale.UnionWith(inUse);
                }
            }
        }

        public void RemoveAllResources()
        {
            lock (pool)
            {
                foreach (I identity in pool.Keys.ToList())
                {
                    RemoveResources(identity);
                }
            }
        }

        /// <summary>
        /// Cuts the idle list of one identity down to MaxObjectsPerIdentity, dropping the oldest
        /// (first) entries. Subclasses may remove more first.
        /// </summary>
        protected virtual void TrimExtraElements(List<T> listObjects)
        {
            int max = PoolConfiguration.MaxObjectsPerIdentity;
            if (max > 0 && listObjects.Count > max)
            {
                listObjects.RemoveRange(0, listObjects.Count - max);
            }
        }

        private static List<T> ListOf(Dictionary<I, List<T>> map, I identity)
        {
            List<T> list;
            if (!map.TryGetValue(identity, out list))
            {
                list = new List<T>();
                map[identity] = list;
            }
            return list;
        }

        private void Drop(IEnumerable<T> objects)
        {
            if (!PoolConfiguration.DisposeRemovedObjects)
            {
                return;
            }
            foreach (IDisposable disposable in objects.OfType<IDisposable>().ToList())
            {
                disposable.Dispose();
            }
        }
    }
}
