using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// This class holds the cmdlet input for get-sdsnapshot 
    /// </summary>
    internal class GetSnapshotCmdInput
    {
        /// <summary>
        /// Gets or sets the storage resource type for the cmdlet. The storage resource
        /// may be of type LU, Disk, Qtree or decices.
        /// </summary>
        public SDStorageResource Resource {get; private set;}
        /// <summary>
        /// Gets or sets the valid snap filter for the cmdlet
        /// </summary>
        public string Snapshot { get; private set; }
        /// <summary>
        /// Gets or sets the server information for VBSR
        /// The information required to process the get request is obtained via constructors.
        /// </summary>
        public string Server { get; private set; }
        /// <summary>
        /// Gets or sets the storage system for VSC
        /// </summary>
        public string StorageSystem { get; private set; }
        /// <summary>
        /// Gets or sets the volume name for VSC
        /// </summary>
        public string VolumeName { get; private set; }

        /// <summary>
        /// Snapshot defaults to empty rather than null so a filter string is always present with
        /// this constructor.
        /// </summary>
        public GetSnapshotCmdInput()
        {
            Snapshot = string.Empty;
        }

        /// <summary>
        /// Storage system and volume form; Resource stays null here.
        /// </summary>
        public GetSnapshotCmdInput(string storageSystem, string volumeName, string snapshot, string server)
        {
            this.StorageSystem = storageSystem;
            this.VolumeName = volumeName;
            this.Snapshot = snapshot;
            this.Server = server;
        }

        /// <summary>
        /// Resource form without a server; Server stays null.
        /// </summary>
        public GetSnapshotCmdInput(SDStorageResource resource, string snapshot)
        {
            this.Resource = resource;
            this.Snapshot = snapshot;
        }

        public GetSnapshotCmdInput(SDStorageResource resource, string snapshot, string server)
        {
            this.Resource = resource;
            this.Snapshot = snapshot;
            this.Server = server;
        }
    }
}
