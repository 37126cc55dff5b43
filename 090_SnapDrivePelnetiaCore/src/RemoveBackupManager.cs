/*
 * Deletes snapshots for a batch of request parameters and always returns a response. Remove
 * validates the request and then sorts each parameter into two dictionaries that share the same
 * storage system keys. One dictionary maps each system to its snapshot names and their volume
 * lists, and the other maps each system to a resource type. Parameters are resolved either from an
 * explicit storage system name and volume or from a host access point whose storage footprint is
 * looked up. RemoveResource then builds one task per system and snapshot-name pair, starts them
 * all in parallel, waits for every one, and merges their responses. Each task sends one removal
 * call to the snapshot management service provider.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;

using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Resolves snapshot delete requests to storage systems, snapshots and volumes
    /// and removes the snapshots on the storage level.
    /// </summary>
    public static class RemoveBackupManager
    {
        /// <summary>
        /// Shared by the start, complete and failed events that Remove writes for one request.
        /// </summary>
        private const long RemoveSnapshotEventCategory = 5;
        private const long RemoveSnapshotStartEventId = 106;
        private const long RemoveSnapshotCompleteEventId = 107;
        /// <summary>
        /// The failed event is logged with the Error entry type and carries three extra strings:
        /// the joined system names, the error codes and the per-result messages.
        /// </summary>
        private const long RemoveSnapshotFailedEventId = 3221487635;

        /// <summary>
        /// Entry point for a delete request. A response is always returned: any exception is turned
        /// into an error response, and a start event plus either a complete or a failed event is
        /// written. The first inParam's SnapshotName labels every event (empty when there is
        /// none).
        /// </summary>
        public static SDSnapshotsDeleteResponse Remove(SDSnapshotsDeleteRequest request)
        {
            PelnetiaLogger.LogBeginFunction();
            SDSnapshotsDeleteResponse response = null;
            try
            {
                // Validation runs first because the start event below reads
                // inParams[0].SnapshotLocator with no null checks. If either call throws, the
                // catch builds an error response and no start event is written.
                RemoveBackupHelper.ValidateRequest(request);
                PelnetiaLogger.LogEvent(EventLogEntryType.Information, RemoveSnapshotEventCategory,
                                    RemoveSnapshotStartEventId, request.inParams[0].SnapshotLocator.SnapshotName);

                /// Dictionary <SDNetworkResourceId, Dictionary<snapshotName, List<Volumes>>) 
                /// where SDNetworkResourceId is key value to identify storage system are unique in dictionary 
                /// Dictionary <SDNetworkResourceId, Dictionary<snapshotName, List<Volumes>>) and
                /// Dictionary<SDNetworkResourceId, ResourceType> are same dictionary for two different object .
                Dictionary<SDNetworkResourceId, Dictionary<string, List<string>>> storageSnapshotDict = new Dictionary<SDNetworkResourceId, Dictionary<string, List<string>>>();
                // This dictionary is written alongside storageSnapshotDict by both grouping
                // methods, so every key of storageSnapshotDict can be looked up here with the
                // indexer in RemoveResource.
                Dictionary<SDNetworkResourceId, ResourceType> storageResourceTypeDict = new Dictionary<SDNetworkResourceId, ResourceType>();

                // An explicit storage system name with a volume takes precedence over an access
                // point. A parameter with neither is skipped without any log.
                foreach (var inParam in request.inParams)
                {
                    if (RemoveBackupHelper.HasStorageSystemNameAndVolume(inParam))
                    {
                        if (!GroupStorageSystemAndSnapshotFromRequestStorageSystemName(inParam,
                                                                                       storageSnapshotDict,
                                                                                       storageResourceTypeDict))
                        {
                            // A parameter that fails to group only produces a trace, and the rest
                            // of the batch goes on. If every parameter fails, the dictionaries
                            // stay empty and RemoveResource throws.
                            PelnetiaLogger.LogTrace(String.Format("Failed to add {0} in the dictionary", inParam.SnapshotLocator.StorageSystemName));
                        }
                    }
                    else if (inParam.SnapshotLocator != null && inParam.SnapshotLocator.AccessPoint != null)
                    {
                        if (!GroupStorageSystemAndSnapshotFromRequestAccessPoint(inParam,
                                                                                 storageSnapshotDict,
                                                                                 storageResourceTypeDict))
                        {
                            PelnetiaLogger.LogTrace(String.Format("Failed to add {0} in the dictionary", inParam.SnapshotLocator.AccessPoint.ResourceName));
                        }
                    }
                }


                // Exceptions from RemoveResource, including the empty-input PelnetiaException and
                // any task failure, land in the catch below.
                response = RemoveResource(request,
                                          storageSnapshotDict,
                                          storageResourceTypeDict);
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError("RemoveSnapshot failed with exception", exception);
                // The error response is built from the request and the exception, so the finally
                // block still has deleteResults to scan.
                response = RemoveBackupHelper.GenerateErrorResponse(request, exception);
            }
            finally
            {
                // Runs on success and on failure alike. Every result with a nonzero SDError clears
                // success and appends to three accumulators, and results with SDError 0 are
                // ignored.
                bool success = true;
                string errorMessage = string.Empty, errorCode = string.Empty, errorEventMessage = string.Empty;

                foreach (SnapshotDeleteResult aResult in response.deleteResults)
                {
                    if (aResult.Message.SDError != 0)
                    {
                        success = false;
                        // For example, errors 5 (message "A") and 7 (empty message) give errorCode
                        // "5,7," and errorEventMessage "5-A;7-message is empty;". Only the
                        // trailing comma is later trimmed.
                        errorCode = errorCode + aResult.Message.SDError.ToString() + ",";
                        errorEventMessage = errorEventMessage + aResult.Message.SDError.ToString() + "-";
                        if (!string.IsNullOrEmpty(aResult.Message.Message))
                        {
                            errorEventMessage = errorEventMessage + aResult.Message.Message + ";";
                        }
                        else
                        {
                            errorEventMessage += "message is empty;";
                        }

                        // Each failed result that carries a Snapshot adds the storage system name,
                        // or else the access point resource name, or else an empty entry. A failed
                        // result without a Snapshot adds nothing, so these names need not line up
                        // one-to-one with errorCode.
                        if (aResult.Snapshot != null)
                        {
                            if (string.IsNullOrEmpty(aResult.Snapshot.StorageSystemName))
                            {
                                if (aResult.Snapshot.AccessPoint != null)
                                {
                                    errorMessage = errorMessage + aResult.Snapshot.AccessPoint.ResourceName + ",";
                                }
                                else
                                {
                                    errorMessage += ",";
                                }
                            }
                            else
                            {
                                errorMessage = errorMessage + aResult.Snapshot.StorageSystemName + ",";
                            }
                        }
                    }
                }

                // TrimEnd strips every trailing comma, not just one. For example, "sys1,," (sys1
                // followed by an unnamed result) becomes "sys1".
                char[] trimArray = new char[] { ',' };
                errorCode = errorCode.TrimEnd(trimArray);
                errorMessage = errorMessage.TrimEnd(trimArray);
                // Each link is checked because this also runs when validation threw on a malformed
                // request. The event name falls back to empty when there is no first parameter or
                // locator.
                string eventSnapshotName = (request != null && request.inParams != null && request.inParams.Any() &&
                                            request.inParams[0] != null && request.inParams[0].SnapshotLocator != null)
                                           ? request.inParams[0].SnapshotLocator.SnapshotName : string.Empty;
                // success stays true when no result reports an error, and also when deleteResults
                // is empty.
                if (success)
                {
                    PelnetiaLogger.LogEvent(EventLogEntryType.Information, RemoveSnapshotEventCategory,
                        RemoveSnapshotCompleteEventId, eventSnapshotName);
                }
                else
                {
                    PelnetiaLogger.LogEvent(EventLogEntryType.Error, RemoveSnapshotEventCategory,
                        RemoveSnapshotFailedEventId, eventSnapshotName,
                        errorMessage, errorCode, errorEventMessage);
                }

                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Runs the grouped removals. It throws PelnetiaException when nothing was grouped;
        /// otherwise it returns one response merged from all per-task responses.
        /// </summary>
        public static SDSnapshotsDeleteResponse RemoveResource(SDSnapshotsDeleteRequest request,
                                                               Dictionary<SDNetworkResourceId, Dictionary<string, List<string>>> storageSnapshotDict,
                                                               Dictionary<SDNetworkResourceId, ResourceType> storageResourceTypeDict)
        {
            SDSnapshotsDeleteResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();

              
                response = null;
                // Reached with an empty dictionary when no parameter could be resolved. Throwing
                // here turns that case into an error response in Remove.
                if (storageSnapshotDict.Count() <= 0)
                {
                    var exp = new PelnetiaException(SDResources.REMOVEBA_ERRORINVAL_397,
                        SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError("Error: Invalid Input specified for remove backup. Please check the specified input.");
                    throw exp;
                }

                /// Create tasks based on storage system.
                List<Task<SDSnapshotsDeleteResponse>> taskList = new List<Task<SDSnapshotsDeleteResponse>>();
                foreach (var item in storageSnapshotDict)
                {
                    // The indexer throws KeyNotFoundException if a key is missing. Both grouping
                    // methods set this entry whenever they add a system, so the key is expected to
                    // be present.
                    var resourceType = storageResourceTypeDict[item.Key];
                    var nameVolumeDict = item.Value;
                    // one task per snapshot name on this storage system
                    foreach (var nameVolumeKVP in nameVolumeDict)
                    {
                        // One task per snapshot name on a system. For example, sys1 with snap1
                        // [volA, volB] and snap2 [volC] gives two tasks, and the first of them
                        // removes snap1 from two volumes in a single call.
                        RemoveTaskInputData taskInputData = new RemoveTaskInputData(item.Key.Name, resourceType, nameVolumeKVP.Key, nameVolumeKVP.Value);
                        // The task is created without starting. Its input travels as the state
                        // object, which is why RemoveStorageSystemResources takes an object
                        // parameter.
                        Task<SDSnapshotsDeleteResponse> updateTask = new Task<SDSnapshotsDeleteResponse>(RemoveStorageSystemResources, taskInputData);
                        if (updateTask != null)
                        {
                            taskList.Add(updateTask);
                        }
                    }
                }

                // Parallel.ForEach only starts the tasks, which then run on the thread pool.
                // Task.WaitAll blocks until all of them finish and throws AggregateException if
                // any faulted, which propagates to Remove's catch.
                Parallel.ForEach(taskList, task =>
                {
                    task.Start();
                });
                Task.WaitAll(taskList.ToArray());

                // Only reached when every task completed without throwing.
                response = RemoveBackupHelper.GenerateResponse(taskList);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Task body run once per system and snapshot-name pair, concurrently with the other tasks
        /// from the same batch. Its input must be a RemoveTaskInputData built in RemoveResource.
        /// </summary>
        public static SDSnapshotsDeleteResponse RemoveStorageSystemResources(object taskInput)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                RemoveTaskInputData inputData = taskInput as RemoveTaskInputData;

                // GetRemoveBackupStrategy returns a strategy only for SMBFileShare and null for
                // every other type, including the None recorded by the storage-system-name path.
                IRemoveBackupStrategy removeStrategy = RemoveBackupStrategyManager.GetRemoveBackupStrategy(inputData.ResourceType); //get strategy 

                PelnetiaLogger.LogTrace("Invoking RemoveSnapshot on SnapshotMgmtServiceProvider..");
                // [Storage activity], RemoveSnapshotRequest - requestdata
                RemoveSnapshotResponse response = StorageServiceProviderFactory.SnapshotMgmtServiceProvider.RemoveSnapshot(inputData.GetRemoveSnapshotRequest());

                PelnetiaLogger.LogTrace("Generating response");
                // The task input is passed alongside the storage response when building this
                // task's part of the merged result.
                SDSnapshotsDeleteResponse res = RemoveBackupHelper.GenerateResponse(inputData,response);

                return res;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Adds a param that names the storage system and volume directly. It returns false on
        /// invalid input or an unknown system, and never throws PelnetiaException.
        /// </summary>
        private static bool GroupStorageSystemAndSnapshotFromRequestStorageSystemName(SnapshotDeleteParam inParam,
                                                                                      Dictionary<SDNetworkResourceId, Dictionary<string, List<string>>> storageSnapshotDict,
                                                                                      Dictionary<SDNetworkResourceId, ResourceType> storageResourceTypeDict)
        {
            /// Dictionary <SDNetworkResourceId, Dictionary<snapshotName, List<Volumes>>) 
            /// where SDNetworkResourceId is key value to identify storage system are unique in dictionary 
            /// Dictionary <SDNetworkResourceId, Dictionary<snapshotName, List<Volumes>>) and
            /// Dictionary<SDNetworkResourceId, ResourceType> are same dictionary for two different object .
            try
            {
                // Everything below returns false rather than failing the whole batch; Remove only
                // traces the failure.
                PelnetiaLogger.LogBeginFunction();
                if (inParam == null || inParam.SnapshotLocator == null)
                {
                    PelnetiaLogger.LogError("Error: Invalid Snapshot deletion request.");
                    return false;
                }

                // All three names are required because they form the storage system key, the
                // snapshot key and the volume entry.
                if (string.IsNullOrEmpty(inParam.SnapshotLocator.SnapshotName) ||
                    string.IsNullOrEmpty(inParam.SnapshotLocator.StorageVolumeName) ||
                    string.IsNullOrEmpty(inParam.SnapshotLocator.StorageSystemName))
                {
                    PelnetiaLogger.LogError("Error: Invalid snapshot or storage or volume name.");
                    return false;
                }

                /// Validating input and initializing key to dictionary
                SDNetworkResourceId key = NetworkResourceIdCache.Resolve(inParam.SnapshotLocator.StorageSystemName);
                // An unresolved name is thrown as PelnetiaException and then caught by this
                // method's own catch. The exception only carries the message into the log before
                // false is returned.
                if (key == null)
                {
                    var errorMessage = string.Format(SDResources.INVALID_STORAGE_SYSTEM, inParam.SnapshotLocator.StorageSystemName);
                    var exp = new PelnetiaException(errorMessage,
                         SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError(String.Format("Invalid storage system specified in the request: {0}. Please check the specified input",
                                                                        inParam.SnapshotLocator.StorageSystemName));
                    throw exp;
                }
                /// Checking storagesystem are present in dictionary or not if present then appending otherwise initializing .
                Dictionary<string, List<string>> snapshotVolumeDict = null;
                // An existing entry is reused, so several parameters on one system share one inner
                // dictionary. That system then gets one task per distinct snapshot name.
                if (storageSnapshotDict.ContainsKey(key))
                {
                    snapshotVolumeDict = storageSnapshotDict[key];
                    PelnetiaLogger.LogTrace(String.Format("{0} is already in the dictionary of storage system.", inParam.SnapshotLocator.StorageSystemName));
                }
                else
                {
                    snapshotVolumeDict = new Dictionary<string, List<string>>();
                    storageSnapshotDict[key] = snapshotVolumeDict;
                    PelnetiaLogger.LogTrace(String.Format("{0} is added to the dictionary of storage system.", inParam.SnapshotLocator.StorageSystemName));
                }

                /// Checking snapshot name are present in dictionary or not if present then appending otherwise initializing
                if (!snapshotVolumeDict.ContainsKey(inParam.SnapshotLocator.SnapshotName) ||
                     ((snapshotVolumeDict[inParam.SnapshotLocator.SnapshotName]) == null))

                {
                    // A new list is created when the name is absent or maps to null. For example,
                    // (sys1, snap1, volA), (sys1, snap1, volB) and (sys1, snap1, volA) give sys1 →
                    // {snap1: [volA, volB]}, because the Contains check skips the repeated volA.
                    snapshotVolumeDict[inParam.SnapshotLocator.SnapshotName] = new List<string>() { inParam.SnapshotLocator.StorageVolumeName };
                    PelnetiaLogger.LogTrace(String.Format("{0} is added to the dictionary of snapshot.", inParam.SnapshotLocator.StorageSystemName));
                }
                else if (!snapshotVolumeDict[inParam.SnapshotLocator.SnapshotName].Contains(inParam.SnapshotLocator.StorageVolumeName))
                {
                    PelnetiaLogger.LogTrace(String.Format("{0} is already in the dictionary of snapshot.", inParam.SnapshotLocator.SnapshotName));
                    snapshotVolumeDict[inParam.SnapshotLocator.SnapshotName].Add(inParam.SnapshotLocator.StorageVolumeName);
                }

                // The type is overwritten on every parameter, so the last parameter for a system
                // decides it. Without an access point the type is None.
                if (inParam.SnapshotLocator.AccessPoint != null)
                {
                    storageResourceTypeDict[key] = inParam.SnapshotLocator.AccessPoint.ResourceType;
                }
                else
                {
                    storageResourceTypeDict[key] = ResourceType.None;
                }

                /// return true.. as every thing is added..
                return true;
            }
            catch (PelnetiaException e)
            {
                // Only PelnetiaException is turned into false here. Any other exception escapes to
                // Remove's catch and fails the whole request.
                PelnetiaLogger.LogError("Catch an error in GroupStorageSystemAndSnapshotFromRequestStorageSystemName().", e);
                return false;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Resolves a host resource to its storage system and volumes, then merges them into the
        /// dictionaries. It returns false on any PelnetiaException.
        /// </summary>
        private static bool GroupStorageSystemAndSnapshotFromRequestAccessPoint(SnapshotDeleteParam inParam,
           Dictionary<SDNetworkResourceId, Dictionary<string, List<string>>> storageSnapshotDict,
           Dictionary<SDNetworkResourceId, ResourceType> storageResourceTypeDict)
        {
            /// Dictionary <SDNetworkResourceId, Dictionary<snapshotName, List<Volumes>>) 
            /// where SDNetworkResourceId is key value to identify storage system are unique in dictionary 
            /// Dictionary <SDNetworkResourceId, Dictionary<snapshotName, List<Volumes>>) and
            /// Dictionary<SDNetworkResourceId, ResourceType> are same dictionary for two different object .
            try
            {
                PelnetiaLogger.LogBeginFunction();
                /// Validating input and accesspoint not null .
                if ((inParam == null || inParam.SnapshotLocator == null))
                {
                    PelnetiaLogger.LogError("Error: Invalid Snapshot deletion request.");
                    return false;
                }
                if (inParam.SnapshotLocator.AccessPoint == null)
                {
                    PelnetiaLogger.LogError("Error: Invalid Snapshot deletion request.");
                    return false;
                }
                /// converting resource into list<SDStorageResource>
                List<SDStorageResource> accessPointList = new List<SDStorageResource>();
                // Wrapped in a one-element collection because the footprint lookup takes a set of
                // resources.
                accessPointList.Add(inParam.SnapshotLocator.AccessPoint);
                /// Getting storage footprint .
                StorageSystemResourceGraphInfo StorageSystemResourceGraphInfo = ResourceGraphHelper.GetResourceGraphInfoPerStorageSystem(accessPointList.ToArray());
                // Failures inside the footprint lookup already surface as PelnetiaException from
                // ResourceGraphHelper, and the catch below turns them into false. This check
                // covers a null result.
                if (StorageSystemResourceGraphInfo == null)
                {
                    var errorMessage = string.Format(SDResources.FAILED_GET_FOOTPRINT_FROM_RESOURCE, inParam.SnapshotLocator.AccessPoint.ResourceName);
                    var exp = new PelnetiaException(errorMessage,
                         SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError(String.Format("Failed to get storage footprint for resources in the request: {0}",
                                                                 inParam.SnapshotLocator.AccessPoint.ResourceName));
                    throw exp;
                }
                /// Getting storage name.
                SDNetworkResourceId key = null;
                // Each non-empty storage system name is resolved in turn, and the last one
                // enumerated sets key. A footprint that lies on one system therefore yields that
                // system's id.
                foreach (var item in StorageSystemResourceGraphInfo.StorageSystemResourceGraph)
                {
                    if (!string.IsNullOrEmpty(item.Key))
                    {
                        key = NetworkResourceIdCache.Resolve(item.Key);
                    }
                }
                /// validating storage.
                if (key == null)
                {
                    var errorMessage = string.Format(SDResources.INVALID_RESOURCES_NAME,
                                                     inParam.SnapshotLocator.AccessPoint.ResourceName);
                    var exp = new PelnetiaException(errorMessage,
                                               SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError(String.Format("Invalid resources specified in the request: {0}. Please check the specified input.",
                                                     inParam.SnapshotLocator.AccessPoint.ResourceName));
                    throw exp;
                }
                /// getting volume for that storage and validating.
                List<SDStorageVolume> volumeList = StorageSystemResourceGraphInfo.GetStorageVolumes();
                // Distinct removes repeats. For example, two host disks on volA plus one on volB
                // give ["volA", "volB"].
                IEnumerable<string> volumeNames = volumeList.Select(volume => volume.Name).Distinct();
                // Even a resolved system is rejected when the footprint has no volumes, because a
                // removal call needs at least one volume.
                if (volumeNames.Count() <= 0)
                {
                    var errorMessage = string.Format(SDResources.FAILED_TO_GET_VOLUME_FROM_RESOURCE,
                                                    inParam.SnapshotLocator.AccessPoint.ResourceName);
                    var exp = new PelnetiaException(errorMessage,
                                               SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError(String.Format("Failed to get storage volume for resources in the request: {0}. Please check the specified input.",
                                                     inParam.SnapshotLocator.AccessPoint.ResourceName));
                    throw exp;
                }
                /// Checking storagesystem are present in dictionary or not if present then appending otherwise initializing .
                Dictionary<string, List<string>> snapshotVolumeDict = null;
                // Merges into the shared dictionaries the same way as the storage-system-name
                // path, so both kinds of parameter can target one system and snapshot.
                if (storageSnapshotDict.ContainsKey(key))
                {
                    snapshotVolumeDict = storageSnapshotDict[key];
                    PelnetiaLogger.LogTrace(String.Format("{0} is already in the dictionary of storage system.", key.ToString()));
                }
                else
                {
                    snapshotVolumeDict = new Dictionary<string, List<string>>();
                    storageSnapshotDict[key] = snapshotVolumeDict;
                    PelnetiaLogger.LogTrace(String.Format("{0} is added to the dictionary of storage system.", key.ToString()));
                }
                /// Checking snapshot name are present in dictionary or not if present then appending otherwise initializing
                if (!snapshotVolumeDict.ContainsKey(inParam.SnapshotLocator.SnapshotName))
                {
                    // The first parameter for this snapshot name copies all its distinct volumes.
                    // Later ones add only names not already present; for example, [volA] merged
                    // with [volA, volB] gives [volA, volB].
                    snapshotVolumeDict[inParam.SnapshotLocator.SnapshotName] = new List<string>();
                    snapshotVolumeDict[inParam.SnapshotLocator.SnapshotName].AddRange(volumeNames);
                    PelnetiaLogger.LogTrace(String.Format("{0} is added to the dictionary of snapshot.", key.ToString()));
                }
                else
                {
                    PelnetiaLogger.LogTrace(String.Format("{0} is already in the dictionary of snapshot.", key.ToString()));
                    foreach (var volumeName in volumeNames)
                    {
                        if (!snapshotVolumeDict[inParam.SnapshotLocator.SnapshotName].Contains(volumeName))
                        {
                            snapshotVolumeDict[inParam.SnapshotLocator.SnapshotName].Add(volumeName);
                        }
                    }
                }
                // Unlike the storage-system-name path, the first type recorded for a system is
                // kept, and later access points do not change it.
                if (!storageResourceTypeDict.ContainsKey(key))
                {
                    storageResourceTypeDict[key] = inParam.SnapshotLocator.AccessPoint.ResourceType;
                }
                /// return true.. as every thing is added..
                return true;
            }
            catch (PelnetiaException e)
            {
                // As in the other grouping method, only PelnetiaException becomes false; other
                // exceptions propagate to Remove.
                PelnetiaLogger.LogError("Catch an error in GroupStorageSystemAndSnapshotFromRequestStorageSystemName().", e);
                return false;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

    }
}
