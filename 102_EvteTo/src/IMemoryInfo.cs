namespace EvteTo
{
    /// <summary>
    /// Memory chip information
    /// </summary>
    public interface IMemoryInfo
    {
        /// <summary>
        /// Part Number of the chip (will help to craft an OEM replacement)
        /// </summary>
        string PartNumber { get; }
        /// <summary>
        /// The serial of the chip
        /// </summary>
        string SerialNumber { get; }
        /// <summary>
        /// The type of memory it is
        /// </summary>
        string MemoryType { get; }
        /// <summary>
        /// Manufacturer of the chip
        /// </summary>
        string Manufacturer { get; }
        /// <summary>
        /// Speed of the chip (in MHZ)
        /// </summary>
        string Speed { get; }
        /// <summary>
        /// Capacity of chip im MB
        /// </summary>
        string Capacity { get; }
        /// <summary>
        /// Physical location of the chip
        /// </summary>
        string Location { get; }
    }
}
