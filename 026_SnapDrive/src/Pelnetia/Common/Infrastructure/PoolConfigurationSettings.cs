using System;

namespace SnapDrive.Pelnetia.Common.Infrastructure
{
    /// <summary>
    /// How a ResourcePool makes and keeps its objects: at most MaxObjectsPerIdentity idle objects
    /// per identity (0 or less: no limit), made by CreateObject, and disposed when dropped from the
    /// pool if DisposeRemovedObjects is set.
    /// </summary>
    public class PoolConfigurationSettings<I, T>
    {
        public PoolConfigurationSettings(int maxObjectsPerIdentity, Func<I, T> createObject, bool disposeRemovedObjects)
        {
            MaxObjectsPerIdentity = maxObjectsPerIdentity;
            CreateObject = createObject;
            DisposeRemovedObjects = disposeRemovedObjects;
        }

        public int MaxObjectsPerIdentity { get; set; }

        public Func<I, T> CreateObject { get; set; }

        public bool DisposeRemovedObjects { get; set; }
    }
}
