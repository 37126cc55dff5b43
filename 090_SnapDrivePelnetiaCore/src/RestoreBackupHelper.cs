/*
 * Supports a snapshot restore: it checks a restore request, folds clone and restore results from
 * storage volumes into one response per task, and carries out host-side copying for CIFS share
 * paths. ValidateRequest runs first and decides whether the request targets UNC share paths (SMB)
 * or local mount points (SAN), and it rejects a request that mixes the two. For share paths,
 * GetSortedResourceGraph groups resources by server and share, and GetUniqueStorageResourceList
 * then reduces them to a list in which no entry sits under a listed directory. FileCopy,
 * DirectoryCopy and DirectoryCleanup move data between paths and record failures on a
 * caller-supplied response instead of throwing, and the mount and dismount helpers wrap snapshot
 * connect and disconnect calls and write failures into that same response.
 */
using SnapDrive.HostUtilities;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Proxy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using ResourceType = SnapDrive.Pelnetia.Interfaces.ResourceType;
using System.Threading.Tasks;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Every member is static, and the only state is responseLock, which serialises merges done by
    /// GenerateRestoreResponse(response, snapRestoreResponse).
    /// </summary>
    public static class RestoreBackupHelper
    {
        /// <summary>
        /// Validates the shape of a restore request and reports through bSMBRequest whether its
        /// resources are UNC share paths. Snapshots and resources must be non-empty and equal in
        /// count, every snapshot needs a name, and every resource needs a name. Any violation
        /// throws PelnetiaException.
        /// </summary>
        public static void ValidateRequest(SDSnapshotRestoreRequest1 request, out bool bSMBRequest)
        {
            // Both flags cover the whole request across all parameters, so the check after the
            // loop can see every resource. bSMBRequest becomes true when any resource parses as
            // UNC, and bSANRequest becomes true when any resource does not.
            bSMBRequest = false;
            bool bSANRequest = false;
            

            try
            {
                PelnetiaLogger.LogBeginFunction();

                // These checks run before any per-parameter check. A null request, a null
                // parameter list or an empty list fails here with RESTOREB_ERRORINVAL_427.
                if (request == null ||
                    request.SnapshotRestoreParams == null ||
                    request.SnapshotRestoreParams.Count() <= 0)
                {
                    PelnetiaException ex = new PelnetiaException(SDResources.RESTOREB_ERRORINVAL_427,
                        SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError(ex.ToString());
                    throw ex;
                }

                foreach (SnapshotRestoreParam1 restoreparam in request.SnapshotRestoreParams)
                {
                    // The snapshot and resource counts must match one to one. For example, two
                    // snapshots with three resources fail here with RESTOREB_ERRORINVAL_428, and
                    // so does one snapshot with no resources.
                    if (restoreparam == null ||
                        restoreparam.Snapshots.Count() <= 0 ||
                        restoreparam.StorageResources.Count() <= 0 ||
                        restoreparam.Snapshots.Count() != restoreparam.StorageResources.Count())
                    {
                        PelnetiaException ex = new PelnetiaException(SDResources.RESTOREB_ERRORINVAL_428,
                            SDResources.BACKUPHE_PLEASECHEC_339);
                        PelnetiaLogger.LogError(ex.ToString());
                        throw ex;
                    }

                    foreach (SnapshotLocator snaploc in restoreparam.Snapshots)
                    {
                        PelnetiaLogger.LogTrace(string.Format("SnapshotLocator - {0}", snaploc.ToString()));

                        // A snapshot locator with a null or empty name stops validation at the
                        // first such locator.
                        if (string.IsNullOrEmpty(snaploc.SnapshotName))
                        {
                            PelnetiaException ex = new PelnetiaException(SDResources.RESTOREB_ERRORINVAL_429,
                                SDResources.BACKUPHE_PLEASECHEC_339);
                            PelnetiaLogger.LogError(ex.ToString());
                            throw ex;
                        }
                    }

                    foreach (SDStorageResource sdresource in restoreparam.StorageResources)
                    {
                        PelnetiaLogger.LogTrace(string.Format("ResourceName: {0}", sdresource.ResourceName));

                        // A resource with an empty name fails before any attempt is made to parse
                        // it as a path.
                        if (string.IsNullOrEmpty(sdresource.ResourceName))
                        {
                            PelnetiaException ex = new PelnetiaException(SDResources.RESTOREB_ERRORINVAL_430,
                                SDResources.BACKUPHE_PLEASECHEC_339);
                            PelnetiaLogger.LogError(ex);
                            throw ex;
                        }

                        string resourceName = sdresource.ResourceName;
                        // A name with no backslash is passed through
                        // PathUtils.AddSlashForMountPointPath before it is parsed. A name that
                        // already contains a backslash goes to the Uri unchanged.
                        if (resourceName.IndexOf("\\") == -1)
                        {
                            resourceName = PathUtils.AddSlashForMountPointPath(sdresource.ResourceName);
                        }

                        // The Uri constructor throws UriFormatException for a name it cannot
                        // parse. Nothing here catches it, so it leaves ValidateRequest and only
                        // the finally block's end-of-function log runs. IsUnc is true for names of
                        // the form \\server\share\....
                        Uri cifsSharePath = new Uri(resourceName);
                        if (cifsSharePath.IsUnc)
                        {
                            bSMBRequest = true;

                            // A resource object of the wrong type is only logged, and validation
                            // goes on as if the path alone decides the kind of restore.
                            if (!(sdresource is SDCIFSShare) &&
                                sdresource.ResourceType != ResourceType.SDCIFSShareType)
                            {
                                PelnetiaLogger.LogError(string.Format("Resource object of {0} is not type of 'SDCIFSShare'.", sdresource.ResourceName));
                            }

                            for (int i = 0; i < cifsSharePath.Segments.Count(); i++)
                            {
                                PelnetiaLogger.LogTrace(string.Format("cifsSharePath.Segments[{0}]: {1}", i, cifsSharePath.Segments[i]));
                            }

                            // For \\filer\share\file.txt, the Uri segments are "/", "share/" and
                            // "file.txt", a count of 3. A bare \\filer\share gives only "/" and
                            // "share", a count of 2, and is rejected, so a share path must name
                            // something below the share.
                            if (cifsSharePath.Segments.Count() < 3)
                            {
                                PelnetiaException ex = new PelnetiaException(SDResources.RESTOREB_ERRORINVAL_431,
                                    SDResources.BACKUPHE_PLEASECHEC_339);
                                PelnetiaLogger.LogError(ex);
                                throw ex;
                            }

                            // The host, the share segment and the first segment below the share
                            // must all be non-empty. Later code reads Segments[1] as the share
                            // name.
                            if (string.IsNullOrEmpty(cifsSharePath.Host) ||
                                string.IsNullOrEmpty(cifsSharePath.Segments[1]) ||
                                string.IsNullOrEmpty(cifsSharePath.Segments[2]))
                            {
                                PelnetiaException ex = new PelnetiaException(SDResources.RESTOREB_ERRORINVAL_432,
                                    SDResources.BACKUPHE_PLEASECHEC_339);
                                PelnetiaLogger.LogError(ex.ToString());
                                throw ex;
                            }

                            PelnetiaLogger.LogTrace(string.Format("ForceRestore = {0}", restoreparam.ForceRestore.ToString()));
                            // Without ForceRestore, a restore must not land on an existing target.
                            // A file that already exists, or the parent of a directory entry that
                            // already exists, makes the whole request fail.
                            if (!restoreparam.ForceRestore)
                            {
                                // A name ending in "*" stands for a directory. For
                                // \\filer\share\dir\*, Path.GetDirectoryName gives
                                // \\filer\share\dir, and the request fails with
                                // RESTOREB_DETAILSTHE_441 if that directory exists.
                                if (!sdresource.ResourceName.EndsWith("*"))
                                {
                                    string errMessage = string.Empty;
                                    long waitTime = ConfigManager.GetConfigSettingMaxRetryFileExist();
                                    int retryInterval = ConfigManager.GetConfigSettingRetryInterval();
                                    // FileExists retries by the configured interval and limit and
                                    // returns an SDErrorCodes value. Only FILE_EXIST blocks the
                                    // request here; any other result, such as a missing path or a
                                    // timeout, lets validation continue.
                                    int result = CommonUtilityExtensions.FileExists(sdresource.ResourceName, retryInterval, waitTime, out errMessage);
                                    if (result == (int)SDErrorCodes.FILE_EXIST)
                                    {
                                        PelnetiaException ex = new PelnetiaException(SDResources.RESTORE_FILE_EXIST);
                                        PelnetiaLogger.LogError(ex.ToString());
                                        throw ex;
                                    }
                                }
                                else
                                {
                                    string dirPath = Path.GetDirectoryName(sdresource.ResourceName);
                                    if (Directory.Exists(dirPath))
                                    {
                                        PelnetiaException ex = new PelnetiaException(string.Format(SDResources.RESTOREB_DETAILSTHE_441, dirPath));
                                        PelnetiaLogger.LogError(ex.ToString());
                                        throw ex;
                                    }
                                }
                            }
                        }
                        else
                        {
                            bSANRequest = true;

                            if (!(sdresource is SDFilesystem) &&
                                sdresource.ResourceType != ResourceType.SDFileSystemType)
                            {
                                PelnetiaLogger.LogError(string.Format("Resource object of {0} is not type of 'SDFilesystem'.", sdresource.ResourceName));
                            }

                            // A name that is not UNC is checked as a mount point on the local
                            // host. str1 is a separate copy passed by ref, so ValidateMountpoint
                            // can change it without touching ResourceName. The value it leaves in
                            // str1 is the one shown in the INVALID_MOUNT_POINT message.
                            bool bMountPointValid = false;
                            string result = string.Empty;
                            string str1 = new string(sdresource.ResourceName.ToArray());
                            if (GeneralUtilities.ValidateMountpoint(Dns.GetHostName(), false, ref str1, out result, out bMountPointValid) == false)
                            {
                                PelnetiaException ex = new PelnetiaException(String.Format(SDResources.INVALID_MOUNT_POINT, str1));
                                PelnetiaLogger.LogError(ex.ToString());
                                throw ex;
                            }
                        }
                    }

                    // The clone directory list is optional. When it is present and non-empty, its
                    // length must equal StorageResources, because
                    // CreateResourceToVSSCloneDirectoryMap pairs the two by index. A list of three
                    // directories for two resources fails here.
                    if (restoreparam.VSSAutoRecoveryCloneDirectoryList != null &&
                        restoreparam.VSSAutoRecoveryCloneDirectoryList.Length > 0 && 
                        restoreparam.VSSAutoRecoveryCloneDirectoryList.Length != restoreparam.StorageResources.Length)
                    {
                        PelnetiaException ex = new PelnetiaException(SDResources.RESTOREB_ERRORINVAL_434,
                            SDResources.BACKUPHE_PLEASECHEC_339);
                        PelnetiaLogger.LogError(ex.ToString());
                        throw ex;
                    }
                }

                // No support for mixed type of restore in same operation
                if (bSMBRequest == bSANRequest)
                {
                    // The test checks the two flags for equality rather than both being true, and
                    // it runs only after every parameter has passed the shape checks above.
                    PelnetiaException ex = new PelnetiaException(SDResources.RESTOREB_ERRORINVAL_427,
                        SDResources.NO_SAME_TIME_SMB_SAN_RESTORE);
                    PelnetiaLogger.LogError(ex);
                    throw ex;
                }

                // This second pass runs only after the shape checks pass. It logs every resource
                // and asks each one IsValidForRestore, and it throws with RESTOREB_ERRORINVAL_433
                // at the first resource that answers false.
                StringBuilder sb = new StringBuilder("Resource specified for restore: ");
                sb.Append(Environment.NewLine);

                foreach (SnapshotRestoreParam1 restoreparam in request.SnapshotRestoreParams)
                {
                    foreach (SDStorageResource sdresource in restoreparam.StorageResources)
                    {
                        if (sdresource != null)
                        {
                            sb.Append(string.Format("Resource Type:{0}, Resource Name:{1}",
                                sdresource.ResourceType, sdresource.ResourceName));
                            sb.Append(Environment.NewLine);
                        }

                        if (!sdresource.IsValidForRestore())
                        {
                            sb.Append("Invalid Resource").Append(Environment.NewLine);

                            PelnetiaException ex = new PelnetiaException(SDResources.RESTOREB_ERRORINVAL_433,
                                SDResources.RESTOREB_PLEASECHEC_434);
                            PelnetiaLogger.LogCriticalError("Please check the input. Only restore of file or directory on CIFS shares is supported.");
                            throw ex;
                        }

                        sb.Append(sdresource.ToString()).Append(Environment.NewLine);
                    }

                    // The builder is never cleared, so each parameter's trace repeats the lines
                    // already written for earlier parameters.
                    PelnetiaLogger.LogTrace(sb.ToString());
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The method returns null rather than an empty list when response or its Result is null,
        /// and callers treat null and an empty list alike. When there is a result,
        /// CreateCloneResponse carries a single CloneResult, and the loop ends at the first volume
        /// it compares. That result is returned only if StorageVolume matches that volume, ignoring
        /// case, so "VOL1" matches "vol1".
        /// </summary>
        public static IEnumerable<CreateCloneResult> GetCloneResultforVolumes(IEnumerable<String> volumes, CreateCloneResponse response)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                List<CreateCloneResult> result = null;
                if (response == null || response.Result == null)
                {
                    PelnetiaLogger.LogError("Create clone operation failed for all volumes.");
                    return result;
                }

                result = new List<CreateCloneResult>();
                foreach (string volume in volumes)
                {
                    PelnetiaLogger.LogTrace("Get clone result on volume: " + volume);
                    if (response.CloneResult != null)
                    {
                        if (String.Compare(volume, response.CloneResult.StorageVolume, true) != 0)
                        {
                            break;
                        }
                        else 
                        { 
                            result.Add(response.CloneResult);
                            break;
                        }
                    }
                }
                return result;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// This overload works the same way for directory clones. It compares
        /// CreateCloneDirectoryResponse.CloneResult.StorageVolume against the volumes, ignoring
        /// case, and returns null when the response or its Result is null.
        /// </summary>
        public static IEnumerable<CreateCloneDirectoryResult> GetCloneResultforVolumes(IEnumerable<String> volumes, CreateCloneDirectoryResponse response)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                List<CreateCloneDirectoryResult> result = null;
                if (response == null || response.Result == null)
                {
                    PelnetiaLogger.LogError("Create clone operation failed for all volumes.");
                    return result;
                }

                result = new List<CreateCloneDirectoryResult>();
                foreach (string volume in volumes)
                {
                    PelnetiaLogger.LogTrace("Get clone result on volume: " + volume);
                    if (response.CloneResult != null)
                    {
                        if (String.Compare(volume, response.CloneResult.StorageVolume, true) != 0)
                        {
                            break;
                        }
                        else 
                        { 
                            result.Add(response.CloneResult);
                            break;
                        }
                    }
                }
                return result;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The method collects every SnapshotResult whose StorageVolume equals one of the listed
        /// volumes, ignoring case, grouped in the order the volumes are listed. For example,
        /// volumes ["vol1","vol2"] with results for "VOL2", "vol1" and "vol3" give [vol1 result,
        /// VOL2 result]. A volume listed twice adds its results twice. It returns null when the
        /// response or SnapshotResults is null.
        /// </summary>
        public static IEnumerable<RestoreSnapshotResult> GetSnapRestoreResultforVolumes(IEnumerable<String> volumes, RestoreSnapshotResponse response)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                List<RestoreSnapshotResult> restoreResult = null;
                if (response == null || response.SnapshotResults == null)
                {
                    PelnetiaLogger.LogError("Error: No snapshots got restored");
                    return restoreResult;
                }

                restoreResult = new List<RestoreSnapshotResult>();
                foreach (string volume in volumes)
                {
                    PelnetiaLogger.LogTrace("Get restore result on volume: " + volume);
                    IEnumerable<RestoreSnapshotResult> volRestoreResult = response.SnapshotResults.Select(result => result).
                        Where(result => (string.Compare(result.StorageVolume, volume, true) == 0));
                    if (volRestoreResult != null && volRestoreResult.Count() > 0)
                    {
                        restoreResult.AddRange(volRestoreResult);
                    }
                }
                return restoreResult;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The method merges the responses of parallel restore tasks. It starts from success with
        /// an empty message. Any task that is not complete, is null, or has a non-success SDError
        /// turns the merged code into SnapshotRestore_ROLLBACKFAILED. Every non-empty task message
        /// is appended with a newline, including messages from tasks that succeeded.
        /// </summary>
        public static SDSnapshotRestoreResponse1 GenerateResponse(StorageSystemResourceGraphInfo graph,
            List<Task<SDSnapshotRestoreResponse1>> restoreTaskList) 
        {
            SDSnapshotRestoreResponse1 response = new SDSnapshotRestoreResponse1();
            response.Message = new SDMessage();
            response.Message.SDError = (int)SDErrorCodes.SD_ERR_SUCCESS;
            response.Message.Message = string.Empty;

            foreach (Task<SDSnapshotRestoreResponse1> restoreTask in restoreTaskList)
            {
                // Reading Task.Result waits for the task to finish. A task that faulted or was
                // cancelled throws AggregateException here, and nothing in this method catches it.
                SDSnapshotRestoreResponse1 restoreTaskResponse = restoreTask.Result;

                if (!restoreTask.IsCompleted || 
                    restoreTaskResponse == null ||
                    restoreTaskResponse.Message == null ||
                    restoreTaskResponse.Message.SDError != (int)SDErrorCodes.SD_ERR_SUCCESS)
                {
                    response.Message.SDError = (int)SDErrorCodes.SnapshotRestore_ROLLBACKFAILED;
                }

                // Messages are kept even from tasks that succeeded, so the merged text can hold
                // information lines alongside errors.
                if (restoreTaskResponse != null &&
                    restoreTaskResponse.Message != null &&
                    !string.IsNullOrEmpty(restoreTaskResponse.Message.Message))
                {
                    response.Message.Message += restoreTaskResponse.Message.Message + Environment.NewLine;
                }
            }

            // The header RESTOREB_ERRORSNAPS_435 is put in front of the collected task messages
            // only when at least one task failed.
            if (response.Message.SDError != (int)SDErrorCodes.SD_ERR_SUCCESS)
            {
                response.Message.Message = SDResources.RESTOREB_ERRORSNAPS_435 + Environment.NewLine +
                    response.Message.Message;
            }

            return response;
        }

        /// <summary>
        /// The method folds one task's response into a shared response, following the same rules as
        /// GenerateResponse, but the shared code and text are only ever raised or appended here and
        /// never reset. The caller must therefore create response.Message and set it to success
        /// before the first call. Any exception, such as a null response.Message, is logged and
        /// swallowed, and the response keeps whatever was already merged.
        /// </summary>
        public static void GenerateRestoreResponse(SDSnapshotRestoreResponse1 response, SDSnapshotRestoreResponse1 snapRestoreResponse)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // The static lock lets concurrent restore tasks append to one response without
                // losing updates. Because the lock is shared by every caller, merges into
                // different responses also wait for each other.
                lock (responseLock)
                {
                    if (snapRestoreResponse == null ||
                        snapRestoreResponse.Message == null ||
                        snapRestoreResponse.Message.SDError != (int)SDErrorCodes.SD_ERR_SUCCESS)
                    {
                        response.Message.SDError = (int)SDErrorCodes.SnapshotRestore_ROLLBACKFAILED;
                    }

                    if (snapRestoreResponse != null &&
                        snapRestoreResponse.Message != null &&
                        !string.IsNullOrEmpty(snapRestoreResponse.Message.Message))
                    {
                        response.Message.Message += snapRestoreResponse.Message.Message + Environment.NewLine;
                    }
                }
            }
            catch (Exception)
            {
                PelnetiaLogger.LogError(string.Format("Catch an exception in GenerateRestoreResponse()."));
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// For each resource in the task's graph, the method looks up the clone result for that
        /// resource's storage volumes. A resource with no matching result is logged and skipped
        /// without changing the code. Each non-success result overwrites SDError, so the last
        /// failure's code wins, and appends its message. For example, failures with codes A and
        /// then B leave code B with both messages.
        /// </summary>
        public static SDSnapshotRestoreResponse1 GenerateCloneResponse(RestoreTaskInputData taskData, CreateCloneResponse restoreSnapResponse)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                SDSnapshotRestoreResponse1 response = new SDSnapshotRestoreResponse1();
                response.Message = new SDMessage();
                response.Message.SDError = (int)SDErrorCodes.SD_ERR_SUCCESS;
                response.Message.Message = string.Empty;

                foreach (KeyValuePair<SDStorageResource, SDStorageObjectGraph> kvp in taskData.ResourceGraph.ResourceGraph)
                {
                    IEnumerable<string> volList = kvp.Value.GetStorageVolumeList();
                    // Aggregate throws on an empty sequence, so the volume names are joined for
                    // the trace only when there is at least one. For example, ["vol1","vol2"] logs
                    // "vol1,vol2".
                    if (volList.Count() > 0)
                    {
                        PelnetiaLogger.LogTrace(string.Format("Determining result for volumes {0}",
                            volList.Aggregate((vol, volappend) => vol + "," + volappend)));
                    }

                    IEnumerable<CreateCloneResult> cloneResult = GetCloneResultforVolumes(volList, restoreSnapResponse);
                    if (cloneResult == null || cloneResult.Count() <= 0)
                    {
                        PelnetiaLogger.LogError("None of the files got cloned");
                        continue;
                    }
                    else
                    {
                        foreach (CreateCloneResult result in cloneResult)
                        {
                            // Null results are passed over. Only results that are not successes
                            // change the response.
                            if (result != null && result.SDError != (int)SDErrorCodes.SD_ERR_SUCCESS)
                            {
                                response.Message.SDError = result.SDError;
                                if (!string.IsNullOrEmpty(result.Message))
                                {
                                    response.Message.Message += result.Message + Environment.NewLine;
                                }
                            }
                        }
                    }
                }

                // The header RESTOREB_ERRORCLONE_436 goes in front of the collected messages only
                // when some clone result failed.
                if (response.Message.SDError != (int)SDErrorCodes.SD_ERR_SUCCESS)
                {
                    response.Message.Message = SDResources.RESTOREB_ERRORCLONE_436 + Environment.NewLine +
                        response.Message.Message;
                }

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// This is the same merge for directory clones. It uses the CreateCloneDirectoryResponse
        /// overload of GetCloneResultforVolumes, and the last failing code wins. On failure, the
        /// prefix is RESTOREB_ERRORCLONE_437 instead.
        /// </summary>
        public static SDSnapshotRestoreResponse1 GenerateCloneDirectoryResponse(RestoreTaskInputData taskData, CreateCloneDirectoryResponse restoreSnapResponse)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                SDSnapshotRestoreResponse1 response = new SDSnapshotRestoreResponse1();
                response.Message = new SDMessage();
                response.Message.SDError = (int)SDErrorCodes.SD_ERR_SUCCESS;
                response.Message.Message = string.Empty;

                foreach (KeyValuePair<SDStorageResource, SDStorageObjectGraph> kvp in taskData.ResourceGraph.ResourceGraph)
                {
                    IEnumerable<string> volList = kvp.Value.GetStorageVolumeList();
                    if (volList.Count() > 0)
                    {
                        PelnetiaLogger.LogTrace(string.Format("Determining result for volumes {0}",
                            volList.Aggregate((vol, volappend) => vol + "," + volappend)));
                    }

                    IEnumerable<CreateCloneDirectoryResult> cloneResult = GetCloneResultforVolumes(volList, restoreSnapResponse);
                    if (cloneResult == null || cloneResult.Count() <= 0)
                    {
                        PelnetiaLogger.LogError("None of the files got cloned");
                        continue;
                    }
                    else
                    {
                        foreach (CreateCloneDirectoryResult result in cloneResult)
                        {
                            if (result != null && result.SDError != (int)SDErrorCodes.SD_ERR_SUCCESS)
                            {
                                response.Message.SDError = result.SDError;
                                if (!string.IsNullOrEmpty(result.Message))
                                {
                                    response.Message.Message += result.Message + Environment.NewLine;
                                }
                            }
                        }
                    }
                }

                if (response.Message.SDError != (int)SDErrorCodes.SD_ERR_SUCCESS)
                {
                    response.Message.Message = SDResources.RESTOREB_ERRORCLONE_437 + Environment.NewLine +
                        response.Message.Message;
                }

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Each resource's storage volumes are matched against the snapshot restore results through
        /// GetSnapRestoreResultforVolumes. A resource with no matching results leaves the response
        /// unchanged, and any non-success result sets the response code.
        /// </summary>
        public static SDSnapshotRestoreResponse1 GenerateRestoreResponse(RestoreTaskInputData taskData, RestoreSnapshotResponse restoreSnapResponse)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                SDSnapshotRestoreResponse1 response = new SDSnapshotRestoreResponse1();
                response.Message = new SDMessage();
                response.Message.SDError = (int)SDErrorCodes.SD_ERR_SUCCESS;
                response.Message.Message = string.Empty;

                foreach (KeyValuePair<SDStorageResource, SDStorageObjectGraph> kvp in taskData.ResourceGraph.ResourceGraph)
                {
                    IEnumerable<string> volList = kvp.Value.GetStorageVolumeList();
                    if (volList.Count() > 0)
                    {
                        PelnetiaLogger.LogTrace(string.Format("Determining result for volumes {0}",
                            volList.Aggregate((vol, volappend) => vol + "," + volappend)));
                    }

                    IEnumerable<RestoreSnapshotResult> restoreResult = GetSnapRestoreResultforVolumes(volList, restoreSnapResponse);
                    if (restoreResult != null && restoreResult.Count() > 0)
                    {
                        foreach (RestoreSnapshotResult result in restoreResult)
                        {
                            if (result == null || result.SDError != (int)SDErrorCodes.SD_ERR_SUCCESS)
                            {
                                response.Message.SDError = result.SDError;
                                if (!string.IsNullOrEmpty(result.Message))
                                {
                                    response.Message.Message = result.Message + Environment.NewLine;
                                }
                            }
                        }
                    }
                }

                // On failure, RESTOREB_ERRORRESTO_438 is put in front of whatever message text the
                // loop left.
                if (response.Message.SDError != (int)SDErrorCodes.SD_ERR_SUCCESS)
                {
                    response.Message.Message = SDResources.RESTOREB_ERRORRESTO_438 + Environment.NewLine +
                        response.Message.Message;
                }

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// An PelnetiaException becomes the message itself, keeping its own code and text. Any other
        /// exception is reported as SnapshotRestore_ROLLBACKFAILED with its description.
        /// </summary>
        public static SDSnapshotRestoreResponse1 GenerateErrorResponse(SDSnapshotRestoreRequest1 request, Exception ex)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                SDSnapshotRestoreResponse1 response = new SDSnapshotRestoreResponse1();
                // The "as" cast yields null for any other exception type and so selects the
                // branch. A PelnetiaException is itself assigned as the response message, which
                // keeps its own error code and text.
                PelnetiaException pelnetiaException = ex as PelnetiaException;
                if (pelnetiaException != null)
                {
                    response.Message = pelnetiaException;
                }
                else
                {
                    response.Message = new SDMessage();
                    response.Message.SDError = (int)SDErrorCodes.SnapshotRestore_ROLLBACKFAILED;
                    response.Message.Message = PelnetiaException.GetErrorDescription(ex, false);
                }
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The method groups share resources into a map from server to share to resources. For
        /// example, \\filer\Share\a.txt and \\filer\share\b\* end up under one server and one share
        /// key "Share", with two resources. Any exception is only traced, and the graph built up to
        /// that point is returned, so a resource that fails to parse leaves later resources
        /// ungrouped.
        /// </summary>
        public static Dictionary<SDNetworkResourceId, Dictionary<string, List<SDStorageResource>>> GetSortedResourceGraph(List<SDStorageResource> resourceList)
        {
            Dictionary<SDNetworkResourceId, Dictionary<string, List<SDStorageResource>>> cifsServerGraph =
                new Dictionary<SDNetworkResourceId, Dictionary<string, List<SDStorageResource>>>();

            try
            {
                try
                {
                    PelnetiaLogger.LogBeginFunction();

                    foreach (SDStorageResource resource in resourceList)
                    {
                        PelnetiaLogger.LogTrace(string.Format("ResourceName: {0}", resource.ResourceName));
                        Uri uri = new Uri(resource.ResourceName);
                        string cifsServer = uri.Host;
                        // Segments[1] is the share name with a trailing slash, so "share/" becomes
                        // "share". ValidateRequest has already required three or more segments. A
                        // name with fewer segments would throw here and end the grouping through
                        // the catch below.
                        string cifsShare = uri.Segments[1].TrimEnd('/');
                        PelnetiaLogger.LogTrace(string.Format("CifsServer: {0}, CifsShare: {1}",
                            cifsServer, cifsShare));

                        // The server key comes from NetworkResourceIdCache.Resolve of the host
                        // part, not the raw host string, so grouping follows whatever identifier
                        // the cache returns for that host.
                        SDNetworkResourceId networkId = NetworkResourceIdCache.Resolve(cifsServer);
                        if (!cifsServerGraph.ContainsKey(networkId))
                        {
                            PelnetiaLogger.LogTrace(string.Format("NetworkId Name: {0}", networkId.Name));
                            // Each server's inner map compares share names with OrdinalIgnoreCase,
                            // so "Share" and "share" land in one list. Only the spelling seen
                            // first is kept as the key.
                            cifsServerGraph[networkId] =
                                new Dictionary<string, List<SDStorageResource>>(StringComparer.OrdinalIgnoreCase)
                                {
                                    { cifsShare, new List<SDStorageResource>() { resource } }
                                };
                        }
                        else
                        {
                            if (!cifsServerGraph[networkId].ContainsKey(cifsShare))
                            {
                                cifsServerGraph[networkId][cifsShare] = new List<SDStorageResource>() { resource };
                            }
                            else if (!cifsServerGraph[networkId][cifsShare].Contains(resource))
                            {
                                cifsServerGraph[networkId][cifsShare].Add(resource);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    PelnetiaLogger.LogTrace(string.Format("Catch error in GetSortedResourceGraph: {0}", ex.Message));
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return cifsServerGraph;
        }

        /// <summary>
        /// Within each share, directory entries (names ending in "*") are reduced first by
        /// GetUniqueDirectoryResourceList, and then files are added through AddFileToResourceList.
        /// This order matters: a file is skipped when a directory already in restoreList covers it.
        /// restoreList is shared across all servers and shares, so coverage checks also see entries
        /// from shares processed earlier.
        /// </summary>
        public static List<SDStorageResource> GetUniqueStorageResourceList(Dictionary<SDNetworkResourceId, Dictionary<string, List<SDStorageResource>>> cifsServerGraph)
        {
            List<SDStorageResource> restoreList = new List<SDStorageResource>();

            try
            {
                PelnetiaLogger.LogBeginFunction();

                foreach (KeyValuePair<SDNetworkResourceId, Dictionary<string, List<SDStorageResource>>> cifsServer in cifsServerGraph)
                {
                    foreach (KeyValuePair<String, List<SDStorageResource>> cifsShare in cifsServer.Value)
                    {
                        List<SDStorageResource> cifsShareList = cifsShare.Value;

                        IEnumerable<SDStorageResource> cifsShareListDir = cifsShareList.Select(resource => resource).
                            Where(resource => resource.ResourceName.EndsWith("*"));

                        // GetUniqueDirectoryResourceList reads the first element without checking,
                        // so it is only called when the share has at least one directory entry.
                        if (cifsShareListDir != null && cifsShareListDir.Count() > 0)
                        {
                            List<SDStorageResource> uniqueCifsShareListDir = GetUniqueDirectoryResourceList(cifsShareListDir);
                            restoreList.AddRange(uniqueCifsShareListDir);
                        }
                        else
                        {
                            PelnetiaLogger.LogTrace(string.Format("There is no directory for restore on \\\\{0}\\{1}.",
                                cifsServer.Key.Name, cifsShare.Key));
                        }

                        IEnumerable<SDStorageResource> cifsShareListFile = cifsShareList.Select(resource => resource).
                            Where(resource => !resource.ResourceName.EndsWith("*"));

                        if (cifsShareListFile != null && cifsShareListFile.Count() > 0)
                        {
                            // Files go into the same list that already holds this share's reduced
                            // directories, which is what lets a covering directory suppress them.
                            AddFileToResourceList(cifsShareListFile, ref restoreList);
                        }
                    }
                }

                return restoreList;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The result holds no directory that lies under another directory in it. For example,
        /// [\\f\s\a\b\*, \\f\s\a\*] reduces to [\\f\s\a\*]: the first entry seeds the list and is
        /// then found covered by itself. The second entry is not covered, so it removes \\f\s\a\b\*
        /// and is added. In the opposite order, \\f\s\a\b\* is found covered by \\f\s\a\* and is
        /// skipped.
        /// </summary>
        public static List<SDStorageResource> GetUniqueDirectoryResourceList(IEnumerable<SDStorageResource> listAllDirs)
        {
            List<SDStorageResource> restoreDirList = new List<SDStorageResource>();

            try
            {
                PelnetiaLogger.LogBeginFunction();

                // The first element seeds the list, so the input must not be empty. The loop then
                // meets this element again and finds it already covered.
                restoreDirList.Add(listAllDirs.ElementAt(0));

                foreach (SDStorageResource resource in listAllDirs)
                {
                    bool containsPath = IsAnyDirectoryPathInResourceList(resource, restoreDirList);
                    if (!containsPath)
                    {
                        string dirPath = GetDirectoryPathFromRestourceName(resource.ResourceName);
                        // An entry with no directory part below the share, such as \\f\s\*, gets
                        // an empty path and is not added in the loop.
                        if (!string.IsNullOrEmpty(dirPath))
                        {
                            PelnetiaLogger.LogTrace(string.Format("Checking if any path in the list contains {0}.",
                                dirPath));
                            // Entries under the new directory are found by a lowercase substring
                            // match with a trailing backslash. For dirPath "s\a", \\f\s\a\b\*
                            // matches but \\f\s\ab\* does not.
                            List<SDStorageResource> toRemove = restoreDirList.FindAll(sdResource =>
                                sdResource.ResourceName.ToLower().Contains(dirPath.ToLower() + "\\"));

                            if (toRemove != null && toRemove.Count() > 0)
                            {
                                PelnetiaLogger.LogTrace(string.Format("Found {0} path(s) in the list.",
                                    toRemove.Count()));
                                foreach (SDStorageResource resTR in toRemove)
                                {
                                    PelnetiaLogger.LogTrace(string.Format("Remove {0} from the list.",
                                        resTR.ResourceName));
                                    restoreDirList.Remove(resTR);
                                }
                            }

                            PelnetiaLogger.LogTrace(string.Format("Add {0} to the list.",
                                resource.ResourceName));
                            restoreDirList.Add(resource);
                        }
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace(string.Format("{0} is already in the list or it is covered by another resource in the list.",
                            resource.ResourceName));
                    }
                }

                return restoreDirList;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The method returns the resource's directory path without the server and without a
        /// leading backslash, or an empty string when the resource sits directly under the share.
        /// </summary>
        public static string GetDirectoryPathFromRestourceName(string resourceName)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                Uri uri = new Uri(resourceName);
                for (int i = 0; i < uri.Segments.Count(); i++)
                {
                    PelnetiaLogger.LogTrace(string.Format("cifsSharePath.Segments[{0}]: {1}", i, uri.Segments[i]));
                }

                string dirPath = string.Empty;
                // The Uri of \\f\s\x.txt has the segments "/", "s/" and "x.txt", which is three,
                // so there is no directory below the share. \\f\s\a\x.txt has four segments.
                if (uri.Segments.Count() > 3)
                {
                    string cifsServer = uri.Host;
                    // Skipping the host length plus 3 drops the two leading backslashes, the host
                    // and the backslash after it. For \\filer\share\a\b\*, the host "filer" has
                    // length 5, so Substring(8) gives "share\a\b\*", and Path.GetDirectoryName
                    // then gives "share\a\b".
                    dirPath = resourceName.Substring(cifsServer.Length + 3);
                    dirPath = Path.GetDirectoryName(dirPath);
                }
                else
                {
                    PelnetiaLogger.LogTrace("The file is right under the share.");
                }

                PelnetiaLogger.LogTrace(string.Format("Resource Name: {0}, Directory Path: {1}",
                    resourceName, dirPath));
                return dirPath;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The method reports whether some list entry covers the resource's directory or one of its
        /// ancestors. An entry covers a path when its name, or its directory if the name ends in
        /// "*", ends with that path. A resource directly under a share gets an empty path and
        /// always yields false.
        /// </summary>
        public static bool IsAnyDirectoryPathInResourceList(SDStorageResource resource, List<SDStorageResource> restoreDirList)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                string dirPath = RestoreBackupHelper.GetDirectoryPathFromRestourceName(resource.ResourceName);
                if (string.IsNullOrEmpty(dirPath))
                {
                    return false;
                }

                char[] backwardSlash = { '\\' };
                string[] path = dirPath.Split(backwardSlash);
                // Only the directory and its ancestors below the share level are tested. For
                // "s\a\b", the split gives three parts, so the loop runs twice: first for "s\a\b"
                // and then for "s\a", never for "s" alone.
                int totalPath = path.Count() - 1;
                int i = 0;
                bool contains = false;
                for (; i < totalPath; i++)
                {
                    PelnetiaLogger.LogTrace(string.Format("Checking if any path in the list ends with {0}.",
                        dirPath));
                    // Directory entries are compared by their directory, so \\f\s\a\* is compared
                    // as \\f\s\a. File entries are compared by their full name.
                    contains = restoreDirList.Exists(sdResource =>
                    {
                        string tmp = sdResource.ResourceName;
                        if (tmp.EndsWith("*"))
                        {
                            tmp = Path.GetDirectoryName(tmp);
                        }
                        return tmp.EndsWith(dirPath);
                    });

                    if (contains)
                    {
                        PelnetiaLogger.LogTrace(string.Format("{0} is already included in the list. It will be skipped.",
                            dirPath));
                        break;
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace(string.Format("{0} is not in the list.",
                            dirPath));
                        // The loop moves up one level, so "s\a\b" becomes "s\a" for the next test.
                        dirPath = Path.GetDirectoryName(dirPath);
                    }
                }

                return contains;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// For each file, the method first checks whether a listed directory covers the file's
        /// directory. If none does, it checks whether an entry already ends with the file's full
        /// name, which counts as the same file, and appends the file only if there is no such
        /// entry. For example, with [\\f\s\a\*] in the list, \\f\s\a\x.txt is skipped as covered,
        /// and \\f\s\y.txt is added. An exception is only traced and stops processing of the
        /// remaining files.
        /// </summary>
        public static void AddFileToResourceList(IEnumerable<SDStorageResource> listAllFiles, ref List<SDStorageResource> resourceList)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                foreach (SDStorageResource resource in listAllFiles)
                {
                    bool contains = RestoreBackupHelper.IsAnyDirectoryPathInResourceList(resource, resourceList);
                    if (!contains)
                    {
                        PelnetiaLogger.LogTrace(string.Format("Checking if any path in the list ends with {0}.",
                            resource.ResourceName));
                        List<SDStorageResource> toRemove = resourceList.FindAll(sdResource =>
                            sdResource.ResourceName.EndsWith(resource.ResourceName));

                        if (toRemove == null || toRemove.Count() == 0) // Path doesn't exist in the list, add it.
                        {
                            PelnetiaLogger.LogTrace(string.Format("Add {0} to the list.",
                                resource.ResourceName));
                            resourceList.Add(resource);
                        }
                        else
                        {
                            PelnetiaLogger.LogTrace(string.Format("{0} is alaready in the list.",
                                resource.ResourceName));
                        }
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace(string.Format("{0} is covered by another resource in the list.",
                            resource.ResourceName));
                    }
                }
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogTrace(string.Format("Catch error: {0}", ex.Message));
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The method polls until the path exists as a directory or a file, and returns false on
        /// timeout. The timeout value counts attempts, not time. With a timeout of 3, it checks
        /// three times and sleeps retryInterval milliseconds after each failed check. The do-while
        /// loop guarantees at least one check even when the timeout is 0.
        /// </summary>
        public static bool CheckResourceAvailability(string resourceName)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                long waitingTime = 1;

                long timeout = ConfigManager.GetConfigSettingMaxRetryFileExist();
                int retryInterval = ConfigManager.GetConfigSettingRetryInterval();

                do
                {
                    if (Directory.Exists(resourceName))
                    {
                        PelnetiaLogger.LogTrace(string.Format("The restored directory is available now - {0}", resourceName));
                        return true;
                    }

                    if (File.Exists(resourceName))
                    {
                        PelnetiaLogger.LogTrace(string.Format("The restored file is available now - {0}", resourceName));
                        return true;
                    }

                    PelnetiaLogger.LogTrace(string.Format(" {0} second - {1}", waitingTime, resourceName));
                    Thread.Sleep(retryInterval);
                    waitingTime++;
                } while (waitingTime <= timeout);

                PelnetiaLogger.LogTrace("Time out.");
                return false;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The method pairs StorageResources[i] with VSSAutoRecoveryCloneDirectoryList[i] in each
        /// parameter. A parameter with a null list adds nothing. A resource that appears in more
        /// than one parameter keeps the directory from its first pairing. It relies on
        /// ValidateRequest having matched the list length to StorageResources.
        /// </summary>
        public static Dictionary<SDStorageResource, string> CreateResourceToVSSCloneDirectoryMap(
            SDSnapshotRestoreRequest1 request)
        {
            Dictionary<SDStorageResource, string> ResourceToVSSCloneDirectoryMap =
                new Dictionary<SDStorageResource, string>();
            foreach (SnapshotRestoreParam1 restoreparam in request.SnapshotRestoreParams)
            {
                if (restoreparam.VSSAutoRecoveryCloneDirectoryList != null)
                {
                    for (int resourceIndex = 0; resourceIndex < restoreparam.StorageResources.Length; resourceIndex++)
                    {
                        SDStorageResource resource = restoreparam.StorageResources.ElementAt(resourceIndex);
                        if (!ResourceToVSSCloneDirectoryMap.ContainsKey(resource))
                        {
                            ResourceToVSSCloneDirectoryMap.Add(resource, restoreparam.VSSAutoRecoveryCloneDirectoryList.ElementAt(resourceIndex));
                        }
                    }
                }
            }

            return ResourceToVSSCloneDirectoryMap;
        }

        /// <summary>
        /// The method copies one file to toPath and then gives it the source's security descriptor.
        /// Every problem is recorded in response.Message instead of being thrown. The source is
        /// checked, then the destination directory is ensured, then a hidden destination is made
        /// writable, and finally the file is copied. A timeout replaces the message text, while
        /// other failures append to it. Problems found while checking the source or destination
        /// directory leave the destination untouched.
        /// </summary>
        public static void FileCopy(SDSnapshotRestoreResponse1 response, string fromPath, string toPath)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Check source path
                long timeout = ConfigManager.GetConfigSettingMaxRetryFileExist();
                int retryInterval = ConfigManager.GetConfigSettingRetryInterval();
                string errMessage = string.Empty;
                // FileExists returns an SDErrorCodes value after retrying by the configured
                // interval and limit. Only a timeout or a missing source ends the copy, and any
                // other result goes on to the destination checks.
                int result = CommonUtilityExtensions.FileExists(fromPath, retryInterval, timeout, out errMessage);
                if (result == (int)SDErrorCodes.ERR_ACCESS_TIMEOUT)
                {
                    response.Message.SDError = result;
                    response.Message.Message = errMessage + Environment.NewLine;
                    return;
                }
                else if (result == (int)SDErrorCodes.ERR_PATH_DOESNOT_EXIST)
                {
                    PelnetiaLogger.LogError(string.Format("{0} doesn't exist.", fromPath));
                    response.Message.SDError = result;
                    response.Message.Message += errMessage + Environment.NewLine;
                    return;
                }

                // Check destinaion path
                string dirPath = Path.GetDirectoryName(toPath);
                // The destination's parent directory is created when it is missing, with its ACL
                // taken from fromPath. If creation fails, the copy is abandoned, and
                // DirectoryCreateWithSourceACL has already recorded the error.
                result = CommonUtilityExtensions.DirectoryExists(dirPath, retryInterval, timeout, out errMessage);
                if (result == (int)SDErrorCodes.ERR_ACCESS_TIMEOUT)
                {
                    response.Message.SDError = result;
                    response.Message.Message = errMessage + Environment.NewLine;
                    return;
                }
                else if (result == (int)SDErrorCodes.ERR_PATH_DOESNOT_EXIST)
                {
                    if (!DirectoryCreateWithSourceACL(response, fromPath, dirPath))
                    {
                        PelnetiaLogger.LogError(string.Format("Failed to create directory {0}", dirPath));
                        return;
                    }
                }

                // Try to make the file writeable
                bool isHidden = false;
                errMessage = string.Empty;
                result = CommonUtilityExtensions.FileExists(toPath, retryInterval, timeout, out errMessage);
                // File.Copy with overwrite cannot replace a hidden file, so an existing hidden
                // destination has its Hidden flag cleared first. isHidden records this so the flag
                // can be put back if the copy fails.
                if (result == (int)SDErrorCodes.FILE_EXIST)
                {
                    try
                    {
                        var attributes = File.GetAttributes(toPath);
                        if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                        {
                            isHidden = true;
                            PelnetiaLogger.LogTrace(string.Format("Removing the hidden attribute on {0}.", toPath));
                            attributes = attributes & ~FileAttributes.Hidden;
                            File.SetAttributes(toPath, attributes);
                        }
                        else
                        {
                            PelnetiaLogger.LogTrace(string.Format("{0} is not hidden.", toPath));
                        }
                    }
                    catch (Exception ex)
                    {
                        // If the attributes cannot be read, the failure is only logged. The copy
                        // is abandoned and response is left unchanged.
                        PelnetiaLogger.LogError(string.Format("Failed to get attributes on {0}. Details: {1}", toPath, ex.Message));
                        return;
                    }
                }

                // Restore file
                try
                {
                    PelnetiaLogger.LogTrace(string.Format("Copy file from {0} to {1}", fromPath, toPath));
                    // The overwrite argument is true, so an existing destination is replaced.
                    File.Copy(fromPath, toPath, true);

                    try
                    {
                        // Update ACL
                        FileSecurity sourceFileSecurity = File.GetAccessControl(fromPath);

                        // A fresh FileSecurity is filled from the source descriptor, first from
                        // its binary form and then from its SDDL text covering all sections, and
                        // is then written to toPath. If this fails, SD_ERR_UNEXPECTED is recorded,
                        // but the copied file stays in place.
                        if (sourceFileSecurity != null)
                        {
                            FileSecurity destionationFileSecurity = new FileSecurity();

                            byte[] fileSecurityByteForm = sourceFileSecurity.GetSecurityDescriptorBinaryForm();
                            if (fileSecurityByteForm != null)
                            {
                                destionationFileSecurity.SetSecurityDescriptorBinaryForm(fileSecurityByteForm);
                            }

                            string fileSecuritySDDLForm = sourceFileSecurity.GetSecurityDescriptorSddlForm(AccessControlSections.All);
                            if (!string.IsNullOrEmpty(fileSecuritySDDLForm))
                            {
                                destionationFileSecurity.SetSecurityDescriptorSddlForm(fileSecuritySDDLForm);
                            }

                            File.SetAccessControl(toPath, destionationFileSecurity);
                        }
                    }
                    catch (Exception ex)
                    {
                        PelnetiaLogger.LogError(string.Format("Failed to set ACL on {0}. Details: {1}", toPath, ex.Message));
                        response.Message.SDError = (int)SDErrorCodes.SD_ERR_UNEXPECTED;
                        response.Message.Message += string.Format(SDResources.FAILED_TO_SET_ACL, toPath, ex.Message) + Environment.NewLine;
                    }
                }
                catch (Exception ex)
                {
                    // If the copy itself fails, SD_ERR_UNEXPECTED and FAILED_TO_COPY are recorded,
                    // and no ACL is applied.
                    PelnetiaLogger.LogError(string.Format("Failed to copy {0} from {1}. Details: {2}", toPath, fromPath, ex.Message));
                    response.Message.SDError = (int)SDErrorCodes.SD_ERR_UNEXPECTED;
                    response.Message.Message += string.Format(SDResources.FAILED_TO_COPY, toPath, fromPath, ex.Message) + Environment.NewLine;

                    // If the Hidden flag was cleared earlier, it is set again so that the existing
                    // file keeps its original attributes after the failed copy.
                    if (isHidden)
                    {
                        // Restore the attribute
                        PelnetiaLogger.LogTrace(string.Format("Removing the hidden attribute on {0}.", toPath));
                        FileAttributes attributes = File.GetAttributes(toPath);
                        attributes |= FileAttributes.Hidden;
                        File.SetAttributes(toPath, attributes);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception not caught by an inner handler, such as one thrown while
                // reapplying the Hidden flag, ends up here and is recorded as a copy failure.
                PelnetiaLogger.LogError("Catch an error in FileCopy()");
                response.Message.SDError = (int)SDErrorCodes.SD_ERR_UNEXPECTED;
                response.Message.Message += string.Format(SDResources.FAILED_TO_COPY, toPath, fromPath, ex.Message) + Environment.NewLine;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The method copies a directory tree. It checks the source, creates the destination with
        /// the source ACL if it is missing, copies the files at this level in parallel through
        /// FileCopy, and then copies each subdirectory by recursing. All levels and all parallel
        /// copies report into the same response. Each recursive call checks its own paths again
        /// with the configured retry.
        /// </summary>
        public static void DirectoryCopy(SDSnapshotRestoreResponse1 response, string fromPath, string toPath)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Check source path
                long timeout = ConfigManager.GetConfigSettingMaxRetryFileExist();
                int retryInterval = ConfigManager.GetConfigSettingRetryInterval();
                string errMessage = string.Empty;
                // Here DirectoryExists reports a present directory as FILE_EXIST. Any result other
                // than a timeout or FILE_EXIST falls to the branch where only a log entry is
                // written.
                int result = CommonUtilityExtensions.DirectoryExists(fromPath, retryInterval, timeout, out errMessage);
                if (result == (int)SDErrorCodes.ERR_ACCESS_TIMEOUT)
                {
                    response.Message.SDError = result;
                    response.Message.Message = errMessage + Environment.NewLine;
                    return;
                }
                else if (result == (int)SDErrorCodes.FILE_EXIST)
                {
                    // Create destination path if needed
                    errMessage = string.Empty;
                    // A destination timeout replaces the message text and stops this level of the
                    // copy. A missing destination is created instead.
                    result = CommonUtilityExtensions.DirectoryExists(toPath, retryInterval, timeout, out errMessage);
                    if (result == (int)SDErrorCodes.ERR_ACCESS_TIMEOUT)
                    {
                        response.Message.SDError = result;
                        response.Message.Message = errMessage + Environment.NewLine;
                        return;
                    }
                    else if (result == (int)SDErrorCodes.ERR_PATH_DOESNOT_EXIST)
                    {
                        if (!DirectoryCreateWithSourceACL(response, fromPath, toPath))
                        {
                            PelnetiaLogger.LogError(string.Format("Failed to create directory {0}", toPath));
                            return;
                        }
                    }

                    // Copy all files
                    string[] files = Directory.GetFiles(fromPath);
                    // Parallel.ForEach returns only after every file has been handled. FileCopy
                    // records its own failures, so one bad file does not stop the others.
                    Parallel.ForEach(files, (file) =>
                    {
                        string filename = Path.GetFileName(file);
                        string destinationFile = Path.Combine(toPath, filename);
                        FileCopy(response, file, destinationFile);
                    });

                    // Copy all directories recursively
                    String[] subDirectories = Directory.GetDirectories(fromPath);
                    // Subdirectories are copied one after another, each by a full recursive call
                    // with its own existence checks.
                    foreach (string dir in subDirectories)
                    {
                        string dirname = Path.GetFileName(dir); // Leaves directory without \.
                        // A directory whose name starts with "$RECYCLE.BIN" is not copied, so the
                        // copy skips the recycle folder at any level.
                        if (!dirname.StartsWith("$RECYCLE.BIN"))
                        {
                            string destinationDir = Path.Combine(toPath, dirname);

                            DirectoryCopy(response, dir, destinationDir);
                        }
                    }
                }
                else
                {
                    // A missing source is only logged, and nothing is written to response.
                    PelnetiaLogger.LogError(string.Format("{0} doesn't exist.", fromPath));
                    return;
                }
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError("Catch an error in DirectoryCopy()");
                response.Message.SDError = (int)SDErrorCodes.SD_ERR_UNEXPECTED;
                response.Message.Message += string.Format(SDResources.FAILED_TO_COPY, toPath, fromPath, ex.Message) + Environment.NewLine;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The method empties dirPath but keeps dirPath itself. It deletes each file and then each
        /// subdirectory together with its contents. DeleteFile and DeleteDirectory swallow their
        /// own errors, so an entry that cannot be deleted is silently left and cleanup moves on to
        /// the next one. Errors while listing the entries are recorded through the catch block.
        /// </summary>
        public static void DirectoryCleanup(SDSnapshotRestoreResponse1 response, string dirPath)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Check source path
                long timeout = ConfigManager.GetConfigSettingMaxRetryFileExist();
                int retryInterval = ConfigManager.GetConfigSettingRetryInterval();
                string errMessage = string.Empty;
                int result = CommonUtilityExtensions.DirectoryExists(dirPath, retryInterval, timeout, out errMessage);
                // Any result other than FILE_EXIST, such as a missing directory or a timeout, is
                // copied into the response and replaces its text, and nothing is deleted.
                if (result != (int)SDErrorCodes.FILE_EXIST)
                {
                    response.Message.SDError = result;
                    response.Message.Message = errMessage + Environment.NewLine;
                    return;
                }

                // Removes all files
                Directory.GetFiles(dirPath).ToList().ForEach(DeleteFile);

                // Removes all directories, recursively
                Directory.GetDirectories(dirPath).ToList().ForEach(d =>
                {
                    // The directories are deleted after all files at this level have been removed.
                    // Each call deletes a subtree together with its contents.
                    DeleteDirectory(d);
                });
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError("Catch an error in DirectoryCleanup()");
                response.Message.SDError = (int)SDErrorCodes.SD_ERR_UNEXPECTED;
                response.Message.Message += string.Format(SDResources.FAILED_TO_CLEANUP, dirPath, ex.Message) + Environment.NewLine;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Any failure is ignored, so one file that cannot be deleted does not stop
        /// DirectoryCleanup from removing the rest.
        /// </summary>
        public static void DeleteFile(string file)
        {
            try
            {
                File.Delete(file);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// With recursive set to true, the directory is deleted together with its contents. Any
        /// failure is ignored, so cleanup goes on to the next directory.
        /// </summary>
        public static void DeleteDirectory(string dir)
        {
            try
            {
                Directory.Delete(dir, true);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// The method creates toPath, including any missing parents, and then applies the ACL read
        /// from fromPath. It returns false only when creation fails. An ACL failure is recorded in
        /// response, but the method still returns true, so the calling copy goes ahead without the
        /// source permissions.
        /// </summary>
        public static bool DirectoryCreateWithSourceACL(SDSnapshotRestoreResponse1 response, string fromPath, string toPath)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                try
                {
                    PelnetiaLogger.LogTrace(string.Format("Creating directory: {0}", toPath));
                    Directory.CreateDirectory(toPath);

                    try
                    {
                        DirectorySecurity sourceDirSecurity = Directory.GetAccessControl(fromPath);
                        if (sourceDirSecurity != null)
                        {
                            PelnetiaLogger.LogTrace("Applying ACL.");
                            Directory.SetAccessControl(toPath, sourceDirSecurity);
                        }
                    }
                    catch (Exception ex)
                    {
                        PelnetiaLogger.LogError(string.Format("Failed to set ACL on {0}. Details: {1}", toPath, ex.Message));
                        response.Message.SDError = (int)SDErrorCodes.SD_ERR_UNEXPECTED;
                        response.Message.Message += string.Format(SDResources.FAILED_TO_SET_ACL, toPath, ex.Message) + Environment.NewLine;
                    }
                }
                catch (Exception ex)
                {
                    PelnetiaLogger.LogError(string.Format("Failed to create {0}. Details: {1}", toPath, ex.Message));
                    response.Message.SDError = (int)SDErrorCodes.SD_ERR_UNEXPECTED;
                    response.Message.Message += string.Format(SDResources.FAILED_TO_CREATE, toPath, ex.Message) + Environment.NewLine;
                    return false;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return true;
        }

        /// <summary>
        /// The method sends one connect request for all given snapshots, with IgnoreCloneLicense
        /// set, and requests AutoName only for restores that are not share restores. It returns
        /// null only for an empty list. Otherwise it returns the connect response even on failure,
        /// so the caller must check response.Message as well as the returned object.
        /// </summary>
        public static SDSnapshotConnectResponse1 MountSnapshotFromSecondary(SDSnapshotRestoreResponse1 response,
            List<SnapshotLocator> snapLocatorList, bool bSMB)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (snapLocatorList == null || snapLocatorList.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("There is no snapshot resource to be connected");
                    return null;
                }

                SDSnapshotConnectRequest1 snapshotConnectRequest = new SDSnapshotConnectRequest1();
                snapshotConnectRequest.SnapshotConnectParams = new SnapshotConnectParams1();
                snapshotConnectRequest.SnapshotConnectParams.SnapshotToConnect = snapLocatorList.ToArray();
                // Each optional value is paired with its ...Specified flag set to true, which
                // marks the value as present in the request.
                snapshotConnectRequest.SnapshotConnectParams.IgnoreCloneLicense = true;
                snapshotConnectRequest.SnapshotConnectParams.IgnoreCloneLicenseSpecified = true;

                if (!bSMB)
                {
                    snapshotConnectRequest.SnapshotConnectParams.AutoName = true;
                    snapshotConnectRequest.SnapshotConnectParams.AutoNameSpecified = true;
                }

                SDSnapshotConnectResponse1 snapshotConnectResponse = SnapConnectManager.SDSnapshotConnect(snapshotConnectRequest);
                // A missing response or message is recorded as SD_ERR_UNEXPECTED with
                // SNAPSHOTCONNECT_SECONDARY_FAILED, and this replaces any earlier text in the
                // message.
                if (snapshotConnectResponse == null || snapshotConnectResponse.Message == null)
                {
                    PelnetiaLogger.LogError("Failed to mount snapshot from SnapVault secondary.");
                    response.Message.SDError = (int)SDErrorCodes.SD_ERR_UNEXPECTED;
                    response.Message.Message = SDResources.SNAPSHOTCONNECT_SECONDARY_FAILED;
                }

                else if (snapshotConnectResponse.Message.SDError != (int)SDErrorCodes.SD_ERR_SUCCESS ||
                    snapshotConnectResponse.ConnectedResources.Count() == 0)
                {
                    PelnetiaLogger.LogError("Error returred from mounting snapshot from SnapVault secondary.");
                    response.Message.SDError = snapshotConnectResponse.Message.SDError;
                    response.Message.Message = snapshotConnectResponse.Message.Message;
                }

                return snapshotConnectResponse;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The method sends one disconnect request for all given resources. A null or empty
        /// collection returns without any call and leaves response untouched. On failure, the
        /// response code and text are replaced, not appended to.
        /// </summary>
        public static void DismountSnapshotFromSecondary(SDSnapshotRestoreResponse1 response,
            IEnumerable<SDStorageResource> flexcloneResources)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (flexcloneResources == null || flexcloneResources.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("There is no flexclone resource to be dismounted");
                    return;
                }

                SDSnapshotDisconnectResponse1 snapshotDisconnectResponse = SnapConnectManager.SDSnapshotDisconnect(new SDSnapshotDisconnectRequest1
                {
                    StorageResources = flexcloneResources.ToArray()
                });
                if (snapshotDisconnectResponse == null || snapshotDisconnectResponse.Message == null)
                {
                    PelnetiaLogger.LogError("Failed to dismount snapshot from SnapVault secondary.");
                    response.Message.SDError = (int)SDErrorCodes.SD_ERR_UNEXPECTED;
                    response.Message.Message = SDResources.SNAPSHOTDISCONNECT_SECONDARY_FAILED;
                }

                else if (snapshotDisconnectResponse.Message.SDError != (int)SDErrorCodes.SD_ERR_SUCCESS)
                {
                    PelnetiaLogger.LogError("Error returned from dismounting snapshot from SnapVault secondary.");
                    response.Message.SDError = snapshotDisconnectResponse.Message.SDError;
                    response.Message.Message = snapshotDisconnectResponse.Message.Message;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// A single lock object is shared by every caller of GenerateRestoreResponse(response,
        /// snapRestoreResponse). It is static because the class has no instances.
        /// </summary>
        private static object responseLock = new object();
    }
}
