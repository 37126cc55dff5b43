/*
 * Renames one snapshot on one or more storage volumes. It accepts two request shapes: entries that
 * name a storage system and a volume, and entries that describe resources through AccessPoint
 * objects. RenameSnapshot validates the request and chooses a path by looking only at the first
 * entry. If anything throws, it builds an error response with one failed result per entry. In both
 * paths the volumes are grouped by storage system, one RenameSnapshotRequest per storage system is
 * sent in parallel through SnapshotManagementServiceProvider, and the replies are collected in a
 * ConcurrentDictionary keyed by storage system. Each per-volume reply then becomes a
 * SnapshotRenameResult. Only the first entry's old and new snapshot names are sent, so every
 * volume is renamed from that one name to that one name.
 */
namespace SnapDrive.Pelnetia.Core
{
    using SnapDrive.Pelnetia.Common.Infrastructure;
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Pelnetia.Interfaces;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using System.Text;

    using SnapDrive.Pelnetia.Core.Storage;
    using SnapDrive.Resources;
    using SnapDriveEventMsgs;

    /// <summary>
    /// Defines the <see cref="RenameSnapshotHelper" />.
    /// Contains all the helper methods for Backup Rename operation
    /// </summary>
    public static class RenameSnapshotHelper
    {
        /// <summary>
        /// Handles Rename snapshot request
        /// </summary>
        /// <param name="request">Rename snapshot request object</param>
        /// <returns>Rename snapshot response object</returns>
        public static SDSnapshotsRenameResponse RenameSnapshot(SDSnapshotsRenameRequest request)
        {
            // Starts as an empty response, so the finally block always has an object to read, even
            // if an exception is thrown before either path assigns a result.
            SDSnapshotsRenameResponse response = new SDSnapshotsRenameResponse();

            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Validate request
                ValidateRequest(request);

                // ValidateRequest has already thrown for a null or empty request, so reading the
                // first entry here is guarded; the event records only that entry's old and new
                // names.
                PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_SNAPSHOT, MessageID.MSG_SDW_SNAPSHOT_RENAME, new String[] { request.inParams[0].OldSnapshot.SnapshotName, request.inParams[0].NewSnapshotName });

                // Check if StorageSystemName and Volume exist in the request .
                if (HasStorageSystemNameAndVolume(request))
                {
                    // The path is decided by the first entry alone; each path's validation then
                    // checks every entry against the rules of that path.
                    response = ProcessRenameSnapshotRequestStorageSystemName(request);
                }
                else
                {
                    //go with deprecated Storage Footprint
                    response = ProcessRenameSnapshotRequestAccessPoint(request);
                }
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError(@"RenameSnapshot failed with exception", exception);
                // The exception becomes a response with one failed result per input entry, each
                // carrying that entry's old snapshot locator, so the finally block below logs it
                // as a failure.
                response = GenerateErrorResponse(request, exception);
            }
            finally
            {
                // The outcome is rebuilt from the response rather than from whether an exception
                // occurred, so a partial failure returned by the helpers is still logged as an
                // error event. If the request was null or empty, the error response has no
                // results, so the outcome is marked as failed and the event names are left empty.
                bool success = true;
                string oldSnapshotName = string.Empty;
                string newSnapshotName = string.Empty;
                if ((request != null) && (request.inParams != null) && (request.inParams.Count() > 0))
                {
                    oldSnapshotName = request.inParams[0].OldSnapshot.SnapshotName;
                    newSnapshotName = request.inParams[0].NewSnapshotName;
                }
                else
                {
                    success = false;
                }
                string resourceName = string.Empty;
                string strResultBrief = string.Empty;
                string strResultLong = string.Empty;

                // Failed results are concatenated in order. For example, two results with SDError
                // 5 and message "x", and SDError 7 and an empty message, give brief "5,7," and
                // long "5-x;7-message is empty;".
                foreach (SnapshotRenameResult result in response.renameResults)
                {
                    // A result counts as failed only when SDError is nonzero; a result with
                    // SDError 0 never changes the outcome, whatever its message.
                    if (result.Message.SDError != 0)
                    {
                        success = false;
                        strResultBrief += result.Message.SDError.ToString() + ",";
                        strResultLong += result.Message.SDError.ToString()+"-";

                        if (!string.IsNullOrEmpty(result.Message.Message))
                        {
                            strResultLong += result.Message.Message + ";";
                        }
                        else
                        {
                            strResultLong += "message is empty;";
                        }

                        if (result.Snapshot != null)
                        {
                            // The resource label prefers StorageSystemName, then the AccessPoint
                            // resource name, and otherwise adds an empty segment, so each failed
                            // result that has a locator adds exactly one comma-terminated entry.
                            if (string.IsNullOrEmpty(result.Snapshot.StorageSystemName))
                            {
                                if (result.Snapshot.AccessPoint != null)
                                {
                                    resourceName += result.Snapshot.AccessPoint.ResourceName + ",";
                                }
                                else
                                {
                                    resourceName += ",";
                                }
                            }
                            else
                            {
                                resourceName += result.Snapshot.StorageSystemName + ",";
                            }
                        }
                    }
                }

                // Success holds only when the request had at least one entry and no result
                // reported a nonzero SDError.
                if (success)
                {
                    PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_SNAPSHOT, MessageID.MSG_SDW_SNAPSHOT_RENAME_COMPLETE, new String[] { oldSnapshotName, newSnapshotName });
                }
                else
                {
                    // The error event carries the old name, the new name, the resource list and
                    // both error strings, in that order.
                    PelnetiaLogger.LogEvent(EventLogEntryType.Error, MessageID.CAT_SDW_SVCEVENT_SNAPSHOT, MessageID.ERR_SDW_SNAPSHOT_RENAME, new String[] { oldSnapshotName, newSnapshotName, resourceName, strResultBrief, strResultLong });
                }
                
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Retrieves Storage System Indexed Graph
        /// </summary>
        /// <param name="storageResources">Storage Resources</param>
        /// <returns>Storage resource grouped by storage system Id</returns>
        private static StorageSystemResourceGraphInfo GetStorageSystemIndexedGraph(IEnumerable<SDStorageResource> storageResources)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Builds one resource graph covering every access point in the request, so the
                // layout check below judges them together.
                ResourceGraphInfo resourceGraph = ResourceGraphHelper.GetResourceGraphInfo(storageResources, false);

