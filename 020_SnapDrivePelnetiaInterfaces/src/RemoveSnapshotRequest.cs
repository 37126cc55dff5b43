/*
 * Holds the volumes, snapshot and storage system for a snapshot removal, and renders them as
 * command-style parameter text.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Text;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class RemoveSnapshotRequest
    {
        public List<String> StorageVolumes { get; set; }
        public string Snapshot { get; set; }
        public string StorageSystem { get; set; }

        public RemoveSnapshotRequest() { }

        public RemoveSnapshotRequest(List<String> storageVolumes, string snapshotName, string storageSystem)
        {
            this.StorageVolumes = storageVolumes;
            this.Snapshot = snapshotName;
            this.StorageSystem = storageSystem;
        }

        public override string ToString()
        {
            StringBuilder requestString = new StringBuilder();
            // Each volume is followed by a comma. For example, volumes ["v1","v2"] with snapshot
            // "s1" give " -Volume v1, v2, -Snapshot s1". StorageSystem is not part of the text.
            if (StorageVolumes != null && StorageVolumes.Count > 0)
            {
                requestString.AppendFormat(" -Volume");
                foreach (String volume in StorageVolumes)
                {
                    requestString.Append(" " + volume + ",");
                }
            }
            // A null or empty snapshot name leaves the -Snapshot part out entirely.
            if (!string.IsNullOrEmpty(this.Snapshot))
            {
                requestString.Append(" -Snapshot " + Snapshot);
            }
            return requestString.ToString();
        }
    }
}
