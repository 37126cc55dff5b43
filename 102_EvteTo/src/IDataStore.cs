namespace EvteTo
{
    /// <summary>
    /// Interface for DataStore objects.
    /// </summary>
    public interface IDataStore
    {
        /// <summary>
        /// Overall Status
        /// </summary>
        Status OverallStatus { get; }

        /// <summary>
        /// Accessible
        /// </summary>
        bool Accessible { get; }

        /// <summary>
        /// Returns all the DataStore VirtualMachines
        /// </summary>
        /// <returns>IVirtualMachine[]</returns>
        IVirtualMachine[] GetVirtualMachines();

        /// <summary>
        /// Returns all the DataStore snapshots
        /// </summary>
        /// <returns>ISnapshot</returns>
        ISnapshot[] GetSnapshots();

        /// <summary>
        /// Name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Url
        /// </summary>
        string Url { get; }

        /// <summary>
        /// Storage capacity in bytes.
        /// </summary>
        long Capacity { get; }

        /// <summary>
        /// Storage free space in bytes.
        /// </summary>
        long FreeSpace { get; }

        /// <summary>
        /// Uncommitted Space in bytes.
        /// The provisioned space if all sparse and snapshot files attain
        /// their maximum file size.  Thus, uncommitted space is the
        /// amount of space currently used by sparse and snapshot files
        /// that has not been written yet.
        /// </summary>
        long Uncommitted { get; }

        /// <summary>
        /// DirectoryHierarchySupported
        /// </summary>
        bool DirectoryHierarchySupported { get; }

        /// <summary>
        /// PerFileThinProvisioningSupported
        /// </summary>
        bool PerFileThinProvisioningSupported { get; }

        /// <summary>
        /// RawDiskMappingsSupported
        /// </summary>
        bool RawDiskMappingsSupported { get; }

        /// <summary>
        /// UUID
        /// </summary>
        string UUID { get; }
    }
}
