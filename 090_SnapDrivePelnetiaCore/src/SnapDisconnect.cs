/*
 * Disconnects the FlexClone volumes of a snapshot disconnect request and reports the outcome in
 * one response object. SnapDisconnectTask.Execute first walks the resource graph into a map from
 * storage system to volume to host resources, and it rejects any volume that is not a FlexClone
 * before anything is changed on storage. It then runs the removal steps over that map in a fixed
 * order: remove host resources, dismount, set offline, delete and, when cascade delete is
 * requested, delete offline parent clones. Each step records its success on the shared
 * RemoveVolumeInfo keys, and the next step acts only on volumes that earlier steps marked.
 * Failures inside these steps are appended to the response message instead of stopping the run.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Holds the input graph and request, the volume map built from them, and the response that
    /// every step writes to. One instance serves one Execute call.
    /// </summary>
    public class SnapDisconnectTask
    {
        public StorageSystemResourceGraphInfo Graph { get; set; }
        public SDSnapshotDisconnectRequest1 Request { get; set; }
        /// <summary>
        /// Parallel workers append message text to this response, so each append is done under
        /// lock(response).
        /// </summary>
        public SDSnapshotDisconnectResponse1 response;
        /// <summary>
        /// InitializeSnapDisconnectInfo fills this once and every later step reads it. Its
        /// RemoveVolumeInfo keys carry the per-volume progress flags.
        /// </summary>
        public StorageSystemVolumeMappingInfo CloneVolumeMappingInfo { get; set; }
        /// <summary>
        /// Holds parent volume names per storage system. It is filled only when cascade delete is
        /// on, is read by CascadeDeleteParentClones, and may hold the same name more than once.
        /// </summary>
        public Dictionary<SDStorageSystemId, List<string>> StorageSystemParentVolumes;

        /// <summary>
        /// Leaves Graph, Request and StorageSystemParentVolumes unset. Request must be assigned
        /// before Execute, which reads Request.CascadeDelete directly.
        /// </summary>
        public SnapDisconnectTask()
        {
            CloneVolumeMappingInfo = new StorageSystemVolumeMappingInfo();
            response = new SDSnapshotDisconnectResponse1();
        }

        public SnapDisconnectTask(StorageSystemResourceGraphInfo graph, SDSnapshotDisconnectRequest1 request)
        {
            Graph = graph;
            Request = request;
            CloneVolumeMappingInfo = new StorageSystemVolumeMappingInfo();
            response = new SDSnapshotDisconnectResponse1();
            // The parent map is allocated only for cascade delete, which is also the only case in
            // which AddParentsToFlexClone and CascadeDeleteParentClones are reached.
            if (Request.CascadeDelete != null && Request.CascadeDelete == true)
            {
                StorageSystemParentVolumes = new Dictionary<SDStorageSystemId, List<string>>();
            }

        }
        /// <summary>
        /// Runs the steps in dependency order. The offline step needs the dismount flag, removal
        /// needs both the dismount flag and the offline state, and cascade delete looks at parents
        /// only after their clones have been through removal. Failures reported by the storage
        /// calls are collected in response.Message, while initialization throws on a non-clone
        /// volume and cascade delete throws when the parent lookup returns null.
        /// </summary>
        public SDSnapshotDisconnectResponse1 Execute()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                PelnetiaLogger.LogTrace("Initializing Snap disconnect info");
                InitializeSnapDisconnectInfo();
                PelnetiaLogger.LogTrace("Remove resources");
                RemoveResource();
                PelnetiaLogger.LogTrace("Unmount Flexclones Volumes");
                DismountFlexClonesVolumes();
                PelnetiaLogger.LogTrace("Make the Flexclones Volumes Offline");
                MakeFlexClonesVolumesOffline();
                PelnetiaLogger.LogTrace("Remove the Flexclones Volumes");
                RemoveFlexClonesVolumes();
                // CascadeDelete is a nullable bool, so null counts as false.
                if (Request.CascadeDelete != null && Request.CascadeDelete == true)
                {
                    PelnetiaLogger.LogTrace("Cascade Delete set, Remove the Flexclones parents");
                    CascadeDeleteParentClones();
                }

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Builds CloneVolumeMappingInfo with one VolumeMappingInfo per graph entry, keyed by the
        /// graph key. It also resets response.Message with error code 0. A missing or empty graph
        /// only logs an error, so the map stays empty, the later steps do nothing and the response
        /// carries no error code.
        /// </summary>
        private void InitializeSnapDisconnectInfo()
        {
            try
            {

                PelnetiaLogger.LogBeginFunction();
                // Later steps append to response.Message without a null check, so this method must
                // run first.
                response.Message = new SDMessage();
                response.Message.SDError = 0;
                if (Graph == null || Graph.StorageSystemResourceGraph == null || Graph.StorageSystemResourceGraph.Count() <= 0)
                {
                    PelnetiaLogger.LogError("Error: Invalid resource graph");
                    return;
                }

                foreach (KeyValuePair<string, ResourceGraphInfo> resourceGraphKvp in Graph.StorageSystemResourceGraph)
                {
                    VolumeMappingInfo volumeInfo = new VolumeMappingInfo();

                    foreach (KeyValuePair<SDStorageResource, SDStorageObjectGraph> ResourceKvp in resourceGraphKvp.Value.ResourceGraph)
                    {
                        ISDStorageSystemResource storageResource = ResourceKvp.Value.GetStorageSystemResource();
                        // Resources with no storage-system resource or no volumes add nothing, but
                        // the graph entry still gets a VolumeMappingInfo, which may be empty.
                        if (storageResource != null)
                        {
                            IEnumerable<SDStorageVolume> volumes = ResourceKvp.Value.GetStorageVolumes();
                            if ((volumes != null) && (volumes.Count() != 0))
                            {
                                // Several resources may share a volume, so only distinct volumes are added
                                foreach (SDStorageVolume volume in volumes.Distinct())
                                {
                                    // A null IsFlexClone counts as not a clone and goes to the
                                    // throwing branch.
                                    if (volume.IsFlexClone != null && ((bool)volume.IsFlexClone) != false)
                                    {
                                        // Keys compare by volume name, so the same volume seen
                                        // under another resource adds to the existing list. For
                                        // example, resources R1 and R2 on volume v1 give one key
                                        // v1 holding the host resources of both R1 and R2.
                                        volumeInfo.AddResource(new RemoveVolumeInfo(volume), ResourceKvp.Value.HostResource);

                                        if ((Request.CascadeDelete != null) && (bool)Request.CascadeDelete)
                                        {
                                            // With cascade delete on, the clone's parent volume
                                            // names are collected per storage system for the final
                                            // step.
                                            List<string> parents = Storage.GetVolumesExtension.GetCloneVolumeParentList(volume);

                                            if (parents == null)
                                            {
                                                // The clone is already registered for removal above,
                                                // so only the collection of its parents is skipped.
                                                continue;
                                            }

                                            AddParentsToFlexClone(storageResource.StorageSystemId, parents);
                                        }
                                    }
                                    else
                                    {
                                        // This throw happens before any removal step, so a request
                                        // that includes a non-clone volume makes no storage calls
                                        // at all.
                                        String errorMessage = String.Format(SDResources.SNAPDISCON_NOT_FLEXCLON , volume.ResourceName, ResourceKvp.Value.HostResource.ResourceName);
                                        PelnetiaException exception = new PelnetiaException(errorMessage);
                                        PelnetiaLogger.LogError(errorMessage);
                                        throw exception;
                                    }
                                }
                            }
                        }
                    }
                    // Dictionary.Add throws if the same graph key is met twice.
                    CloneVolumeMappingInfo.StorageSystemVolumeMap.Add(resourceGraphKvp.Key, volumeInfo);
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Calls the snap-connect strategy's RemoveResource for every host resource of every
        /// volume, in parallel across storage systems, volumes and resources. A host resource
        /// listed under two volumes is passed twice. A failure logs, copies a non-null error code
        /// into response.Message.SDError and appends text, and the other resources still run.
        /// </summary>
        private void RemoveResource()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Handling the multiple executor
                // Every thread try removing its own resources from the CIFS share list.
                // If the share is not present, handing the CIFS_SHARES_ERR_BUFFERTOOSMALL error. 

                Parallel.ForEach(CloneVolumeMappingInfo.StorageSystemVolumeMap.Keys, (storageSystem) =>
                {
                    PelnetiaLogger.LogTrace(String.Format("Storage System:  {0}",storageSystem));
                    VolumeMappingInfo volumeMappingInfo = null;
                    // The key comes from the same dictionary, which is not changed while this
                    // runs, so the check only guards against a null value.
                    var result = CloneVolumeMappingInfo.StorageSystemVolumeMap.TryGetValue(storageSystem, out volumeMappingInfo);
                    if (!result || volumeMappingInfo == null)
                    {
                        PelnetiaLogger.LogError("VolumeMappingInfo does not exist for vserver");
                        return;
                    }


                    Parallel.ForEach(volumeMappingInfo.VolumeMap.Values, (listresource) =>
                    {
                        Parallel.ForEach(listresource, (resource) =>
                        {
                            PelnetiaLogger.LogTrace("Invoking strategy::removeresource ");
                            // Delete the CIFS share
                            SDMessage message = SnapConnectStrategyManager.GetSnapConnectStrategy().RemoveResource(storageSystem, resource);
                            if (message == null || message.SDError != 0)
                            {
                                PelnetiaLogger.LogError(String.Format(SDResources.SNAPDISCON_CIFSDEL_FAILD, resource.ResourceName));
                                if (message != null)
                                {
                                    // This write is outside the lock, so when several calls fail,
                                    // whichever write happens last sets the error code.
                                    response.Message.SDError = message.SDError;
                                }
                                // String += is a read, concatenate and write sequence, so appends
                                // from parallel workers share this lock to keep text from being
                                // lost.
                                lock (response)
                                    response.Message.Message += String.Format(SDResources.SNAPDISCON_CIFSDEL_FAILD, resource.ResourceName);
                                // Not failing the process
                            }
                            PelnetiaLogger.LogTrace("Invoking strategy::removeresource - complete");
                        });

                    });
                
                });
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Dismounts every volume in the map, in parallel across storage systems and volumes. On
        /// success it appends the provider's message and sets VolumeDismounted on the shared key,
        /// which lets the offline and removal steps act on that volume. On failure the flag stays
        /// null, those steps leave the volume alone and SDError is not changed.
        /// </summary>
        private void DismountFlexClonesVolumes()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                Parallel.ForEach(CloneVolumeMappingInfo.StorageSystemVolumeMap.Keys, (storageSystem) =>
                {
                    PelnetiaLogger.LogTrace(String.Format("Storage System:  {0}", storageSystem));
                    VolumeMappingInfo volumeMappingInfo = null;
                    var result = CloneVolumeMappingInfo.StorageSystemVolumeMap.TryGetValue(storageSystem, out volumeMappingInfo);
                    if (!result || volumeMappingInfo == null)
                    {
                        PelnetiaLogger.LogError("VolumeMappingInfo does not exist for vserver");
                        return;
                    }

                    // Each key is visited by only one worker, so setting its flags needs no lock.
                    Parallel.ForEach(volumeMappingInfo.VolumeMap, (volumeResource) =>
                    {
                        PelnetiaLogger.LogTrace(String.Format("Dismounting volume: {0}", volumeResource.Key.Volume));
                        // Dismounting Flex Clones Volume
                        DismountVolumeRequest dismountVolumeRequest = new DismountVolumeRequest();
                        dismountVolumeRequest.StorageSystem = storageSystem;
                        dismountVolumeRequest.Name = volumeResource.Key.Volume;
                        DismountVolumeResponse responseSDVolumeMount = StorageServiceProviderFactory.VolumeManagementServiceProvider.DismountVolume(dismountVolumeRequest);
                        if (responseSDVolumeMount == null || responseSDVolumeMount.Result.SDError != 0)
                        {
                            PelnetiaLogger.LogError(String.Format(SDResources.SNAPDISCON_VOLDISMNT_FAILD, dismountVolumeRequest.Name));
                            lock (response)
                                response.Message.Message += String.Format(SDResources.SNAPDISCON_VOLDISMNT_FAILD, dismountVolumeRequest.Name);
                            // Not failing the process
                        }
                        else
                        {
                            lock (response)
                                response.Message.Message += responseSDVolumeMount.Result.Message;
                            volumeResource.Key.VolumeDismounted = true;
                        }
                    });
                
                });
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Sets each dismounted volume to OFFLINE through the volume service and skips volumes
        /// whose dismount failed. Success records VolumeState OFFLINE on the key, which is the
        /// second condition RemoveFlexClonesVolumes checks.
        /// </summary>
        private void MakeFlexClonesVolumesOffline()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                
                Parallel.ForEach(CloneVolumeMappingInfo.StorageSystemVolumeMap.Keys, (storageSystem) =>
                {
                    PelnetiaLogger.LogTrace(String.Format("Storage System:  {0}", storageSystem));
                    VolumeMappingInfo volumeMappingInfo = null;
                    var result = CloneVolumeMappingInfo.StorageSystemVolumeMap.TryGetValue(storageSystem, out volumeMappingInfo);
                    if (!result || volumeMappingInfo == null)
                    {
                        PelnetiaLogger.LogError("VolumeMappingInfo does not exist for vserver");
                        return;
                    }

                    Parallel.ForEach(volumeMappingInfo.VolumeMap, (volumeResource) =>
                    {
                        // VolumeDismounted is null unless the dismount succeeded, so this null
                        // check also tests for a failed dismount.
                        if (volumeResource.Key.VolumeDismounted != null &&
                           (bool)volumeResource.Key.VolumeDismounted)
                        {
                            PelnetiaLogger.LogTrace(String.Format("Making volume offline: {0}", volumeResource.Key.Volume));
                            // Making clone volume offline
                            SetVolumeStateRequest setVolumeStateRequest = new SetVolumeStateRequest();
                            setVolumeStateRequest.StorageSystem = storageSystem;
                            setVolumeStateRequest.Name = volumeResource.Key.Volume;
                            setVolumeStateRequest.VolumeState = VolumeState.OFFLINE;
                            SetVolumeStateResponse responseSDVolumeMount = StorageServiceProviderFactory.VolumeManagementServiceProvider.SetVolumeState(setVolumeStateRequest);
                            if (responseSDVolumeMount == null || responseSDVolumeMount.Result.SDError != 0)
                            {
                                PelnetiaLogger.LogError(String.Format(SDResources.SNAPDISCON_VOLOFF_FAILD, setVolumeStateRequest.Name));
                                lock (response)
                                    response.Message.Message += String.Format(SDResources.SNAPDISCON_VOLOFF_FAILD, setVolumeStateRequest.Name);
                                // Not failing the process
                            }
                            else
                            {
                                lock (response)
                                    response.Message.Message += responseSDVolumeMount.Result.Message;
                                volumeResource.Key.VolumeState = VolumeState.OFFLINE;
                            }
                        }
                    });

                });
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Deletes only volumes that both dismounted and went offline. For example, a volume whose
        /// offline call failed keeps VolumeState null and stays on storage; it is reported only by
        /// the earlier failure text.
        /// </summary>
        private void RemoveFlexClonesVolumes()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                Parallel.ForEach(CloneVolumeMappingInfo.StorageSystemVolumeMap.Keys, (storageSystem) =>
                {
                    PelnetiaLogger.LogTrace(String.Format("Storage System:  {0}", storageSystem));
                    VolumeMappingInfo volumeMappingInfo = null;
                    var result = CloneVolumeMappingInfo.StorageSystemVolumeMap.TryGetValue(storageSystem, out volumeMappingInfo);
                    if (!result || volumeMappingInfo == null)
                    {
                        PelnetiaLogger.LogError("VolumeMappingInfo does not exist for vserver");
                        return;
                    }

                    Parallel.ForEach(volumeMappingInfo.VolumeMap, (volumeResource) =>
                    {
                        if (volumeResource.Key.VolumeDismounted != null && 
                           (bool)volumeResource.Key.VolumeDismounted &&
                            volumeResource.Key.VolumeState == VolumeState.OFFLINE)
                        {
                            PelnetiaLogger.LogTrace(String.Format("Removing volume: {0}", volumeResource.Key.Volume));
                            // Removing Flex Clones Volume
                            SDGetRemoveVolumeRequest sdRemoveVolumeRequest = new SDGetRemoveVolumeRequest();
                            sdRemoveVolumeRequest.StorageSystem = storageSystem;
                            sdRemoveVolumeRequest.Name = volumeResource.Key.Volume;
                            SDGetRemoveVolumeResponse responseSDVolumeRemove = StorageServiceProviderFactory.VolumeManagementServiceProvider.RemoveVolume(sdRemoveVolumeRequest);
                            // A removal failure is appended to the message only and does not
                            // change SDError.
                            if (responseSDVolumeRemove == null || responseSDVolumeRemove.Result.SDError != 0)
                            {
                                PelnetiaLogger.LogError(String.Format(SDResources.SNAPDISCON_VOLREM_FAILD, sdRemoveVolumeRequest.Name));
                                lock (response)
                                    response.Message.Message += String.Format(SDResources.SNAPDISCON_VOLREM_FAILD, sdRemoveVolumeRequest.Name);
                                // Not failing the process
                            }
                            else
                            {
                                lock (response)
                                    response.Message.Message += responseSDVolumeRemove.Result.Message;
                            }
                        }
                    });
                
                });
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Looks up the collected parent names with one GetVolumes call per storage system. It
        /// deletes the parents that are themselves FlexClones and are currently offline, and leaves
        /// alone those that are not clones, are online or came back with an error. This runs
        /// sequentially, so its appends need no lock.
        /// </summary>
        private void CascadeDeleteParentClones()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                GetVolumesRequest request;
                GetVolumesResponse result;

                foreach (KeyValuePair<SDStorageSystemId, List<string>> entry in StorageSystemParentVolumes)
                {
                    request = new GetVolumesRequest();
                    request.Volumes = entry.Value;
                    request.StorageSystemId = entry.Key.Name;
                    result = StorageServiceProviderFactory.VolumeManagementServiceProvider.GetVolumes(request);
                    if (result == null)
                    {
                        // A null lookup result throws and ends Execute, after the clones
                        // themselves have already gone through removal.
                        throw new PelnetiaException(SDResources.CIFSSHAR_FAILEDTOGE_365);
                    }

                    foreach (GetVolumeResult getVolumeResult in result.GetVolumesResult)
                    {
                        // The state tested here comes from the lookup result, not from the
                        // RemoveVolumeInfo flags set by the earlier steps.
                        if ((getVolumeResult != null) && (getVolumeResult.SDError == 0) &&       
                            getVolumeResult.Volume.IsFlexClone != null &&
                            getVolumeResult.Volume.IsFlexClone == true &&
                            getVolumeResult.Volume.VolumeState == VolumeState.OFFLINE)
                        {
                            // Each parent deletion attempt is written to the event log with the
                            // volume name and the storage system name.
                            PelnetiaLogger.LogEvent(EventLogEntryType.Information, (long)LogEventId.DELETE_SD_PARENT_CLONE, (long)LogEventCategory.Disconnection, new string[] { getVolumeResult.Volume.Name, entry.Key.Name });
                            PelnetiaLogger.LogTrace(String.Format("Cascade delete Removing clone: {0}", getVolumeResult.Volume.Name));
                            SDGetRemoveVolumeRequest sdRemoveVolumeRequest = new SDGetRemoveVolumeRequest();
                            sdRemoveVolumeRequest.StorageSystem = entry.Key.Name;
                            sdRemoveVolumeRequest.Name = getVolumeResult.Volume.Name;
                            SDGetRemoveVolumeResponse responseSDVolumeRemove = StorageServiceProviderFactory.VolumeManagementServiceProvider.RemoveVolume(sdRemoveVolumeRequest);
                            if (responseSDVolumeRemove == null || responseSDVolumeRemove.Result.SDError != 0)
                            {
                                PelnetiaLogger.LogError(String.Format(SDResources.SNAPDISCON_VOLREM_FAILD, sdRemoveVolumeRequest.Name));
                                response.Message.Message += String.Format(SDResources.SNAPDISCON_VOLREM_FAILD, sdRemoveVolumeRequest.Name);    
                            }
                            else
                            {
                                response.Message.Message += String.Format(SDResources.REMOVESDPARENTCLONE, getVolumeResult.Volume.Name);
                            }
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
        /// Appends parent names under the storage system key. The first call for a system stores
        /// the passed list object itself, and later calls extend that same object. No
        /// de-duplication is done, so clone A with parents [p1] and clone B with [p1, p2] give [p1,
        /// p1, p2].
        /// </summary>
        private void AddParentsToFlexClone(SDStorageSystemId storageSystem, List<string> parents)
        {

            if (StorageSystemParentVolumes.ContainsKey(storageSystem))
            {
                List<string> tempParents = StorageSystemParentVolumes[storageSystem];
                // A key that is present with a null list gets a fresh list before the append.
                if (tempParents == null)
                {
                    tempParents = new List<string>();
                    StorageSystemParentVolumes[storageSystem] = tempParents;
                }
                tempParents.AddRange(parents);          
            }
            else
            {
                StorageSystemParentVolumes.Add(storageSystem, parents);
            }
                           
        }

    }

    /// <summary>
    /// Maps each graph key to the volumes found under it. The map is filled only during
    /// initialization and is only read by the parallel steps.
    /// </summary>
    public class StorageSystemVolumeMappingInfo
    {
        private Dictionary<string, VolumeMappingInfo> storageSystemVolumeMap;
        public Dictionary<string, VolumeMappingInfo> StorageSystemVolumeMap { get { return storageSystemVolumeMap; } set { storageSystemVolumeMap = value; } }

        public StorageSystemVolumeMappingInfo()
        {
            StorageSystemVolumeMap = new Dictionary<string, VolumeMappingInfo>();
        }
    }

    /// <summary>
    /// Maps each clone volume to the host resources that use it. Parallel workers read the
    /// concurrent dictionary, while AddResource is called only from the sequential initialization.
    /// </summary>
    public class VolumeMappingInfo
    {
        private ConcurrentDictionary<RemoveVolumeInfo, List<SDStorageResource>> volumeMap;

        public ConcurrentDictionary<RemoveVolumeInfo, List<SDStorageResource>> VolumeMap { get { return volumeMap; } set { volumeMap = value; } }

        public VolumeMappingInfo()
        {
            VolumeMap = new ConcurrentDictionary<RemoveVolumeInfo, List<SDStorageResource>>();
        }

        /// <summary>
        /// Creates the list the first time a volume is seen, then appends. A resource added twice
        /// for the same volume appears twice.
        /// </summary>
        public void AddResource(RemoveVolumeInfo volume, SDStorageResource sdStorageResource)
        {
            if (!VolumeMap.ContainsKey(volume))
            {
                // TryAdd leaves an existing list in place, so the indexer below always finds a
                // list for this volume.
                VolumeMap.TryAdd(volume, new List<SDStorageResource>());
            }
            VolumeMap[volume].Add(sdStorageResource);
        }
    }

    /// <summary>
    /// Identifies a clone volume by name and carries its progress through the disconnect.
    /// VolumeDismounted and VolumeState stay null until the dismount and offline steps succeed.
    /// </summary>
    public class RemoveVolumeInfo : IEquatable<RemoveVolumeInfo>
    {
        public string Volume { get; set; }
        public VolumeState? VolumeState { get; set; }
        public bool? VolumeDismounted { get; set; }

        public RemoveVolumeInfo(SDStorageVolume storageVolume)
        {
            Volume = storageVolume.Name;
        }

        /// <summary>
        /// Equality uses only the name, and dictionaries use IEquatable&lt;T&gt;.Equals through the
        /// default comparer. Two instances with the same name are therefore one key, whatever their
        /// flags.
        /// </summary>
        public bool Equals(RemoveVolumeInfo remoteValueInfo)
        {
            return Volume == remoteValueInfo.Volume;
        }

        public override int GetHashCode()
        {
            // A null name hashes to 0, which matches Equals, where two null names are equal.
            return Volume == null ? 0 : Volume.GetHashCode();
        }
    }
}
