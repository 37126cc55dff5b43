/*
 * Connects a snapshot by cloning the volumes behind each requested resource and then building new
 * resources on those clones. Execute runs four steps in order. The setup step builds
 * per-storage-system maps from the resource graph. The clone step issues one volume clone request
 * per distinct volume, in parallel, and records each response. The resource step, also parallel,
 * asks the current snap-connect strategy to build each resource whose volume clone succeeded. The
 * last step folds all per-resource results into one response. The steps share state only through
 * CloneMappingInfo, and a failed clone or resource is recorded in its result instead of stopping
 * the others.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;

using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Proxy;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
    public class SnapConnectTask
    {
        #region members
        /// <summary>
        /// Keyed by storage system; each value holds that system's resources and their storage
        /// object graphs. Its keys become the keys of StorageSystemCloneMap.
        /// </summary>
        public StorageSystemResourceGraphInfo Graph { get; set; }
        /// <summary>
        /// Shared state filled by InitializeSnapConnectInfo and then read and updated by the later
        /// steps.
        /// </summary>
        public StorageSystemCloneMappingInfo CloneMappingInfo { get; set; }
        public SDSnapshotConnectRequest1 Request { get; set; }
        #endregion

        #region constructors
        /// <summary>
        /// Graph and Request stay null here and must be assigned before Execute, since every step
        /// reads the request.
        /// </summary>
        public SnapConnectTask()
        {
            this.CloneMappingInfo = new StorageSystemCloneMappingInfo();
        }

        public SnapConnectTask(StorageSystemResourceGraphInfo graph, 
            SDSnapshotConnectRequest1 request)
        {
            this.Graph = graph;
            this.Request = request;
            this.CloneMappingInfo = new StorageSystemCloneMappingInfo();
        }
        #endregion

        #region helpes
        public SDSnapshotConnectResponse1 Execute()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                SDSnapshotConnectResponse1 response = null;
                PelnetiaLogger.LogTrace("Initializing Snap connect info");
                // With a missing or empty graph, setup returns early and the maps stay empty. The
                // later steps then loop over nothing, and the response reports SUCCESS with
                // ConnectedResources left unset.
                InitializeSnapConnectInfo();
                PelnetiaLogger.LogTrace("Creating flex clone volumes");
                CreateFlexCloneVolumes();
                PelnetiaLogger.LogTrace("Creating resources");
                CreateResources();    
                PelnetiaLogger.LogTrace("Generating response");
                response = GenerateResponse();
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        public void InitializeSnapConnectInfo()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                if ((this.Graph == null) || 
                    (this.Graph.StorageSystemResourceGraph == null) || 
                    (this.Graph.StorageSystemResourceGraph.Count() <= 0))
                {
                    PelnetiaLogger.LogError("Error: Invalid resource graph");
                    return;
                }

                // Each storage system gets its own CloneMappingInfo, so volume names are
                // deduplicated only within one system.
                foreach (KeyValuePair<string, ResourceGraphInfo> storageSystemResourceGraphInfo in this.Graph.StorageSystemResourceGraph)
                {
                    CloneMappingInfo cloneMappingInfo = new CloneMappingInfo();
                    foreach (KeyValuePair<SDStorageResource, SDStorageObjectGraph> resourceGraph in storageSystemResourceGraphInfo.Value.ResourceGraph)
                    {
                        // The locator decides which snapshot, and possibly which volume and
                        // vserver, the clone of this resource's volume uses.
                        SnapshotLocator snapLocator = Request.GetSnapLocator(resourceGraph.Key);
                        string clonePrifix = Request.SnapshotConnectParams.PrefixForVolumeCloneName;
                        ISDStorageSystemResource storageResource = resourceGraph.Value.GetStorageSystemResource();
                        // Two resources on the same volume share one clone; only the first
                        // resource's locator and prefix shape it.
                        cloneMappingInfo.VolumeMappingInfo.AddVolume(storageResource, snapLocator, clonePrifix);
                        ResourceCloneInfo info = new ResourceCloneInfo(resourceGraph.Key, storageResource, snapLocator);
                        // Indexer assignment, so a resource key seen twice keeps the later
                        // ResourceCloneInfo.
                        cloneMappingInfo.CloneMap[resourceGraph.Key] = info;
                    }
                    this.CloneMappingInfo.StorageSystemCloneMap.Add(storageSystemResourceGraphInfo.Key, cloneMappingInfo);
                }

                // This second pass runs only after every volume is registered, so each resource
                // finds the CloneVolumeInfo planned by whichever resource first reached its
                // volume.
                foreach (KeyValuePair<string, CloneMappingInfo> kvp in this.CloneMappingInfo.StorageSystemCloneMap)
                {
                    foreach (KeyValuePair<SDStorageResource, ResourceCloneInfo> resourceIndex in kvp.Value.CloneMap)
                    {
                        string volume = resourceIndex.Value.StorageResource.Volume.Name;
                        CloneVolumeInfo cloneVolumeInfo = kvp.Value.VolumeMappingInfo.GetCloneVolumeInfo(volume);
                        // The strategy receives the shared clone volume details for this resource.
                        // For a volume that AddVolume rejected, the lookup yields null.
                        SnapConnectStrategyManager.GetSnapConnectStrategy().UpdateCloneResource(resourceIndex.Value,cloneVolumeInfo);
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        public void CreateFlexCloneVolumes()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                string snapshotName = Request.SnapshotConnectParams.SnapshotToConnect[0].SnapshotName;
                bool useSnaprestoreLicense = false;

                // The SnapRestore license is used only when IgnoreCloneLicense is both specified
                // and true; otherwise false is sent with every clone request.
                if ((Request.SnapshotConnectParams.IgnoreCloneLicenseSpecified) 
                    && (Request.SnapshotConnectParams.IgnoreCloneLicense))
                {
                    useSnaprestoreLicense = true;
                    PelnetiaLogger.LogTrace("UseSnaprestoreLicense = true");
                }
                else
                {
                    PelnetiaLogger.LogTrace("UseSnaprestoreLicense = false");
                }

                // Read once before the parallel loops, so every clone request in this run uses the
                // same setting.
                bool inheritSpaceGuarantee = ConfigManager.GetInheritSpaceGuarantee();
                // Proccess info. in CloneMappingInfo
                Parallel.ForEach(this.CloneMappingInfo.StorageSystemCloneMap.Keys, (storageSystem) =>
                {
                    CloneMappingInfo cloneMappingInfo = null;
                    bool bRet = this.CloneMappingInfo.StorageSystemCloneMap.TryGetValue(storageSystem, out cloneMappingInfo);
                    if ((bRet == false) || (cloneMappingInfo == null))
                    {
                        PelnetiaLogger.LogError("CreateFlexCloneVolumes-CloneMappingInfo does not exist");
                        return;
                    }

                    Parallel.ForEach(cloneMappingInfo.VolumeMappingInfo.VolumeMap.Keys, (volume) =>
                    {
                        CloneVolumeInfo cloneVolInfo = null;
                        bool bOk = cloneMappingInfo.VolumeMappingInfo.VolumeMap.TryGetValue(volume, out cloneVolInfo);
                        if ((bOk == false) || (cloneVolInfo == null))
                        {
                            PelnetiaLogger.LogError("CreateFlexCloneVolumes-VolMappingInfo does not exist");
                            return;
                        }

                        PelnetiaLogger.LogTrace("Creating flex clone");
                        // The clone takes the planned name, the source volume, the snapshot, the
                        // vserver and the junction path, all fixed during setup.
                        CreateVolumeCloneRequest request = new CreateVolumeCloneRequest(cloneVolInfo.CloneVolume,
                            cloneVolInfo.Volume,
                            cloneVolInfo.Snapshot,
                            cloneVolInfo.CloneVserver,
                            cloneVolInfo.CloneVolumeJunctionPath,
                            useSnaprestoreLicense);
                        
                        // Space reservation defaults to "none"; the config flag replaces it with
                        // an empty string instead.
                        request.SpaceReserve = "none";
                        if (inheritSpaceGuarantee)
                        {
                            PelnetiaLogger.LogTrace("inheritSpaceGuarantee=true from config file");
                            request.SpaceReserve = string.Empty;
                        }
                        PelnetiaLogger.LogTrace(request.ToString());

                        CreateVolumeCloneResponse response = StorageServiceProviderFactory.VolumeManagementServiceProvider.CreateVolumeClone(request);
                        if ((response == null) || (response.Result == null) || (response.Result.SDError != SDError.SUCCESS))
                        {
                            PelnetiaLogger.LogError(string.Format("Failed to provision flex clone: {0}", request.ToString()));
                            if ((response != null) && (response.Result != null) && !string.IsNullOrEmpty(response.Result.Message))
                            {
                                PelnetiaLogger.LogError(response.Result.Message);
                            }
                        }
                        // The response is stored even when it is null or failed.
                        // IsFlexCloneSuccessFul can then return the storage error, and a volume
                        // skipped above has no entry, which counts as failure.
                        cloneMappingInfo.VolumeMappingInfo.VolumeCloneResults[volume] = response;
                    });      
                });
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        public void CreateResources()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                Parallel.ForEach(this.CloneMappingInfo.StorageSystemCloneMap.Keys, (storageSystem) =>
                {
                    PelnetiaLogger.LogTrace(string.Format("Storage System:  {0}", storageSystem));
     
                    //Get Storage System info.
                    CloneMappingInfo cloneMappingInfo = null;
                    bool bRet = this.CloneMappingInfo.StorageSystemCloneMap.TryGetValue(storageSystem, out cloneMappingInfo);
                    if ((bRet == false) || (cloneMappingInfo == null))
                    {
                        PelnetiaLogger.LogError("CloneMappingInfo does not exist for vserver");
                        return;
                    }

                    // Resources run in parallel. CloneMap is a ConcurrentDictionary and each task
                    // writes only to its own ResourceCloneInfo.
                    Parallel.ForEach(cloneMappingInfo.CloneMap.Keys, (resource) =>
                    {
                        PelnetiaLogger.LogTrace(string.Format("Resoource:  {0}", resource));

                        SDStorageResource newStorageResource = null;

                        //Get Cloned resource info.
                        ResourceCloneInfo resourceCloneInfo = null;
                        bool ok = cloneMappingInfo.CloneMap.TryGetValue(resource, out resourceCloneInfo);
                        if ((ok == false) || (resourceCloneInfo == null))
                        {
                            PelnetiaLogger.LogError("CloneInfo does not exist for resource");
                            return;
                        }
                        string volume = resourceCloneInfo.StorageResource.Volume.Name;
                        PelnetiaLogger.LogTrace(string.Format("Volume: {0}", volume));

                        //Failure of Flex create
                        CreateVolumeCloneResponse response = null;
                        // All resources on one volume depend on the same clone, so a single failed
                        // clone fails each of them here.
                        bool cloneok = cloneMappingInfo.VolumeMappingInfo.IsFlexCloneSuccessFul(volume, out response);
                        if (cloneok == false)
                        {
                            PelnetiaLogger.LogError(string.Format("Flexclone not successful: {0}", volume ));
                            resourceCloneInfo.Result = new SDMessage();
                            resourceCloneInfo.Result.SDError = SDError.PARTIAL_RESOURCE_FAILURE;
                            // The message is VOLCLONE_VOL_FAILED filled with the volume name,
                            // followed on a new line by the storage error text when there is any.
                            resourceCloneInfo.Result.Message = string.Format(Resources.SDResources.VOLCLONE_VOL_FAILED, volume);
                            if ((response != null) && (response.Result != null) && (!string.IsNullOrEmpty(response.Result.Message)))
                            {
                                resourceCloneInfo.Result.Message += Environment.NewLine;
                                resourceCloneInfo.Result.Message += response.Result.Message;
                            }
                            PelnetiaLogger.LogError(resourceCloneInfo.Result.Message);
                            // Returning here skips the strategy call, so NewResource stays null
                            // and Result keeps the failure set just above.
                            return;
                        }

                        PelnetiaLogger.LogTrace("Invoking strategy::createresource ");
                        // The strategy's message becomes the resource's result whatever its
                        // outcome. NewResource is recorded only when it reports SUCCESS and
                        // actually returns a resource.
                        resourceCloneInfo.Result = SnapConnectStrategyManager.GetSnapConnectStrategy().CreateResource(storageSystem, resource, resourceCloneInfo, out newStorageResource);
                        if ((resourceCloneInfo.Result != null) 
                            && (resourceCloneInfo.Result.SDError == SDError.SUCCESS) 
                            && (newStorageResource != null))
                        {
                            resourceCloneInfo.NewResource = newStorageResource;
                        }
                        PelnetiaLogger.LogTrace("Invoking strategy::createresource - complete");
                    });
                });
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Starts at SUCCESS and drops to PARTIAL_RESOURCE_FAILURE as soon as any resource failed.
        /// Every resource, failed or not, gets a ConnectedResource1 entry with its original
        /// resource, and NewStorageResource is filled only for successes.
        /// </summary>
        public SDSnapshotConnectResponse1 GenerateResponse()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                string failedResourceList = string.Empty;
                SDSnapshotConnectResponse1 snapResponse = new SDSnapshotConnectResponse1();

                snapResponse.Message = new SDMessage();
                snapResponse.Message.SDError = SDError.SUCCESS;
                // Only the first snapshot in the request is reported and used in failure messages.
                snapResponse.ConnectedFromSnapshot = Request.SnapshotConnectParams.SnapshotToConnect[0];

                List<ConnectedResource1> ConnectedResourceList = new List<ConnectedResource1>();

                string snapshotName = Request.SnapshotConnectParams.SnapshotToConnect[0].SnapshotName;

                foreach (KeyValuePair<string, CloneMappingInfo> storageSystemMap in this.CloneMappingInfo.StorageSystemCloneMap)
                {
                    PelnetiaLogger.LogTrace(string.Format("Storage system: {0}", storageSystemMap.Key));
                    foreach (KeyValuePair<SDStorageResource, ResourceCloneInfo> cloneResourceMap in storageSystemMap.Value.CloneMap)
                    {
                        PelnetiaLogger.LogTrace(string.Format("Resource: {0}", cloneResourceMap.Key));
                        ConnectedResource1 connectedResource = new ConnectedResource1();
                        ConnectedResourceList.Add(connectedResource);
                        connectedResource.StorageResourceMapping = new StorageResourceMapping1();
                        connectedResource.StorageResourceMapping.OriginalStorageResource = cloneResourceMap.Key;

                        if ((cloneResourceMap.Value.Result != null) 
                            && (cloneResourceMap.Value.Result.SDError == SDError.SUCCESS))
                        {
                            PelnetiaLogger.LogTrace(string.Format("snap connect successful - [Resource: {0}]", cloneResourceMap.Key));
                            connectedResource.StorageResourceMapping.NewStorageResource = cloneResourceMap.Value.NewResource;
                        }
                        else if ((cloneResourceMap.Value.Result == null) 
                            || (cloneResourceMap.Value.Result.SDError != SDError.SUCCESS))
                        {
                            string failedResource = string.Empty;
                            snapResponse.Message.SDError = SDError.PARTIAL_RESOURCE_FAILURE;

                            failedResource += string.Format(SDResources.SNAPCONNECT_RESOURCES_FAILED,
                                                        cloneResourceMap.Key.ToString(), snapshotName);

                            if (!string.IsNullOrEmpty(snapResponse.Message.Message))
                            {
                                failedResource += snapResponse.Message.Message;
                            }

                            if (cloneResourceMap.Value.Result != null 
                                && cloneResourceMap.Value.Result.Message != null)
                            {
                                failedResource += cloneResourceMap.Value.Result.Message;
                             
                                // A case-insensitive match on "aggregate" and "does not exist"
                                // adds SNAPCONNECT_AGGR_NOT with the volume and vserver, but only
                                // for directory resources.
                                if (cloneResourceMap.Value.Result.Message.ToLower().Contains("aggregate")
                                    && cloneResourceMap.Value.Result.Message.ToLower().Contains("does not exist")
                                    && cloneResourceMap.Value.StorageSystemDirectory != null)
                                {
                                    string aggrNotExistMessage = string.Format(SDResources.SNAPCONNECT_AGGR_NOT, cloneResourceMap.Value.StorageSystemDirectory.Volume.Name, cloneResourceMap.Value.StorageSystemDirectory.Volume.Vserver);
                                    failedResource += aggrNotExistMessage;
                                }
                            }
                            PelnetiaLogger.LogError(string.Format("Snap connect failed - [Resource: {0}]", cloneResourceMap.Key));
                            PelnetiaLogger.LogError(failedResource);
                            // Each failed resource's text ends with a newline, so the failure list
                            // has one line per resource.
                            failedResourceList += failedResource;
                            failedResourceList += Environment.NewLine;
                        }
                    }
                }
                // With no resources at all, ConnectedResources is left unset rather than set to an
                // empty array.
                if (ConnectedResourceList != null && (ConnectedResourceList.Count() > 0))
                {
                    snapResponse.ConnectedResources = ConnectedResourceList.ToArray();
                }
                // E.g. two resources with one failure: SDError is PARTIAL_RESOURCE_FAILURE,
                // ConnectedResources has two entries (one without a new resource), and Message is
                // SNAPCONNECT_FAILED followed by one failure line.
                if (snapResponse.Message.SDError != SDError.SUCCESS)
                {
                    snapResponse.Message.Message = Resources.SDResources.SNAPCONNECT_FAILED;
                    snapResponse.Message.Message += failedResourceList;
                    PelnetiaLogger.LogError(snapResponse.Message.Message);
                }
                else
                {
                    PelnetiaLogger.LogTrace("Snapconnect - successful!");
                }
                return snapResponse;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion
    }
}
