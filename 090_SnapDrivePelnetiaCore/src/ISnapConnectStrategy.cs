/*
 * Declares clone operations: updating clone info from a cloned volume, creating a resource on a
 * storage system with the clone handed back through an out parameter, and removing a resource.
 */
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    public interface ISnapConnectStrategy
    {
        void UpdateCloneResource(ResourceCloneInfo cloneInfo, CloneVolumeInfo cloneVolumeInfo);
        SDMessage CreateResource(string storageSystem, SDStorageResource resource,
                                    ResourceCloneInfo cloneInfo,
                                    out SDStorageResource clonedResource);

        SDMessage RemoveResource(string storageSystem, SDStorageResource resource);
    }
}
