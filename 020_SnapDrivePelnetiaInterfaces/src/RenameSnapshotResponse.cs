/*
 * Collects per-volume rename results with an overall SDMessage, and renders them as one line per
 * result followed by a Details line.
 */
using System;
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class RenameSnapshotResponse
    {
        public SDMessage Result { get; set; }
        public List<RenameSnapshotResult> SnapshotResults { get; set; }

        /// <summary>
        /// Only this constructor creates an empty results list. The others leave SnapshotResults
        /// null unless a list is given, and ToString skips the loop when it is null.
        /// </summary>
        public RenameSnapshotResponse()
        {
            this.Result = new SDMessage();
            this.SnapshotResults = new List<RenameSnapshotResult>();
        }

        public RenameSnapshotResponse(SDMessage result)
        {
            this.Result = result;
        }

        /// <summary>
        /// Builds a status from an error code: the enum is cast to int for SDError and the message
        /// is copied. ID and LogLevel keep whatever a new SDMessage starts with.
        /// </summary>
        public RenameSnapshotResponse(SDAPIErrors error, string message)
        {
            this.Result = new SDMessage();
            this.Result.SDError = ((int)error);
            this.Result.Message = message;
        }

        public RenameSnapshotResponse(List<RenameSnapshotResult> results, SDMessage result)
        {
            this.SnapshotResults = results;
            this.Result = result;
        }

        public override string ToString()
        {
            String response = "";
            if (this.SnapshotResults != null)
            {
                foreach (RenameSnapshotResult result in this.SnapshotResults)
                {
                    response += "Rename Snapshot Result on " + result.ToString() + "\r\n";
                }
            }
            // Without a Result the Details line is dropped, so a response built with a null
            // SDMessage and no results gives an empty string.
            if (this.Result != null)
            {
                response += String.Format("Details: ID={0}, LogLevel={1}, SDError={2}, Message={3}\r\n", this.Result.ID.ToString(), this.Result.LogLevel.ToString(), this.Result.SDError.ToString(), this.Result.Message);
            }
            return response;
        }
    }
}
