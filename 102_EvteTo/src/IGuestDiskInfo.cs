namespace EvteTo
{
    /// <summary>
    /// Guest Disk infomration
    /// </summary>
    /// <remarks>
    /// Simplistic view of guest disk space. This object looks to quickly
    /// be deprecated with the inclusion of GuestPerDatastore.
    /// </remarks>
    public interface IGuestDiskInfo
    {
        /// <summary>
        /// The capacity of the GuestDisks.
        /// </summary>
        long Capacity { get; }
        /// <summary>
        /// The path of the 'Guest Disk' it implies the connection type and path ie 'VolumeGuid\\?\Volume{3222987f-bf24-11db-b56a-806d6172696f}\' (no /vs c:\ for example)
        /// </summary>
        string DiskPath { get; }
        /// <summary>
        /// How much of the capacity remains unused
        /// </summary>
        long FreeSpace { get; }
    }
}
