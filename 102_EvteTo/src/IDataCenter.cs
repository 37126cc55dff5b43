namespace EvteTo
{
    /// <summary>
    /// Interface for DataCenter objects.
    /// </summary>
    public interface IDataCenter
    {
        /// <summary>
        /// Overall Status
        /// </summary>
        Status OverallStatus { get; }

        /// <summary>
        /// GetDataStores
        /// </summary>
        /// <returns>IDataStore[]</returns>
        IDataStore[] GetDataStores();

        /// <summary>
        /// Name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// GetHostSystems
        /// </summary>
        /// <returns>IHostSystem[]</returns>
        IHostSystem[] GetHostSystems();

        /// <summary>
        /// GetVirtualMachines
        /// </summary>
        /// <returns>IVirtualMachine[]</returns>
        IVirtualMachine[] GetVirtualMachines();

        /// <summary>
        /// GetResourcePools
        /// </summary>
        /// <returns>IResourcePool[]</returns>
        IResourcePool[] GetResourcePools();

        /// <summary>
        /// UUID
        /// </summary>
        string UUID { get; }
    }
}
