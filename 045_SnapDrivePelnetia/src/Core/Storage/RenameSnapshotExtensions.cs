/*
 * Adds request validation and per-volume result collection to the rename-snapshot request and
 * response types. A caller checks IsValid first, then calls GenerateRenameSnapshotResult once for
 * each volume it handles, passing an SDMessage only when that volume failed. Results from all
 * calls gather in the one response, and a lock on the response lets those calls come from several
 * threads.
 */
using System;
using System.Collections.Generic;
using DataONTAP.C.Types.Snapshot;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using System.Linq;
using DataONTAP.C.PowerShell.SDK;

namespace SnapDrive.Pelnetia.Core.Storage
{
    public static class RenameSnapshotExtensions
    {
        public static bool IsValid(this RenameSnapshotRequest request)
        {
            // All five conditions must hold: a non-null request, at least one storage volume, and
            // non-empty system, snapshot and new names. Failing any of them returns false without
            // logging.
            if ((request != null) && (request.StorageVolumes != null) && (request.StorageVolumes.Count() > 0) && (!string.IsNullOrEmpty(request.StorageSystem)) &&
                (!string.IsNullOrEmpty(request.Snapshot)) && (!string.IsNullOrEmpty(request.NewName)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// On success, when sdMessage is null, output must hold at least one snapshot, because
        /// First() throws on an empty sequence.
        /// </summary>
        public static void GenerateRenameSnapshotResult(this RenameSnapshotResponse response, string volume, IEnumerable<SnapshotInfo> output, RenameSnapshotRequest request, SDMessage sdMessage = null)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // A null volume or request adds no result at all, so the response can end up with
                // fewer entries than volumes.
                if ((volume != null) && (request != null))
                {
                    RenameSnapshotResult result = new RenameSnapshotResult(volume, request.Snapshot, request.StorageSystem);

                    if (sdMessage == null)
                    {
                        result.SDError = SDError.SDErrTypes.PELNETIA_E_SUCCESS;
                        result.Message = string.Empty;
                        // On success the name, version UUID and storage system come from the first
                        // returned snapshot, replacing the values the constructor took from the
                        // request.
                        result.Snapshot = output.First().Name.ToString();
                        result.VersionUuid = output.First().SnapshotVersionUuid as string;
                        result.StorageSystem = output.First().NcController.Name;
                        result.StorageVolume = volume;
                        PelnetiaLogger.LogTrace(string.Format("Rename Snapshot {0} on {1} is successful.", request.Snapshot, volume));
                    }
                    else
                    {
                        result.SDError = sdMessage.SDError;
                        result.Message = sdMessage.Message;

                        PelnetiaLogger.LogTrace(string.Format("Rename Snapshot {0} on {1} is failed. Error: {2}", request.Snapshot, volume, result.SDError));
                    }
                    // Locking the response keeps two threads from both creating the list or adding
                    // to it at the same time.
                    lock (response)
                    {
                        if (response.SnapshotResults == null)
                        {
                            response.SnapshotResults = new List<RenameSnapshotResult>();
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
