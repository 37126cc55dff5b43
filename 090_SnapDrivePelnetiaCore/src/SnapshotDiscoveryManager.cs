/*
 * Discovers storage snapshots for two request shapes and returns them as response objects carrying
 * an error code and message. The list-info path either queries one named storage system and volume
 * directly, or maps a storage resource to a storage-system graph and queries every volume of its
 * first storage system. On the direct path, a storage system that has no id or is in Classic mode
 * goes to a legacy discovery proxy instead. The multi-snapshot path builds one task input per
 * storage system and runs each through ProcessSnapshotRequestTask in parallel. It waits for all of
 * them and merges their snapshots and errors into one response. Both public entry points catch
 * exceptions and return error responses instead.
 */
using System;
using System.Security.Principal;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;
using SnapDrive.Proxy;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Collections;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Common.Infrastructure;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// The class holds no fields, so the parallel discovery tasks share only their own task inputs
    /// and the static logger and service providers they call.
    /// </summary>
    public static class SnapshotDiscoveryManager
    {
        #region IServiceContract

        /// <summary>
        /// Chooses the route from the request. When Snapshot names both a storage system and a
        /// volume, that pair is queried directly. Otherwise the request is validated, and its
        /// StorageResource is mapped to a graph whose first storage system is queried. An exception
        /// from either route is caught and replaced by an error response built by
        /// SnapshotDiscoveryHelper.
        /// </summary>
        public static SDDiscoverySnapshotListInfoResponse DiscoverSnapshots(
            SDDiscoverySnapshotListInfoRequest request)
        {
            SDDiscoverySnapshotListInfoResponse response = null;
            // Declared outside the try so the finally block can reach it whichever route ran; on
            // the direct route it is never assigned and stays null.
            StorageSystemResourceGraphInfo graph = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                if (request.Snapshot != null &&
                    !string.IsNullOrEmpty(request.Snapshot.StorageSystemName) &&
                    !string.IsNullOrEmpty(request.Snapshot.StorageVolumeName))
                {
                    response = GetSnapshotsForStorageSystem(request);
                }
                else
                {
                    SnapshotDiscoveryHelper.ValidateRequest(request);

                    // The graph is built from a one-element list, and GetSnapshotsForShares reads
                    // only its first entry.
                    graph = ResourceGraphHelper.GetStorageSystemIndexedGraph(
                        new List<SDStorageResource>() { request.StorageResource });

                    response = GetSnapshotsForShares(request, graph);
                }
            }
            catch (Exception ex)
            {
                response = SnapshotDiscoveryHelper.GenerateErrorResponse(request, ex);
            }
            finally
            {
                graph = graph.Release();
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Discovers the snapshot list info
        /// </summary>
        /// <param name="request">Discover snaphot info request</param>
        /// <returns>Discover snapshot info response</returns>
        public static SDDiscoverSnapshotsResponse DiscoverSnapshots(SDDiscoverSnapshotsRequest request)
        {
            // Starts as a success with error 0 and empty text, so that per-system errors merged
            // later in ProcessDiscoverSnapShotTaskResult can be written over or appended to it.
            SDDiscoverSnapshotsResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // A null request, a null Snapshots collection or an empty one is rejected with a
                // PelnetiaException. It is logged here, then turned into an error response by the
                // catch below.
                if (request == null || request.Snapshots == null ||
                    request.Snapshots.Count() <= 0)
                {
                    PelnetiaException exception =
                        new PelnetiaException(SDResources.SNAPSHOT_INVALIDSNA_444,
                                                SDResources.SNAPSHOT_PLEASECHEC_445);
                    PelnetiaLogger.LogError(exception);
                    throw exception;
                }
                response = new SDDiscoverSnapshotsResponse();
                response.Message = new SDMessage();
                response.Message.SDError = 0;
                response.Message.Message = string.Empty;
                // Groups the requested snapshots into one task input per storage system id, so
                // each storage system in the map is queried by exactly one task.
                Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> discoverSnapTaskList =
                    DiscoverSnapshotsHelper.CreateDiscoverSnapshotsTaskMap(request, response);
                // With nothing to query, the response is returned as a success without Snapshots
                // ever being assigned.
                if( discoverSnapTaskList == null ||
                    discoverSnapTaskList.Count() <= 0)
                {
                    return response;
                }
                List<Task<SDDiscoverySnapshotListInfoResponse>> taskList = new List<Task<SDDiscoverySnapshotListInfoResponse>>();
                foreach (KeyValuePair<SDStorageSystemId, DiscoverSnapshotsTaskInput> keyValue in discoverSnapTaskList)
                {
                    DiscoverSnapshotsTaskInput param = keyValue.Value;
                    // Tasks are created unstarted, with the task input as their state object.
                    // ProcessDiscoverSnapShotTaskResult later reads that state back through
                    // AsyncState to name the storage system in its traces.
                    Task<SDDiscoverySnapshotListInfoResponse> task = new Task<SDDiscoverySnapshotListInfoResponse>(ProcessSnapshotRequestTask, param);
                    taskList.Add(task);
                }
                //Start discover snapshot task
                Parallel.ForEach(taskList, task => task.Start());
                //Wait for all task to complete
                Task.WaitAll(taskList.ToArray());
                //process and get task result
                List<SDStorageSnapshot> snapShotList = ProcessDiscoverSnapShotTaskResult(taskList, response);
                // The merge has already folded task errors into response.Message. A successful
                // response can therefore carry both a non-zero error and the snapshots from
                // storage systems that succeeded.
                response.Snapshots = snapShotList.ToArray();
                if (discoverSnapTaskList != null)
                {
                    discoverSnapTaskList.Clear();
                }
                if (taskList != null)
                {
                    taskList.Clear();
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere above replaces the whole response and discards any snapshots
                // already gathered. This includes an AggregateException that Task.WaitAll raises
                // for a faulted task.
                response = SnapshotDiscoveryHelper.GenerateDiscoverSnapshotsErrorResponse(request, ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Queries snapshots on every volume of the graph's first storage system and labels each
        /// snapshot with the request's StorageResource. It has no catch of its own, so the
        /// PelnetiaExceptions thrown here reach the catch in DiscoverSnapshots.
        /// </summary>
        private static SDDiscoverySnapshotListInfoResponse GetSnapshotsForShares(
            SDDiscoverySnapshotListInfoRequest request,
            StorageSystemResourceGraphInfo graph)
        {
            SDDiscoverySnapshotListInfoResponse response = new SDDiscoverySnapshotListInfoResponse();
            GetSnapshotResponse snapshotResponse = null;
            response.Message = new SDMessage();
            response.Message.SDError = 0;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // A null or empty graph throws before any provider call, with the storage resource
                // named in the message.
                if (graph == null || graph.StorageSystemResourceGraph == null ||
                    graph.StorageSystemResourceGraph.Count <= 0)
                {
                    PelnetiaException exception =
                        new PelnetiaException(
                            string.Format(
                            SDResources.SNAPSHOT_STORAGELAY_447,
                            request.StorageResource.ToString()));
                    PelnetiaLogger.LogError(exception);
                    throw exception;
                }
                // Only the first key and the first value are read, so any further storage systems
                // in the graph would be ignored.
                string storageSystemId = graph.StorageSystemResourceGraph.Keys.ElementAt(0);
                PelnetiaLogger.LogTrace(
                    string.Format("Storagesystem: {0}", storageSystemId));
                IEnumerable<string> volList =
                    graph.StorageSystemResourceGraph.Values.ElementAt(0).GetStorageVolumeList();
                // This check also guards the Aggregate call below, which throws on an empty
                // sequence.
                if (volList == null || volList.Count() <= 0)
                {
                    PelnetiaException exception =
                        new PelnetiaException(string.Format(
                        SDResources.SNAPSHOT_NOSTORAGEV_448,
                        request.StorageResource.ToString()));
                    PelnetiaLogger.LogError(exception);
                    throw exception;
                }

                // Joins the names with commas for the trace; for example, vol1 and vol2 become
                // vol1,vol2.
                PelnetiaLogger.LogTrace(string.Format("Snapshots will be enumerated from the following volumes {0}",
                    volList.Aggregate((vol, volappend) => { return vol + "," + volappend; })));

                // Stays an empty string when the request names no snapshot; otherwise the given
                // name is forwarded to the provider together with the volume list.
                string snapshot = string.Empty;
                if (request.Snapshot != null &&
                    !string.IsNullOrEmpty(request.Snapshot.SnapshotName))
                {
                    snapshot = request.Snapshot.SnapshotName;
                    PelnetiaLogger.LogTrace(string.Format("Snapshot: {0}", snapshot));
                }

                GetSnapshotRequest snapshotRequest =
                   new GetSnapshotRequest(storageSystemId, volList, snapshot);
                snapshotResponse =
                    StorageServiceProviderFactory.SnapshotMgmtServiceProvider.GetSnapshot(snapshotRequest);
                // The provider's error code is copied before the results are checked, so an empty
                // result can still return a non-zero error without throwing.
                response.Message.SDError = snapshotResponse.Result.SDError;

                if (snapshotResponse.SnapshotResults == null ||
                   snapshotResponse.SnapshotResults.Count <= 0)
                {
                    PelnetiaLogger.LogError(
                        string.Format("No snapshots found for {0}",
                         request.StorageResource.ToString()));
                    // An empty result is not raised as an exception here. The response goes back
                    // with Snapshots unassigned and whatever code the provider reported.
                    return response;
                }
                List<SDStorageSnapshot> snapshotList = GenerateResponse(snapshotResponse, request);
                response.Snapshots = snapshotList.ToArray();
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Handles a request that names a storage system and a volume directly. A storage system
        /// with no id, or one in Classic mode, is forwarded whole to the legacy discovery service.
        /// Any other storage system is queried through the snapshot provider for that single
        /// volume.
        /// </summary>
        private static SDDiscoverySnapshotListInfoResponse GetSnapshotsForStorageSystem(
           SDDiscoverySnapshotListInfoRequest request)
        {
            SDDiscoverySnapshotListInfoResponse response = new SDDiscoverySnapshotListInfoResponse();
            GetSnapshotResponse snapshotResponse = null;
            response.Message = new SDMessage();
            response.Message.SDError = 0;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // The name must resolve here; otherwise a PelnetiaException carrying the name is
                // thrown, and DiscoverSnapshots converts it into an error response.
                SDNetworkResourceId id = NetworkResourceIdCache.Resolve(request.Snapshot.StorageSystemName);

                if (id == null)
                {
                    PelnetiaException exception =
                                 new PelnetiaException(string.Format(
                                 SDResources.SNAPSHOT_NOSTORAGEV_449,
                                 request.Snapshot.StorageSystemName));
                    PelnetiaLogger.LogError(exception);
                    throw exception;
                }

                // DiscoverSnapshots only takes this route with a non-empty storage system name, so
                // this branch is entered on every call from there.
                if (!String.IsNullOrEmpty(request.Snapshot.StorageSystemName))
                {
                    SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.Snapshot.StorageSystemName);

                    // A storage system id that cannot be found is treated like a Classic one, so
                    // both go to the legacy service.
                    if (storageSystemId == null || storageSystemId.Mode == "Classic")
                    {
                        //Legacy support
                        try
                        {
                            // The channel is disposed by the using block before the response is
                            // returned. The legacy service receives the original request
                            // unchanged.
                            using (SdChannel<SDDiscovery_v10Channel> channel = SdProxyFactory.GetDiscoveryProxy())
                            {
                                PelnetiaLogger.LogInfo("Calling legacy API to Discover snapshot list info");
                                response = channel.Proxy.SDDiscoverySnapshotListInfo(request);
                            }
                        }
                        catch (Exception ex)
                        {
                            PelnetiaLogger.LogTrace("Catch a Exception when calling legacy API to Discover snapshot list info.");
                            // Legacy failures are converted by this class's own
                            // GenerateErrorResponse and returned here. They do not reach the catch
                            // in DiscoverSnapshots, which would use SnapshotDiscoveryHelper
                            // instead.
                            response = GenerateErrorResponse(request, ex);
                        }
                        return response;
                    }
                }

                {
                    // Only the single volume named in the request is queried.
                    IEnumerable<string> volList = new List<string>() { request.Snapshot.StorageVolumeName };

                    if (volList == null || volList.Count() <= 0)
                    {
                        PelnetiaException exception =
                            new PelnetiaException(string.Format(
                            SDResources.SNAPSHOT_NOSTORAGEV_448,
                            request.Snapshot.StorageSystemName));
                        PelnetiaLogger.LogError(exception);
                        throw exception;
                    }

                    string snapshot = string.Empty;
                    if (request.Snapshot != null &&
                        !string.IsNullOrEmpty(request.Snapshot.SnapshotName))
                    {
                        snapshot = request.Snapshot.SnapshotName;
                        PelnetiaLogger.LogTrace(string.Format("Snapshot: {0}", snapshot));
                    }

                    // Unlike GetSnapshotsForShares, the storage system is passed under the name
                    // given in the request, not as a graph key.
                    GetSnapshotRequest snapshotRequest =
                       new GetSnapshotRequest(request.Snapshot.StorageSystemName, volList, snapshot);
                    snapshotResponse =
                        StorageServiceProviderFactory.SnapshotMgmtServiceProvider.GetSnapshot(snapshotRequest);
                    response.Message.SDError = snapshotResponse.Result.SDError;

                    if (snapshotResponse.SnapshotResults == null ||
                       snapshotResponse.SnapshotResults.Count <= 0)
                    {
                        // StorageResource may be null on this route, so the log falls back to the
                        // storage system name.
                        PelnetiaLogger.LogError(
                            string.Format("No snapshots found for {0}",
                             request.StorageResource != null ? request.StorageResource.ToString() : request.Snapshot.StorageSystemName));
                        return response;
                    }
                    // The request overload sets each snapshot's AccessPoint to
                    // request.StorageResource, which on this route may be null.
                    List<SDStorageSnapshot> snapshotList = GenerateResponse(snapshotResponse, request);
                    response.Snapshots = snapshotList.ToArray();
                    return response;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Builds the snapshot list for one storage-system task, giving each snapshot the storage
        /// resource that maps to its volume. Every AccessPointMap entry whose value equals the
        /// volume adds its own set of that volume's snapshots. Only when none matches is
        /// SecondaryAccessPointMap searched, and its first match is taken. Without any match, the
        /// snapshots are still added, with a null access point.
        /// </summary>
        private static List<SDStorageSnapshot> GenerateResponse(
           GetSnapshotResponse getSnapshotResponse, DiscoverSnapshotsTaskInput param)
        {
            List<SDStorageSnapshot> snapshotList = new List<SDStorageSnapshot>();
            try
            {
                PelnetiaLogger.LogBeginFunction();
                foreach (GetSnapshotResult getSnapResult in getSnapshotResponse.SnapshotResults)
                {
                    if (getSnapResult == null ||
                        getSnapResult.Snapshots == null ||
                        getSnapResult.Snapshots.Count <= 0)
                    {
                        PelnetiaLogger.LogError(
                            string.Format("No snapshots found for volume: {0}", getSnapResult.Volume));
                        continue;
                    }
                    //Find the resource corresponding to the volume
                    bool bFound = false;
                    // For example, with AccessPointMap entries A to vol1 and B to vol1, and three
                    // snapshots on vol1, six entries are produced: three pointing at A and three
                    // at B.
                    if (param != null &&
                        param.AccessPointMap != null &&
                        param.AccessPointMap.Count() > 0)
                    {
                        foreach (KeyValuePair<SDStorageResource, string> map in param.AccessPointMap)
                        {
                            if (getSnapResult.Volume == map.Value)
                            {
                                AddSnapshotsToList(getSnapResult, map.Key, snapshotList);
                                bFound = true;
                            }
                        }
                    }
                    // On this path the volume's snapshots are added exactly once, whether or not a
                    // secondary entry was found.
                    if (!bFound)
                    {
                        SDStorageResource accessPoint = null;
                        if( param != null && 
                            param.SecondaryAccessPointMap != null && param.SecondaryAccessPointMap.Count() > 0 )
                        {
                            foreach( KeyValuePair<SDStorageResource, string> secondaryAccessPoint in param.SecondaryAccessPointMap)
                            {
                                if( getSnapResult.Volume== secondaryAccessPoint.Value)
                                {
                                    accessPoint = secondaryAccessPoint.Key;
                                    break;
                                }
                            }
                        }
                        AddSnapshotsToList(getSnapResult, accessPoint, snapshotList);
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return snapshotList;
        }

        /// <summary>
        /// Appends one SDStorageSnapshot per source snapshot, each holding a new SDSnapshot built
        /// from the source. Assigning AccessPoint on that new object leaves the provider's object
        /// alone, which lets the same snapshots appear under several access points.
        /// </summary>
        private static void AddSnapshotsToList(GetSnapshotResult result, SDStorageResource accesspoint, List<SDStorageSnapshot> snapshotList)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                foreach (SDSnapshot snap in result.Snapshots)
                {
                    SDStorageSnapshot sdStorageSnap = new SDStorageSnapshot();
                    sdStorageSnap.Snapshot = new SDSnapshot(snap);
                    sdStorageSnap.Snapshot.AccessPoint = accesspoint;
                    sdStorageSnap.SnapshotUniqueId = snap.SnapshotInstanceUuid;
                    sdStorageSnap.PercentUsed = (int)snap.PercentageOfUsedBlocks.Value;
                    // CreationTime is filled from the snapshot's AccessTime value.
                    sdStorageSnap.CreationTime = (UInt64)snap.AccessTime.Value;
                    snapshotList.Add(sdStorageSnap);
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Builds the list for the single-resource routes. Unlike the task overload, it reuses each
        /// provider snapshot object and sets its AccessPoint directly. Every snapshot from every
        /// volume therefore gets the same access point, request.StorageResource.
        /// </summary>
        private static List<SDStorageSnapshot> GenerateResponse(
            GetSnapshotResponse getSnapshotResponse, SDDiscoverySnapshotListInfoRequest request)
        {
            List<SDStorageSnapshot> snapshotList = new List<SDStorageSnapshot>();
            foreach (GetSnapshotResult getSnapResult in getSnapshotResponse.SnapshotResults)
            {
                if (getSnapResult == null ||
                    getSnapResult.Snapshots == null ||
                    getSnapResult.Snapshots.Count <= 0)
                {
                    PelnetiaLogger.LogError(
                        string.Format("No snapshots found for volume: {0}", getSnapResult.Volume));
                    continue;
                }
                foreach (SDSnapshot snap in getSnapResult.Snapshots)
                {
                    SDStorageSnapshot sdStorageSnap = new SDStorageSnapshot();
                    sdStorageSnap.Snapshot = snap;
                    sdStorageSnap.Snapshot.AccessPoint = request.StorageResource;
                    sdStorageSnap.SnapshotUniqueId = snap.SnapshotInstanceUuid;
                    sdStorageSnap.PercentUsed = (int)snap.PercentageOfUsedBlocks.Value;
                    sdStorageSnap.CreationTime = (UInt64)snap.AccessTime.Value;
                    snapshotList.Add(sdStorageSnap);
                }
            }
            return snapshotList;
        }

        /// <summary>
        /// Body of each discovery task, which receives its DiscoverSnapshotsTaskInput as the task
        /// state object. A null or wrongly typed input yields an empty success response. An
        /// exception from the provider or from list building is turned into error 102, with the
        /// storage system name and the exception text in the message.
        /// </summary>
        private static SDDiscoverySnapshotListInfoResponse ProcessSnapshotRequestTask(object input)
        {
            SDDiscoverySnapshotListInfoResponse response = new SDDiscoverySnapshotListInfoResponse();
            DiscoverSnapshotsTaskInput discoverSnapShotInput = input as DiscoverSnapshotsTaskInput;
            GetSnapshotResponse snapshotResponse = null;
            response.Message = new SDMessage();
            response.Message.SDError = 0;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                /// <summary>
                /// Sanity checks on the input params.
                /// </summary>
                if (discoverSnapShotInput == null)
                {
                    return response;
                }
                // Removes repeated volume names before the provider request; for example, vol1,
                // vol1, vol2 becomes vol1, vol2.
                IEnumerable<string> volumeNames = discoverSnapShotInput.VolumeNames.Distinct();
                //create get snapshot request
                GetSnapshotRequest snapshotRequest =
                    new GetSnapshotRequest(discoverSnapShotInput.StorageSystem,
                                                volumeNames, discoverSnapShotInput.SnapshotNames, discoverSnapShotInput.SnapshotVersionUuids);
                snapshotResponse = StorageServiceProviderFactory.SnapshotMgmtServiceProvider.GetSnapshot(snapshotRequest);
                response.Message.SDError = snapshotResponse.Result.SDError;
                if (snapshotResponse.SnapshotResults == null ||
                   snapshotResponse.SnapshotResults.Count <= 0)
                {
                    PelnetiaLogger.LogError(
                        string.Format("No snapshots found for {0}",
                         snapshotRequest.StorageSystemId.ToString()));
                    return response;
                }
                List<SDStorageSnapshot> snapshotList = GenerateResponse(snapshotResponse, discoverSnapShotInput);
                response.Snapshots = snapshotList.ToArray();
                return response;
            }
            catch (Exception ex)
            {
                response.Message = new SDMessage();
                // 102 is the same code GenerateErrorResponse uses for exceptions that are not
                // PelnetiaException.
                response.Message.SDError = 102;
                string resourceName = discoverSnapShotInput.StorageSystem;
                if (string.IsNullOrEmpty(resourceName))
                    resourceName = string.Empty;
                response.Message.Message = string.Format(SDResources.GETSDSNA_SNAPHOTENU_5, resourceName, ex.Message);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Merges the tasks in list order into one snapshot list and folds their errors into
        /// response.Message. Each non-zero SDError overwrites the response code, so the last
        /// failing task's code wins, and messages are joined by new lines. For example, errors 102
        /// and 5 with texts x and y leave SDError 5 and the message x, a newline, then y. A task's
        /// snapshots are added even when that task also reported an error.
        /// </summary>
        private static List<SDStorageSnapshot> ProcessDiscoverSnapShotTaskResult(List<Task<SDDiscoverySnapshotListInfoResponse>> taskList, SDDiscoverSnapshotsResponse response)
        {
            List<SDStorageSnapshot> snapshotList = new List<SDStorageSnapshot>();
            try
            {
                PelnetiaLogger.LogBeginFunction();
                foreach (Task<SDDiscoverySnapshotListInfoResponse> task in taskList)
                {
                    // AsyncState is the input passed when the task was created in
                    // DiscoverSnapshots. It is used here to skip stateless tasks and to name the
                    // storage system in traces.
                    DiscoverSnapshotsTaskInput param = task.AsyncState as DiscoverSnapshotsTaskInput;
                    if (param == null)
                    {
                        PelnetiaLogger.LogTrace("Input for discover snaphot task is null");
                        continue;
                    }
                    string resource = string.Empty;
                    if (!String.IsNullOrEmpty(param.StorageSystem))
                    {
                        resource = param.StorageSystem;
                    }
                    PelnetiaLogger.LogTrace(string.Format("Snapshots for resource: {0}", resource));
                    // Task.WaitAll has already returned for all tasks before this method runs, so
                    // reading Result does not wait.
                    SDDiscoverySnapshotListInfoResponse resp = task.Result;
                    if (!task.IsCompleted || resp == null)
                    {
                        //Task completed with error
                        PelnetiaLogger.LogTrace(
                            string.Format(SDResources.GETSDSNA_NOSNAPSHOT_3, resource));
                        continue;
                    }
                    if (resp.Message != null &&
                        resp.Message.SDError != 0)
                    {
                        response.Message.SDError = resp.Message.SDError;
                        if (!string.IsNullOrEmpty(response.Message.Message))
                        {
                            response.Message.Message = response.Message.Message + Environment.NewLine;
                        }
                        response.Message.Message += resp.Message.Message;
                    }
                    // A task with no snapshots only logs a trace and contributes nothing to the
                    // merged list.
                    if (resp.Snapshots == null ||
                        resp.Snapshots.Count() <= 0)
                    {
                        PelnetiaLogger.LogTrace(
                            string.Format(SDResources.GETSDSNA_NOSNAPSHOT_3, resource));
                        continue;
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace(
                            string.Format(
                            "Snapshots exist for resource: {0}", resource));
                        snapshotList.AddRange(resp.Snapshots);
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return snapshotList;
        }

        /// <summary>
        /// Keeps the code and text of an PelnetiaException. Any other exception is reported as error 102
        /// with a generated description.
        /// </summary>
        public static SDDiscoverySnapshotListInfoResponse GenerateErrorResponse(SDDiscoverySnapshotListInfoRequest request,
                    Exception ex)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                SDDiscoverySnapshotListInfoResponse resp = new SDDiscoverySnapshotListInfoResponse();
                if (ex is PelnetiaException)
                {
                    // Relies on PelnetiaException converting to SDMessage, so its own code and text are
                    // kept.
                    resp.Message = (PelnetiaException)ex;
                }
                else
                {
                    resp.Message = new SDMessage();
                    resp.Message.SDError = 102;
                    resp.Message.Message = PelnetiaException.GetErrorDescription(ex, false);
                }
                return resp;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion
    }
}
