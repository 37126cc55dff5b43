/*
 * Asks to restore a whole volume on a storage system from a named snapshot.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class VolumeBasedSnapshotRestoreRequest
    {
        public string StorageSystem { get; set; }
        public string Volume { get; set; }
        public string SnapName { get; set; }
        public string SnapshotInstanceUuid { get; set; }
        public bool PreserveLunIds { get; set; }
        public bool InfiniteVolume { get; set; }

        public VolumeBasedSnapshotRestoreRequest()
        { }

        /// <summary>
        /// PreserveLunIds and InfiniteVolume stay false, and SnapshotInstanceUuid stays null,
        /// unless they are set afterwards.
        /// </summary>
        public VolumeBasedSnapshotRestoreRequest(string storageSystem, string volume, string snapname)
        {
            StorageSystem = storageSystem;
            Volume = volume;
            SnapName = snapname;
        }
    }
}
