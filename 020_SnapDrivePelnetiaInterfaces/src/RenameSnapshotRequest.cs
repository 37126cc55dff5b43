/*
 * Holds the volumes, current and new snapshot names, and storage system for renaming a snapshot,
 * and renders them as command-style parameter text. The single constructor asks for every value,
 * though any of them may be null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class RenameSnapshotRequest
    {
        /// <summary>
        /// Stored as an IEnumerable, so ToString walks the sequence twice: once for Count() and
        /// once in the loop. A lazily built sequence runs its query each time it is walked.
        /// </summary>
        public IEnumerable<string> StorageVolumes { get; set; }
        public string Snapshot { get; set; }
        public string NewName { get; set; }
        public string StorageSystem { get; set; }


        public RenameSnapshotRequest(IEnumerable<string> storageVolumes, string snapshotName, string newName, string storageSystem)
        {
            this.StorageVolumes = storageVolumes;
            this.Snapshot = snapshotName;
            this.NewName = newName;
            this.StorageSystem = storageSystem;
        }

        public override string ToString()
        {
            // Example: volumes ["v1"], snapshot "s1", new name "s2" and system "sys" give "
            // -Volume v1, -Snapshot s1 -NewName s2 -StorageSystem sys". Null or empty parts are
            // left out.
            string requestString = "";
            if (this.StorageVolumes != null && this.StorageVolumes.Count() > 0)
            {
                requestString += " -Volume";
                foreach (String volume in StorageVolumes)
                {
                    requestString += " " + volume + ",";
                }
            }
            if (!string.IsNullOrEmpty(this.Snapshot))
            {
                requestString += " -Snapshot " + Snapshot;
            }
            if (!string.IsNullOrEmpty(this.NewName))
            {
                requestString += " -NewName " + NewName;
            }
            if (!String.IsNullOrEmpty(StorageSystem))
            {
                requestString += " -StorageSystem " + StorageSystem;
            }
            return requestString;
        }
    }
}
