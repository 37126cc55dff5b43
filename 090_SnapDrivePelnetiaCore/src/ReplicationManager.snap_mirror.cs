/*
 * Answers two SnapMirror requests: a status query and an update. For status, requested volumes are
 * split by whether their storage system is cluster-mode. One unstarted task is built per non-empty
 * group, all tasks are started in parallel and awaited, and their result bags are merged by
 * GetSnapMirrorStatusHelper.GenerateResponse. For update, a single storage system and volume are
 * chosen, from the first relationship or else from the resource graph of the request's storage
 * resource, and passed to ReplicationHelper.UpdateMirrorsForVolume. Exceptions raised in either
 * method's main body are turned into error responses by the matching helper rather than rethrown.
 */
using Microsoft.Win32;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Proxy;
using SnapDrive.Resources;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SnapDriveEventMsgs;

namespace SnapDrive.Pelnetia.Core
{
    public class ReplicationManager
    { 

    #region SDSnapmirrorGetStatus

        /// <summary>
        /// Returns either the merged results of the query tasks or an error response built from the
        /// caught exception.
        /// </summary>
        public static SDSnapmirrorGetStatusResponse SDSnapmirrorGetStatus(
  SDSnapmirrorGetStatusRequest request)
        {
            SDSnapmirrorGetStatusResponse response = new SDSnapmirrorGetStatusResponse();
            response.Message = new SDMessage();
            response.Message.SDError = 0;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                GetSnapMirrorStatusHelper.ValidateRequest(request);
                StorageSystemManager.Initialize();
                List<StorageVolume> classicVolumes = new List<StorageVolume>();
                List<StorageVolume> clusterModeVolumes = new List<StorageVolume>();
                List<Task<ConcurrentBag<SDSnapmirrorGetStatusResponse>>> tasks = new List<Task<ConcurrentBag<SDSnapmirrorGetStatusResponse>>>();
                Task<ConcurrentBag<SDSnapmirrorGetStatusResponse>> task = null;
                // With no volumes given, the else branch runs one cluster-mode task with no
                // volumes and no filter, covering all storage systems.
                if (request != null && request.StorageVolumes != null && request.StorageVolumes.Length > 0)
                {
                    PelnetiaLogger.LogTrace("StorageVolumes are provided.", null, null);
                    foreach (StorageVolume storageVolume in request.StorageVolumes)
                    {
                        // A volume with an empty storage system name is skipped. If every volume
                        // is skipped, no task is created, WaitAll returns at once and
                        // GenerateResponse receives an empty list.
                        if (!string.IsNullOrEmpty(storageVolume.StorageSystemName))
                        {
                            SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(storageVolume.StorageSystemName);
                            // A storage system name that yields no id is grouped with the classic
                            // volumes rather than rejected.
                            if (storageSystemId == null || !StorageSystemManager.IsStorageSystemCMode(storageSystemId))
                                classicVolumes.Add(storageVolume);
                            else
                                clusterModeVolumes.Add(storageVolume);
                        }
                    }
                    if (clusterModeVolumes.Count() > 0)
                    {
                        // The request filter is passed only to the cluster-mode group; the classic
                        // group is not given it and queries all relationship types.
                        PelnetiaLogger.LogTrace(string.Format("Getting mirror relationship with {0} type on c-mode", string.IsNullOrEmpty(request.Filter) ? "any" : request.Filter), null, null);
                        PelnetiaLogger.LogTrace(string.Format("The specified volumes: {0}", string.Join(",", clusterModeVolumes.Select(vol => vol.StorageVolumeName))), null, null);
                        GetMirrorInputData objectyGetMirrorInputData = new GetMirrorInputData();
                        objectyGetMirrorInputData.storageVolumes = clusterModeVolumes.ToArray();
                        objectyGetMirrorInputData.Mode = "Cluster";
                        objectyGetMirrorInputData.Filter = request.Filter;
                        // This Task constructor does not start the task, so no query runs until
                        // the tasks are started together below.
                        task = new Task<ConcurrentBag<SDSnapmirrorGetStatusResponse>>(GetSnapMirrorStatusHelper.GetSnapMirrors, objectyGetMirrorInputData);
                        tasks.Add(task);
                    }
                    if (classicVolumes.Count() > 0)
                    {
                        PelnetiaLogger.LogTrace("Getting all type of mirror relationship.", null, null);
                        PelnetiaLogger.LogTrace(string.Format("The specified volumes: {0}", string.Join(",", classicVolumes.Select(vol => vol.StorageVolumeName))), null, null);
                        GetMirrorInputData objectyGetMirrorInputData = new GetMirrorInputData();
                        objectyGetMirrorInputData.storageVolumes = classicVolumes.ToArray();
                        objectyGetMirrorInputData.Mode = "Classic";
                        task = new Task<ConcurrentBag<SDSnapmirrorGetStatusResponse>>(GetSnapMirrorStatusHelper.GetSnapMirrors, objectyGetMirrorInputData);
                        tasks.Add(task);
                    }
                }
                else
                {
                    PelnetiaLogger.LogTrace("Getting all type of mirror relationship on all storage systems", null, null);
                    GetMirrorInputData objectyGetMirrorInputData = new GetMirrorInputData();
                    objectyGetMirrorInputData.Mode = "Cluster";
                    task = new Task<ConcurrentBag<SDSnapmirrorGetStatusResponse>>(GetSnapMirrorStatusHelper.GetSnapMirrors, objectyGetMirrorInputData);
                    tasks.Add(task);
                }
                // Tasks start concurrently and WaitAll blocks until each finishes. If any task
                // faults, WaitAll throws an AggregateException, which the catch below turns into
                // an error response.
                Parallel.ForEach(tasks, task1 => task1.Start());
                Task.WaitAll(tasks.ToArray());
                response = GetSnapMirrorStatusHelper.GenerateResponse(tasks);
            }
            catch (Exception ex)
            {
                // Any failure, including validation, storage system initialization or a faulted
                // task, replaces the whole response, so partial results are dropped.
                response = GetSnapMirrorStatusHelper.GenerateErrorResponse(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }
        #endregion SDSnapmirrorGetStatus

        #region SDSnapmirrorUpdate

        /// <summary>
        /// Resolves exactly one storage system and volume and asks ReplicationHelper to update the
        /// mirrors for it, writing event log entries before and after.
        /// </summary>
        public static SDSnapmirrorUpdateResponse SDSnapmirrorUpdate(SDSnapmirrorUpdateRequest request)
        {
            SDSnapmirrorUpdateResponse response = new SDSnapmirrorUpdateResponse();
            response.Message = new SDMessage();
            response.Message.SDError = 0;
            string storageSystemName = string.Empty;
            string storageVolumeName = string.Empty;
            // Stays true unless a destination location is taken from the relationship. It tells
            // UpdateMirrorsForVolume which end of the mirror the named volume is.
            bool isSourceLocation = true;
            string destinationSnapshotName = string.Empty;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                ReplicationHelper.ValidateRequest(request);
                // When no destination snapshot name is given, the source name is reused. Here the
                // name is used only in the event log messages.
                destinationSnapshotName = string.IsNullOrEmpty(request.DestinationSnapshotName) ? request.SourceSnapshotName : request.DestinationSnapshotName;
                PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_SNAPMIRROR, MessageID.MSG_SDW_UPDATE_MIRROR, new string[] { request.SourceSnapshotName, destinationSnapshotName });
                if (request.SnapMirrorRelationships != null && request.SnapMirrorRelationships.Length > 0)
                {
                    // Only the first relationship is used, and its destination location is
                    // preferred over its source. If both are null, the system and volume names
                    // stay empty strings.
                    SnapMirrorRelationship relationship = request.SnapMirrorRelationships.First();
                    if (relationship.DestinationStorageLocation != null)
                    {
                        storageVolumeName = relationship.DestinationStorageLocation.StorageVolumeName;
                        storageSystemName = relationship.DestinationStorageLocation.StorageSystemName;
                        isSourceLocation = false;
                    }
                    else if (relationship.SourceStorageLocation != null)
                    {
                        storageVolumeName = relationship.SourceStorageLocation.StorageVolumeName;
                        storageSystemName = relationship.SourceStorageLocation.StorageSystemName;
                    }
                }
                else
                {
                    // Without relationships, the storage resource is mapped to a graph indexed by
                    // storage system. Only the first system and its first volume are used, so a
                    // resource spanning several volumes is updated on one volume only.
                    StorageSystemResourceGraphInfo graphInfo = ResourceGraphHelper.GetStorageSystemIndexedGraph(new List<SDStorageResource>() { request.SDStorageResource });
                    if (graphInfo == null || graphInfo.StorageSystemResourceGraph == null
                        || graphInfo.StorageSystemResourceGraph.Count() <= 0
                        || string.IsNullOrEmpty(graphInfo.StorageSystemResourceGraph.ElementAt(0).Key)
                        || graphInfo.StorageSystemResourceGraph.ElementAt(0).Value == null)
                    {
                        // An empty graph or a first entry with no key or value means the resource
                        // has no storage system to update.
                        throw new PelnetiaException(SDResources.REPLICAT_STORAGELAY_421);
                    }
                    KeyValuePair<string, ResourceGraphInfo> firstGraphEntry = graphInfo.StorageSystemResourceGraph.ElementAt(0);
                    storageSystemName = firstGraphEntry.Key;
                    IEnumerable<string> volumeList = firstGraphEntry.Value.GetStorageVolumeList();
                    if (volumeList == null || volumeList.Count() <= 0 || string.IsNullOrEmpty(volumeList.ElementAt(0)))
                    {
                        // The first storage system has no usable first volume name.
                        throw new PelnetiaException(SDResources.REPLICAT_STORAGEVOL_422);
                    }
                    storageVolumeName = volumeList.ElementAt(0);
                }
                // A null DisableVaultOrMirrorFilter is treated as false both in this trace and in
                // the call below.
                PelnetiaLogger.LogTrace(string.Format("Updating mirrors for storage system: {0}, volume: {1} : Filter: {2}", storageSystemName, storageVolumeName, request.DisableVaultOrMirrorFilter.GetValueOrDefault(false)), null, null);
                response = ReplicationHelper.UpdateMirrorsForVolume(storageSystemName, storageVolumeName, request.SourceSnapshotName, isSourceLocation, request.DisableVaultOrMirrorFilter.GetValueOrDefault(false));
                PelnetiaLogger.LogTrace("Invoking of update mirrors - done", null, null);
            }
            catch (Exception ex)
            {
                response = ReplicationHelper.GenerateErrorResponse(ex);
            }
            finally
            {
                // request can be null here when the exception came from validation, so the source
                // name falls back to an empty string.
                string sourceSnapshotName = request != null ? request.SourceSnapshotName : string.Empty;
                // Picks the event severity. Success logs the completion message. A failure whose
                // text contains "another transfer is in progress", matched case-insensitively, is
                // logged as a warning. Any other failure is logged as an error with the system,
                // volume, error code and message.
                if (response.Message.SDError == 0)
                {
                    PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_SNAPMIRROR, MessageID.MSG_SDW_UPDATE_MIRROR_COMPLETE, new string[] { sourceSnapshotName, destinationSnapshotName });
                }
                else if (response.Message.Message.ToLower().Contains("another transfer is in progress"))
                {
                    PelnetiaLogger.LogEvent(EventLogEntryType.Warning, MessageID.CAT_SDW_SVCEVENT_SNAPMIRROR, MessageID.ERR_SDW_UPDATE_MIRROR, new string[] { sourceSnapshotName, storageSystemName, storageVolumeName, response.Message.SDError.ToString(), response.Message.Message });
                }
                else
                {
                    PelnetiaLogger.LogEvent(EventLogEntryType.Error, MessageID.CAT_SDW_SVCEVENT_SNAPMIRROR, MessageID.ERR_SDW_UPDATE_MIRROR, new string[] { sourceSnapshotName, storageSystemName, storageVolumeName, response.Message.SDError.ToString(), response.Message.Message });
                }
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        #endregion SDSnapmirrorUpdate
    }
}
