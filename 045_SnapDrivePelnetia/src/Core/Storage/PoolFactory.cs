/*
 * Holds one process-wide storage connection pool keyed by SDStorageSystemId, which callers such as
 * the network interface provider use to get connection handles.
 */
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Interfaces;
namespace SnapDrive.Pelnetia.Core.Storage
{        
    public static class PoolFactory
    {
        #region Fields
        //Storage connection pool keyed by storage system
        static IResourcePool<SDStorageSystemId, StorageConnection> storageConnectionPool;
        #endregion

        #region Properties
        public static IResourcePool<SDStorageSystemId, StorageConnection> StorageConnectionPool
        {
            get { return storageConnectionPool; }
        }
        #endregion

        #region Constructor
        //Constructor
        static PoolFactory()
        {
            PoolConfigurationSettings<SDStorageSystemId, StorageConnection>
                storageConnectionPoolConfiguration =
                new PoolConfigurationSettings<SDStorageSystemId, StorageConnection>(-1, StorageConnection.GetStorageConnection, true);
            // A static constructor runs once per type, before first use, so StorageConnectionPool
            // returns the same pool instance for the life of the process.
            storageConnectionPool = new StorageConnectionPool(storageConnectionPoolConfiguration);
        }
        #endregion
    }
}
