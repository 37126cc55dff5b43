/*
 * Carries the input for a snapshot creation: the storage volumes to snapshot, the storage system
 * they belong to, an optional snapshot name and a NoCleanup flag, all held in plain settable
 * properties.
 */
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class CreateSnapshotRequest
    {
        public List<string> StorageVolumes { get; set; }
        public string Snapshot { get; set; }
        public string StorageSystemId { get; set; }
        public bool NoCleanup { get; set; }

        public CreateSnapshotRequest()
        {

        }

        /// <summary>
        /// Leaves Snapshot null and NoCleanup false.
        /// </summary>
        public CreateSnapshotRequest(List<string> storageVolumes, string storageSystemId)
        {
            StorageVolumes = storageVolumes;
            StorageSystemId = storageSystemId;
        }

        public CreateSnapshotRequest(List<string> storageVolumes, string snapshotName, string storageSystemId)
        {
            StorageVolumes = storageVolumes;
            Snapshot = snapshotName;
            StorageSystemId = storageSystemId;
        }
    }
}
