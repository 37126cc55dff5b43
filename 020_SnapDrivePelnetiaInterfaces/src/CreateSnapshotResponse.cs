/*
 * Holds the outcome of a snapshot creation: one overall SDMessage plus a list of
 * CreateSnapshotResult entries, each of which is itself an SDMessage tagged with a storage volume
 * and snapshot name.
 */
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class CreateSnapshotResponse
    {
        public SDMessage Result { get; set; }
        public List<CreateSnapshotResult> SnapshotResults { get; set; }

        /// <summary>
        /// Only this constructor fills both properties with empty objects.
        /// </summary>
        public CreateSnapshotResponse()
        {
            Result = new SDMessage();
            SnapshotResults = new List<CreateSnapshotResult>();
        }

        /// <summary>
        /// SnapshotResults stays null here, so readers must check it before enumerating.
        /// </summary>
        public CreateSnapshotResponse(SDMessage result)
        {
            Result = result;
        }

        public CreateSnapshotResponse(List<CreateSnapshotResult> results, SDMessage result)
        {
            SnapshotResults = results;
            Result = result;
        }
    }

    public class CreateSnapshotResult : SDMessage
    {
        public string StorageVolume { get; set; }

        public string Snapshot { get; set; }

        public CreateSnapshotResult()
        {
        }

        public CreateSnapshotResult(string storageVolume, string snapshotName)
        {
            this.StorageVolume = storageVolume;
            this.Snapshot = snapshotName;
        }
    }
}
