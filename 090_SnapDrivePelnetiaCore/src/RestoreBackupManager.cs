/*
 * Restores files and directories on SMB shares from snapshots, choosing per resource between a
 * clone from a primary snapshot and a restore from a secondary copy. Restore validates the
 * request, sends it to RestoreSMB or RestoreSAN, and writes a completion or error event for
 * whatever response comes back. RestoreSMB calls SortResourcesPerRestoreTypeAndCheckLicense to
 * split the resources into three dictionaries and check licenses. It then runs
 * RestoreFromSnapVaultSecondary for the secondary ones and checks their paths, and finally builds
 * a per-storage-system graph of the primary ones for RestoreResource. RestoreResource runs one
 * parallel iteration per storage system, calling CloneStorageSystemResources for each resource;
 * that method recreates missing parent directories empty and then clones the file or directory.
 * Exceptions under RestoreSMB are caught there or in the callees and turned into error responses,
 * and partial responses are merged with RestoreBackupHelper.GenerateRestoreResponse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using SnapDriveEventMsgs;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// The class has no fields; each call works only on locals and on the dictionaries and task
    /// objects it passes down to the private methods.
    /// </summary>
    public static class RestoreBackupManager
    {
        /// <summary>
        /// Returns the response of the SMB or SAN path, which RestoreSMB can leave null, or one
        /// built by GenerateErrorResponse from a caught exception. The event entries name the first
        /// snapshot of the first restore parameter, so that entry must exist.
        /// </summary>
        public static SDSnapshotRestoreResponse1 Restore(SDSnapshotRestoreRequest1 request)
        {
            PelnetiaLogger.LogBeginFunction();
            // Null until a path or a catch assigns it; the finally block reads it to decide
            // between the completion event and the error event.
            SDSnapshotRestoreResponse1 response = null;

            try
            {
                // Set by ValidateRequest and used only to choose between the SMB and SAN paths.
                bool destinationIsSMB;

                // Runs before anything reads SnapshotRestoreParams[0].Snapshots[0]; a request it
                // rejects by throwing goes straight to the catch blocks without choosing a path.
                RestoreBackupHelper.ValidateRequest(request, out destinationIsSMB);

                PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_SNAPSHOT, MessageID.MSG_SDW_SNAPSHOT_RESTORE, new[] { request.SnapshotRestoreParams[0].Snapshots[0].SnapshotName });

                // Only the ForceRestore of the first parameter is traced here, and it is also the
                // only one CloneStorageSystemResources reads, for every resource in the request.
                PelnetiaLogger.LogTrace(string.Format("ForceRestore = {0}", request.SnapshotRestoreParams[0].ForceRestore.ToString()),null, null);

                if (destinationIsSMB)
                {
                    response = RestoreBackupManager.RestoreSMB(request);
                }
                else
                {
                    // RestoreSAN returns a zero-error response without touching storage, so a SAN
                    // request ends in the completion event.
                    response = RestoreBackupManager.RestoreSAN(request);
                }
            }
            catch(PelnetiaException e)
            {
                // Both exception kinds are converted by GenerateErrorResponse; only this kind also
                // leaves a trace line naming the method.
                PelnetiaLogger.LogTrace("Catch a PelnetiaException in Restore().", null, null);
                response = RestoreBackupHelper.GenerateErrorResponse(request, e);
            }
            catch(Exception e)
            {
                response = RestoreBackupHelper.GenerateErrorResponse(request, e);
            }
            finally
            {
                // Success needs a response with a message whose SDError is 0. A null response,
                // which RestoreSMB returns when neither the secondary nor the primary path had
                // anything to do, falls to the error branch.
                if (response != null && response.Message != null && response.Message.SDError == 0)
                {
                    PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_SNAPSHOT, MessageID.MSG_SDW_SNAPSHOT_RESTORE_COMPLETE, new[] { request.SnapshotRestoreParams[0].Snapshots[0].SnapshotName });
                }
                else
                {
                    // A null response or message here is logged with empty details so the
                    // original result is kept.
                    PelnetiaLogger.LogEvent(EventLogEntryType.Error, MessageID.CAT_SDW_SVCEVENT_SNAPSHOT, MessageID.ERR_SDW_SNAPSHOT_RESTORE, new[] { request.SnapshotRestoreParams[0].Snapshots[0].SnapshotName, response != null && response.Message != null ? response.Message.SDError.ToString() : string.Empty, response != null && response.Message != null ? response.Message.Message : string.Empty });
                }

                // Placed in finally so the begin and end trace lines stay paired when an exception
                // was caught.
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Takes object and casts with as, so an argument of another type becomes null and throws
        /// on first member access inside the try, where the catch blocks turn it into an error
        /// response.
        /// </summary>
        private static SDSnapshotRestoreResponse1 RestoreSMB(object requestSMB)
        {
            // LogEndFunction in the finally below pairs with this line on every exit, including
            // the early returns inside the try.
            PelnetiaLogger.LogBeginFunction();
            SDSnapshotRestoreRequest1 request = requestSMB as SDSnapshotRestoreRequest1;
            SDSnapshotRestoreResponse1 response = null;
            try
            {
                // RestoreResourceDict maps each resource to the snapshot entry it is restored
                // from; both dictionaries are filled only by
                // SortResourcesPerRestoreTypeAndCheckLicense.
                RestoreResourceDict snapVaultRestoreResourceDict;
                RestoreResourceDict snapRestoreResourceDict;
                SnapMirrorRestoreSnapshotLocatorDic snapMirrorNoStageContunuityLocatorFileListDict; //Key: dest_VserverName:dest_VolumeName:src_VserverName:src_volumeName:snapshotname:versionuuid, Value: ListOfFiles to restore

                // Fills all three dictionaries and validates licenses, and throws on unknown
                // storage systems. It returns true when any resource was classed as coming from a
                // secondary snapshot, even one later left out of every dictionary for lack of a
                // source path.
                bool isRestoreFromSnapVaultSecondary = SortResourcesPerRestoreTypeAndCheckLicense(request, true, out snapRestoreResourceDict, out snapVaultRestoreResourceDict, out snapMirrorNoStageContunuityLocatorFileListDict);
                // The secondary path is taken only when at least one secondary dictionary holds
                // entries; after it, resources restored from primary in the same request are
                // processed below.
                if (isRestoreFromSnapVaultSecondary &&
                        ((snapVaultRestoreResourceDict != null && snapVaultRestoreResourceDict.Count() > 0)
                        || (snapMirrorNoStageContunuityLocatorFileListDict != null && snapMirrorNoStageContunuityLocatorFileListDict.Count() > 0)))
                {
                    // Both secondary dictionaries go in together, and the SMB flag is passed
                    // through to the secondary strategies.
                    response = RestoreFromSnapVaultSecondary(snapVaultRestoreResourceDict, snapMirrorNoStageContunuityLocatorFileListDict, true);
                    // A failed secondary restore returns at once, so no primary resource of the
                    // same request is restored and the path checks below do not run.
                    if (response.Message.SDError != 0)
                    {
                        return response;
                    }

                    // After the secondary restore, every requested resource not left for the
                    // primary restore is checked in place;
                    // for a wildcard only its parent directory is checked, and a wildcard with no
                    // directory part is skipped.
                    foreach (SnapshotRestoreParam1 inParm in request.SnapshotRestoreParams)
                    {
                        foreach (SDStorageResource primaryResource in inParm.StorageResources)
                        {
                            // Resources that stay in the primary dictionary are matched by NTFS
                            // path rules and skipped, because RestoreResource clones and checks
                            // them later. Resources the sorting step left out of every dictionary
                            // are still checked here.
                            if (snapRestoreResourceDict != null && snapRestoreResourceDict.Keys.Any(key => PathUtils.IsSameNtfsPath(key.ResourceName, primaryResource.ResourceName)))
                            {
                                continue;
                            }

                            // Reset for each resource and set when the destination, or for a
                            // wildcard its directory, fails the availability check.
                            bool verifyDestinationResourceFailed = false;
                            if (primaryResource.ResourceName.EndsWith("*"))
                            {
                                string directPath = RestoreBackupHelper.GetDirectoryPathFromRestourceName(primaryResource.ResourceName);
                                if(string.IsNullOrEmpty(directPath))
                                {
                                    continue;
                                }

                                // A false result only sets the flag, so the loop goes on and every
                                // remaining resource is still checked before the response is
                                // returned.
                                if (RestoreBackupHelper.CheckResourceAvailability(directPath) == false)
                                {
                                    verifyDestinationResourceFailed = true;
                                }
                            }
                            else
                            {
                                if (RestoreBackupHelper.CheckResourceAvailability(primaryResource.ResourceName) == false)
                                {
                                    verifyDestinationResourceFailed = true;
                                }
                            }

                            // Each failure overwrites SDError with RestoreFromSnapVaultFailed and
                            // appends one line, so with two failed paths the message ends in two
                            // "... is not restored properly." lines after the secondary strategy's
                            // own text.
                            if (verifyDestinationResourceFailed == true)
                            {
                                string strResult = string.Format("{0} is not restored properly.", primaryResource.ResourceName);
                                PelnetiaLogger.LogTrace(strResult, null, null);
                                response.Message.SDError = (int)SnapDriveError.RestoreFromSnapVaultFailed;
                                response.Message.Message += strResult + Environment.NewLine;
                            }

                        }
                    }
                }


                // Filled by GetSortedResourceGraph below; only its unique resources are passed on,
                // regrouped per storage system.
                Dictionary<SDNetworkResourceId, Dictionary<string, List<SDStorageResource>>> sortedResourceGraph;

                //List of SDStorageResource in the sortedResourceGraph
                List<SDStorageResource> sdStorageResourceList;

                // If no resource is left for primary restore, response is returned as it is (null
                // when the secondary path was not taken).
                if (snapRestoreResourceDict != null && snapRestoreResourceDict.Count() > 0)
                {
                    // Get the restore resources from request and create SDStorageSystemResource-SDStorageObjectType mapping
                    sdStorageResourceList = new List<SDStorageResource>(snapRestoreResourceDict.Keys);

                    // Get sorted resource graph (by file system (mount point): by json object graph index)
                    sortedResourceGraph = RestoreBackupHelper.GetSortedResourceGraph(sdStorageResourceList);

                    // Get unique StorageResource list per sortedResourceGraph
                    List<SDStorageResource> storageResourceList = RestoreBackupHelper.GetUniqueStorageResourceList(sortedResourceGraph);

                    // Construct the resource graph by namespaces (by file system: by storage system)
                    StorageSystemResourceGraphInfo storageSystemResourceGraphInfo = ResourceGraphHelper.GetResourceGraphInfoPerStorageSystem(storageResourceList.ToArray());

                    // The primary restore runs after any secondary restore, so in a mixed request
                    // the secondary part has already finished and passed its checks.
                    SDSnapshotRestoreResponse1 primaryResponse = RestoreResource(request, storageSystemResourceGraphInfo);
                    // When the secondary path ran, its response, possibly carrying check failures,
                    // is kept and the primary result is merged into it; otherwise the primary
                    // response is returned as is.
                    if (response == null)
                    {
                        response = primaryResponse;
                    }
                    else
                    {
                        RestoreBackupHelper.GenerateRestoreResponse(response, primaryResponse);
                    }
                }

                // Null when no resource went to either restore path.
                return response;
            }
            catch (PelnetiaException e)
            {
                PelnetiaLogger.LogTrace("Catch a PelnetiaException in RestoreSMB().", null, null);
                response = RestoreBackupHelper.GenerateErrorResponse(request, e);
            }
            catch (Exception e)
            {
                // Exceptions from sorting, license validation, the secondary strategies or the
                // parallel primary restore end here; one thrown inside Parallel.ForEach arrives
                // wrapped in an AggregateException and takes this general catch.
                response = RestoreBackupHelper.GenerateErrorResponse(request, e);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            // Reached only after a catch, because the try returns on every other path.
            return response;
        }

        /// <summary>
        /// Casts the request like RestoreSMB but reads nothing from it, returning SDError 0 with an
        /// empty message.
        /// </summary>
        private static SDSnapshotRestoreResponse1 RestoreSAN(object requestSAN)
        {
            PelnetiaLogger.LogBeginFunction();
            SDSnapshotRestoreRequest1 request = requestSAN as SDSnapshotRestoreRequest1;
            SDSnapshotRestoreResponse1 response = new SDSnapshotRestoreResponse1();
            response.Message = new SDMessage();
            response.Message.SDError = 0;
            response.Message.Message = string.Empty;

            return response;
        }

        /// <summary>
        /// Clones every primary resource from one snapshot name, the first snapshot of the first
        /// parameter, whatever snapshot entry the resource was paired with during sorting. The
        /// graph gives, per storage system, each resource with its storage object graph.
        /// </summary>
        private static SDSnapshotRestoreResponse1 RestoreResource(SDSnapshotRestoreRequest1 request, StorageSystemResourceGraphInfo graph)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Starts as success with empty text; each per-resource response is folded in by
                // GenerateRestoreResponse.
                SDSnapshotRestoreResponse1 response = new SDSnapshotRestoreResponse1();
                response.Message = new SDMessage();
                response.Message.SDError = 0;
                response.Message.Message = string.Empty;

                // Read once and shared by all parallel iterations.
                string snapshotName = request.SnapshotRestoreParams[0].Snapshots[0].SnapshotName;

                //Create destination resource path to clonedDirectory mapping
                Dictionary<SDStorageResource, string> StorageResourceToVSSCloneDirectoryDictionary = RestoreBackupHelper.CreateResourceToVSSCloneDirectoryMap(request);

                // Storage systems run concurrently, one Parallel.ForEach iteration each, while the
                // resources of one system run one after another. Every iteration merges into the
                // same response object, and the method returns only after all iterations end.
                PelnetiaLogger.LogTrace("Start the restore on all storage systems parallelly.", null, null);

                // For each storage system, do restore operation.
                Parallel.ForEach(graph.StorageSystemResourceGraph.Keys, storageSystem =>
                {
                    PelnetiaLogger.LogTrace(string.Format("Restore starts on {0}", storageSystem), null, null);

                    // Each iteration reads only its own system's ResourceGraphInfo, which also
                    // goes into the task data.
                    ResourceGraphInfo resourceGraph = graph.StorageSystemResourceGraph[storageSystem];

                    foreach (KeyValuePair<SDStorageResource, SDStorageObjectGraph> resourceToStorageObjectGraphMap in resourceGraph.ResourceGraph)
                    {
                        // A resource with no entry in the clone-directory map gets an empty path.
                        string sourceDestinationPath = StorageResourceToVSSCloneDirectoryDictionary.ContainsKey(resourceToStorageObjectGraphMap.Key) ? StorageResourceToVSSCloneDirectoryDictionary[resourceToStorageObjectGraphMap.Key] : string.Empty;
                        RestoreTaskInputData taskData = new RestoreTaskInputData(storageSystem, resourceToStorageObjectGraphMap.Key, snapshotName, request, resourceGraph, sourceDestinationPath);
                        // Exceptions are caught inside this call and come back as an error
                        // response, so one failing resource does not stop the rest of its storage
                        // system. It returns null for path types other than a file or a path under
                        // a share.
                        SDSnapshotRestoreResponse1 restoreResponse = CloneStorageSystemResources(taskData);
                        RestoreBackupHelper.GenerateRestoreResponse(response, restoreResponse);
                    }

                    PelnetiaLogger.LogTrace(string.Format("Restore completes on {0}", storageSystem), null, null);

                });

                PelnetiaLogger.LogTrace("Restore operation is completed on all storage systems.", null, null);
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Restores one resource: a file through CreateClone, or a directory through
        /// CreateCloneDirectory, with a trailing "*" meaning the directory that holds it. The
        /// share's UNC path type decides which. Missing parent directories are recreated empty
        /// first, and exceptions become a response instead of propagating.
        /// </summary>
        private static SDSnapshotRestoreResponse1 CloneStorageSystemResources(object taskInput)
        {
            PelnetiaLogger.LogBeginFunction();
            SDSnapshotRestoreResponse1 restoreResponse = null;
            try
            {
                restoreResponse = null;
                RestoreTaskInputData taskData = taskInput as RestoreTaskInputData;
                // Kept in a local because the directory branch may shorten it by dropping the
                // wildcard segment.
                string destinationResourcePath = taskData.StorageResource.ResourceName;

                IRestoreBackupStrategy resourceRestoreBackupStrategy = RestoreBackupStrategyManager.GetRestoreBackupStrategy(taskData.StorageResource.ResourceType);

                // The UNC path type reported for the resource name picks the branch; for any other
                // type neither branch runs and the method returns null.
                SDCIFSShare share = CifsShareUtils.GetCifsShare(taskData.StorageResource.ResourceName);

                if (share.UNCPathType == SMBPathType.ToFile)
                {
                    //Destination file
                    taskData.DestinationExists = false;

                    //Check if the Destination file already exists
                    string physicalPath = string.Empty;
                    // DestinationExists becomes true only when ForceRestore is set and FileExists
                    // reports NoError for the destination. Without ForceRestore the file is
                    // assumed absent, and the retry logic below may correct that from the clone
                    // error text.
                    if (taskData.Request.SnapshotRestoreParams[0].ForceRestore && SnapDrive.Pelnetia.Common.Infrastructure.CommonUtilityExtensions.FileExists(destinationResourcePath, (int)IOOptions.READ, 1, out physicalPath) == (int)SnapDriveError.NoError)
                    {
                        taskData.DestinationExists = true;
                        PelnetiaLogger.LogTrace("Set taskData.DestinationExists to true",null, null);
                    }
                    else
                    {
                        taskData.DestinationExists = false;
                        PelnetiaLogger.LogTrace("Set taskData.DestinationExists to false",null, null);
                    }

                    // Missing parent directories are recreated first and without content, so the
                    // directory chain of the file is in place before the clone.
                    CloneDirectoryStorageSystemResourcesWithNoContent(taskData);

                    PelnetiaLogger.LogTrace("Invoking CreateClone on SnapshotMgmtServiceProvider..", null, null);

                    // Create restore clone request
                    CreateCloneRequest cloneRequest = taskData.GetCreateCloneRequest();
                    // First attempt, with the request built from the task data; cloneResponse is
                    // replaced by the retry below if one is made.
                    CreateCloneResponse cloneResponse = StorageServiceProviderFactory.SnapshotMgmtServiceProvider.CreateClone(cloneRequest);

                    if (cloneResponse.Result.SDError == (int)SnapDriveError.NoError)
                    {
                        PelnetiaLogger.LogTrace(string.Format("Check the availability of the restored file: {0}", taskData.StorageResource.ResourceName), null, null);
                        RestoreBackupHelper.CheckResourceAvailability(taskData.StorageResource.ResourceName);
                    }
                    else
                    {
                        // On failure the lowercased error text decides one retry: the
                        // DestinationExists flag in the request is flipped, or the existing file
                        // is deleted. An unset flag, an empty message or any other text leaves the
                        // failed response as it is.
                        string Msg = cloneResponse.Result.Message;
                        if (cloneRequest.DestinationExists == null)
                        {
                            PelnetiaLogger.LogTrace("cloneRequest.DestinationExists is not set", null, null);
                        }
                        else if (!string.IsNullOrEmpty(Msg))
                        {
                            // Lowercasing makes the substring checks case-insensitive, so "Clone
                            // File Does Not Exist" still matches.
                            Msg = Msg.ToLower();
                            if (cloneRequest.DestinationExists == true)
                            {
                                    // The storage side found no file although the local check
                                    // found one, so the request is sent again claiming the
                                    // destination is absent.
                                    if (Msg.IndexOf("clone file does not exist") != -1)
                                    {
                                        PelnetiaLogger.LogError("Restore failed as Windows GetFileAttributes returned wrong file info..Retrying with destination exists= false", null, null);
                                        cloneRequest.DestinationExists = false;
                                        cloneResponse = StorageServiceProviderFactory.SnapshotMgmtServiceProvider.CreateClone(cloneRequest);
                                    }
                                    else if (Msg.IndexOf("access denied") != -1)
                                    {
                                        // Access denied on an existing destination: the file is
                                        // deleted over the share path and the clone is sent again
                                        // as a new file.
                                        PelnetiaLogger.LogError("Restore failed due to Access denied. Remove the file and try the restore again.", null, null);
                                        try
                                        {
                                            PelnetiaLogger.LogTrace(string.Format("Deleting Destination file: {0}", destinationResourcePath), null, null);
                                            System.IO.File.Delete(destinationResourcePath);
                                            PelnetiaLogger.LogTrace("Deleted Destination file",null,null);
                                            cloneRequest.DestinationExists = false;
                                        }
                                        catch (Exception ex)
                                        {
                                            // If the delete fails, the retry is still sent, with
                                            // DestinationExists kept true.
                                            cloneRequest.DestinationExists = true;
                                            PelnetiaLogger.LogError("Could not delete destination file from AFS",null,null);
                                            PelnetiaLogger.LogError(ex);
                                        }
                                        cloneResponse = StorageServiceProviderFactory.SnapshotMgmtServiceProvider.CreateClone(cloneRequest);
                                    }
                            }
                            else if (cloneRequest.DestinationExists == false)
                            {
                                // The opposite case: the storage side reports an existing file the
                                // local check did not find, as happens when ForceRestore is off
                                // and the check is skipped, so the request is sent again claiming
                                // the file exists.
                                if (Msg.IndexOf("clone file exists") != -1)
                                {
                                    PelnetiaLogger.LogError("Restore failed as Windows GetFileAttributes returned wrong file info..Retrying with destination exists = true", null, null);
                                    cloneRequest.DestinationExists = true;
                                    cloneResponse = StorageServiceProviderFactory.SnapshotMgmtServiceProvider.CreateClone(cloneRequest);
                                }
                            }
                            // Checked again because cloneResponse now holds the retry's result
                            // when a retry was made; with no retry it is still the failed first
                            // result.
                            if (cloneResponse.Result.SDError == (int)SnapDriveError.NoError)
                            {
                                PelnetiaLogger.LogTrace(string.Format("Check the availability of the restored file: {0}", taskData.StorageResource.ResourceName), null, null);
                                RestoreBackupHelper.CheckResourceAvailability(taskData.StorageResource.ResourceName);
                            }
                        }
                    }

                    PelnetiaLogger.LogTrace("Generating clone file response", null, null);
                    // Built from the last CreateClone result, either the first attempt or the
                    // retry.
                    restoreResponse = RestoreBackupHelper.GenerateCloneResponse(taskData, cloneResponse);
                }
                else if (share.UNCPathType == SMBPathType.ToPathUnderShare)
                {
                    //Destination is directory: restore a directory or - the whole share
                    if (destinationResourcePath.EndsWith("*"))
                    {
                        // GetDirectoryName drops the "*" segment, so \\srv\share\dir\* becomes
                        // \\srv\share\dir and the whole directory is the target.
                        destinationResourcePath = Path.GetDirectoryName(destinationResourcePath);
                    }

                    // Without ForceRestore an existing destination directory stops this resource;
                    // the exception is caught below and returned as this resource's error
                    // response.
                    if (!taskData.Request.SnapshotRestoreParams[0].ForceRestore && Directory.Exists(destinationResourcePath))
                    {
                        PelnetiaException pelnetiaErr = new PelnetiaException(string.Format(SDResources.RESTOREB_DETAILSTHE_441, destinationResourcePath));
                        PelnetiaLogger.LogError(pelnetiaErr);
                        throw pelnetiaErr;
                    }

                    CloneDirectoryStorageSystemResourcesWithNoContent(taskData);

                    PelnetiaLogger.LogTrace("Invoking CreateCloneDirectory on SnapshotMgmtServiceProvider..", null, null);

                    // Create restore clone request
                    CreateCloneDirectoryRequest cloneDirectoryRequest = taskData.GetCreateCloneDirectoryRequest(null);
                    // Unlike the parent-directory calls, this request is built with a null path
                    // and WithContent is left as GetCreateCloneDirectoryRequest set it.
                    CreateCloneDirectoryResponse cloneDirectoryResponse = StorageServiceProviderFactory.SnapshotMgmtServiceProvider.CreateCloneDirectory(cloneDirectoryRequest);

                    if (cloneDirectoryResponse.Result.SDError == (int)SnapDriveError.NoError)
                    {
                        PelnetiaLogger.LogTrace(string.Format("Check the availability of the restored directory: {0}", destinationResourcePath), null, null);
                        RestoreBackupHelper.CheckResourceAvailability(destinationResourcePath);
                    }

                    PelnetiaLogger.LogTrace("Generating clone directory response", null, null);
                    // Built from the CreateCloneDirectory result; no retry is attempted for
                    // directories.
                    restoreResponse = RestoreBackupHelper.GenerateCloneDirectoryResponse(taskData, cloneDirectoryResponse);
                }

                // Non-empty result text is traced per resource, because after merging the combined
                // message no longer shows which resource it came from.
                if (restoreResponse != null && restoreResponse.Message != null && !string.IsNullOrEmpty(restoreResponse.Message.Message))
                {
                    PelnetiaLogger.LogTrace(restoreResponse.Message.Message,null,null);
                }
                return restoreResponse;
            }
            catch (PelnetiaException pelnetiaEx)
            {
                PelnetiaLogger.LogTrace("Catch a PelnetiaException in CloneStorageSystemResources.", null, null);
                // The explicit conversion from PelnetiaException supplies the message of this
                // resource's response.
                return new SDSnapshotRestoreResponse1 { Message = (SDMessage)pelnetiaEx };
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogTrace("Catch a Exception in CloneStorageSystemResources.", null, null);

                // Any other exception maps to SnapDriveError.Error with the exception's own text.
                SDSnapshotRestoreResponse1 ret = new SDSnapshotRestoreResponse1();
                ret.Message = new SDMessage();
                ret.Message.SDError = (int)SnapDriveError.Error;
                ret.Message.Message = ex.Message;
                return ret;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Recreates empty directories along the resource's path, one per segment from the index
        /// GetMissingDirectory returns onward, from the outermost to the innermost. Exceptions are
        /// not caught here and reach CloneStorageSystemResources.
        /// </summary>
        private static void CloneDirectoryStorageSystemResourcesWithNoContent(RestoreTaskInputData taskData)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                string snapshot = taskData.Snapshot;

                // Get the last directory
                string sourcePath = RestoreBackupHelper.GetDirectoryPathFromRestourceName(taskData.StorageResource.ResourceName);

                PelnetiaLogger.LogTrace(string.Format("sourcePath = {0}, snapshot = {1}", sourcePath, snapshot), null, null);

                // An empty directory part means the resource sits directly under the share, so
                // there is nothing to create.
                if (string.IsNullOrEmpty(sourcePath))
                {
                    // File is under the share
                    PelnetiaLogger.LogTrace("The file is under the share. No directory to restore.", null, null);
                    return;
                }
                else
                {
                    int directoryRestoredStartIndex;
                    string[] dirNeedRestoreArray;
                    string sharePath;
                    // Gives through out parameters the base path, the array of directory segments
                    // and the start index that the loop below walks.
                    CifsShareUtils.GetMissingDirectory(taskData.StorageResource.ResourceName, out sharePath, out directoryRestoredStartIndex, out dirNeedRestoreArray);

                    PelnetiaLogger.LogTrace(string.Format("Restore directory starting index = {0}", directoryRestoredStartIndex), null, null);

                    // Example: with base path P, segments [a, b, c] and start index 1, the loop
                    // clones P\b and then P\b\c, each step building on the path of the previous
                    // one.
                    while (directoryRestoredStartIndex < dirNeedRestoreArray.Count())
                    {
                        sharePath = Path.Combine(sharePath, dirNeedRestoreArray[directoryRestoredStartIndex]);
                        PelnetiaLogger.LogTrace(string.Format("Restoring directory: {0}", sharePath), null, null);
                        CreateCloneDirectoryRequest cloneDirectoryRequest = taskData.GetCreateCloneDirectoryRequest(sharePath);
                        // Each parent is requested with WithContent set to false, unlike the final
                        // directory restore.
                        cloneDirectoryRequest.WithContent = false;

                        PelnetiaLogger.LogTrace("Invoking CreateCloneDirectory on SnapshotMgmtServiceProvider..", null, null);
                        CreateCloneDirectoryResponse cloneDirectoryResponse = StorageServiceProviderFactory.SnapshotMgmtServiceProvider.CreateCloneDirectory(cloneDirectoryRequest);

                        // The index advances before the result is checked, and a failed clone only
                        // skips the availability check, so the loop still goes on to deeper
                        // directories.
                        ++directoryRestoredStartIndex;

                        if (cloneDirectoryResponse.Result.SDError == (int)SnapDriveError.NoError)
                        {
                            PelnetiaLogger.LogTrace(string.Format("Check the availability of the restored directory: {0}", sharePath), null, null);
                            RestoreBackupHelper.CheckResourceAvailability(sharePath);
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
        /// Classifies each requested resource by where its snapshot lives. It fills
        /// snapRestoreResourceDict for the primary clone restore, snapVaultRestoreResourceDict for
        /// mount and file copy from a secondary, and snapLocatorFileListDict, which groups source
        /// paths per snapshot locator. Then it validates licenses on every storage system it saw
        /// and returns true if any resource was classed as secondary. Resources missing from the
        /// graph, and secondary ones without a source path, land in none of the outputs.
        /// </summary>
        private static bool SortResourcesPerRestoreTypeAndCheckLicense(SDSnapshotRestoreRequest1 request, bool bSMB, out RestoreResourceDict snapRestoreResourceDict, out RestoreResourceDict snapVaultRestoreResourceDict, out SnapMirrorRestoreSnapshotLocatorDic snapLocatorFileListDict)
        {
            // Stays false unless at least one resource is classed as secondary.
            bool rt = false;

            snapVaultRestoreResourceDict = null;
            snapRestoreResourceDict = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                //1. Get all SDStorageResources from restore request
                List<SDStorageResource> outSdStorageResources = new List<SDStorageResource>();
                // Null parameters or null resource arrays are skipped while the resources are
                // gathered for the graph.
                foreach (SnapshotRestoreParam1 inParm in request.SnapshotRestoreParams)
                {
                    if (inParm != null && inParm.StorageResources != null)
                    {
                        outSdStorageResources.AddRange(inParm.StorageResources);
                    }
                }

                //2. Construct the resource graph(by file system: by resource: by storage object)
                ResourceGraphInfo resourceGraphInfo = ResourceGraphHelper.GetResourceGraphInfo(outSdStorageResources, false);

                snapRestoreResourceDict = new RestoreResourceDict();
                snapVaultRestoreResourceDict = new RestoreResourceDict();
                snapLocatorFileListDict = new SnapMirrorRestoreSnapshotLocatorDic();
                // Collects every storage system name met, primary or secondary, for the license
                // check at the end; duplicates are kept.
                List<string> vserversList = new List<string>();

                //Iterate over request and construct a dictionary of resources to restore
                foreach (SnapshotRestoreParam1 inParm in request.SnapshotRestoreParams)
                {
                    // Resources and snapshots are paired by index, so Snapshots[i] must exist for
                    // each StorageResources[i] of the same parameter.
                    for (int i = 0; i < inParm.StorageResources.Count(); i++)
                    {

                        SDStorageResource primaryResource = inParm.StorageResources[i];
                        PelnetiaLogger.LogTrace(string.Format("primaryResource {0}", primaryResource.ResourceName));
                        // The locator starts with the snapshot's own storage system, volume, name
                        // and version id; destination fields are set only on the file-list branch.
                        SnapMirrorRestoreSnapshotLocator snapMirrorSnapshotSLocator = new SnapMirrorRestoreSnapshotLocator();
                        snapMirrorSnapshotSLocator.SourceVserverName = inParm.Snapshots[i].StorageSystemName;
                        snapMirrorSnapshotSLocator.SourceVolumeName = inParm.Snapshots[i].StorageVolumeName;
                        snapMirrorSnapshotSLocator.SnapshotName = inParm.Snapshots[i].SnapshotName;
                        snapMirrorSnapshotSLocator.VersionUuid = inParm.Snapshots[i].VersionUuid;

                        IEnumerable<SDStorageResource> resources = resourceGraphInfo.ResourceGraph.Keys.Select(delegate(SDStorageResource storageResource) { return storageResource; });

                        // The graph key that matches the requested path under NTFS path rules is
                        // preferred, so lookups and dictionary keys below use the graph's own
                        // resource object; if none matches, the requested object is used.
                        resources = resources.Where(storageResource => PathUtils.IsSameNtfsPath(storageResource.ResourceName, inParm.StorageResources[i].ResourceName));

                        primaryResource = resources.Count() > 0 ? resources.First() : inParm.StorageResources[i];

                        if (resourceGraphInfo.ResourceGraph.ContainsKey(primaryResource))
                        {
                            string storageSystem;
                            SDStorageObjectGraph storageObjectGraph = null;
                            // An entry whose object graph is null is passed over without a trace,
                            // unlike a missing entry.
                            if (resourceGraphInfo.ResourceGraph.TryGetValue(primaryResource, out storageObjectGraph) && storageObjectGraph != null)
                            {
                                storageSystem = storageObjectGraph.GetStorageSystem();
                                // All volume names that back the resource; used to detect a
                                // secondary snapshot and, through First, as the locator's
                                // destination volume.
                                IEnumerable<string> primaryStorageVolume = storageObjectGraph.GetStorageVolumeList();

                                if (primaryStorageVolume != null && primaryStorageVolume.Count() > 0)
                                {
                                    PelnetiaLogger.LogTrace(string.Format("primaryStorageVolume: {0}", primaryStorageVolume.Aggregate((vol, volappend) => vol + ", " + volappend)));
                                }
                                else
                                {
                                    PelnetiaLogger.LogTrace("primaryStorageVolume is empty.");
                                }

                                PelnetiaLogger.LogTrace(string.Format("Getting primary storage system id ({0})...", storageSystem));
                                // A storage system with no known id is treated as not connected
                                // and aborts the whole classification, so nothing in the request
                                // is restored.
                                SDStorageSystemId primaryId = StorageSystemManager.GetStorageSystemId(storageSystem);
                                if (primaryId == null)
                                {
                                    throw new PelnetiaException(string.Format(SDResources.STORAGESYSTEM_NOT_CONNECTED, storageSystem));
                                }

                                SDStorageSystemId secondaryId = null;
                                // The secondary id is looked up only when the snapshot names a
                                // storage system; without one, only the volume comparison below
                                // can mark the resource as secondary.
                                if (snapMirrorSnapshotSLocator != null && !string.IsNullOrEmpty(snapMirrorSnapshotSLocator.SourceVserverName))
                                {
                                    PelnetiaLogger.LogTrace(string.Format("Getting seconday storage system id ({0})...", snapMirrorSnapshotSLocator.SourceVserverName));
                                    secondaryId = StorageSystemManager.GetStorageSystemId(snapMirrorSnapshotSLocator.SourceVserverName);
                                    if (secondaryId == null)
                                    {
                                        throw new PelnetiaException(string.Format(SDResources.STORAGESYSTEM_NOT_CONNECTED, snapMirrorSnapshotSLocator.SourceVserverName));
                                    }
                                }

                                if (snapMirrorSnapshotSLocator != null)
                                {
                                    PelnetiaLogger.LogTrace(string.Format("snapMirrorSnapshotSLocator.SourceStorageVolumeName: {0}", snapMirrorSnapshotSLocator.SourceVolumeName));
                                }

                                // Secondary when the snapshot's storage system id differs from the
                                // resource's, or when the snapshot's volume is none of the
                                // resource's volumes. string.Compare is case-sensitive, so vol1
                                // and VOL1 differ. Example: a resource on [vol1] with a snapshot
                                // on vol1_mirror of the same system is restored from secondary.
                                if ((primaryId != null && secondaryId != null && primaryId.Equals(secondaryId) == false)
                                            || (primaryStorageVolume != null
                                                && snapMirrorSnapshotSLocator != null
                                                && !string.IsNullOrEmpty(snapMirrorSnapshotSLocator.SourceVolumeName)
                                                && primaryStorageVolume.Select(vol => vol).Where(vol => string.Compare(vol, snapMirrorSnapshotSLocator.SourceVolumeName) == 0).Count() == 0))
                                {
                                    //restore from secondary snapshot
                                    PelnetiaLogger.LogTrace("Restore from secondary snapshot");
                                    rt = true;

                                    // Added before the locator's SourceVserverName is replaced
                                    // below by the name GetVserverInfo reports.
                                    vserversList.Add(snapMirrorSnapshotSLocator.SourceVserverName);

                                    bool isDirectoryExist = true;
                                    //If directory doesn't exits and the whole share is being restored, only leaf directory copy is not supported
                                    if (bSMB)
                                    {
                                        string direcPath = Path.GetDirectoryName(primaryResource.ResourceName);
                                        Uri uri = new Uri(direcPath);
                                        // A UNC parent such as \\srv\share\dir gives the URI
                                        // segments "/", "share/" and "dir", three in all, so
                                        // existence is checked; a parent that is the share itself
                                        // gives two segments and keeps the default of true.
                                        if (uri.Segments != null && uri.Segments.Count() > 2)
                                        {
                                            isDirectoryExist = System.IO.Directory.Exists(direcPath);
                                            PelnetiaLogger.LogTrace(string.Format("{0} exists: {1}", direcPath, isDirectoryExist ? "true" : "false"));
                                        }
                                    }
                                    // Mount and file copy is used for a wildcard, for a parent
                                    // directory that does not exist, or when
                                    // IsStorageSystemONTAP803OrLater is false for the secondary;
                                    // otherwise the resource goes into the locator file list.
                                    if (primaryResource.ResourceName.EndsWith("*") || isDirectoryExist == false || false == StorageSystemManager.IsStorageSystemONTAP803OrLater(secondaryId))
                                    {
                                        //whole directory restore will use mount and file copy.
                                        //restore whole LUN/LIF will also use mount and file copy
                                        if (snapVaultRestoreResourceDict.ContainsKey(primaryResource) == false)
                                        {
                                            // Only the first snapshot entry met for a resource is
                                            // kept.
                                            snapVaultRestoreResourceDict.Add(primaryResource, inParm.Snapshots[i]);
                                        }

                                        PelnetiaLogger.LogTrace(string.Format("Mount and file-copy method will be used to restore resource: {0}", primaryResource.ResourceName));
                                    }
                                    else
                                    {
                                        #region Restore
                                        //Get the primary vserver name
                                        GetVserverInfoRequest vserverRequest = new GetVserverInfoRequest(storageSystem);
                                        GetVserverInfoResponse vserverResponse = StorageServiceProviderFactory.VserverManagementServiceProvider.GetVserverInfo(vserverRequest);

                                        if (vserverResponse == null || vserverResponse.Result == null || vserverResponse.Result.SDError != (int)SnapDriveError.NoError || vserverResponse.VserverInfo == null || vserverResponse.VserverInfo.Count <= 0 || vserverResponse.VserverInfo[0] == null || string.IsNullOrEmpty(vserverResponse.VserverInfo[0].VserverName))
                                        {
                                            PelnetiaLogger.LogTrace(SDResources.COULD_NOT_DETERMINE_VSERVER_INFO);
                                        }

                                        PelnetiaLogger.LogTrace(string.Format("Primary Vserver name : {0}", vserverResponse.VserverInfo[0].VserverName));

                                        // The resource's own vserver becomes the locator's
                                        // destination, and the first of its volumes the
                                        // destination volume.
                                        snapMirrorSnapshotSLocator.DestinationVserverName = vserverResponse.VserverInfo[0].VserverName;//primary
                                        snapMirrorSnapshotSLocator.DestinationVolumeName = primaryStorageVolume.First();//used in generating destination path (relative path + startegy) (Assumption: a resource has only one volume)

                                        //Get the secondary vservername from base snapshot
                                        vserverRequest = new GetVserverInfoRequest(snapMirrorSnapshotSLocator.SourceVserverName);
                                        vserverResponse = StorageServiceProviderFactory.VserverManagementServiceProvider.GetVserverInfo(vserverRequest);

                                        if (vserverResponse == null || vserverResponse.Result == null || vserverResponse.Result.SDError != (int)SnapDriveError.NoError || vserverResponse.VserverInfo == null || vserverResponse.VserverInfo.Count <= 0 || vserverResponse.VserverInfo[0] == null || string.IsNullOrEmpty(vserverResponse.VserverInfo[0].VserverName))
                                        {
                                            PelnetiaLogger.LogTrace(SDResources.COULD_NOT_DETERMINE_VSERVER_INFO);
                                        }

                                        PelnetiaLogger.LogTrace(string.Format("Secondary Vserver name : {0}", vserverResponse.VserverInfo[0].VserverName));

                                        // The snapshot's storage system name is replaced by the
                                        // vserver name reported for it, so the locator key holds
                                        // the reported name.
                                        snapMirrorSnapshotSLocator.SourceVserverName = vserverResponse.VserverInfo[0].VserverName;//secondary

                                        string sourcePath = string.Empty;   //Used in file copy - as source path, including snapshotname in the path
                                        if (bSMB)
                                        {
                                            string fileRelativePath = resourceGraphInfo.GetRelativePhysicalPath(primaryResource.ResourceName);
                                            string destinationPath = primaryResource.ResourceName;
                                            // Fills sourcePath by ref from the volume, the
                                            // resource's path relative to it and the snapshot
                                            // name.
                                            CifsShareUtils.GetCloneFilePath(storageObjectGraph.GetStorageVolumes().First(), fileRelativePath, snapMirrorSnapshotSLocator.SnapshotName, ref destinationPath, ref sourcePath, null);

                                        }
                                        else
                                        {
                                            IEnumerable<SDStorageResource> sdStorageResources = storageObjectGraph.Graph.Select(graph => graph.StorageSystemResource);
                                            SDStorageResource sdStorageResource = sdStorageResources != null && sdStorageResources.Count() > 0 ? sdStorageResources.First() : null;

                                            // For SAN, the first storage-system resource of the
                                            // object graph must be a LUN; any other type aborts
                                            // the classification with a PelnetiaException.
                                            if (sdStorageResource == null || !(sdStorageResource is SDStorageSystemLUN))
                                            {
                                                PelnetiaLogger.LogTrace("The resource is not type of SDStorageSystemLUN.", null, null);
                                                throw new PelnetiaException(string.Format(SDResources.NOT_SDSTORAGESYSTEMLUN_TYPE, sdStorageResource.ResourceName));
                                            }

                                            string volumeMountPoint = PathUtils.GetVolumePathName(primaryResource.ResourceName);
                                            // Only a resource equal to its volume mount point,
                                            // compared case-insensitively, restores the whole LUN;
                                            // a deeper path or a failed mount point lookup leaves
                                            // sourcePath empty.
                                            if (!string.IsNullOrEmpty(volumeMountPoint) && string.Compare(volumeMountPoint, primaryResource.ResourceName, true) == 0)
                                            {
                                                PelnetiaLogger.LogTrace("Restore the whole LUN.");

                                                SDStorageSystemLUN storageSystemLUN = (sdStorageResource as SDStorageSystemLUN);
                                                //volume name and lun path are the same.
                                                int startIndex = storageSystemLUN.LunPath.IndexOf("/", "/vol/".Length);
                                                // Example: for LunPath /vol/vol1/lun1 the search for
                                                // "/" starts at index 5, just past "/vol/", finds it
                                                // at 9, and sourcePath becomes /lun1.
                                                sourcePath = storageSystemLUN.LunPath.Substring(startIndex);
                                            }
                                            else if (string.IsNullOrEmpty(volumeMountPoint))
                                            {
                                                PelnetiaLogger.LogTrace(string.Format("Failed to get drive letter/mount point from {0}", primaryResource.ResourceName),null,null);
                                            }
                                            else
                                            {
                                                PelnetiaLogger.LogTrace("Restoring the files on LUN is not supported yet.",null,null);
                                            }
                                        }

                                        PelnetiaLogger.LogTrace(string.Format("destinationPath: {0}", sourcePath));

                                        // A resource with no source path is skipped here and lands
                                        // in no dictionary, although rt is already true.
                                        if (string.IsNullOrEmpty(sourcePath))
                                        {
                                            continue;
                                        }

                                        // Equal locators share one file list: a new locator starts
                                        // its list with this path, and a known one gets the path
                                        // appended unless it is already there.
                                        if (snapLocatorFileListDict.ContainsKey(snapMirrorSnapshotSLocator) == false)
                                        {
                                            PelnetiaLogger.LogTrace(string.Format("Add snapMirrorSnapshotLocator({0}:{1}=>{2}:{3}) to dictionary", snapMirrorSnapshotSLocator.DestinationVserverName, snapMirrorSnapshotSLocator.DestinationVolumeName, snapMirrorSnapshotSLocator.SourceVserverName, snapMirrorSnapshotSLocator.SourceVolumeName));
                                            // Dictionary doesn't contains this source-destination location, create one.
                                            snapLocatorFileListDict[snapMirrorSnapshotSLocator] = new List<string>(){sourcePath};
                                        }
                                        else
                                        {
                                            if (snapLocatorFileListDict[snapMirrorSnapshotSLocator].Contains(sourcePath) == false)
                                            {
                                                // Add file to the file list with the same source-destination location
                                                PelnetiaLogger.LogTrace(string.Format("Add file ({0}) to the file list of ({1}:{2}=>{3}:{4})", sourcePath, snapMirrorSnapshotSLocator.DestinationVserverName, snapMirrorSnapshotSLocator.DestinationVolumeName, snapMirrorSnapshotSLocator.SourceVserverName, snapMirrorSnapshotSLocator.SourceVolumeName));
                                                snapLocatorFileListDict[snapMirrorSnapshotSLocator].Add(sourcePath);
                                                continue;
                                            }
                                        }

                                        #endregion
                                    }
                                }
                                else
                                {
                                    //restore from primary snapshot
                                    vserversList.Add(storageSystem);
                                    PelnetiaLogger.LogTrace("Restore from primary snapshot");

                                    // As in the secondary dictionary, only the first snapshot
                                    // entry met for a resource is kept.
                                    if (snapRestoreResourceDict.ContainsKey(primaryResource) == false)
                                    {
                                        snapRestoreResourceDict.Add(primaryResource, inParm.Snapshots[i]);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The resource is left out of all three outputs and is not counted for
                            // licenses.
                            PelnetiaLogger.LogTrace(string.Format("resourceGraphInfo.ResourceGraph doesn't contain primaryResource as the key."));
                        }
                    }
                }

                //check license for SnapRestore and SnapDrive
                List<string> licenseNameList = new List<string>() { "snapdrive_windows", "snaprestore" };

                PelnetiaLogger.LogTrace("Check Snapdrive_windows and SnapRestore license...");
                // Runs after classification, before the caller restores anything, over every
                // storage system collected above, primary and secondary alike.
                LicenseManager.ValidateLicense(vserversList, licenseNameList);
                return rt;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Runs the secondary strategies for the mount-and-copy dictionary and then for the locator
        /// file list, folding both results into one response. Each strategy is chosen by
        /// GetRestoreBackupFromSecondaryStrategy from its dictionary, yet both dictionaries are
        /// passed to each call.
        /// </summary>
        private static SDSnapshotRestoreResponse1 RestoreFromSnapVaultSecondary(RestoreResourceDict snapVaultRestoreResourceDict, SnapMirrorRestoreSnapshotLocatorDic snapLocatorFileListDict, bool bSMB)
        {
            // Starts as NoError with no message text, and is returned that way when there is
            // nothing to restore.
            SDSnapshotRestoreResponse1 response = new SDSnapshotRestoreResponse1();
            response.Message = new SDMessage();
            response.Message.SDError = (int)SnapDriveError.NoError;

            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Returns early only when both dictionaries are null or empty.
                if((snapVaultRestoreResourceDict == null || snapVaultRestoreResourceDict.Count() <= 0) && (snapLocatorFileListDict == null || snapLocatorFileListDict.Count() <= 0))
                {
                    PelnetiaLogger.LogTrace("There is no resource required to be restored from SnapVault secondary");
                    return response;
                }
                SDSnapshotRestoreResponse1 localResp = null;
                // The two dictionaries are handled one after the other; when both are filled, a
                // failure of the first is kept over a later success of the second.
                if (snapVaultRestoreResourceDict.Count() > 0)
                {
                    localResp = RestoreBackupStrategyManager.GetRestoreBackupFromSecondaryStrategy(snapVaultRestoreResourceDict).RestoreFromSnapVaultSecondary(bSMB, snapVaultRestoreResourceDict, snapLocatorFileListDict);
                    // A null response or null message counts as failure and replaces the
                    // strategy's text with SNAPSHOTCONNECT_SECONDARY_FAILED; otherwise its code
                    // and text are copied.
                    if (localResp == null || localResp.Message == null || localResp.Message.SDError != (int)SnapDriveError.NoError)
                    {
                        response.Message.SDError = (int)SnapDriveError.RestoreFromSnapVaultFailed;

                        response.Message.Message = SDResources.SNAPSHOTCONNECT_SECONDARY_FAILED;
                    }
                    else
                    {
                        response.Message.SDError = localResp.Message.SDError;
                        response.Message.Message = localResp.Message.Message;
                    }
                }
                if (snapLocatorFileListDict.Count() > 0)
                {
                    localResp = RestoreBackupStrategyManager.GetRestoreBackupFromSecondaryStrategy(snapLocatorFileListDict).RestoreFromSnapVaultSecondary(bSMB, snapVaultRestoreResourceDict, snapLocatorFileListDict);

                    // A null result from the file-list strategy overrides any earlier outcome with
                    // the generic failure, even after a successful first stage.
                    if (localResp == null || localResp.Message == null)
                    {
                        response.Message.SDError = (int)SnapDriveError.RestoreFromSnapVaultFailed;
                        response.Message.Message = SDResources.SNAPSHOTCONNECT_SECONDARY_FAILED;
                    }
                    else if (response.Message.SDError == (int)SnapDriveError.NoError)
                    {
                        // Copied only while no earlier failure is recorded, so a later error text
                        // does not replace the first stage's failure message.
                        response.Message.SDError = localResp.Message.SDError;
                        response.Message.Message = localResp.Message.Message;
                    }
                }
                // Every outcome of both stages, success or failure, is returned as a response
                // rather than thrown.
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

    }
}
