/*
 * Carries one resource through snap connect: the original resource, its storage object, the
 * snapshot locator, the new resource once it is created, and the per-resource result.
 */
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    public class ResourceCloneInfo
    {
        public SDStorageResource OriginalResource { get; set; }
        public SDStorageResource NewResource { get; set; }
        public ISDStorageSystemResource StorageResource { get; set; }
        public SDStorageSystemDirectory StorageSystemDirectory { get; set; }
        public SDStorageSystemDirectory NewStorageSystemDirectory { get; set; }
        public SnapshotLocator SnapLocator { get; set; }
        public SDMessage Result { get; set; }

        public ResourceCloneInfo()
        {
        }

        public ResourceCloneInfo(SDStorageResource resource, ISDStorageSystemResource storageResource, SnapshotLocator snapshot)
        {
            this.OriginalResource = resource;
            this.StorageResource = storageResource;
            // StorageSystemDirectory is set only when the storage object is a directory.
            // GenerateResponse uses it to name the volume and vserver when an aggregate is
            // missing.
            if (storageResource is SDStorageSystemDirectory)
            {
                this.StorageSystemDirectory = storageResource as SDStorageSystemDirectory;
            }
            this.SnapLocator = snapshot;
        }
    }
}
