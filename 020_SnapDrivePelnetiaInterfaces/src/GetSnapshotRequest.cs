/*
 * Describes which snapshots to query on one storage system, filtered by volumes, snapshot names
 * and snapshot version UUIDs. Every constructor chains down to the single-argument one, which
 * creates all three lists empty, so the lists are non-null after construction. Null or empty
 * arguments are skipped rather than stored, so an omitted value leaves its list empty.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    #region using Directives
    using System.Collections.Generic;
    #endregion

    /// <summary>
    /// SnapDrive.Pelnetia.Interfaces.GetSnapshotRequest (Class to convey the request to GetSnapshot)
    /// </summary>
    public class GetSnapshotRequest
    {
        #region Properties

        /// <summary>
        /// SnapDrive.Pelnetia.Interfaces.GetSnapshotRequest.StorageSystemId Property (Storage Controller.)
        /// </summary>
        public string StorageSystemId { get; set; }

        /// <summary>
        /// SnapDrive.Pelnetia.Interfaces.GetSnapshotRequest.StorageVolumes Property (Collection of Volume(s))
        /// </summary>
        public List<string> StorageVolumes { get; set; }

        /// <summary>
        /// SnapDrive.Pelnetia.Interfaces.GetSnapshotRequest.SnapShotNames Property (Collection of Snapshot(s))
        /// </summary>
        public List<string> SnapShotNames { get; set; }

        /// <summary>
        /// SnapDrive.Pelnetia.Interfaces.GetSnapshotRequest.SnapshotVersionUuids Property (Collection of Snapshot's version)
        /// </summary>
        public List<string> SnapshotVersionUuids { get; set; }

        #endregion

        #region GetSnapshotRequest Constructors

        /// <summary>
        /// Base of the constructor chain; the other constructors rely on these lists existing
        /// before they call Add or AddRange.
        /// </summary>
        public GetSnapshotRequest(string storageSystemId)
        {
            this.StorageSystemId = storageSystemId;
            this.StorageVolumes = new List<string>();
            this.SnapShotNames = new List<string>();
            this.SnapshotVersionUuids = new List<string>();
        }

        /// <summary>
        /// The volumes are copied into the request's own list, so later changes to the caller's
        /// sequence do not reach it.
        /// </summary>
        public GetSnapshotRequest(string storageSystemId, IEnumerable<string> volumes)
            : this(storageSystemId)
        {
            if (volumes != null)
            {
                this.StorageVolumes.AddRange(volumes);
            }
        }

        /// <summary>
        /// A null or empty snapshot name is not added, so passing "" gives an empty SnapShotNames
        /// list rather than one holding an empty string.
        /// </summary>
        public GetSnapshotRequest(string storageSystemId, IEnumerable<string> volumes, string snapshot)
            : this(storageSystemId)
        {
            if (!string.IsNullOrEmpty(snapshot))
            {
                this.SnapShotNames.Add(snapshot);
            }
            if (volumes != null)
            {
                this.StorageVolumes.AddRange(volumes);
            }
        }

        /// <summary>
        /// Chains through the volumes-and-snapshot constructor, then adds the version only when it
        /// is non-empty; for example ("ctrl", null, "snap1", null) yields one name, no volumes and
        /// no versions.
        /// </summary>
        public GetSnapshotRequest(string storageSystemId, IEnumerable<string> volumes, string snapshot, string snapshotVersion)
            : this(storageSystemId, volumes, snapshot)
        {
            if (!string.IsNullOrEmpty(snapshotVersion))
            {
                this.SnapshotVersionUuids.Add(snapshotVersion);
            }
        }

        /// <summary>
        /// Chains through the volumes constructor, then appends whole lists with AddRange, so the
        /// names and versions are copied and a null list adds nothing.
        /// </summary>
        public GetSnapshotRequest(string storageSystemId, IEnumerable<string> volumes, List<string> snapshots, List<string> snapshotVersions)
            : this(storageSystemId, volumes)
        {
            if (snapshots != null)
            {
                this.SnapShotNames.AddRange(snapshots);
            }
            if (snapshotVersions != null)
            {
                this.SnapshotVersionUuids.AddRange(snapshotVersions);
            }
        }

        #endregion Constructors
    }
}
