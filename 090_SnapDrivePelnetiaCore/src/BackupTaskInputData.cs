/*
 * Carries what one per-storage-system backup task needs, namely the storage system key, the
 * original request and that system's share of the resource graph, and turns them into a
 * CreateSnapshotRequest.
 */
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Core
{
    public class BackupTaskInputData
    {
        public string StorageSystemId { get; set; }
        public SDSnapshotCreateRequest Request { get; set; }
        public ResourceGraphInfo ResourceGraph { get; set; }

        public BackupTaskInputData()
        {
        }

        public BackupTaskInputData(string storageSystemId, SDSnapshotCreateRequest request, ResourceGraphInfo graph)
        {
            StorageSystemId = storageSystemId;
            Request = request;
            ResourceGraph = graph;
        }

        #region Generate CreateSnapshotRequest

        /// <summary>
        /// Copies the graph's volume list into a new list and pairs it with the storage system id
        /// and the request's snapshot name, which must already be set, as ValidateRequest ensures.
        /// </summary>
        public CreateSnapshotRequest GetCreateSnapshotRequest()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                List<string> storageVolumes = new List<string>(ResourceGraph.GetStorageVolumeList());

                CreateSnapshotRequest csRequest = new CreateSnapshotRequest(storageVolumes, Request.SnapshotCreateParams.SnapshotName, StorageSystemId);

                return csRequest;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion
    }
}
