/*
 * Adds request validation and per-volume result collection to the remove-snapshot request and
 * response types. The flow matches the rename extensions, but success results keep the names taken
 * from the request because there is no returned snapshot data. A lock on the response serializes
 * additions from concurrent calls.
 */
using System.Collections.Generic;
using SnapDrive.Pelnetia.Common.Logging;

namespace SnapDrive.Pelnetia.Interfaces
{
    public static class RemoveSnapshotExtensions
    {
        public static bool IsValid(this RemoveSnapshotRequest request)
        {
            // A request is valid only with a non-null request, a non-empty volume list and
            // non-empty system and snapshot names. A new name is not needed for removal, and a
            // failed check is not logged.
            if ((request != null) && (request.StorageVolumes != null) && (request.StorageVolumes.Count > 0) && (!string.IsNullOrEmpty(request.StorageSystem)) &&
                (!string.IsNullOrEmpty(request.Snapshot)))
            {
                return true;
            }
            return false;
        }

        public static void GenerateRemoveSnapshotResult(this RemoveSnapshotResponse response, string volume, RemoveSnapshotRequest request, SDMessage sdMessage = null)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // A null volume or request adds no result, so a caller counting results against
                // volumes should not assume a match.
                if ((volume != null) && (request != null))
                {
                    RemoveSnapshotResult result = new RemoveSnapshotResult(volume, request.Snapshot, request.StorageSystem);

                    // A null sdMessage means the volume succeeded; any message supplied marks it
                    // failed with that message's code and text.
                    if (sdMessage == null)
                    {
                        result.SDError = SDError.SDErrTypes.PELNETIA_E_SUCCESS;
                        result.Message = string.Empty;
                        PelnetiaLogger.LogTrace(string.Format("Remove Snapshot {0} on {1} is successful.", request.Snapshot, volume));
                    }
                    else
                    {
                        result.SDError = sdMessage.SDError;
                        result.Message = sdMessage.Message;

                        PelnetiaLogger.LogTrace(string.Format("Remove Snapshot {0} on {1} is failed. Error: {2}", request.Snapshot, volume, result.SDError));
                    }
                    // The lock covers both creating the list and adding to it, so concurrent
                    // callers cannot lose a result.
                    lock (response)
                    {
                        if (response.SnapshotResults == null)
                        {
                            response.SnapshotResults = new List<RemoveSnapshotResult>();
                        }
                        response.SnapshotResults.Add(result);
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
