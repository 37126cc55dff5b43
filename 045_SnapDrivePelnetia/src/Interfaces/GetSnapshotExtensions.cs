/*
 * Validates snapshot-listing requests and groups listed snapshots by volume into results of
 * SDSnapshot objects. GenerateGetSnapshotResult takes the volumes from the request or, when none
 * are given, derives the distinct volume names present in the output. It then filters the output
 * per volume and converts each entry with ConvertToSDSnapshot, dropping any that fail to convert.
 * response.SnapshotResults must already be a list, since results are appended to it.
 */
using DataONTAP.C.Types.Snapshot;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Resources;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SnapDrive.Pelnetia.Interfaces
{
    public static class GetSnapshotExtensions
    {
        /// <summary>
        /// Only the request and its storage system id are required; a missing volume list is
        /// allowed and handled by the result builder.
        /// </summary>
        public static bool IsValid(this GetSnapshotRequest request)
        {
            if (request == null
                                    || string.IsNullOrEmpty(request.StorageSystemId))
            {
                return false;
            }

            return true;
        }

        public static void GenerateGetSnapshotResult(this GetSnapshotResponse response,
            IEnumerable<SnapshotInfo> output,
            GetSnapshotRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                IEnumerable<string> storageVolumes = null;

                // For example, with no requested volumes and output entries on vol1, vol1 and
                // vol2, results are built for vol1 with two snapshots and vol2 with one.
                if (request.StorageVolumes == null
                    || request.StorageVolumes.Count() <= 0)
                {
                    // The storage volumes were not specified in the request.
                    // Determine the volumes from the get-ncsnapshot output.
                    PelnetiaLogger.LogTrace("No volumes have been specified in the request. The volumes will be figured out from the 'get-ncsnapshot' result", null, null);

                    // Entries with a null, non-string or empty Volume are ignored; Distinct
                    // compares names case-sensitively, so Vol1 and vol1 become two volumes.
                    storageVolumes = output.Select(snap => snap)
                        .Where(snap => snap != null && snap.Volume is string && !string.IsNullOrEmpty(snap.Volume as string))
                        .Select(snapshot => snapshot.Volume as string).Distinct();

                    if (storageVolumes == null || storageVolumes.Count() <= 0)
                    {
                        PelnetiaLogger.LogError("No volumes determined from the 'get-ncsnapshot' result.", null, null);
                        // Returning here adds no results at all to the response.
                        return;
                    }
                }
                else
                {
                    // The storage volumes were specified in the request. So use them directly.
                    storageVolumes = request.StorageVolumes;
                }

                GetSnapshotResult result;

                foreach (string volume in storageVolumes)
                {
                    result = new GetSnapshotResult(volume);
                    // The result is added before any lookup, so every volume appears in the
                    // response even when it has no snapshots.
                    response.SnapshotResults.Add(result);

                    // Output can only be null here when volumes were requested; each such volume
                    // then gets an empty result.
                    if (output == null || output.Count() <= 0)
                    {
                        PelnetiaLogger.LogError("The result from get-ncsnapshot is null/empty", null, null);
                    }
                    else
                    {
                        // Matching uses string.Compare with the current culture and is
                        // case-sensitive, unlike the case-insensitive matching used when creating
                        // snapshots.
                        IEnumerable<SnapshotInfo> snapInfos = output.Select(snap => snap)
                            .Where(snap => snap != null && snap.Volume is string && string.Compare(snap.Volume as string, volume) == 0);

                        if (snapInfos == null || snapInfos.Count() <= 0)
                        {
                            PelnetiaLogger.LogError($"No snapshots found for volume: { volume }", null, null);
                        }
                        else
                        {
                            // The query is deferred, so Count() and AddRange below each run the
                            // conversion; every entry is converted twice, and only the second set
                            // of objects is added.
                            IEnumerable<SDSnapshot> snapshots = snapInfos.Select(snap => ConvertToSDSnapshot(snap))
                                                                    .Where(sdSnap => sdSnap != null);

                            if (snapshots == null || snapshots.Count() <= 0)
                            {
                                PelnetiaLogger.LogError($"No snapshots determined for volume: { volume }", null, null);
                            }
                            else
                            {
                                PelnetiaLogger.LogTrace($"Adding snapshots for volume: { volume }", null, null);
                                result.Snapshots.AddRange(snapshots);
                            }
                        }
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }


        /// <summary>
        /// Copies one get-ncsnapshot entry into an SDSnapshot, casting numeric fields to long and
        /// string-like fields with 'as string', which yields null for non-string values.
        /// </summary>
        private static SDSnapshot ConvertToSDSnapshot(SnapshotInfo snapshotInfo)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (snapshotInfo == null)
                {
                    return null;
                }

                SDSnapshot snapshot = new SDSnapshot();
                snapshot.AccessTime = (long) snapshotInfo.AccessTime;
                snapshot.AccessTimeDT = snapshotInfo.AccessTimeDT;
                snapshot.Busy = snapshotInfo.Busy;
                snapshot.ContainsLunClones = snapshotInfo.ContainsLunClones;
                snapshot.CumulativePercentageOfTotalBlocks = (long) snapshotInfo.CumulativePercentageOfTotalBlocks;
                snapshot.CumulativePercentageOfUsedBlocks = (long) snapshotInfo.CumulativePercentageOfUsedBlocks;
                snapshot.CumulativeTotalBlocks = (long)snapshotInfo.CumulativeTotalBlocks;
                // Any exception thrown while copying is caught below, and the entry yields null,
                // which the caller filters out.
                snapshot.CumulativeTotalkb = snapshotInfo.CumulativeTotal.Value;
                snapshot.Dependency = snapshotInfo.Dependency as string;
                snapshot.Is7ModeSnapshot = snapshotInfo.Is7ModeSnapshot;
                snapshot.SnapshotName =snapshotInfo.Name as string;
                snapshot.PercentageOfTotalBlocks = (long) snapshotInfo.PercentageOfTotalBlocks;
                snapshot.PercentageOfUsedBlocks =(long) snapshotInfo.PercentageOfUsedBlocks;
                snapshot.SnapshotInstanceUuid = snapshotInfo.SnapshotInstanceUuid as string;

                if (!string.IsNullOrEmpty(snapshot.SnapshotName))
                {
                    PelnetiaLogger.LogTrace($"Snapshot Name: { snapshot.SnapshotName }",null, null);
                }

                // SnapshotOwnersList is only assigned when the source has owners; if every owner
                // name is empty or non-string, the new list stays empty.
                if (snapshotInfo.SnapshotOwnersList != null && snapshotInfo.SnapshotOwnersList.Count() > 0)
                {
                    snapshot.SnapshotOwnersList = new List<string>();

                    IEnumerable<string> snapshotOwnersList = snapshotInfo.SnapshotOwnersList.Select(owner => owner.Owner as string)
                        .Where(ownerName => !string.IsNullOrEmpty(ownerName));

                    if (snapshotOwnersList != null && snapshotOwnersList.Count() > 0)
                    {
                        snapshot.SnapshotOwnersList.AddRange(snapshotOwnersList);
                    }
                }

                snapshot.TotalKb = snapshotInfo.Total.Value;
                snapshot.TotalBlocks = (long) snapshotInfo.TotalBlocks;
                snapshot.StorageSystemName = snapshotInfo.Vserver as string;
                snapshot.StorageVolumeName = snapshotInfo.Volume as string;
                snapshot.VersionUuid = snapshotInfo.SnapshotVersionUuid as string;                

                return snapshot;
            }
            catch(Exception ex)
            {
                // Returning null rather than rethrowing lets GenerateGetSnapshotResult drop this
                // entry and keep the rest.
                PelnetiaLogger.LogError("An error occured while converting snapshot output from 'get-ncsnapshot'", ex, null);
                return null;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
