/*
 * Runs SnapMirror updates for storage volumes and builds their result responses.
 * UpdateMirrorsForVolume looks up a volume's relationships through SnapMirrorHelper and hands them
 * to UpdateMirrors. UpdateMirrors makes one unstarted Task per relationship, starts them all
 * through Parallel.ForEach and waits with Task.WaitAll. GenerateResponse then folds the task
 * results into one SDSnapmirrorUpdateResponse. UpdateMirrorsForResourceGraph runs the per-volume
 * path for every volume of a graph in the same fan-out way. The remaining methods turn exceptions
 * and raw state or status strings into response and status objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Holds only static methods and no fields, so the concurrently running tasks share nothing
    /// here except the logger calls that every method brackets with LogBeginFunction and
    /// LogEndFunction.
    /// </summary>
    public class ReplicationHelper
    {
        #region Methods
        /// <summary>
        /// Throws PelnetiaException when the request is unusable. A request that lists relationships is
        /// accepted on its first entry alone, and the storage resource is then never checked. A
        /// request without relationships needs an SDStorageResource that passes IsValidForBackup.
        /// </summary>
        public static void ValidateRequest(SDSnapmirrorUpdateRequest request){
            try{
                PelnetiaLogger.LogBeginFunction();                              
                // The relationship path is chosen whenever the array has at least one element,
                // even if that element is null; a null first entry then fails the check below
                // rather than falling through to the storage resource check.
                if (request != null && request.SnapMirrorRelationships != null && request.SnapMirrorRelationships.Length > 0) {
                    SnapMirrorRelationship snapMirrorRelationship = request.SnapMirrorRelationships.First();
                    // Both ends of the first relationship must be present; later entries in the
                    // array are not inspected at all.
                    if (snapMirrorRelationship == null || snapMirrorRelationship.DestinationStorageLocation == null || snapMirrorRelationship.SourceStorageLocation == null) {                        
                        PelnetiaException ex = new PelnetiaException(SDResources.REPLICAT_ERRORINVAL_410, SDResources.BACKUPHE_PLEASECHEC_339);
                        PelnetiaLogger.LogError(ex.ToString());
                        throw ex;
                    }
                    // Returning here still runs the finally block, so the end-of-function log line
                    // is written on success and on every throw.
                    return;
                } else if ((request == null) || (request.SDStorageResource == null) || (!request.SDStorageResource.IsValidForBackup())) {
                    PelnetiaException ex = new PelnetiaException(SDResources.REPLICAT_ERRORINVAL_410, SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError(ex.ToString());
                    throw ex;
                }
                StringBuilder sb = new StringBuilder("Resources specified for SnapMirror update: ");
                sb.Append(Environment.NewLine);
                if (!request.SDStorageResource.IsValidForBackup())
                {
                    sb.Append("Invalid Resource").Append(Environment.NewLine);
                    PelnetiaException exception = new PelnetiaException(SDResources.REPLICAT_ERRORINVAL_411, SDResources.REPLICAT_PLEASECHEC_412);
                    PelnetiaLogger.LogCriticalError("Please check the input. Only Snapmirror update in the context of CIFS shares is supported.");
                    throw exception;
                }
                // Only a request that reached this point through its storage resource gets its
                // resource description written to the trace log.
                sb.Append(request.SDStorageResource.ToString()).Append(Environment.NewLine);
                PelnetiaLogger.LogTrace(sb.ToString());
            }
            finally{
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Volumes come from the graph; an empty or null list is logged and ends the call without
        /// error, and with the default empty snapshot name each volume is updated against its
        /// latest snapshot.
        /// </summary>
        public static void UpdateMirrorsForResourceGraph(StorageSystemResourceGraphInfo graphInfo, string snapshot = "") {
            try {
                PelnetiaLogger.LogBeginFunction();

                List<SDStorageVolume> volumes = graphInfo.GetStorageVolumes();
                if (volumes == null || volumes.Count() <=0)
                {
                    PelnetiaLogger.LogError("volumes is null/empty");
                    return;
                }

                // One unstarted task is built per volume, each carrying its own
                // UpdateSnapMirrorForVolumeTask input object, so the tasks share no mutable data.
                List<Task<SDSnapmirrorUpdateResponse> > taskList = new List<Task<SDSnapmirrorUpdateResponse>>();
                foreach(var volume in volumes)
                {
                    Task<SDSnapmirrorUpdateResponse> task = new Task<SDSnapmirrorUpdateResponse>(UpdateSnapMirrorForVolumeTask, new UpdateSnapMirrorForVolumeTask(volume, snapshot, GetMirrorRelationShipScope.None));
                    taskList.Add(task);
                }

                // Tasks are created unstarted and must be started before WaitAll, or WaitAll would
                // block on them; Parallel.ForEach only issues the Start calls, and the work itself
                // runs on the task scheduler.
                Parallel.ForEach(taskList, task =>
                {
                    task.Start();
                });               
                
                // Per-volume failures are caught inside each task and turned into a response, so
                // WaitAll normally returns; any exception that still escapes is logged by the
                // catch below and never reaches the caller.
                Task.WaitAll(taskList.ToArray());
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError("An error occured while updating storage volumes", ex);
            }
            finally {
                PelnetiaLogger.LogEndFunction();
            }
        }
        /// <summary>
        /// Task body for one volume; it uses the volume's Vserver as the storage system name and
        /// always matches the volume as the relationship source.
        /// </summary>
        private static SDSnapmirrorUpdateResponse UpdateSnapMirrorForVolumeTask(object input)
        {
            // The response is built before the try so the catch can still fill it in; if
            // UpdateMirrorsForVolume throws, the assignment below never happens and this default
            // object carries the error.
            SDSnapmirrorUpdateResponse response = new SDSnapmirrorUpdateResponse();
            response.Message = new SDMessage();
            response.Message.SDError = 0;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // A null input or one of another type makes the next line throw, which ends in the
                // catch as SDError 102 rather than a faulted task.
                var updateVolumeTask = input as UpdateSnapMirrorForVolumeTask;
                response = UpdateMirrorsForVolume(updateVolumeTask.Volume.Vserver, updateVolumeTask.Volume.Name, updateVolumeTask.Snapshot);
                return response;
            }
            catch (Exception ex)
            {
                // Error code 102 marks a failed update here and in GenerateResponse, and the text
                // joins the generic error resource with the exception's description.
                response.Message.SDError = 102;
                response.Message.Message = SDResources.REPLICAT_ANERROROCC_413 + Environment.NewLine + PelnetiaException.GetErrorDescription(ex);
                PelnetiaLogger.LogError("An error occured while updating snapmirror relationship", ex);
                return response;
            }
            finally {
                PelnetiaLogger.LogEndFunction();
            }
        }
        /// <summary>
        /// Finds the SnapMirror relationships of one volume across the registered storage systems
        /// and updates them all. With bSourceVolume the volume is matched as the relationship
        /// source. Throws PelnetiaException when no relationships are found at all or none match this
        /// volume.
        /// </summary>
        public static SDSnapmirrorUpdateResponse UpdateMirrorsForVolume(string storageSystem, string volume, string sourceSnapshot = "", bool bSourceVolume = true, bool disableFilter = false)
        {
            try {                
                PelnetiaLogger.LogBeginFunction();

                SDSnapmirrorUpdateResponse response = null;
                PelnetiaLogger.LogTrace(string.Format("storage system: {0}, volume: {1}", storageSystem, volume));
                // The relationship list for all registered storage systems is fetched on every
                // call and then narrowed to this volume by GetSnapMirrorInfo below.
                var storageSystemMirrors = SnapMirrorHelper.GetStorageSystemSnapMirrorInfoList();
                if (storageSystemMirrors == null || storageSystemMirrors.StorageSystemSnapMirrorList == null || storageSystemMirrors.StorageSystemSnapMirrorList.Count() <= 0)
                {
                    PelnetiaLogger.LogError("No Snapshot relationships found in the registered storage systems. Please make sure that the destination vserver is registered");
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(SDResources.REPLICAT_NOSNAPSHOT_414);
                    sb.AppendLine(SDResources.REPLICAT_NOSNAPSHOTVSERVER_416);
                    throw new PelnetiaException(sb.ToString());
                }

                // The scope picks which relationships are returned: with the filter on, an empty
                // snapshot name gives LatestSnapshot and a name such as "daily.1" gives
                // SpecificSnapshot; with disableFilter set the scope stays None whatever the
                // snapshot.
                GetMirrorRelationShipScope scope = GetMirrorRelationShipScope.None;
                PelnetiaLogger.LogInfo(string.Format("disableFilter setting {0} , snapshot name {1}", disableFilter, sourceSnapshot));
                if (disableFilter == false)
                {
                    scope = string.IsNullOrEmpty(sourceSnapshot) ? GetMirrorRelationShipScope.LatestSnapshot : GetMirrorRelationShipScope.SpecificSnapshot;
                    PelnetiaLogger.LogInfo(string.Format("getmirrors set {0} ", scope.ToString()));
                }
                // bSourceVolume is passed through so the same storage system and volume can be
                // matched either as the relationship source or, when false, the other way round.
                var mirrorsToUpdate = storageSystemMirrors.GetSnapMirrorInfo(storageSystem, volume, bSourceVolume, scope);
                if (mirrorsToUpdate == null || mirrorsToUpdate.StorageSystemSnapMirrorList == null || mirrorsToUpdate.StorageSystemSnapMirrorList.Count() <= 0)
                {
                    PelnetiaLogger.LogError("No Snapshot relationships for the volume. Please make sure that the destination vserver is registered");
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(string.Format(SDResources.REPLICAT_NOSNAPSHOT_415, storageSystem, volume));
                    sb.AppendLine(SDResources.REPLICAT_NOSNAPSHOTVSERVER_416);
                    throw new PelnetiaException(sb.ToString());
                }

                PelnetiaLogger.LogTrace("Invoking update mirrors");
                response = UpdateMirrors(mirrorsToUpdate, sourceSnapshot);
                PelnetiaLogger.LogTrace("Invoking update mirrors-Done");
                return response;
            }
            catch (PelnetiaException n)
            {
                throw n;
            }
            catch (Exception ex)
            {
                PelnetiaException exc = new PelnetiaException(SDResources.REPLICAT_ANERROROCC_416, ex);
                PelnetiaLogger.LogError(exc);
                throw exc;
            }
            finally {
                PelnetiaLogger.LogEndFunction();
            }   
        }

        /// <summary>
        /// The caller passes a list already checked to be non-empty, so the count in the trace
        /// below can be read directly.
        /// </summary>
        private static SDSnapmirrorUpdateResponse UpdateMirrors(StorageSystemSnapMirrorInfoList mirrorsToUpdate, string sourceSnapshot = "")
        {
            SDSnapmirrorUpdateResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                List<Task<UpdateMirrorTaskResult>> taskList = new List<Task<UpdateMirrorTaskResult>>();
                PelnetiaLogger.LogTrace(string.Format("StorageSystemSnapMirrorList: {0}, sourceSnapshot: {1}", mirrorsToUpdate.StorageSystemSnapMirrorList.Count, sourceSnapshot));
                // One task is made per relationship of every storage system entry; two systems
                // holding three and one relationships give four tasks, each carrying its owning
                // StorageSystemId and the same snapshot name.
                foreach (var mirrorInfo in mirrorsToUpdate.StorageSystemSnapMirrorList)
                {
                    foreach (var snapMirror in mirrorInfo.SnapMirrorList)
                    {
                        var taskRequest = new UpdateMirrorTaskRequest(mirrorInfo.StorageSystemId, snapMirror, sourceSnapshot);
                        PelnetiaLogger.LogTrace(string.Format("StorageSystemId: {0}, Destination: {1}, Source: {2}", mirrorInfo.StorageSystemId.Name, snapMirror.Destination, snapMirror.Source));
                        Task<UpdateMirrorTaskResult> task = new Task<UpdateMirrorTaskResult>(UpdateSnapMirrorTask, taskRequest);
                        taskList.Add(task);
                    }
                }

                Parallel.ForEach(taskList, task =>
                {
                    task.Start();
                });               
                
                // Waits for every update before building the response; there is no catch here, so
                // an exception escaping a task leaves this method through WaitAll.
                Task.WaitAll(taskList.ToArray());
                response = GenerateResponse(taskList);
                return response;
            }
            finally {
                PelnetiaLogger.LogEndFunction();
            }
        }
        /// <summary>
        /// Runs one update through the SnapMirror management service provider and wraps the service
        /// response in an UpdateMirrorTaskResult; exceptions are not caught here and fault the
        /// task.
        /// </summary>
        private static UpdateMirrorTaskResult UpdateSnapMirrorTask(object taskInput)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                var taskRequest = taskInput as UpdateMirrorTaskRequest;
                var response = StorageServiceProviderFactory.SnapMirrorManagementServiceProvider.UpdateSnapMirror(taskRequest.GetUpdateRequest());
                PelnetiaLogger.LogTrace("Generating response");
                UpdateMirrorTaskResult updateResult = new UpdateMirrorTaskResult(response);
                return updateResult;
            } finally {
                PelnetiaLogger.LogEndFunction();
            }
        }

        public static SDSnapmirrorUpdateResponse GenerateResponse(List<Task<UpdateMirrorTaskResult>> updateMirrorTaskList)
        {
            try {
                PelnetiaLogger.LogBeginFunction();
                // The response starts out as success with an empty message, and every task result
                // below either keeps it or raises the error code.
                SDSnapmirrorUpdateResponse response = new SDSnapmirrorUpdateResponse();
                response.Message = new SDMessage();
                response.Message.SDError = 0;
                response.Message.Message = string.Empty;

                List<SnapMirrorRelationshipStatus> resultStatus = new List<SnapMirrorRelationshipStatus>();
                foreach (var task in updateMirrorTaskList)
                {
                    // Result is read only from a task that ran to completion; an unfinished,
                    // faulted or cancelled task gives a null result and is reported as failed.
                    var updateResult = task.Status == TaskStatus.RanToCompletion ? task.Result : null;

                    // A task without a usable result sets SDError to 102 and adds the
                    // update-failed line, overwriting any code set by an earlier task.
                    if (!task.IsCompleted || updateResult == null || updateResult.Result == null)
                    {
                        response.Message.SDError = 102;
                        response.Message.Message += string.Format(SDResources.REPLICAT_UPDATESNAP_417) + Environment.NewLine;
                    }
                    else
                    {
                        // A non-zero code from a task overwrites the response code, so the last
                        // failing task in list order decides it; codes 0, 5, 0 give 5, and 5
                        // followed by a missing result gives 102.
                        if (updateResult.Result.SDError != 0)
                        {
                            PelnetiaLogger.LogError("Error: Update SnapMirror operation failed");
                            response.Message.SDError = updateResult.Result.SDError;
                        }
                        
                        // Messages from every task, successful or not, are joined one per line in
                        // task order.
                        if (updateResult != null && updateResult.Result != null && !string.IsNullOrEmpty(updateResult.Result.Message))
                        {
                            response.Message.Message += updateResult.Result.Message + Environment.NewLine;
                        }
                        // Only completed tasks that returned a relationship status add it to the
                        // list, so the returned array can be shorter than the task list.
                        if (updateResult != null && updateResult.Mirror != null)
                        {
                            resultStatus.Add(updateResult.Mirror);
                        }
                    }
                }

                // When any task failed, a header resource is put in front of the joined task
                // messages and the check hint resource is appended after them.
                if (response.Message.SDError != 0)
                {
                    if (response.SnapMirrorRelationshipStatus == null || response.SnapMirrorRelationshipStatus.Count() <= 0)
                    {
                        response.Message.Message = SDResources.REPLICAT_SNAPMIRROR_418 + Environment.NewLine + response.Message.Message + Environment.NewLine;
                    }
                    else
                    {
                        response.Message.Message = SDResources.REPLICAT_SNAPMIRROR_419 + Environment.NewLine + response.Message.Message + Environment.NewLine;
                    }
                    response.Message.Message += SDResources.BACKUPHE_PLEASECHEC_345;

                }
                // The collected statuses are attached last, after the message has been built, and
                // an empty list gives an empty array rather than null.
                response.SnapMirrorRelationshipStatus = resultStatus.ToArray();
                return response;
            } finally {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Builds a failure response from an exception. An PelnetiaException is converted by its
        /// explicit SDMessage cast, which keeps its code and text. Any other exception gets SDError
        /// -1 plus the generic snapmirror message and the exception description. Both paths append
        /// the check-logs hint.
        /// </summary>
        public static SDSnapmirrorUpdateResponse GenerateErrorResponse(Exception ex)
        {
            try {
                PelnetiaLogger.LogBeginFunction();
                SDSnapmirrorUpdateResponse response = new SDSnapmirrorUpdateResponse();                
                PelnetiaException nex = (ex as PelnetiaException);
                if (nex != null)
                {
                    response.Message = (SDMessage)nex;
                }
                else
                {
                    response.Message = new SDMessage();
                    response.Message.SDError = -1;
                    response.Message.Message = string.Format("{0}{1}{2}", SDResources.REPLICAT_SNAPMIRROR_420, Environment.NewLine, PelnetiaException.GetErrorDescription(ex));
                }

                response.Message.Message += Environment.NewLine + SDResources.CHECK_LOGS;
                return response;
            } finally {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Maps a state string to SnapMirrorState ignoring case, so "SnapMirrored" and
        /// "snapmirrored" both give SnapMirrored; null, empty or unknown text gives None.
        /// </summary>
        public static SnapMirrorState GetSnapMirrorState(string state)
        {
            SnapMirrorState ssState = SnapMirrorState.None;
            if (string.IsNullOrEmpty(state))
            {
                ssState = SnapMirrorState.None;
            }
            // The checks are not chained with else, but the compared words are all different, so
            // at most one of them can match; a null input compares unequal to each word.
            if (string.Compare(state, "uninitialized", true) == 0)
            {
                ssState = SnapMirrorState.Uninitialized;
            }
            if (string.Compare(state, "snapmirrored", true) == 0)
            {
                ssState = SnapMirrorState.SnapMirrored;
            }
            if (string.Compare(state, "broken-off", true) == 0)
            {
                ssState = SnapMirrorState.BrokenOff;
            }
            if (string.Compare(state, "quiesced", true) == 0)
            {
                ssState = SnapMirrorState.Quiesced;
            }
            if (string.Compare(state, "source", true) == 0)
            {
                ssState = SnapMirrorState.Source;
            }
            return ssState;
        }

        /// <summary>
        /// Same mapping for the relationship status: "idle", "transferring", "checking",
        /// "quiescing" and "quiesced" in any case; null, empty or any other text leaves
        /// default(SnapMirrorStatus), the enum's zero value.
        /// </summary>
        public static SnapMirrorStatus GetSnapMirrorStatus(string state)
        {
            SnapMirrorStatus ssStatus = default(SnapMirrorStatus);
            if (string.IsNullOrEmpty(state))
            {
                ssStatus = default(SnapMirrorStatus);
            }
            if (string.Compare(state, "idle", true) == 0)
            {
                ssStatus = SnapMirrorStatus.Idle;
            }
            if (string.Compare(state, "transferring", true) == 0)
            {
                ssStatus = SnapMirrorStatus.Transferring;
            }
            if (string.Compare(state, "checking", true) == 0)
            {
                ssStatus = SnapMirrorStatus.Checking;
            }
            if (string.Compare(state, "quiescing", true) == 0)
            {
                ssStatus = SnapMirrorStatus.Quiescing;
            }
            if (string.Compare(state, "quiesced", true) == 0)
            {
                ssStatus = SnapMirrorStatus.Quiesced;
            }
            return ssStatus;
        }

        /// <summary>
        /// Copies one SnapMirrorInfo into a new status object with a success message, and returns
        /// null for a null input so callers can skip it.
        /// </summary>
        public static SnapDrive.Pelnetia.Interfaces.SnapMirrorRelationshipStatus GetSnapMirrorRelationshipStatus(SnapDrive.Pelnetia.Interfaces.SnapMirrorInfo mirrorInfo)
        {
            if (mirrorInfo == null)
            {
                return null;
            }
            SnapMirrorRelationshipStatus status = new SnapMirrorRelationshipStatus();
            // The exported snapshot of the relationship is reported as the status' base snapshot
            // name.
            status.BaseSnapshotName = mirrorInfo.ExportedSnapshot;
            status.Message = new SDMessage();
            status.Message.SDError = 0;
            status.SnapMirrorRelationship = new SnapMirrorRelationship();
            status.SnapMirrorRelationship.SourceStorageLocation = new StorageVolume();
            status.SnapMirrorRelationship.SourceStorageLocation.StorageSystemName = mirrorInfo.SourceVserver;
            status.SnapMirrorRelationship.SourceStorageLocation.StorageVolumeName = mirrorInfo.SourceVolume;

            status.SnapMirrorRelationship.DestinationStorageLocation = new StorageVolume();
            status.SnapMirrorRelationship.DestinationStorageLocation.StorageSystemName = mirrorInfo.DestinationVserver;
            status.SnapMirrorRelationship.DestinationStorageLocation.StorageVolumeName = mirrorInfo.DestinationVolume;

            status.SnapMirrorPolicyName = mirrorInfo.Policy;
            // The state and status strings go through the two parsers above, so text they do not
            // recognise arrives as None and as the default status.
            status.SnapMirrorState = GetSnapMirrorState(mirrorInfo.MirrorState);
            status.SnapMirrorStatus = GetSnapMirrorStatus(mirrorInfo.RelationshipStatus);
            status.SnapMirrorRelationshipType = mirrorInfo.RelationshipType;
            return status;
        }

        /// <summary>
        /// A null or empty input gives null rather than an empty array; null entries inside a
        /// non-empty list are skipped, so the array can be shorter than the input.
        /// </summary>
        public static SnapMirrorRelationshipStatus[] GetSnapMirrorRelationshipStatus(IEnumerable<SnapMirrorInfo> mirrorInfoList)
        {
            if (mirrorInfoList == null || mirrorInfoList.Count() <= 0)
            {
                return null;
            }
            List<SnapMirrorRelationshipStatus> statusList = new List<SnapMirrorRelationshipStatus>();
            foreach (var mirrorInfo in mirrorInfoList)
            {
                var status = GetSnapMirrorRelationshipStatus(mirrorInfo);
                if (status != null)
                {
                    statusList.Add(status);
                }
            }

            return statusList.ToArray();
        }
        #endregion  
    }
}
