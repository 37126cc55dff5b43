/*
 * Reports a snapshot restore through two types. A RestoreSnapshotResult holds one volume's outcome
 * on top of the inherited SDMessage fields. The response holds those results and an overall
 * SDMessage. The response's ToString lists each result on its own line, then a Details line from
 * the overall message.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Text;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class RestoreSnapshotResult : SDMessage
    {
        public string StorageVolume { get; set; }
        public string Snapshot { get; set; }
        public string StorageSystem { get; set; }
        public RestoreSnapshotResult() { }
        public RestoreSnapshotResult(string storageVolume, string snapshotName, string storageSystem)
        {
            this.StorageVolume = storageVolume;
            this.Snapshot = snapshotName;
            this.StorageSystem = storageSystem;
        }

        /// <summary>
        /// Unlike the remove and rename results, this text leaves out the inherited Message. Volume
        /// "v1", snapshot "s1" and system "sys" give " Volume: v1, Snapshot: s1, StorageSystem:
        /// sys".
        /// </summary>
        public override string ToString()
        {
            StringBuilder requestString = new StringBuilder();
            if (!string.IsNullOrEmpty(this.StorageVolume))
            {
                // The text is appended as-is, so any braces in a name are kept literally.
                requestString.Append(" Volume: " + this.StorageVolume);
            }
            if (!string.IsNullOrEmpty(Snapshot))
            {
                requestString.Append(", Snapshot: " + Snapshot);
            }
            if (!String.IsNullOrEmpty(StorageSystem))
            {
                requestString.Append(", StorageSystem: " + StorageSystem);
            }
            return requestString.ToString();
        }
    }

    public class RestoreSnapshotResponse
    {
        public SDMessage Result { get; set; }

        public List<RestoreSnapshotResult> SnapshotResults { get; set; }

        /// <summary>
        /// SnapshotResults stays null here and after the one-argument constructor. ToString checks
        /// for both null and an empty list before looping.
        /// </summary>
        public RestoreSnapshotResponse()
        {
            Result = new SDMessage();
        }

        public RestoreSnapshotResponse(SDMessage message)
        {
            this.Result = message;
        }

        public RestoreSnapshotResponse(List<RestoreSnapshotResult> results, SDMessage message)
        {
            SnapshotResults = results;
            Result = message;
        }

        public override string ToString()
        {
            StringBuilder response = new StringBuilder();

            if (SnapshotResults != null && SnapshotResults.Count > 0)
            {
                foreach (RestoreSnapshotResult result in SnapshotResults)
                {
                    // The line is formatted once; braces in names are kept as they are.
                    response.Append(String.Format("Restore Snapshot Result on {0}\r\n", result.ToString()));
                }
            }

            // The Details line needs a non-null Result. ID, LogLevel and SDError are turned to
            // text with ToString, and Message is inserted directly.
            if (Result != null)
            {
                response.Append(String.Format("Details: ID={0}, LogLevel={1}, SDError={2}, Message={3}\r\n", Result.ID.ToString(), Result.LogLevel.ToString(), Result.SDError.ToString(), Result.Message));
            }

            return response.ToString();
        }
    }
}
