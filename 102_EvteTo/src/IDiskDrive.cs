using AssetClasses = EvteTo.AssetClasses;

namespace EvteTo
{
    /// <summary>
    /// Host Disk Drive Information (each disk drive is an IDiskDrive implementation of a physical drive)
    /// </summary>
    public interface IDiskDrive 
    {
        /// <summary>
        /// If this is Disk Drive (esx Logical Disk) this is the physical device name backing up the logical volume
        /// </summary>
        string DeviceID { get; }
        /// <summary>
        /// The unique identifier for this disk drive. This should always be Disk Drive - Logical Volume - _x_ where x is 0..n
        /// </summary>
        string ElementName { get; }
        /// <summary>
        /// The 'inclusive' drive capacity, block-size * number of blocks
        /// </summary>
        string Capacity { get; }
        /// <summary>
        /// the size of each block on the device
        /// </summary>
        string BlockSize { get; }
        /// <summary>
        /// How many blocks the drive possesses
        /// </summary>
        string NumberOfBlocks { get; }
        /// <summary>
        /// Gets enabled state in a nice enum format
        /// </summary>
        /// <returns></returns>
        IEnumValues GetEnabledState();
        /// <summary>
        /// Gets health state in a nice enum format
        /// </summary>
        /// <returns></returns>
        IEnumValues GetHealthState();

        /// <summary>
        /// The type of PCicard the unit is.
        /// Likely all values will be the same since the underlying devices (when visible at the SDK level
        /// are IDE.
        /// </summary>
        IEnumValues CardType { get; }
    }
}
