/*
 * Runs a snapshot backup from request to reply. Backup validates the request, groups its resources
 * by storage system, starts one task per system that issues a single CreateSnapshot call for all
 * of that system's volumes, waits for them all, merges their replies and optionally updates
 * mirrors. An exception anywhere in these steps is turned into an error reply, and the outcome is
 * written to the event log. The backup strategy is looked up from the type of the first resource
 * in the request.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.Configuration;

namespace SnapDrive.Pelnetia.Core
{
    public static class BackupManager
    {
        /// <summary>
        /// Exceptions from validation, graph building, backup and mirror update are caught and
        /// turned into an error reply, so the finally block below has a Message to read.
        /// </summary>
        public static SDSnapshotCreateResponse Backup(SDSnapshotCreateRequest request)
        {
            SDSnapshotCreateResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Must run before the start event is logged, since it may fill in the snapshot
                // name that event records.
                BackupHelpers.ValidateRequest(request);

                PelnetiaLogger.LogEvent(EventLogEntryType.Information,
                                                                 (long)EventCategories.Backup,
                                                                 (long)PelnetiaEventCodes.BACKUP_STARTED,
                                                                 request.SnapshotCreateParams.SnapshotName);
                StorageSystemResourceGraphInfo graph = GetStorageSystemIndexedGraph(request);

                response = BackupResources(request, graph);

                // The mirror update runs only when the flag is both specified and true, and it
                // runs whatever error code the backup reply carries.
                if (request.SnapshotCreateParams != null && request.SnapshotCreateParams.UpdateSnapmirrorSpecified && request.SnapshotCreateParams.UpdateSnapmirror)
                {
                    PelnetiaLogger.LogTrace("Update Mirror = true. Invoking update mirrors for the resource graph");
                    ReplicationHelper.UpdateMirrorsForResourceGraph(graph, request.SnapshotCreateParams.SnapshotName);
                    PelnetiaLogger.LogTrace("Update mirros-Done");
                }
            }
            catch (Exception ex)
            {
                response = BackupHelpers.GenerateErrorResponse(request, ex);
            }
            finally
            {
                // Events are written only for requests that have resources, so a request rejected
                // for having none gets no event-log entry. The first resource's name stands for
                // the whole request.
                bool hasResource = request != null && request.SnapshotCreateParams != null && request.SnapshotCreateParams.StorageResources != null && request.SnapshotCreateParams.StorageResources.Count() > 0;
                if (hasResource)
                {
                    // Success logs BACKUP_SUCCESS. A failure whose text contains "No more
                    // snapshots available" is logged under a separate numeric event code, and any
                    // other failure is logged under BACKUP_FAILED.
                    if (response.Message.SDError == (int)SDErrorCodes.SUCCESS)
                        PelnetiaLogger.LogEvent(EventLogEntryType.Information,
                                                                         (long)EventCategories.Backup,
                                                                         (long)PelnetiaEventCodes.BACKUP_SUCCESS,
                                                                         request.SnapshotCreateParams.SnapshotName,
                                                                         request.SnapshotCreateParams.StorageResources[0].ResourceName);
                    else if (response.Message.Message.Contains("No more snapshots available"))
                        PelnetiaLogger.LogEvent(EventLogEntryType.Error,
                                                                         (long)EventCategories.Backup,
                                                                         3221487634L,
                                                                         request.SnapshotCreateParams.StorageResources[0].ResourceName,
                                                                         request.SnapshotCreateParams.SnapshotName,
                                                                         response.Message.SDError.ToString(),
                                                                         response.Message.Message);
                    else
                        PelnetiaLogger.LogEvent(EventLogEntryType.Error,
                                                                         (long)EventCategories.Backup,
                                                                         (long)PelnetiaEventCodes.BACKUP_FAILED,
                                                                         request.SnapshotCreateParams.StorageResources[0].ResourceName,
                                                                         request.SnapshotCreateParams.SnapshotName,
                                                                         response.Message.SDError.ToString(),
                                                                         response.Message.Message);
                }
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Builds the resource graph for the requested resources, then splits it per storage
        /// system.
        /// </summary>
        static StorageSystemResourceGraphInfo GetStorageSystemIndexedGraph(SDSnapshotCreateRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                ResourceGraphInfo resourceGraph = ResourceGraphHelper.GetResourceGraphInfo(request.SnapshotCreateParams.StorageResources, false);
                string nesteddetails = string.Empty;
                ResourceLayOutState state = resourceGraph.GetResourceLayOutState(out nesteddetails);
                // If the layout is wholly or partly unknown, the backup goes on only when
                // DeleteAllOnOneFailure is specified and set to false. When the flag is absent or
                // true the method throws, and Backup turns that into an error reply.
                if (state == ResourceLayOutState.error || state == ResourceLayOutState.partial)
                {
                    if (request.SnapshotCreateParams.DeleteAllOnOneFailureSpecified && !request.SnapshotCreateParams.DeleteAllOnOneFailure)
                    {
                        nesteddetails = string.Format("Storage layout could not be determined for some of the resources." + Environment.NewLine + "The backup will be attempted as 'DeleteAllOnOneFailure' flag is indicated as false. {0}", nesteddetails);
                        PelnetiaLogger.LogError(nesteddetails);
                    }
                    else
                    {
                        PelnetiaException nsfex = new PelnetiaException(SDResources.BACKUPHE_BACKUPOPER_348 + Environment.NewLine + nesteddetails, SDResources.BACKUPMA_PLEASEMAKE_349);
                        PelnetiaLogger.LogError(nsfex.Message);
                        throw nsfex;
                    }
                }

                StorageSystemResourceGraphInfo storageSystemIndexedGraph = ResourceGraphHelper.GetResourceGraphInfoPerStorageSystem(resourceGraph);
	            return storageSystemIndexedGraph;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Picks the strategy from the first resource and builds one unstarted task per storage
        /// system in the graph. Each task gets a BackupTaskInputData holding that system's key, the
        /// request and that system's part of the graph.
        /// </summary>
        static SDSnapshotCreateResponse BackupResources(SDSnapshotCreateRequest request, StorageSystemResourceGraphInfo graph)
        {
            SDSnapshotCreateResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                List<System.Threading.Tasks.Task<SDSnapshotCreateResponse>> taskList = new List<System.Threading.Tasks.Task<SDSnapshotCreateResponse>>();

                ResourceType resourceType = BackupHelpers.GetResourceType(request);

                IBackupStrategy backupStrategy = BackupStrategyManager.GetBackupStrategy(resourceType);                

                foreach (KeyValuePair<string, ResourceGraphInfo> grouping in graph.StorageSystemResourceGraph)
                {
                    bool subGroupingIsNeeded = backupStrategy.IsSubGroupingNeeded;

                    BackupTaskInputData taskData = new BackupTaskInputData(grouping.Key, request, grouping.Value);

                    System.Threading.Tasks.Task<SDSnapshotCreateResponse> backupTask = new System.Threading.Tasks.Task<SDSnapshotCreateResponse>(BackupStorageSystemResources, taskData);

                    taskList.Add(backupTask);
                }

                // Parallel.ForEach only starts the tasks, and WaitAll then blocks until every one
                // has finished. If any task faulted or was cancelled, WaitAll throws an
                // AggregateException, which reaches the catch in Backup instead of
                // GenerateResponse.
                Parallel.ForEach<System.Threading.Tasks.Task<SDSnapshotCreateResponse>>(taskList, (task) => { task.Start(); });

                System.Threading.Tasks.Task.WaitAll(taskList.ToArray());

                response = BackupHelpers.GenerateResponse(graph, taskList);

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Task body, run once per storage system; taskInput is the BackupTaskInputData passed when
        /// the task was created.
        /// </summary>
        static SDSnapshotCreateResponse BackupStorageSystemResources(object taskInput)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                BackupTaskInputData taskData = taskInput as BackupTaskInputData;

                IBackupStrategy backupStrategy = BackupStrategyManager.GetBackupStrategy(BackupHelpers.GetResourceType(taskData.Request));
                bool preBackupProcessingIsNeeded = backupStrategy.PreBackupProcessingNeeded;

                PelnetiaLogger.LogTrace("Invoking createsnapshot on SnapshotMgmtServiceProvider..");
                // One call covers every volume of this storage system under the request's snapshot
                // name, built by GetCreateSnapshotRequest.
                CreateSnapshotResponse createSnapshotResponse = Storage.StorageServiceProviderFactory.SnapshotMgmtServiceProvider.CreateSnapshot(taskData.GetCreateSnapshotRequest());

                bool postBackupProcessingIsNeeded = backupStrategy.PreBackupProcessingNeeded;
                PelnetiaLogger.LogTrace("Generating response");
                SDSnapshotCreateResponse response = BackupHelpers.GenerateResponse(taskData, createSnapshotResponse);
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
