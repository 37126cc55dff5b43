/*
 * Runs snapshot connect and disconnect requests from validation to task execution, and turns any
 * exception into an error response, so callers get a response object on failure. Both entry points
 * turn the request's storage resources into a resource graph, stop if its layout is partial or in
 * error, and regroup it per storage system. Unless told to ignore licenses, connect checks the
 * snapdrive_windows and flexclone licenses on the storage systems in the graph. For a full split
 * it also compares each volume's FlexClone level with the configured depth before SnapConnectTask
 * runs. Disconnect skips both checks and hands the graph to SnapDisconnectTask.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Resources;


namespace SnapDrive.Pelnetia.Core
{
    public static class SnapConnectManager
    {
        public static SDSnapshotConnectResponse1 SDSnapshotConnect(SDSnapshotConnectRequest1 request)
        {
            SDSnapshotConnectResponse1 response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                PelnetiaLogger.LogTrace("Validating request");
                // Must run first, because the graph building below reads SnapshotConnectParams and
                // each AccessPoint without null checks, and validation may replace CIFS access
                // points.
                SnapConnectHelpers.ValidateRequest(request);

                PelnetiaLogger.LogTrace("Determining storage layout");

                // One storage resource per snapshot entry, in request order.
                SDStorageResource[] arrSDStorageResource = request.SnapshotConnectParams.SnapshotToConnect.Select(
                            (snap) => { return snap.AccessPoint; }).ToArray();

                // FlexClone levels are fetched only for a full split, the one case in which
                // CheckCloneLevelForMount reads them.
                StorageSystemResourceGraphInfo storageGraphInfo = GetStorageSystemIndexedGraph(arrSDStorageResource, request.SnapshotConnectParams.CloneLevel == CloneLevel.FULL_SPLIT);
                if (!request.SnapshotConnectParams.IgnoreCloneLicense)
                {
                    List<string> licenseStorageList = new List<string>();
                    // The keys of the per-storage-system graph are the names passed to the license
                    // check.
                    licenseStorageList = storageGraphInfo.StorageSystemResourceGraph.Select(
                                            (storageSystemGraphInfo) => { return storageSystemGraphInfo.Key; }).
                                            ToList();

                    // An empty graph skips the license check with only an error log, not an
                    // exception.
                    if (licenseStorageList != null && licenseStorageList.Count() > 0)
                    {
                        PelnetiaLogger.LogTrace("Check Snapdrive_windows and FlexClone license...");
                        List<string> requestedLicenseList = new List<string>() { "snapdrive_windows", "flexclone" };
                        // Both license names are passed for every storage system key in the graph.
                        LicenseManager.ValidateLicense(licenseStorageList.ToList(), requestedLicenseList);
                    }
                    else
                    {
                        PelnetiaLogger.LogError("StorageSystem list is null/empty. Skip license check.");
                    }
                }

                if (request.SnapshotConnectParams.CloneLevel == CloneLevel.FULL_SPLIT)
                {
                    PelnetiaLogger.LogTrace("Check CloneLevel specified , checking clone level...");
                    // Any nonzero result fails the connect with the clone level message, whether
                    // it comes from an empty graph or from a volume at or over the limit.
                    if (CheckCloneLevelForMount(storageGraphInfo, request) != 0)
                    {
                        PelnetiaException pelnetiaExpection = new PelnetiaException(SDResources.SNAPCONNECT_CLONELEVEL, SDResources.SNAPCONNECT_VALIDATE_INPUT);
                        PelnetiaLogger.LogError("Error: Clone level exceeded for snap connect operation");
                        throw pelnetiaExpection;
                    }
                }

                PelnetiaLogger.LogTrace("Initializing SnapConnect task");
                // The task gets the regrouped graph together with the request, whose CIFS access
                // points may already be resolved.
                SnapConnectTask connectTask = new SnapConnectTask(storageGraphInfo, request);
                PelnetiaLogger.LogTrace("Executing SnapConnect task");
                response = connectTask.Execute();
            }
            catch (PelnetiaException e)
            {
                // Both catch blocks build the same response; PelnetiaException is handled inside
                // GenerateErrorResponse.
                response = SnapConnectHelpers.GenerateErrorResponse(request, e);
            }
            catch (Exception e)
            {
                // Exceptions from validation, graph building, license checks and the task all end
                // in one of these catches, so a failure returns an error response and does not
                // propagate.
                response = SnapConnectHelpers.GenerateErrorResponse(request, e);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        public static SDSnapshotDisconnectResponse1 SDSnapshotDisconnect(SDSnapshotDisconnectRequest1 request)
        {
            SDSnapshotDisconnectResponse1 response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                PelnetiaLogger.LogTrace("Validating request");
                // Disconnect uses its own helpers for validation and for error responses.
                SnapDisconnectHelpers.ValidateRequest(request);

                PelnetiaLogger.LogTrace("Determining storage layout");
                SDStorageResource[] arrSDStorageResource = request.StorageResources;
                // Passes false because clone levels are never needed for disconnect.
                StorageSystemResourceGraphInfo storageGraphInfo = GetStorageSystemIndexedGraph(arrSDStorageResource, false);

                PelnetiaLogger.LogTrace("Initializing SnapDisconnect task");
                SnapDisconnectTask disconnectTask = new SnapDisconnectTask(storageGraphInfo, request);
                PelnetiaLogger.LogTrace("Executing SnapDisconnect task");
                response = disconnectTask.Execute();
            }
            catch (Exception e)
            {
                // Unlike connect, a single catch handles every exception type.
                response = SnapDisconnectHelpers.GenerateErrorResponse(request, e);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        private static StorageSystemResourceGraphInfo GetStorageSystemIndexedGraph(SDStorageResource[] arrSDStorageResource, bool getFlexCloneLevel)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Builds the graph for the given resources and reads FlexClone levels only when
                // asked.
                ResourceGraphInfo resourceGraph = ResourceGraphHelper.GetResourceGraphInfo(arrSDStorageResource, getFlexCloneLevel);
                string failureReason = string.Empty;
                var state = resourceGraph.GetResourceLayOutState(out failureReason);
                // A partial layout is treated like an error, so a request whose resources are only
                // partly resolved fails as a whole, with failureReason appended to the connect
                // failure text.
                if (state == ResourceLayOutState.error || 
                    state == ResourceLayOutState.partial)
                {
                    PelnetiaException exceptioon = new PelnetiaException(SDResources.SNAPCONNECT_FAILED + Environment.NewLine + failureReason, SDResources.BACKUPMA_PLEASEMAKE_349);
                    PelnetiaLogger.LogError(exceptioon.Message);
                    throw exceptioon;
                }

                // Regroups the checked graph by storage system, and its outer keys are what the
                // license check uses.
                var storageGraphInfo = ResourceGraphHelper.GetResourceGraphInfoPerStorageSystem(resourceGraph);
                return storageGraphInfo;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Checks for clone level mentioned and validates is snapdsik is in splittable state.
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        private static int CheckCloneLevelForMount(StorageSystemResourceGraphInfo graph, SDSnapshotConnectRequest1 request)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                // Repeats the caller's check so the method is correct on its own, and returns 0
                // for any other clone level.
                if (request.SnapshotConnectParams.CloneLevel != CloneLevel.FULL_SPLIT)
                {
                    PelnetiaLogger.LogInfo("check clone level , not required");
                    return 0;
                }

                // A missing or empty graph counts as a failure (nonzero), not as nothing to check.
                if (graph == null ||
                    graph.StorageSystemResourceGraph == null ||
                    graph.StorageSystemResourceGraph.Count() <= 0)
                {
                    PelnetiaLogger.LogError("Error: Invalid resource graph");
                    return 110;
                }

                // Example: with a configured depth of 3, a volume at level 3 or higher fails and
                // level 2 passes. Volumes with no known level are skipped.
                int nLimitedLevel = CommonUtilityExtensions.GetSnapDriveCloneLevelDepth();
                foreach (var storageSystemGraphInfo in graph.StorageSystemResourceGraph)
                {
                    foreach (var resourceInfo in storageSystemGraphInfo.Value.ResourceGraph)
                    {
                        ISDStorageSystemResource resource = resourceInfo.Value.GetStorageSystemResource();
                        if (resource.Volume.FlexCloneLevel.HasValue)
                        {
                            if (resource.Volume.FlexCloneLevel.Value >= nLimitedLevel)
                            {
                                PelnetiaLogger.LogError(string.Format("Exceeded Log level settings {0}", resource.Volume.FlexCloneLevel.Value));
                                // Returns on the first volume at or over the limit, inside the try
                                // so that the finally still logs the end of the function.
                                return 110;
                            }
                        }
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            // Reached only when every volume with a known level is below the limit.
            return 0;
        }
    }
}
