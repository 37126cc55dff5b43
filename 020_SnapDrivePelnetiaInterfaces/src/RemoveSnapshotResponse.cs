/*
 * Reports the outcome of a snapshot removal. There is one RemoveSnapshotResult per volume, each
 * carrying the inherited SDMessage fields, plus an overall SDMessage on the response. The
 * response's ToString writes one line per volume result, then a Details line built from the
 * overall message's ID, LogLevel, SDError and Message.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Text;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class RemoveSnapshotResult : SDMessage
    {
        public string StorageVolume { get; set; }
        public string Snapshot { get; set; }
        public string StorageSystem { get; set; }
        public RemoveSnapshotResult() { }
        public RemoveSnapshotResult(string storageVolume, string snapshotName, string storageSystem)
        {
            this.StorageVolume = storageVolume;
            this.Snapshot = snapshotName;
            this.StorageSystem = storageSystem;
        }

        public override string ToString()
        {
            // A part is added only when it is non-empty. The volume part is led by a space and the
            // others by ", ", so all four set gives " Volume: v1, Snapshot: s1, StorageSystem:
            // sys, Result: done". With no volume, the text starts with ",".
            StringBuilder requestString = new StringBuilder();
            if (!string.IsNullOrEmpty(this.StorageVolume))
            {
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
            if (!String.IsNullOrEmpty(this.Message))
            {
                requestString.Append(", Result: " + this.Message);
            }
            return requestString.ToString();
        }
    }

    public class RemoveSnapshotResponse
    {
        public SDMessage Result { get; set; }
        public List<RemoveSnapshotResult> SnapshotResults { get; set; }

        /// <summary>
        /// Only the default constructor creates an empty results list. The one-argument constructor
        /// leaves SnapshotResults null, and the two-argument one stores whatever list is given,
        /// which is why ToString checks for null.
        /// </summary>
        public RemoveSnapshotResponse()
        {
            Result = new SDMessage();
            SnapshotResults = new List<RemoveSnapshotResult>();
        }

        public RemoveSnapshotResponse(SDMessage result)
        {
            Result = result;
        }

        public RemoveSnapshotResponse(List<RemoveSnapshotResult> results, SDMessage result)
        {
            SnapshotResults = results;
            Result = result;
        }
        public override string ToString()
        {
            StringBuilder response = new StringBuilder();
            if (SnapshotResults != null)
            {
                foreach (RemoveSnapshotResult result in SnapshotResults)
                {
                    // The line is formatted once; braces in names are kept as they are.
                    response.AppendFormat("Remove Snapshot Result on {0}\r\n", result.ToString());
                }
            }

            // With Result null the Details line is left out, so a response with no results and no
            // Result yields an empty string.
            if (Result != null)
            {
                response.AppendFormat("Details: ID={0}, LogLevel={1}, SDError={2}, Message={3}\r\n", Result.ID.ToString(), Result.LogLevel.ToString(), Result.SDError.ToString(), Result.Message);
            }

            return response.ToString();
        }
    }
}
