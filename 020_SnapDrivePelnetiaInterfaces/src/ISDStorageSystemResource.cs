namespace SnapDrive.Pelnetia.Interfaces
{ 
    /// <summary>
    /// Interface for SnapDrive Storage System resources.
    /// </summary>
    public interface ISDStorageSystemResource
    {
        /// <summary>
        /// Gets or sets the storage system identifier.
        /// </summary>
        /// <value>
        /// The storage system identifier.
        /// </value>
        SDStorageSystemId StorageSystemId { get; set; }

        /// <summary>
        /// Gets or sets the volume.
        /// </summary>
        /// <value>
        /// The volume.
        /// </value>
        SDStorageVolume Volume { get; set; }
    }
}