                string errorMessage = string.Empty;
                // Any layout state other than error is accepted; the error text from the out
                // parameter is appended to the resource message of the exception.
                ResourceLayOutState layOutState = resourceGraph.GetResourceLayOutState(out errorMessage);
                if (layOutState == ResourceLayOutState.error)
                {
                    PelnetiaException exception = new PelnetiaException(
                        SDResources.RENAMESN_RENAMEBACK_400 + errorMessage, SDResources.RENAMESN_RESOLUTION_401);

                    PelnetiaLogger.LogError(exception.Message);
                    throw exception;
                }

                // Regroups the graph by storage system; each key of StorageSystemResourceGraph
                // maps to the part of the graph that lives on that storage system.
                StorageSystemResourceGraphInfo storageSystemIndexedGraph =
                    ResourceGraphHelper.GetResourceGraphInfoPerStorageSystem(resourceGraph);

                return storageSystemIndexedGraph;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Rename Snapshot request Validation
        /// </summary>
        /// <param name="request">Rename snapshot request object</param>
        public static void ValidateRequest(SDSnapshotsRenameRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // A null request, a null inParams and an empty array all raise the same exception;
                // when RenameSnapshot catches it, the error response has no results.
                if ((request == null) || (request.inParams == null) || (request.inParams.Count() <= 0))
                {
                    PelnetiaException exception = new PelnetiaException(
                        SDResources.RENAMESN_ERRORINVAL_402, SDResources.BACKUPHE_PLEASECHEC_339);

                    PelnetiaLogger.LogError(exception);
                    throw exception;
                }

                // Check if StorageSystemName and Volume exist in the request.
                if (HasStorageSystemNameAndVolume(request))
                {
                    ValidateRequestStorageSystemName(request);
                }
                else
                {
                    ValidateRequestAccessPoint(request);
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Creates a response object that matches the request being submitted, i.e. generates a single response
        /// even if the request is for a vector.
        /// </summary>
        /// <param name="request">Original request received from client</param>
        /// <param name="ex">Exception (and message) that caused the failure</param>
        /// <returns>A response object populated with the exception details.</returns>
        public static SDSnapshotsRenameResponse GenerateErrorResponse(SDSnapshotsRenameRequest request, Exception ex)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                SDSnapshotsRenameResponse response = new SDSnapshotsRenameResponse();
                List<SnapshotRenameResult> results = new List<SnapshotRenameResult>();
                // A null request or null inParams iterates an empty array, so the response then
                // holds an empty result array instead of throwing.
                foreach (SnapshotRenameParams spec in ((request != null) && (request.inParams != null)) ? request.inParams : new SnapshotRenameParams[0])
                {
                    SnapshotRenameResult result = new SnapshotRenameResult();
                    result.Snapshot = spec.OldSnapshot;

                    // A PelnetiaException is cast straight to an SDMessage. Any other exception is
                    // mapped to SDK_UNEXPECTED_ERROR with its description and logged once per
                    // entry.
                    PelnetiaException pelnetiaEx = ex as PelnetiaException;
                    if (pelnetiaEx != null)
                    {
                        result.Message = (SDMessage)pelnetiaEx;
                    }
                    else
                    {
                        result.Message = new SDMessage();
                        result.Message.SDError = (int)SDKErrorCode.SDK_UNEXPECTED_ERROR;
                        result.Message.Message = PelnetiaException.GetErrorDescription(ex, false);
                        PelnetiaLogger.LogError(String.Format("SDError: {0}; Message: {1}",
                            result.Message.SDError, result.Message.Message));
                    }

                    results.Add(result);
                }

                response.renameResults = results.ToArray();

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Request Validation
        /// </summary>
        /// <param name="request">Rename snapshot request object</param>
        private static void ValidateRequestAccessPoint(SDSnapshotsRenameRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Every entry needs a snapshot name and either a volume name or an access point;
                // the first entry that lacks them stops validation.
                foreach (SnapshotRenameParams param in request.inParams)
                {
                    if (String.IsNullOrEmpty(param.OldSnapshot.SnapshotName) ||
                        (String.IsNullOrEmpty(param.OldSnapshot.StorageVolumeName) && (param.OldSnapshot.AccessPoint == null))
                        )
                    {
                        PelnetiaException exception = new PelnetiaException(
                            SDResources.REMOVEBA_ERRORINVAL_396, SDResources.BACKUPHE_PLEASECHEC_339);

                        PelnetiaLogger.LogError(exception.ToString());
                        throw exception;
                    }
                }

                SDStorageResource resource;

                StringBuilder specification = new StringBuilder("Resource specified for rename: ");
                specification.Append(Environment.NewLine);

                // Second pass: each entry's access point must pass IsValidForRename. The first
                // invalid one throws, after "Invalid Resource" has been added to the trace text.
                foreach (SnapshotRenameParams inParams in request.inParams)
                {
                    resource = inParams.OldSnapshot.AccessPoint;
                    if (!resource.IsValidForRename())
                    {
                        specification.Append("Invalid Resource").Append(Environment.NewLine);

                        PelnetiaException exception = new PelnetiaException(
                            SDResources.RENAMESN_ERRORINVAL_403, SDResources.RENAMESN_PLEASECHEC_404);

                        PelnetiaLogger.LogError(exception.ToString());
                        throw exception;
                    }

                    // The specification text grows with each valid resource and is traced after
                    // each one, so later traces repeat the earlier lines.
                    specification.Append(resource.ToString()).Append(Environment.NewLine);                    PelnetiaLogger.LogTrace(specification.ToString());
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Request Validation 
        /// </summary>
        /// <param name="request">Request to validate</param>
        private static void ValidateRequestStorageSystemName(SDSnapshotsRenameRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                foreach (SnapshotRenameParams param in request.inParams)
                {
                    // All three fields are required on every entry, not only on the first one that
                    // chose this path.
                    if (String.IsNullOrEmpty(param.OldSnapshot.SnapshotName) ||
                        String.IsNullOrEmpty(param.OldSnapshot.StorageVolumeName) ||
                        String.IsNullOrEmpty(param.OldSnapshot.StorageSystemName)
                        )
                    {
                        PelnetiaException exception = new PelnetiaException(
                            SDResources.RENAMESN_ERRORINVAL_405, SDResources.BACKUPHE_PLEASECHEC_339);

                        PelnetiaLogger.LogError(exception.ToString());
                        throw exception;
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Processes Rename Snapshot Request for deprecated AccessPoint
        /// </summary>
        /// <param name="request">Rename Snapshot request</param>
        /// <returns>Rename Snapshot Response object</returns>
        private static SDSnapshotsRenameResponse ProcessRenameSnapshotRequestAccessPoint(SDSnapshotsRenameRequest request)
        {
            SDSnapshotsRenameResponse response = new SDSnapshotsRenameResponse();
            List<SnapshotRenameResult> finalResults = new List<SnapshotRenameResult>();            
            try
            {
                try
                {
                    PelnetiaLogger.LogBeginFunction();

                    // Entries without an access point are left out here, so they have no matching
                    // result in the final array.
                    List<SDStorageResource> sdStorageResourceAccessPointList = new List<SDStorageResource>();
                    foreach (SnapshotRenameParams inParams in request.inParams)
                    {
                        if (inParams != null && inParams.OldSnapshot.AccessPoint != null)
                        {
                            sdStorageResourceAccessPointList.Add(inParams.OldSnapshot.AccessPoint);
                        }
                    }

                    // Only the first entry's names are used, so every storage system gets the same
                    // old and new names.
                    String newSnapshotName = request.inParams[0].NewSnapshotName;
                    string currentSnapshotName = request.inParams[0].OldSnapshot.SnapshotName;
                    var results = new ConcurrentDictionary<String, RenameSnapshotResponse>();

                    #region Checking for storage system 
                    StorageSystemResourceGraphInfo storageSystemIndexedGraph = null;
                    try
                    {
                        // A footprint failure returns an error response at once, with one failed
                        // result per entry. The inner catch would produce the same shape, but this
                        // logs a more specific message first.
                        storageSystemIndexedGraph = GetStorageSystemIndexedGraph(sdStorageResourceAccessPointList);
                    }
                    catch (Exception getStorageFootPrintException)
                    {
                        PelnetiaLogger.LogError(@"RenameSnapshot: Failed to get storage footprint for all resources in the request: " + request, getStorageFootPrintException);
                        response = GenerateErrorResponse(request, getStorageFootPrintException);
                        return response;
                    }

                    // A null graph is also turned into an error response, built from a
                    // NullReferenceException, so the caller sees failed results rather than an
                    // exception.
                    if (storageSystemIndexedGraph == null)
                    {
                        PelnetiaLogger.LogError(@"RenameSnapshot: Invalid storage footprint object for all resources in the request: " + request, null);
                        response = GenerateErrorResponse(request, new NullReferenceException("indexedGraphInfo"));
                        return response;
                    }
                    #endregion

                    // Sends one rename per storage system in parallel. The keys are unique, so
                    // each one is written once into the concurrent dictionary. If a call throws,
                    // Parallel.ForEach raises an AggregateException after all calls finish, and
                    // the inner catch turns the whole request into an error response.
                    Parallel.ForEach(
                        storageSystemIndexedGraph.StorageSystemResourceGraph,
                        new Action<KeyValuePair<string, ResourceGraphInfo>>(
                            (KeyValuePair<string, ResourceGraphInfo> kvp) =>
                            {
                                PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: Processing volumes from storage system : {0}", kvp.Key));
                                
                                IEnumerable<string> volumes = kvp.Value.GetStorageVolumeList();
                                RenameSnapshotRequest snapshotRequest = new RenameSnapshotRequest(volumes, currentSnapshotName, newSnapshotName, kvp.Key);
                                SnapshotManagementServiceProvider serviceProvider = new SnapshotManagementServiceProvider();
                                RenameSnapshotResponse snapshotResponse = serviceProvider.RenameSnapshot(snapshotRequest);
                                
                                results[kvp.Key] = snapshotResponse;
                                
                                PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: Key = '{0}', Response = {1}", kvp.Key, snapshotResponse));
                            }));

                    SnapshotRenameResult finalResult;
                    RenameSnapshotResult internalResult;
                    // Results are produced per resource in the graph, not per input entry, and
                    // only after every parallel call has finished.
                    foreach (KeyValuePair<string, ResourceGraphInfo> storageSystemToResourceGraph in storageSystemIndexedGraph.StorageSystemResourceGraph)
                    {
                        foreach (KeyValuePair<SDStorageResource, SDStorageObjectGraph> resourcegraph in storageSystemToResourceGraph.Value.ResourceGraph)
                        {
                            finalResult = new SnapshotRenameResult();
                            finalResult.Message = new SDMessage();
                            finalResult.Snapshot = new SnapshotLocator();
                            // Each result keeps the resource as its AccessPoint, so a failed
                            // result can still be matched to its resource.
                            finalResult.Snapshot.AccessPoint = resourcegraph.Key;

                            PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: storageSystemToResourceGraph.Key = '{0}'", storageSystemToResourceGraph.Key));

                            // A resource grouped under an empty storage system key gets an
                            // invalid-storage-resource error without any lookup.
                            if (!string.IsNullOrEmpty(storageSystemToResourceGraph.Key))
                            {
                                PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: resourcegraph.Value.Graph.Count() = '{0}'", resourcegraph.Value.Graph.Count()));

                                // A resource whose object graph is empty has no storage system
                                // volume to match, so it gets error text 408.
                                if(resourcegraph.Value.Graph.Count()!= 0)
                                {
                                    ISDStorageSystemResource storageSystemResource =
                                        resourcegraph.Value.GetStorageSystemResource();

                                    PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: storageSystemResource = '{0}'", storageSystemResource));

                                    if (storageSystemResource != null)
                                    {
                                        try
                                        {
                                            PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: storageSystemResource.Volume.Name = '{0}'", storageSystemResource.Volume.Name));
                                            // Picks the one per-volume reply whose volume name
                                            // matches exactly, with case counting. A missing key,
                                            // no match or more than one match all throw, and the
                                            // catch below records an invalid-storage-resource
                                            // error.
                                            internalResult = results[storageSystemToResourceGraph.Key].SnapshotResults.Single(result => 0 == string.Compare(result.StorageVolume, storageSystemResource.Volume.Name, false));

                                            // A nonzero SDError or any message at all marks the
                                            // volume as failed; only a clean reply copies the
                                            // renamed snapshot details into the locator.
                                            if (internalResult.SDError != 0 || !string.IsNullOrEmpty(internalResult.Message))
                                            {
                                                finalResult.Message.SDError = internalResult.SDError;
                                                finalResult.Message.Message = internalResult.Message;
                                                PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: internalResult.Message = '{0}', internalResult.SDError = '{1}'", internalResult.Message, internalResult.SDError));
                                            }
                                            else
                                            {
                                                finalResult.Snapshot.SnapshotName = internalResult.Snapshot;
                                                finalResult.Snapshot.StorageSystemName = internalResult.StorageSystem;
                                                finalResult.Snapshot.StorageVolumeName = internalResult.StorageVolume;
                                                finalResult.Snapshot.VersionUuid = internalResult.VersionUuid;
                                            }
                                        }
                                        catch (Exception existsException)
                                        {
                                            PelnetiaLogger.LogError(
                                                string.Format("Failed to get volume information for resource : {0}", resourcegraph.Key.ToString()),
                                                existsException);
                                            finalResult.Message.SDError = (int)SDKErrorCode.SDK_INVALID_STORAGE_RESOURCE;
                                            finalResult.Message.Message = string.Format(SDResources.RENAMESN_INVALIDSTO_407, resourcegraph.Key.ToString());
                                        }
                                    }
                                    else
                                    {
                                        finalResult.Message.SDError = (int)SDKErrorCode.SDK_INVALID_STORAGE_RESOURCE;
                                        finalResult.Message.Message = string.Format(SDResources.RENAMESN_INVALIDSTO_407, resourcegraph.Key.ToString());
                                        PelnetiaLogger.LogError(finalResult.Message.Message);
                                    }
                                }
                                else
                                {
                                    finalResult.Message.SDError = (int)SDKErrorCode.SDK_INVALID_STORAGE_RESOURCE;
                                    finalResult.Message.Message = string.Format(SDResources.RENAMESN_INVALIDSTO_408, resourcegraph.Key.ToString());
                                    PelnetiaLogger.LogError(finalResult.Message.Message);
                                }
                            }
                            else
                            {
                                string logMsg = string.Format(SDResources.RENAMESN_FAILEDTOGE_409, resourcegraph.Key.ToString());
                                PelnetiaLogger.LogError(logMsg);
                                finalResult.Message.SDError = (int)SDKErrorCode.SDK_INVALID_STORAGE_RESOURCE;
                                finalResult.Message.Message = string.Format(logMsg);
                            }

                            // Each graph resource adds exactly one result, whether it succeeded or
                            // failed.
                            finalResults.Add(finalResult);
                        }
                    }

                    response.renameResults = finalResults.ToArray();
                }
                catch (Exception exception)
                {
                    PelnetiaLogger.LogError(@"RenameSnapshot failed with exception", exception);
                    // Any other failure, including the AggregateException from the parallel loop,
                    // replaces the partial results with an error result for every input entry.
                    response = GenerateErrorResponse(request, exception);
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Handles rename snapshot operation for Storage System Id and Volume Name based request.
        /// </summary>
        /// <param name="request">Rename snapshot request object.</param>
        /// <returns>Rename snapshot response object.</returns>
        private static SDSnapshotsRenameResponse ProcessRenameSnapshotRequestStorageSystemName(SDSnapshotsRenameRequest request)
        {
            SDSnapshotsRenameResponse response = new SDSnapshotsRenameResponse();
            List<SnapshotRenameResult> finalResults = new List<SnapshotRenameResult>();
            try
            {
                PelnetiaLogger.LogBeginFunction();

                //Build the storage system Id to volume names map.
                Dictionary<string, List<string>> storageSystemVolumeMap = BuildStorageSystemVolumeMap(request.inParams);
                // Validation makes every entry carry a storage system and volume name, so the map
                // has at least one key. Only one key is checked for its id and mode, and it stands
                // for the whole request.
                SDStorageSystemId sdStorageSystemId = StorageSystemManager.GetStorageSystemId(storageSystemVolumeMap.First().Key);

                // A missing id or a Mode of "Classic" throws. Nothing here catches it, so
                // RenameSnapshot turns it into an error response.
                if (sdStorageSystemId  == null|| sdStorageSystemId .Mode == "Classic")
                {
                    PelnetiaException exception = new PelnetiaException(
                        SDResources.COMMONUT_NOTIMPLEME_314, SDResources.BACKUPHE_PLEASECHEC_339);

                    PelnetiaLogger.LogError(exception.ToString());
                    throw exception;
                }
                
                String newSnapshotName = request.inParams[0].NewSnapshotName;
                string currentSnapshotName = request.inParams[0].OldSnapshot.SnapshotName;
                var results = new ConcurrentDictionary<String, RenameSnapshotResponse>();

                // Same parallel pattern as the access point path, but with no local catch, so an
                // exception from a service call reaches RenameSnapshot as an AggregateException.
                Parallel.ForEach(
                    storageSystemVolumeMap,
                    new Action<KeyValuePair<string, List<string>>>(
                        (KeyValuePair<string, List<string>> kvp) =>
                        {
                            PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: Processing volumes from storage system : {0}", kvp.Key));
                            
                            var volumes = kvp.Value;
                            RenameSnapshotRequest snapshotRequest = new RenameSnapshotRequest(volumes, currentSnapshotName, newSnapshotName, kvp.Key);
                            SnapshotManagementServiceProvider serviceProvider = new SnapshotManagementServiceProvider();
                            RenameSnapshotResponse snapshotResponse = serviceProvider.RenameSnapshot(snapshotRequest);
                            
                            results[kvp.Key] = snapshotResponse;
                            
                            PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: Key = '{0}', Response = {1}", kvp.Key, snapshotResponse));
                        }));

                // Flattens every per-volume reply from every storage system into the list of
                // results for the client.
                ProcessRenameSnapshotStorageSystemNameResults(results, finalResults);

                response.renameResults = finalResults.ToArray();

                // Clear the Dictionary object.
                storageSystemVolumeMap.Clear();
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// This method checks whether StorageSystemName and volume exist in the request or not.
        /// </summary>
        /// <param name="request">Request to validate.</param>
        private static bool HasStorageSystemNameAndVolume(SDSnapshotsRenameRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Has the same null and empty guard as ValidateRequest, so it can run before
                // validation without throwing.
                if ((request == null) || (request.inParams == null) || (request.inParams.Count() <= 0))
                {
                    return false;
                }

                SnapshotRenameParams inParams = request.inParams[0];
                // Both names must be non-empty on the first entry; if either is missing, the whole
                // request goes down the access point path.
                if (!String.IsNullOrEmpty(inParams.OldSnapshot.StorageSystemName) && !String.IsNullOrEmpty(inParams.OldSnapshot.StorageVolumeName))
                {
                    return true;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return false;
        }

        /// <summary>
        /// Builds the mapping from Storage System to Volumes from the given rename snapshot parameters.
        /// </summary>
        /// <param name="bcrRequests">The rename snapshot parameters.</param>
        /// <returns>The dictionary of Storage System names to Volume names for the given parameters.</returns>
        private static Dictionary<string, List<string>> BuildStorageSystemVolumeMap(SnapshotRenameParams[] bcrRequests)
        {
            // Storage system names are lowercased to form keys, so different casings group
            // together. Volume names keep their case and duplicates are kept. Example:
            // ("SysA","v1"), ("sysa","v2"), ("SysB","v1") gives {"sysa":[v1,v2], "sysb":[v1]}.
            Dictionary<String, List<String>> storageSystemVolumeMap = new Dictionary<String, List<String>>();
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (bcrRequests == null)
                {
                    return storageSystemVolumeMap;
                }

                foreach (SnapshotRenameParams bcrRequest in bcrRequests)
                {
                    // Null entries and entries without an old snapshot are skipped silently rather
                    // than rejected.
                    if ((bcrRequest == null) || (bcrRequest.OldSnapshot == null))
                    {
                        continue;
                    }

                    // Entries that lack either name are also skipped, so they never reach a
                    // storage system call.
                    if (String.IsNullOrEmpty(bcrRequest.OldSnapshot.StorageSystemName) || String.IsNullOrEmpty(bcrRequest.OldSnapshot.StorageVolumeName))
                    {
                        continue;
                    }

                    string storageSystemName = bcrRequest.OldSnapshot.StorageSystemName.ToLower();

                    if (storageSystemVolumeMap.ContainsKey(storageSystemName))
                    {
                        List<String> volumes = storageSystemVolumeMap[storageSystemName];
                        if(volumes != null)
                        {
                            volumes.Add(bcrRequest.OldSnapshot.StorageVolumeName);
                        }
                    }
                    else
                    {
                        List<String> volumes = new List<String>();
                        volumes.Add(bcrRequest.OldSnapshot.StorageVolumeName);
                        storageSystemVolumeMap[storageSystemName] = volumes;
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return storageSystemVolumeMap;
        }

        /// <summary>
        /// Processes the results of rename snapshot operation performed on each storage system and returns the consolidated
        /// set of responses to be sent to the client
        /// </summary>
        /// <param name="results">The processed results </param>
        /// <param name="finalResults">Final consolidated results to be sent to the client</param>
        private static void ProcessRenameSnapshotStorageSystemNameResults(ConcurrentDictionary<String, RenameSnapshotResponse> results, List<SnapshotRenameResult> finalResults)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // With a null argument nothing is added, and the caller's result list stays as it
                // was.
                if (results == null || finalResults == null)
                {
                    return;
                }

                SnapshotRenameResult result = null;

                // Results follow the dictionary's enumeration order, not the order of the entries
                // in the request.
                foreach (var kvp in results)
                {
                    if (kvp.Value != null)
                    {
                        foreach (RenameSnapshotResult internalResult in kvp.Value.SnapshotResults)
                        {
                            result = new SnapshotRenameResult();
                            result.Message = new SDMessage();
                            result.Snapshot = new SnapshotLocator();
                            // The lowercased key and an empty volume name are the defaults a
                            // failed result keeps. A successful reply overwrites both with the
                            // values the service returned.
                            result.Snapshot.StorageSystemName = kvp.Key;
                            result.Snapshot.StorageVolumeName = "";
                            PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: storageSystem Name = '{0}'", kvp.Key.ToString()));

                            // Same failure rule as the access point path: a nonzero SDError or any
                            // non-empty message counts as failure.
                            if (internalResult.SDError != 0 || !string.IsNullOrEmpty(internalResult.Message))
                            {
                                result.Message.SDError = internalResult.SDError;
                                result.Message.Message = internalResult.Message;
                                PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: internalResult.Message = '{0}', internalResult.SDError = '{1}'", internalResult.Message, internalResult.SDError));
                            }
                            else
                            {
                                result.Message.SDError = 0;
                                result.Message.Message = "";
                                result.Snapshot.SnapshotName = internalResult.Snapshot;
                                result.Snapshot.StorageSystemName = internalResult.StorageSystem;
                                result.Snapshot.StorageVolumeName = internalResult.StorageVolume;
                                result.Snapshot.VersionUuid = internalResult.VersionUuid;
                                PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: New snapshot = '{0}', StorageSystem = '{1}', Volume = '{2}', VersionUuid = '{3}'",
                                    internalResult.Snapshot, internalResult.StorageSystem, internalResult.StorageVolume, internalResult.VersionUuid));
                            }

                            // Each per-volume reply adds exactly one result, so a storage system
                            // with a null response adds none.
                            finalResults.Add(result);
                        }
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
