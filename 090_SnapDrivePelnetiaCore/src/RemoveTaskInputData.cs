/*
 * Carries the inputs of one removal task: storage system id, resource type, snapshot name and
 * volume list. It turns them into a RemoveSnapshotRequest for the snapshot management provider.
 * RemoveResource creates one instance per task and passes it to the task as its state object.
 */
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SnapDrive.Pelnetia.Core
{
    public class RemoveTaskInputData
    {
        public string StorageSystemId
        {
            get;
            set;
        }

        public ResourceType ResourceType
        {
            get;
            set;
        }

        public string SnapshotName
        {
            get;
            set;
        }

        public List<string> Volumes
        {
            get;
            set;
        }

        /// <summary>
        /// Leaves every property unset; Volumes must be assigned before GetRemoveSnapshotRequest,
        /// which counts it.
        /// </summary>
        public RemoveTaskInputData()
        {

        }

        /// <summary>
        /// The volume list is stored by reference, so it is the same list held in the grouping
        /// dictionary, and later changes to it show up in the built request.
        /// </summary>
        public RemoveTaskInputData(string storageSystemId, ResourceType resourcetype, string snapshot, List<string> volumes)
        {
                try
                {
                    PelnetiaLogger.LogBeginFunction();
                    this.StorageSystemId = storageSystemId;
                    this.ResourceType = resourcetype;
                    this.SnapshotName = snapshot;
                    this.Volumes = volumes;
                }
                finally
                {
                    PelnetiaLogger.LogEndFunction();
                }
            }

            /// <summary>
            /// The request is built from the current property values, passed in the order volumes,
            /// snapshot name, storage system id. A null Volumes throws at the Count call used for
            /// the trace.
            /// </summary>
            public RemoveSnapshotRequest GetRemoveSnapshotRequest()
            {
                try
                {
                    PelnetiaLogger.LogBeginFunction();
                    PelnetiaLogger.LogTrace(string.Format("Total volumes = {0}", this.Volumes.Count()));
                    RemoveSnapshotRequest request = new RemoveSnapshotRequest(this.Volumes, this.SnapshotName, this.StorageSystemId);
                    return request;
                }
                finally
                {
                    PelnetiaLogger.LogEndFunction();
                }
            }

        }
}
