/*
 * Validates snapshot-creation requests and turns the outcome of a multi-volume snapshot operation
 * into one result per requested volume. GenerateCreateSnapshotResult decides overall success from
 * the first SnapshotMultiResult only. On success every volume is marked NOERROR. On failure the
 * overall error is 502, and GetCreateSnapshotResult classifies each volume from the per-volume
 * created flags and error reasons. Volume names are matched case-insensitively, and the overall
 * message changes when at least one volume still succeeded.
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
    /// <summary>
    /// Extension methods that validate 'Create' snapshot requests and build the per-volume results of the response.
    /// </summary>
    public static class CreateSnapshotExtensions
    {

        /// <summary>
        /// This method validates the request specified by the user.
        /// </summary>
        /// <param name="request">Object of type CreateSnapshotRequest.</param>
        /// <returns>true|false.</returns>
        public static bool IsValid(this CreateSnapshotRequest request)
        {
            // Unlike the clone validators, failures here are not logged, and the snapshot name is
            // not checked.
            if (request == null
                                    || string.IsNullOrEmpty(request.StorageSystemId)
                                    || request.StorageVolumes == null
                                    || request.StorageVolumes.Count <= 0)
            {
                return false;
            }

            return true;
        }

        public static void GenerateCreateSnapshotResult(this CreateSnapshotResponse response, IEnumerable<SnapshotMultiResult> output, CreateSnapshotRequest request)
        {             
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Null or empty output, or a first element whose Status is true, is treated as
                // full success; any further elements are never read.
                if (output == null || output.Count() <= 0 || (output.ElementAt(0) != null && output.ElementAt(0).Status == true))
                {
                    response.Result.SDError = (int) SDErrorCodes.NOERROR;
                    response.Result.Message = string.Format(SDResources.CREATESN_THESNAPSHO_243, request.StorageSystemId);
                    response.SnapshotResults = GenerateCreateSnapshotOkResults(request);
                    PelnetiaLogger.LogTrace(response.Result.Message, null, null);
                    return;
                }

                SnapshotMultiResult psResult = output.ElementAt(0);

                // The overall code stays 502 even when some volumes succeed; only the message
                // changes below.
                response.Result.SDError = 502;
                response.Result.Message = string.Format(SDResources.CREATESN_SNAPSHOTOP_244, request.StorageSystemId);
                PelnetiaLogger.LogError(response.Result.Message, null, null);

                response.SnapshotResults = new List<CreateSnapshotResult>();
                CreateSnapshotResult result;

                foreach (string volume in request.StorageVolumes)
                {
                    result = GetCreateSnapshotResult(volume, request.Snapshot, psResult);

                    // For example, with volumes vol1 and vol2 where only vol1 was created, vol1
                    // gets NOERROR and vol2 gets 502, so the overall message switches to the
                    // partial-success text while SDError remains 502.
                    if (result.SDError == (int) SDErrorCodes.NOERROR)
                    {
                        response.Result.Message = string.Format(SDResources.CREATESN_SNAPSHOTOP_245, request.StorageSystemId);
                    }

                    response.SnapshotResults.Add(result);
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        

        /// <summary>
        /// Builds one NOERROR result per requested volume without consulting the operation output.
        /// </summary>
        private static List<CreateSnapshotResult> GenerateCreateSnapshotOkResults(CreateSnapshotRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                List<CreateSnapshotResult> resultList = new List<CreateSnapshotResult>();
                CreateSnapshotResult result;

                foreach (string volume in request.StorageVolumes)
                {
                    result = new CreateSnapshotResult(volume, request.Snapshot);
                    result.SDError = (int)SDErrorCodes.NOERROR;
                    resultList.Add(result);
                }

                return resultList;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Classifies one volume: NOERROR when its created flag is true or when psResult is null,
        /// 502 when its flag is false or null, and -1 when the volume is absent from the created
        /// list. Error reasons from VolumeErrors only fill the message and never change SDError.
        /// </summary>
        private static CreateSnapshotResult GetCreateSnapshotResult(string volume, string snapshot, SnapshotMultiResult psResult)
        {
            CreateSnapshotResult result = new CreateSnapshotResult(volume, snapshot);
            result.Message = string.Empty;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Prefix naming the volume and snapshot, used only in the two messages for missing
                // per-volume data.
                string sbResult = $"{string.Format(SDResources.CREATESN_OPERATIONS_246, volume, snapshot)}{Environment.NewLine}";
               
                if (psResult == null)
                {
                    result.SDError = (int)SDErrorCodes.NOERROR;
                    return result;
                }

                // -1 marks that no matching entry was found, and it survives if no name in the
                // created list matches.
                result.SDError = -1;
                                
                PelnetiaLogger.LogTrace($"Getting result for snapshot {snapshot} on storage volume {volume}", null, null);

                if (psResult.VolumeIsSnapcreatedList == null 
                    || psResult.VolumeIsSnapcreatedList.Count() <= 0)
                {
                    result.Message = $"{sbResult}{SDResources.CREATESN_NOTABLETOD_247}";
                    PelnetiaLogger.LogError(result.Message, null, null);
                    return result;
                }

                foreach (VolumeIsSnapcreated volumeSnapResult in psResult.VolumeIsSnapcreatedList)
                {
                    // A name that is not a string becomes null and is skipped.
                    string volumeName = volumeSnapResult.Name as string;

                    if (!string.IsNullOrEmpty(volumeName)
                        && string.Compare(volume, volumeName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // A missing created flag counts as not created.
                        result.SDError = volumeSnapResult.IsSnapcreated.GetValueOrDefault(false) ? (int)SDErrorCodes.NOERROR : 502;

                        if (result.SDError == (int)SDErrorCodes.NOERROR)
                        {
                            PelnetiaLogger.LogTrace("snapshot operation-successful", null, null);
                            return result;
                        }

                        PelnetiaLogger.LogError("snapshot operation-failed", null, null);
                        // Only the first matching entry is used; a failure falls through to look
                        // up the reason.
                        break;
                    }
                }

                // When there is no error list, the result keeps 502 or -1 and gets the generic
                // failure text.
                if (psResult.VolumeErrors == null
                    || psResult.VolumeErrors.Count() <= 0)
                {
                    result.Message = $"{sbResult}{SDResources.CREATESN_SNAPSHOTOP_248}";
                    PelnetiaLogger.LogError(result.Message, null, null);
                    return result;
                }

                // If no entry matches the volume, the message stays empty; only the first match is
                // used, with a fallback text when its reason is blank.
                foreach (VolumeError volumeError in psResult.VolumeErrors)
                {
                    string volumeName = volumeError.Name as string;

                    if (!string.IsNullOrEmpty(volumeName)
                        && string.Compare(volume, volumeName, StringComparison.OrdinalIgnoreCase) == 0)
                    {                        
                        string errorReason = volumeError.Reason as string;
                        
                        if (string.IsNullOrEmpty(errorReason))
                        {
                            result.Message = SDResources.CREATESN_SNAPSHOTOP_249;
                        }
                        else
                        {
                            result.Message = string.Format(SDResources.CREATESN_SNAPSHOTOP_250, errorReason);
                        }

                        PelnetiaLogger.LogError(result.Message, null, null);
                        break;
                    }
                }

                return result;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }            
        }
    }
}
