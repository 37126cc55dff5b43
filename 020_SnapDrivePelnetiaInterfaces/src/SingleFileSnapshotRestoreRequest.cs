/*
 * Asks to restore a single file at Path on a storage system from a named snapshot, with a
 * RestorePath, snapshot UUID and volume also available.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class SingleFileSnapshotRestoreRequest
    {
        public string StorageSystem { get; set; }
        public string Path { get; set; }
        public string SnapName { get; set; }
        public string RestorePath { get; set; }
        public string SnapshotInstanceUuid { get; set; }
        public string Volume { get; set; }
        public bool SpaceEfficientSplitDisabled { get; set; } 

        public SingleFileSnapshotRestoreRequest()
        { }

        /// <summary>
        /// Sets only the storage system and path. The snapshot, volume and restore fields stay
        /// null, and the flag stays false.
        /// </summary>
        public SingleFileSnapshotRestoreRequest(string storageSystem, string path)
        {
            StorageSystem = storageSystem;
            Path = path;
        }
    }
}
