/*
 * Groups per-resource object graphs by storage system, derives the storage volumes they span, and
 * defines the request and result records used when a SnapMirror relationship is updated. AddGraph
 * files each graph under the lower-cased storage system name in a ResourceGraphInfo.
 * GetStorageVolumes later walks those entries and emits one SDStorageVolume for each volume name
 * that a ResourceGraphInfo reports. UpdateMirrorTaskRequest turns a stored mirror description into
 * an UpdateSnapMirrorRequest, and UpdateMirrorTaskResult converts the matching response back into
 * a SnapMirrorRelationshipStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    public class StorageSystemResourceGraphInfo
    {
        /// <summary>
        /// storagesystem to resource
        /// </summary>
        public Dictionary<string, ResourceGraphInfo> StorageSystemResourceGraph { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public StorageSystemResourceGraphInfo()
        {
            // Created empty here so that AddGraph can look up and insert without a null check.
            this.StorageSystemResourceGraph = new Dictionary<string, ResourceGraphInfo>();
        }

        /// <summary>
        /// Adds the resource graph of a resource under its storage system
        /// </summary>
        /// <param name="storageSystem"></param>
        /// <param name="resource"></param>
        /// <param name="resourceGraph"></param>
        public void AddGraph(string storageSystem, SDStorageResource resource, SDStorageObjectGraph resourceGraph)
        {
            // The finally block logs the function exit even when lookup or insertion throws, and
            // there is no catch, so the exception still reaches the caller.
            try
            {
                PelnetiaLogger.LogBeginFunction();
                ResourceGraphInfo resGraphInfo = null;
                // Keys are lower-cased on both lookup and insert, so names that differ only in
                // case, such as NodeA and nodea, share one entry.
                var exists = this.StorageSystemResourceGraph.TryGetValue(storageSystem.ToLower(), out resGraphInfo);
                // The first graph for a storage system creates its ResourceGraphInfo, and later
                // graphs for the same system are added to that same object.
                if (!exists || resGraphInfo == null)
                {
                    resGraphInfo = new ResourceGraphInfo();
                    this.StorageSystemResourceGraph.Add(storageSystem.ToLower(), resGraphInfo);
                }

                resGraphInfo.AddResourceGraph(resource, resourceGraph);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Gets the storage volumes of all storage systems
        /// </summary>
        /// <returns>The storage volumes</returns>
        public List<SDStorageVolume> GetStorageVolumes()
        {
            // Allocated before the try so that every exit, including the error paths, returns a
            // list rather than null.
            List<SDStorageVolume> storageVolumes = new List<SDStorageVolume>();
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Having no storage systems yields an empty list and an error log entry, not an
                // exception.
                if (this.StorageSystemResourceGraph == null || this.StorageSystemResourceGraph.Count() <= 0)
                {
                    PelnetiaLogger.LogError("StorageSystemResourceGraph is null/empty");
                    return storageVolumes;
                }

                // The keys hold the lower-cased names stored by AddGraph, so the returned volumes
                // carry those lowered storage system names.
                foreach (var storageSystemResrourceGraphKVP in this.StorageSystemResourceGraph)
                {
                    var storageSystem = storageSystemResrourceGraphKVP.Key;
                    // Entries without a graph are skipped and contribute no volumes.
                    if ((storageSystemResrourceGraphKVP.Value != null)
                        && (storageSystemResrourceGraphKVP.Value.ResourceGraph != null))
                    {
                        var volumeNames = storageSystemResrourceGraphKVP.Value.GetStorageVolumeList();
                        if (volumeNames != null && volumeNames.Count() > 0)
                        {
                            foreach (string volume in volumeNames)
                            {
                                // Each volume name becomes its own SDStorageVolume, with an empty
                                // string as the third argument; a system reporting vol1 and vol2
                                // adds two entries.
                                SDStorageVolume sdVolum = new SDStorageVolume(volume, storageSystem, string.Empty);
                                storageVolumes.Add(sdVolum);
                            }
                        }
                    }
                }

                return storageVolumes;
            }
            catch (Exception e)
            {
                // Any failure is logged, and the volumes gathered up to that point are returned,
                // so the list can be partial.
                PelnetiaLogger.LogError("An error occured in StorageSystemResourceGraphInfo::GetStorageVolumes", e);
                return storageVolumes;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }

    /// <summary>
    /// Used by threads to update mirror
    /// </summary>
    public class UpdateMirrorTaskRequest
    {
        /// <summary>
        /// GetUpdateRequest reads both StorageSystemId and SnapMirror, so both must be set before
        /// it is called.
        /// </summary>
        public SDStorageSystemId StorageSystemId { get; set; }
        public SnapMirrorInfo SnapMirror { get; set; }
        public string Snapshot { get; set; }

        public UpdateMirrorTaskRequest() { }
        public UpdateMirrorTaskRequest(SDStorageSystemId id, SnapMirrorInfo mirror)
        {
            this.SnapMirror = mirror;
            this.StorageSystemId = id;
        }

        public UpdateMirrorTaskRequest(SDStorageSystemId id, SnapMirrorInfo mirror, string snapshot)
        {
            this.SnapMirror = mirror;
            this.StorageSystemId = id;
            this.Snapshot = snapshot;
        }

        public UpdateSnapMirrorRequest GetUpdateRequest()
        {
            // The new request is bound to the storage system identity and receives the source and
            // destination names, clusters, vservers and volumes from the stored mirror.
            UpdateSnapMirrorRequest req = new UpdateSnapMirrorRequest(this.StorageSystemId.Identity);
            req.Destination = SnapMirror.Destination;
            req.DestinationCluster = SnapMirror.DestinationCluster;
            req.DestinationVolume = SnapMirror.DestinationVolume;
            req.DestinationVserver = SnapMirror.DestinationVserver;
            req.Source = SnapMirror.Source;
            req.SourceCluster = SnapMirror.SourceCluster;
            req.SourceVolume = SnapMirror.SourceVolume;
            req.SourceVserver = SnapMirror.SourceVserver;
            // A null or empty snapshot leaves SourceSnapshot unset, so the request then names no
            // source snapshot.
            if (!string.IsNullOrEmpty(Snapshot))
            {
                req.SourceSnapshot = Snapshot;
            }

            return req;
        }
    }

    /// <summary>
    /// Holds result of UpdateMirrorTaskRequest
    /// </summary>
    public class UpdateMirrorTaskResult
    {
        /// <summary>
        /// Result holds the response message and Mirror the converted relationship; Mirror stays
        /// null when no SnapMirror information came back.
        /// </summary>
        public SDMessage Result { get; set; }
        public SnapMirrorRelationshipStatus Mirror { get; set; }

        /// <summary>
        /// Starts with an empty message so that a result built without a response still has a
        /// Result to read.
        /// </summary>
        public UpdateMirrorTaskResult()
        {
            this.Result = new SDMessage();
        }

        public UpdateMirrorTaskResult(UpdateSnapMirrorResponse response)
        {
            // A null response gives a null Result and also leaves Mirror null.
            this.Result = (response != null) ? response.Result : null;
            if (response != null && response.SnapMirrorInfo != null)
            {
                this.Mirror = new SnapMirrorRelationshipStatus();
                this.Mirror.SnapMirrorRelationship = new SnapMirrorRelationship();
                this.Mirror.SnapMirrorRelationship.SourceStorageLocation = new StorageVolume();
                // Vserver names become the storage system names of the source and destination
                // locations, each paired with its volume name.
                this.Mirror.SnapMirrorRelationship.SourceStorageLocation.StorageSystemName =
                    response.SnapMirrorInfo.SourceVserver;
                this.Mirror.SnapMirrorRelationship.SourceStorageLocation.StorageVolumeName =
                    response.SnapMirrorInfo.SourceVolume;

                this.Mirror.SnapMirrorRelationship.DestinationStorageLocation = new StorageVolume();
                this.Mirror.SnapMirrorRelationship.DestinationStorageLocation.StorageSystemName =
                    response.SnapMirrorInfo.DestinationVserver;
                this.Mirror.SnapMirrorRelationship.DestinationStorageLocation.StorageVolumeName =
                    response.SnapMirrorInfo.DestinationVolume;

                // The newest snapshot on the mirror becomes the base snapshot, and the raw state
                // and status values are converted through ReplicationHelper.
                this.Mirror.BaseSnapshotName = response.SnapMirrorInfo.NewestSnapshot;
                this.Mirror.SnapMirrorState = ReplicationHelper.GetSnapMirrorState(response.SnapMirrorInfo.MirrorState);
                this.Mirror.SnapMirrorStatus = ReplicationHelper.GetSnapMirrorStatus(response.SnapMirrorInfo.RelationshipStatus);
            }
        }
    }
}
