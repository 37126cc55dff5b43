/*
 * Collects the parameters of a snapshot discovery against one storage system: the target name,
 * volume and snapshot names, snapshot version UUIDs, and two maps from storage resources to volume
 * names. Callers pick a constructor and then fill the object with the Add and Set methods. Every
 * collection starts empty and none can later be set to null, so readers never meet a null list or
 * map.
 */
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
    public class DiscoverSnapshotsTaskInput
    {
        public string StorageSystem { get; private set; }
        public List<string> VolumeNames { get; private set; }
        public List<string> SnapshotNames { get; private set; }
        public List<string> SnapshotVersionUuids { get; private set; }
        public Dictionary<SDStorageResource, string> AccessPointMap { get; private set; }
        public Dictionary<SDStorageResource, string> SecondaryAccessPointMap { get; private set; }

        public DiscoverSnapshotsTaskInput(string storageSystem)
        {
            this.StorageSystem = storageSystem;
            this.VolumeNames = new List<string>();
            this.SnapshotNames = new List<string>();
            this.SnapshotVersionUuids = new List<string>();
            this.AccessPointMap = new Dictionary<SDStorageResource, string>();
            this.SecondaryAccessPointMap = new Dictionary<SDStorageResource, string>();
        }

        /// <summary>
        /// Both values pass through the single-item adders, so a null or empty snapshot name or
        /// UUID leaves the matching list empty instead of holding a blank entry.
        /// </summary>
        public DiscoverSnapshotsTaskInput(string storageSystem, string snapshot, string snapshotVersionUuid) : this(storageSystem)
        {
            this.AddSnapShotName(snapshot);
            this.AddSnapshotVersion(snapshotVersionUuid);
        }

        /// <summary>
        /// The list overload goes through the bulk adders, which append the lists as given, so
        /// duplicates and empty strings inside them are kept.
        /// </summary>
        public DiscoverSnapshotsTaskInput(string storageSystem, List<string> snapshots, List<string> snapshotVersionUuids) : this(storageSystem)
        {
            this.AddSnapShotNames(snapshots);
            this.AddSnapshotVersions(snapshotVersionUuids);
        }

        /// <summary>
        /// Empty names are ignored, but duplicates are not checked, so adding the same volume twice
        /// lists it twice.
        /// </summary>
        public void AddVolume(string volumeName)
        {
            if (string.IsNullOrEmpty(volumeName))
                return;
            VolumeNames.Add(volumeName);
        }

        public void AddVolumes(List<string> volumeNames)
        {
            if (volumeNames == null || volumeNames.Count() <= 0)
                return;
            VolumeNames.AddRange(volumeNames);
        }

        /// <summary>
        /// Assigning through the indexer replaces the volume of an access point already in the map
        /// instead of throwing on a duplicate key.
        /// </summary>
        public void AddAccessPoint(SDStorageResource accesspoint, string volumeName)
        {
            if (accesspoint == null || string.IsNullOrEmpty(volumeName))
                return;
            this.AccessPointMap[accesspoint] = volumeName;
        }

        public void AddSecondaryAccessPoint(SDStorageResource accesspoint, string volumeName)
        {
            if (accesspoint == null || string.IsNullOrEmpty(volumeName))
                return;
            this.SecondaryAccessPointMap[accesspoint] = volumeName;
        }

        /// <summary>
        /// Replaces the whole secondary map with the caller's dictionary instead of merging, so
        /// entries added before are dropped and later AddSecondaryAccessPoint calls write into the
        /// caller's object; a null map keeps the current one.
        /// </summary>
        public void SetSecondaryAccessPoint(Dictionary<SDStorageResource, string> map)
        {
            if (map == null)
                return;
            this.SecondaryAccessPointMap = map;
        }

        /// <summary>
        /// Skips empty names and names already present, so the list stays free of duplicates as
        /// long as only this method feeds it.
        /// </summary>
        public void AddSnapShotName(string snapshot)
        {
            if (string.IsNullOrEmpty(snapshot))
                return;
            if (!SnapshotNames.Contains(snapshot))
                SnapshotNames.Add(snapshot);
        }

        public void AddSnapShotNames(List<string> snapshots)
        {
            if (snapshots == null || snapshots.Count <= 0)
                return;
            SnapshotNames.AddRange(snapshots);
        }

        public void AddSnapshotVersion(string snapshotVersionUuid)
        {
            if (string.IsNullOrEmpty(snapshotVersionUuid))
                return;
            if (!SnapshotVersionUuids.Contains(snapshotVersionUuid))
                SnapshotVersionUuids.Add(snapshotVersionUuid);
        }

        public void AddSnapshotVersions(List<string> snapshotVersionUuids)
        {
            if (snapshotVersionUuids == null || snapshotVersionUuids.Count <= 0)
                return;
            SnapshotVersionUuids.AddRange(snapshotVersionUuids);
        }
    }
}
