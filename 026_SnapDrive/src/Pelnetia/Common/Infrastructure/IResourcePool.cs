/*
 * Declares a pool keyed by identity that hands out pooled-object handles, takes them back, removes
 * one identity's entries or all entries, and exposes its configuration settings.
 */
using SnapDrive.Pelnetia.Common.Logging;

namespace SnapDrive.Pelnetia.Common.Infrastructure
{
    public interface IResourcePool<I, T>
    {
        PelnetiaPooledObjectHandle<I, T> GetResource(I identity);
        void ReleaseResource(PelnetiaPooledObjectHandle<I,T> handle);
        void RemoveResources(I identity);
        void RemoveAllResources();
        PoolConfigurationSettings<I, T> PoolConfiguration { set; get; }
    }
}
