/*
 * Validates restore-snapshot requests, logging the first reason a request is rejected, and adds a
 * single result entry to a restore response. The result entry copies the response's overall
 * outcome, so the caller sets response.Result before calling GenerateRestoreSnapshotResult.
 */
using System.Collections.Generic;
using SnapDrive.Pelnetia.Common.Logging;

namespace SnapDrive.Pelnetia.Interfaces
{
    public static class RestoreSnapshotExtensions
    {
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so only one reason is logged
        /// even when several fields are missing.
        /// </summary>
        public static bool IsValid(this RestoreSnapshotRequest request)
        {
            if (request == null)
            {
                PelnetiaLogger.LogCriticalError("The restore snapshot request is null.");
                return false;
            }

            if (string.IsNullOrEmpty(request.StorageSystem))
            {
                PelnetiaLogger.LogCriticalError("The storage system in the restore snapshot request is null or empty.");
                return false;
            }

            if (string.IsNullOrEmpty(request.Snapshot))
            {
                PelnetiaLogger.LogCriticalError("The snapshot name in the restore snapshot request is null or empty.");
                return false;
            }

            // A path is needed only for a file-level restore, and a storage volume is never
            // checked here.
            if (request.FileLevelRestore)
            {
                if (string.IsNullOrEmpty(request.Path))
                {
                    PelnetiaLogger.LogCriticalError("The file path in the restore snapshot request is null or empty.");
                    return false;
                }
            }

            return true;
        }

        public static void GenerateRestoreSnapshotResult(this RestoreSnapshotResponse response, RestoreSnapshotRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                if (request != null)
                {
                    // The result is named after the restored file path for a file-level restore
                    // and after the volume otherwise.
                    string volumeName = request.FileLevelRestore ? request.Path : request.StorageVolume;
                    RestoreSnapshotResult result = new RestoreSnapshotResult(volumeName, request.Snapshot, request.StorageSystem);
                    if (result != null)
                    {
                        // The error and message are copied from the response's overall Result, so
                        // a value set after this call does not reach the entry.
                        result.SDError = response.Result.SDError;
                        result.Message = response.Result.Message;

                        // The response comes without a result list; the first result creates it.
                        if (response.SnapshotResults == null)
                        {
                            response.SnapshotResults = new List<RestoreSnapshotResult>();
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
