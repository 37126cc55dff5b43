/*
 * Checks snapshot-deletion requests and builds SDSnapshotsDeleteResponse objects from the results
 * of remove operations or from an exception. ValidateRequest checks every input locator before any
 * removal starts. It uses HasStorageSystemNameAndVolume to decide whether a locator is addressed
 * by storage system and volume or by its access point. GetSnapRemoveResultforVolumes narrows a
 * RemoveSnapshotResponse to the requested volumes, and the GenerateResponse overload taking
 * RemoveTaskInputData maps those entries into delete results. The overload taking a task list
 * merges several task responses, and GenerateErrorResponse wraps an exception into a one-entry
 * response. Every method pairs LogBeginFunction with a LogEndFunction in a finally block, so the
 * end is logged on both return and throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using SnapDrive.Pelnetia.Interfaces;
using Logger = SnapDrive.Pelnetia.Common.Logging.PelnetiaLogger;
using SDResources = SnapDrive.Resources.SDResources;
using SDError = SnapDrive.Pelnetia.Interfaces.SDError;

namespace SnapDrive.Pelnetia.Core
{
    public static class RemoveBackupHelper
    {
        /// <summary>
        /// Returns normally only when the whole request is valid; otherwise it throws a
        /// PelnetiaException for the first problem found, so callers can run it before starting any
        /// removal.
        /// </summary>
        public static void ValidateRequest(SDSnapshotsDeleteRequest request)
        {
            try
            {
                Logger.LogBeginFunction();

                // A null request, null inParams or an empty inParams sequence all fail with the
                // same error code before any locator is inspected.
                if (request == null || request.inParams == null || request.inParams.Count() <= 0)
                {
                    PelnetiaException ex = new PelnetiaException(SDResources.REMOVEBA_ERRORINVAL_395, SDResources.BACKUPHE_PLEASECHEC_339);
                    Logger.LogError("Error: Invalid Snapshot deletion request. Please check the specified input.");
                    throw ex;
                }
                // Collects one trace line per locator; it is written out only after all locators
                // have passed.
                StringBuilder message = new StringBuilder("Resource specified for remove: ");
                message.Append(Environment.NewLine);
                // We check all the input locators before trying to remove any locators.
                foreach (SnapshotDeleteParam inParam in request.inParams)
                {
                    // A locator passes when it has a snapshot name and either both storage system
                    // and volume names or a non-null access point. For example, name "s1", system
                    // "A", empty volume and no access point is rejected with the 396 error.
                    if (String.IsNullOrEmpty(inParam.SnapshotLocator.SnapshotName)
                        || !(HasStorageSystemNameAndVolume(inParam) || inParam.SnapshotLocator.AccessPoint != null))
                    {
                        PelnetiaException ex = new PelnetiaException(SDResources.REMOVEBA_ERRORINVAL_396, SDResources.BACKUPHE_PLEASECHEC_339);
                        Logger.LogError("Error: Invalid Snapshot name or volume. Please check the specified input.");
                        throw ex;
                    }
                    message.Append(String.Format("Snapshot: {0}, ", inParam.SnapshotLocator.SnapshotName));
                    // When both names are present, the storage system and volume are used and any
                    // access point is not checked, even if it is also set.
                    if (HasStorageSystemNameAndVolume(inParam))
                    {
                        message.Append(String.Format("StorageSystem: {0}, Volume: {1}", inParam.SnapshotLocator.StorageSystemName,
                            inParam.SnapshotLocator.StorageVolumeName)).Append(Environment.NewLine);
                    }
                    else
                    {
                        var inputResource = inParam.SnapshotLocator.AccessPoint;
                        // An access point that fails IsValidForBackup stops validation with the
                        // 397 error; the logged text ties this case to CIFS shares.
                        if (!inputResource.IsValidForBackup())
                        {
                            message.Append("Invalid Resource").Append(Environment.NewLine);
                            PelnetiaException ex = new PelnetiaException(SDResources.REMOVEBA_ERRORINVAL_397, SDResources.REMOVEBA_PLEASECHEC_398);
                            Logger.LogCriticalError("Please check the input. Only deletion of backups on CIFS shares is supported.");
                            throw ex;
                        }
                        message.Append(inputResource.ToString()).Append(Environment.NewLine);
                    }
                }
                // Reached only when every locator has passed the checks above.
                Logger.LogTrace(message.ToString());
            }
            finally
            {
                Logger.LogEndFunction();
            }
        }

        /// <summary>
        /// True only when both StorageSystemName and StorageVolumeName are non-empty; a null
        /// parameter gives false rather than throwing.
        /// </summary>
        public static bool HasStorageSystemNameAndVolume(SnapshotDeleteParam inParam)
        {
            try
            {
                Logger.LogBeginFunction();
                if (inParam == null)
                {
                    return false;
                }
                if (!String.IsNullOrEmpty(inParam.SnapshotLocator.StorageSystemName)
                    && !String.IsNullOrEmpty(inParam.SnapshotLocator.StorageVolumeName))
                {
                    return true;
                }
                return false;
            }
            finally
            {
                Logger.LogEndFunction();
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when the response or its SnapshotResults is null;
        /// callers must handle that case. Otherwise results are grouped in the order of volumes,
        /// and entries for volumes not in the list are dropped. A volume named twice adds its
        /// matches twice.
        /// </summary>
        public static IEnumerable<RemoveSnapshotResult> GetSnapRemoveResultforVolumes(IEnumerable<String> volumes,
                                            RemoveSnapshotResponse response)
        {
            try
            {
                Logger.LogBeginFunction();
                List<RemoveSnapshotResult> snapRemoveResult = null;
                if (response == null || response.SnapshotResults == null)
                {
                    Logger.LogError("Error: No snapshots got removed");
                    return snapRemoveResult;
                }
                snapRemoveResult = new List<RemoveSnapshotResult>();
                foreach (String volume in volumes)
                {
                    // The filtered query is deferred, so Count(), the trace loop and AddRange each
                    // enumerate SnapshotResults again.
                    IEnumerable<RemoveSnapshotResult> result = from esnapRemoveResult in response.SnapshotResults
                                                               select esnapRemoveResult;
                    // Matching ignores case: for volumes ["vol1"], results on "VOL1" and "vol2"
                    // keep only the "VOL1" entry.
                    result = result.Where(esnapRemoveResult => String.Compare(esnapRemoveResult.StorageVolume, volume, true) == 0);
                    if (result != null && result.Count() > 0)
                    {
                        foreach (RemoveSnapshotResult res in result)
                        {
                            Logger.LogTrace(String.Format("Remove Snapshot Result on volume {0}: SDError = {1}", volume, res.SDError));
                        }
                        snapRemoveResult.AddRange(result);
                    }
                }
                return snapRemoveResult;
            }
            finally
            {
                Logger.LogEndFunction();
            }
        }

        /// <summary>
        /// Waits on each task in list order and flattens all their deleteResults into one response,
        /// so results keep task order and then per-task order.
        /// </summary>
        public static SDSnapshotsDeleteResponse GenerateResponse(List<Task<SDSnapshotsDeleteResponse>> removeTaskList)
        {
            try
            {
                Logger.LogBeginFunction();
                SDSnapshotsDeleteResponse delResponse = new SDSnapshotsDeleteResponse();
                List<SnapshotDeleteResult> deleteResults = new List<SnapshotDeleteResult>();

                foreach (var removeTask in removeTaskList)
                {
                    // Result blocks until the task ends; a faulted task gives one failure result
                    // with the generic removal error. A null deleteResults array from a task
                    // throws here.
                    SDSnapshotsDeleteResponse delResponses;
                    try
                    {
                        delResponses = removeTask.Result;
                    }
                    catch (AggregateException)
                    {
                        var failed = new SnapshotDeleteResult();
                        failed.Message = new SDMessage();
                        failed.Message.SDError = SDError.ERRNSF_FAILURE;
                        failed.Message.Message = SDResources.REMOVEBA_ERRORREMOV_399 + Environment.NewLine;
                        deleteResults.Add(failed);
                        continue;
                    }
                    foreach (var delRes in delResponses.deleteResults)
                    {
                        var result = new SnapshotDeleteResult();
                        result.Message = new SDMessage();
                        // A null entry inside a task's results becomes a generic failure result
                        // instead of being skipped, so the count of results still matches the
                        // entries received.
                        if (!removeTask.IsCompleted || delRes == null)
                        {
                            result.Message.SDError = SDError.ERRNSF_FAILURE;
                            result.Message.Message = SDResources.REMOVEBA_ERRORREMOV_399 + Environment.NewLine;
                        }
                        else
                        {
                            // Only the storage system, volume and snapshot names are copied into a
                            // new locator; other locator fields are not carried over.
                            if (delRes.Snapshot != null)
                            {
                                result.Snapshot = new SnapshotLocator();
                                result.Snapshot.StorageSystemName = delRes.Snapshot.StorageSystemName;
                                result.Snapshot.StorageVolumeName = delRes.Snapshot.StorageVolumeName;
                                result.Snapshot.SnapshotName = delRes.Snapshot.SnapshotName;
                            }
                            if (delRes.Message != null)
                            {
                                result.Message.SDError = delRes.Message.SDError;
                                Logger.LogTrace(String.Format("Remove Snapshot result: SDError = {0}, Message = {1}",
                                                                result.Message.SDError, result.Message.Message));
                                if (!String.IsNullOrEmpty(delRes.Message.Message))
                                {
                                    // Appending to a null Message string yields just the incoming
                                    // text plus a newline.
                                    result.Message.Message += delRes.Message.Message + Environment.NewLine;
                                }
                            }
                        }
                        deleteResults.Add(result);
                    }
                }

                // When no results were collected at all, deleteResults is left as the new response
                // holds it rather than set to an empty array.
                if (deleteResults.Count() > 0)
                {
                    delResponse.deleteResults = deleteResults.ToArray();
                }
                return delResponse;
            }
            finally
            {
                Logger.LogEndFunction();
            }
        }

        /// <summary>
        /// Maps one RemoveSnapshotResponse into delete results for the volumes in taskData. Unlike
        /// the task-list overload, it always sets deleteResults, giving an empty array when no
        /// result matched a requested volume.
        /// </summary>
        public static SDSnapshotsDeleteResponse GenerateResponse(RemoveTaskInputData taskData,
                                                                                                    RemoveSnapshotResponse removeSnapResponse)
        {
            try
            {
                Logger.LogBeginFunction();

                SDSnapshotsDeleteResponse delResponse = new SDSnapshotsDeleteResponse();

                List<SnapshotDeleteResult> deleteResults = new List<SnapshotDeleteResult>();
                IEnumerable<RemoveSnapshotResult> removeSnapResults = GetSnapRemoveResultforVolumes(taskData.Volumes,
                                                                                            removeSnapResponse);
                // GetSnapRemoveResultforVolumes returns null when the response or its
                // SnapshotResults is null; a single null entry is then enumerated so one failure
                // result is produced.
                foreach (var delRes in removeSnapResults ?? new RemoveSnapshotResult[] { null })
                {
                    var result = new SnapshotDeleteResult();
                    result.Message = new SDMessage();
                    if (delRes == null)
                    {
                        result.Message.SDError = SDError.ERRNSF_FAILURE;
                        result.Message.Message = SDResources.REMOVEBA_ERRORREMOV_399 + Environment.NewLine;
                        Logger.LogTrace(String.Format("Remove Snapshot error = {0}", result.Message.SDError));
                    }
                    else
                    {
                        result.Message.SDError = delRes.SDError;
                        Logger.LogTrace(String.Format("Remove Snapshot result: SDError = {0}", result.Message.SDError));
                        // A nonzero SDError puts the generic removal text first and then appends
                        // the service message. For example, SDError 5 with "busy" gives the
                        // generic text, a newline, "busy" and a newline; a zero code keeps only
                        // the service message.
                        if (delRes.SDError != 0)
                        {
                            result.Message.Message = SDResources.REMOVEBA_ERRORREMOV_399 + Environment.NewLine;
                        }
                        if (!String.IsNullOrEmpty(delRes.Message))
                        {
                            result.Message.Message += delRes.Message + Environment.NewLine;
                        }
                        // The locator is rebuilt from the flat Snapshot, StorageSystem and
                        // StorageVolume fields of the remove result.
                        result.Snapshot = new SnapshotLocator();
                        result.Snapshot.SnapshotName = delRes.Snapshot;
                        result.Snapshot.StorageSystemName = delRes.StorageSystem;
                        result.Snapshot.StorageVolumeName = delRes.StorageVolume;
                    }

                    deleteResults.Add(result);
                }

                delResponse.deleteResults = deleteResults.ToArray();
                return delResponse;
            }
            finally
            {
                Logger.LogEndFunction();
            }
        }

        /// <summary>
        /// Always returns a response with exactly one result and no Snapshot locator, so the caller
        /// gets an error entry whatever the request contained.
        /// </summary>
        public static SDSnapshotsDeleteResponse GenerateErrorResponse(SDSnapshotsDeleteRequest request, Exception ex)
        {
            try
            {
                Logger.LogBeginFunction();
                var delResponse = new SDSnapshotsDeleteResponse();
                var deleteResults = new List<SnapshotDeleteResult>();

                var result = new SnapshotDeleteResult();
                // An PelnetiaException already carries an error code and text and is used directly as
                // the message; any other exception is mapped to the generic failure code.
                var pelnetiaException = ex as PelnetiaException;
                if (pelnetiaException != null)
                {
                    result.Message = pelnetiaException;
                }
                else
                {
                    //For any other exceptions
                    result.Message = new SDMessage();
                    result.Message.SDError = SDError.ERRNSF_FAILURE; //Failure
                    result.Message.Message = PelnetiaException.GetErrorDescription(ex, false);
                    // Traced only for non-Pelnetia exceptions.
                    Logger.LogTrace(String.Format("SDError: {0}; Message: {1}", result.Message.SDError, result.Message.Message));
                }
                deleteResults.Add(result);
                delResponse.deleteResults = deleteResults.ToArray();
                return delResponse;
            }
            finally
            {
                Logger.LogEndFunction();
            }
        }
    }
}
