using System;
using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Plain .NET interface with no ServiceContract or OperationContract attributes, so WCF cannot
    /// expose it directly; any endpoint must go through a separate service contract.
    /// SetSnapshotLabel is the only member taking loose arguments instead of one request object and
    /// returning an SDSnapshot result type, so it cannot be mapped one-to-one onto a
    /// message-contract operation without wrapping those arguments.
    /// </summary>
    public interface SDSnapshotManagement
    {
        /// <summary>
        /// Creates a new snapshot on a set of volumes and also creates all the disks metadata on that snapshot.
        /// </summary>
        CreateSnapshotResponse CreateSnapshot(CreateSnapshotRequest request);
        
        /// <summary>
        /// Removes a Snapshot
        /// </summary>
        RemoveSnapshotResponse RemoveSnapshot(RemoveSnapshotRequest request);

        /// <summary>
        /// This api will restore or promote a snapshot
        /// </summary>
        RestoreSnapshotResponse RestoreSnapshot(RestoreSnapshotRequest request);

        /// <summary>
        /// Create Flex Clone, Lun Clone and corresponding resources from snapshot
        /// </summary>
        CreateCloneResponse CreateClone(CreateCloneRequest request);

        /// <summary>
        /// Create all the clones of the Selected SmVolumes, in snapshot. Create will result in a 
        /// FlexClone for each volume with the same name as the volume and a LUN clone with the 
        /// same name as the LUN backed Disk placed directly under the clone volume. 
        /// </summary>
        CreateCloneDirectoryResponse CreateCloneDirectory(CreateCloneDirectoryRequest request);

        /// <summary>
        /// Perform Single File Snap Restore for an on-line volume
        /// </summary>
        SingleFileSnapshotRestoreResponse SingleFileSnapshotRestore(SingleFileSnapshotRestoreRequest request);

        /// <summary>
        /// This api is to enumerate the snapshots and their properties of the mentioned Snapshot.
        /// Here, the filter condition is operated against the snapshot, volume and lun properties.
        /// If nothing is passed, all the snapshots on that host will be enumerated
        /// </summary>
        GetSnapshotResponse GetSnapshot(GetSnapshotRequest request);

        /// <summary>
        /// This API is used to Set new text label on an existing snapshot
        /// </summary>
        SDSnapshotSetAttributesResult SetSnapshotLabel(SnapshotLocator snapLocator, string label);
    }
}
