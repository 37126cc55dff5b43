/*
 * Static helpers for the snapshot-backup flow. ValidateRequest checks a create request and fills
 * in a default snapshot name before any work starts. GetResourceType gives the strategy key from
 * the first resource. The two GenerateResponse overloads build replies at two levels. The
 * per-storage-system overload matches CreateSnapshot results to each resource's volumes through
 * GetSnapCreationResultforVolumes and turns successes into SnapshotLocator entries, and the
 * task-list overload then merges those per-system replies into one. GenerateErrorResponse builds a
 * reply from an exception instead, and every method brackets its work with begin and end log calls
 * in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.Configuration;

namespace SnapDrive.Pelnetia.Core
{
    public static class BackupHelpers
    {
        #region ValidateRequest
        /// <summary>
        /// Throws PelnetiaException for a request with no resources or with any resource failing
        /// IsValidForBackup. Otherwise it may change the request by assigning a snapshot name, and
        /// later steps read that name, so it has to run first.
        /// </summary>
        public static void ValidateRequest(SDSnapshotCreateRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Count() <= 0 treats an empty resource sequence like a missing one, so later code
                // can read StorageResources[0] without checking again.
                if (request == null || request.SnapshotCreateParams == null || request.SnapshotCreateParams.StorageResources == null || request.SnapshotCreateParams.StorageResources.Count() <= 0)
                {
                    PelnetiaException nsfex = new PelnetiaException(SDResources.BACKUPHE_ERRORINVAL_338, SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError(nsfex.ToString());
                    throw nsfex;
                }

                StringBuilder message = new StringBuilder("Resources specified for backup: ");
                message.Append(Environment.NewLine);

                // Stops at the first invalid resource, and because the trace below is only written
                // after the loop, nothing of the gathered list is logged in that case.
                foreach (SDStorageResource storageResource in request.SnapshotCreateParams.StorageResources)
                {
                    if (!storageResource.IsValidForBackup())
                    {
                        message.Append("Invalid Resource").Append(Environment.NewLine);
                        PelnetiaException nsfex = new PelnetiaException(SDResources.BACKUPHE_ERRORINVAL_340, SDResources.BACKUPHE_PLEASECHEC_341);
                        PelnetiaLogger.LogCriticalError("Please check the input. Only backup of CIFS shares is supported.");
                        throw nsfex;
                    }

                    message.Append(storageResource.ToString()).Append(Environment.NewLine);
                }

                PelnetiaLogger.LogTrace(message.ToString());

                #region Set Snapshot Name

                if (string.IsNullOrEmpty(request.SnapshotCreateParams.SnapshotName))
                {
                    PelnetiaLogger.LogTrace("Snapshot name not specified. It will be defaulted.");
                    // Local time is used and no part is zero-padded, so an hour of 9 and a minute
                    // of 5 appear as "9_5" in the name.
                    DateTime currentTime = DateTime.Now;
                    string timestring = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}",
                                                      currentTime.Year,
                                                      currentTime.Month,
                                                      currentTime.Day,
                                                      currentTime.Hour,
                                                      currentTime.Minute,
                                                      currentTime.Second,
                                                      currentTime.Millisecond);

                    // The GUID keeps two names made in the same millisecond apart. The result has
                    // the form
                    // SDSnap_<guid>_<year>_<month>_<day>_<hour>_<minute>_<second>_<millisecond>.
                    request.SnapshotCreateParams.SnapshotName = string.Format("SDSnap_{0}_{1}",
                                                                              Guid.NewGuid().ToString(),
                                                                              timestring);
                    PelnetiaLogger.LogTrace(string.Format("Defaulting snapshot name [{0}]", request.SnapshotCreateParams.SnapshotName));
                }

                #endregion
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion

        #region ResourceType Helpers

        /// <summary>
        /// Extension method that reads only the first resource's type, so a request mixing types is
        /// handled by the strategy of whichever comes first. It depends on ValidateRequest having
        /// ensured there is at least one resource.
        /// </summary>
        public static ResourceType GetResourceType(this SDSnapshotCreateRequest request)
        {
            return request.SnapshotCreateParams.StorageResources[0].ResourceType;
        }
        #endregion

        /// <summary>
        /// Returns null when the response holds no results at all. Otherwise it returns a list,
        /// possibly empty, of the results whose StorageVolume equals one of the given volumes,
        /// grouped in the order of volumes, and a volume named twice adds its matches twice.
        /// </summary>
        public static IEnumerable<CreateSnapshotResult> GetSnapCreationResultforVolumes(IEnumerable<string> volumes, CreateSnapshotResponse response)
        {
            List<CreateSnapshotResult> results = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                results = null;

                if (response == null || response.SnapshotResults == null || response.SnapshotResults.Count <= 0)
                {
                    PelnetiaLogger.LogError("Error: No snapshots got created");
                    return results;
                }

                results = new List<CreateSnapshotResult>();
                foreach (string volume in volumes)
                {
                    // string.Compare with ignoreCase false makes the match case-sensitive, so
                    // "vol1" does not match "VOL1".
                    IEnumerable<CreateSnapshotResult> volumeResults = response.SnapshotResults.Select(result => result).Where(result => string.Compare(result.StorageVolume, volume, false) == 0);
                    if (volumeResults != null && volumeResults.Count() > 0)
                    {
                        PelnetiaLogger.LogTrace("Adding snaps..");
                        results.AddRange(volumeResults);
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return results;
        }

        #region Generate Response from Tasks

        /// <summary>
        /// Merges the per-storage-system task replies and expects the tasks to have been waited on.
        /// A failing task's code overwrites the overall code, so with several failures the last one
        /// in list order is reported, while every task's message text and created snapshots are
        /// accumulated.
        /// </summary>
        public static SDSnapshotCreateResponse GenerateResponse(StorageSystemResourceGraphInfo graph, List<System.Threading.Tasks.Task<SDSnapshotCreateResponse>> backupTaskList)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                SDSnapshotCreateResponse response = new SDSnapshotCreateResponse();
                response.Message = new SDMessage();
                response.Message.SDError = (int)SDErrorCodes.SUCCESS;
                response.Message.Message = string.Empty;
                
                List<SnapshotLocator> snapshotsCreated = new List<SnapshotLocator>();

                foreach (System.Threading.Tasks.Task<SDSnapshotCreateResponse> backupTask in backupTaskList)
                {
                    // Result is read only from a task that ran to completion; an unfinished,
                    // faulted or cancelled task gives a null reply and is reported as timed out.
                    SDSnapshotCreateResponse taskResponse = backupTask.Status == System.Threading.Tasks.TaskStatus.RanToCompletion ? backupTask.Result : null;
                    // A task without a usable reply sets E_TIMED_OUT and replaces the text
                    // gathered so far with the timeout message instead of appending to it. Later
                    // tasks then append after that message.
                    if (!backupTask.IsCompleted || taskResponse == null || taskResponse.Message == null)
                    {
                        response.Message.SDError = (int)SDErrorCodes.E_TIMED_OUT;
                        response.Message.Message = string.Format(SDResources.BACKUPHE_BACKUPOPER_342) + Environment.NewLine;
                        continue;
                    }

                    // Only the error code is taken here; the failing task's text is still appended
                    // by the step below, like a successful task's text.
                    if (taskResponse.Message.SDError != (int)SDErrorCodes.SUCCESS)
                    {
                        PelnetiaLogger.LogError("Error: Snapshopt operation failed");
                        response.Message.SDError = taskResponse.Message.SDError;
                    }

                    if (taskResponse != null && taskResponse.Message != null && !string.IsNullOrEmpty(taskResponse.Message.Message))
                        response.Message.Message += taskResponse.Message.Message + Environment.NewLine;

                    if (taskResponse != null && taskResponse.SnapshotsCreated != null && taskResponse.SnapshotsCreated.Count() > 0)
                        snapshotsCreated.AddRange(taskResponse.SnapshotsCreated);
                }

                // When any error was recorded, the text gets a header chosen by whether any
                // snapshot was created: 343 when none and 344 when some, then 345 is appended.
                // With two systems where one succeeded, the 344 header is used.
                if (response.Message.SDError != (int)SDErrorCodes.SUCCESS)
                {
                    if (snapshotsCreated.Count <= 0)
                        response.Message.Message = SDResources.BACKUPHE_BACKUPOPER_343 + Environment.NewLine + response.Message.Message + Environment.NewLine;
                    else
                        response.Message.Message = SDResources.BACKUPHE_BACKUPOPER_344 + Environment.NewLine + response.Message.Message + Environment.NewLine;
                    response.Message.Message += SDResources.BACKUPHE_PLEASECHEC_345;
                }
                
                // Snapshots from successful tasks are returned even when the overall code is an
                // error.
                response.SnapshotsCreated = snapshotsCreated.ToArray();
                return response;
            }
            finally 
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion

        /// <summary>
        /// Builds the reply for one storage system from its CreateSnapshot response. The overall
        /// code starts from the response's Result and is overwritten by any failing per-volume
        /// result. For each resource in the graph, successful volume results become SnapshotLocator
        /// entries tied to that resource and system, and failures are described under the resource
        /// name.
        /// </summary>
        public static SDSnapshotCreateResponse GenerateResponse(BackupTaskInputData taskData, CreateSnapshotResponse createSnapResponse)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                PelnetiaLogger.LogTrace(string.Format("Response for vServer {0}", taskData.StorageSystemId));
                SDSnapshotCreateResponse response = new SDSnapshotCreateResponse();
                response.Message = new SDMessage();
                response.Message.SDError = (int)SDErrorCodes.SUCCESS;
                response.Message.Message = string.Empty;

                if (createSnapResponse.Result.SDError != (int)SDErrorCodes.SUCCESS)
                {
                    PelnetiaLogger.LogTrace(string.Format("Error in snapshot operation"));
                    response.Message.SDError = createSnapResponse.Result.SDError;
                    response.Message.Message = string.Empty;
                }

                List<SnapshotLocator> snapshots = new List<SnapshotLocator>();

                // Each entry maps a requested resource to its storage object graph, whose volumes
                // are then looked up in the response.
                foreach (KeyValuePair<SDStorageResource, SDStorageObjectGraph> data in taskData.ResourceGraph.ResourceGraph)
                {
                    IEnumerable<string> volumesInGraph = data.Value.GetStorageVolumeList();
                    // Aggregate joins the volume names with commas, so volumes a, b and c are
                    // traced as "a,b,c".
                    PelnetiaLogger.LogTrace(string.Format("Determining result for volumes {0}", volumesInGraph.Aggregate((vol, volappend) => { return vol + "," + volappend; })));
                    IEnumerable<CreateSnapshotResult> resultsInGraph = GetSnapCreationResultforVolumes(volumesInGraph, createSnapResponse);
                    // A null result (no results in the response at all) and an empty one (none for
                    // these volumes) are both reported as a failure to determine the outcome, but
                    // neither changes the error code.
                    if (resultsInGraph == null || resultsInGraph.Count() <= 0)
                    {
                        PelnetiaLogger.LogError("Failed to determine if the volumes got snaped");
                        response.Message.Message += string.Format(SDResources.BACKUPHE_BACKUPOF0F_346, data.Key.ResourceName, SDResources.BACKUPHE_FAILEDTODE_347) + Environment.NewLine;
                    }
                    else
                    {
                        bool isResourceAffected = false;
                        string message = string.Empty;
                        // A resource spanning several volumes can be partly snapshotted. Its
                        // successful volumes still get locators, while the failed ones add their
                        // text to a single message for that resource.
                        foreach (CreateSnapshotResult resourceResult in resultsInGraph)
                        {
                            if (resourceResult != null && resourceResult.SDError != (int)SDErrorCodes.SUCCESS)
                            {
                                isResourceAffected = true;
                                response.Message.SDError = resourceResult.SDError;
                                if (!string.IsNullOrEmpty(resourceResult.Message))
                                    message += resourceResult.Message + Environment.NewLine;
                            }
                            else
                            {
                                SnapshotLocator locator = new SnapshotLocator();
                                locator.AccessPoint = data.Key;
                                locator.SnapshotName = resourceResult.Snapshot;
                                locator.StorageSystemName = taskData.StorageSystemId;
                                locator.StorageVolumeName = resourceResult.StorageVolume;
                                snapshots.Add(locator);
                            }
                        }
                        if (isResourceAffected)
                            response.Message.Message += string.Format(SDResources.BACKUPHE_BACKUPOF0F_346, data.Key.ResourceName, message) + Environment.NewLine;
                    }
                }

                response.SnapshotsCreated = snapshots.ToArray();
                return response;

            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// A PelnetiaException is turned into the reply's message through its explicit SDMessage
        /// conversion, keeping its own code and text. Any other exception gets FAILED with a
        /// generic header followed by the exception's description, and the log-check hint is
        /// appended in both cases.
        /// </summary>
        public static SDSnapshotCreateResponse GenerateErrorResponse(SDSnapshotCreateRequest request, Exception ex)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                SDSnapshotCreateResponse response = new SDSnapshotCreateResponse();
                PelnetiaException nsfex = ex as PelnetiaException;
                if (nsfex != null)
                {
                    response.Message = (SDMessage)nsfex;
                }
                else
                {
                    response.Message = new SDMessage();
                    response.Message.SDError = (int)SDErrorCodes.FAILED;
                    response.Message.Message = string.Format("{0}{1}{2}", SDResources.BACKUPHE_BACKUPOPER_348, Environment.NewLine, PelnetiaException.GetErrorDescription(ex, false));
                }
                response.Message.Message += Environment.NewLine + SDResources.CHECK_LOGS;
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
