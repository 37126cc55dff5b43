/*
 * Records the outcome of renaming a snapshot on one volume by adding the volume, snapshot and
 * storage system to the inherited SDMessage status.
 */
using System;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class RenameSnapshotResult : SDMessage
    {
        public string StorageVolume { get; set; }
        public string Snapshot { get; set; }
        public string VersionUuid { get; set; }
        public string StorageSystem { get; set; }
        public RenameSnapshotResult() { }
        public RenameSnapshotResult(string storageVolume, string snapshotName, string storageSystem)
        {
            this.StorageVolume = storageVolume;
            this.Snapshot = snapshotName;
            this.StorageSystem = storageSystem;
        }

        public override string ToString()
        {
            // Each non-empty part is appended with its label. Only the volume part starts with a
            // space; the others start with ", ". So volume "v1" and Message "ok" give " Volume:
            // v1, Result: ok".
            string requestString = "";
            if (!string.IsNullOrEmpty(this.StorageVolume))
            {
                requestString += " Volume: " + this.StorageVolume;
            }
            if (!string.IsNullOrEmpty(Snapshot))
            {
                requestString += ", Snapshot: " + Snapshot;
            }
            if (!String.IsNullOrEmpty(StorageSystem))
            {
                requestString += ", StorageSystem: " + StorageSystem;
            }
            if (!String.IsNullOrEmpty(this.Message))
            {
                requestString += ", Result: " + this.Message;
            }
            return requestString;
        }
    }
}
