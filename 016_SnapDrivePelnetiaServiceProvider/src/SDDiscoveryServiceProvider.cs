namespace SnapDrive.Pelnetia.ServiceProviders
{
    using System;
    using SnapDrive.Pelnetia.Core;
    using SnapDrive.Pelnetia.Interfaces;
    using SnapDrive.Pelnetia.Common.Logging;

    /// <summary>
    /// This class acts as a Service Provider for Discovery Service methods
    /// </summary>
    public partial class SDDiscoveryServiceProvider : SDDiscovery_v10
    {
        #region SDDiscovery_v10

        /// <summary>
        /// This method discovers the filesystems on thehost
        /// </summary>
        /// <param name="request">A parameter of type SDDiscoveryFileSystemListInfoRequest. 
        /// This parameter contains the information about SDDiscoveryFileSystemListInfoRequest.</param>
        /// <returns>A response object of the type SDDiscoveryFileSystemListInfoResponse</returns>
        public SDDiscoveryFileSystemListInfoResponse SDDiscoveryFileSystemListInfo(
                SDDiscoveryFileSystemListInfoRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // This is a straight pass-through to the converter. Any exception reaches the WCF
                // caller, and only logging is added here.
                return HostToStorageConverter.SDDiscoveryFileSystemListInfo(request);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        public SDDiscoveryBaseDeviceListInfoResponse SDDiscoveryBaseDeviceListInfo(SDDiscoveryBaseDeviceListInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDDiscoveryDiskGroupListInfoResponse SDDiscoveryDiskGroupListInfo(SDDiscoveryDiskGroupListInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDDiscoveryGetInfoResponse SDDiscoveryGetInfo(SDDiscoveryGetInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDDiscoveryInitiatorListInfoResponse SDDiscoveryInitiatorListInfo(SDDiscoveryInitiatorListInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDDiscoveryInitiatorTargetListInfoResponse SDDiscoveryInitiatorTargetListInfo(SDDiscoveryInitiatorTargetListInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDDiscoveryStorageResourceListInfoResponse SDDiscoveryStorageResourceListInfo(SDDiscoveryStorageResourceListInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDDiscoveryVolumeListInfoResponse SDDiscoveryVolumeListInfo(SDDiscoveryVolumeListInfoRequest request)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region SDDiscovery_v9_1

        /// <summary>
        /// This method discoveres the Snapshots of a volume 
        /// </summary>
        /// <param name="request">A parameter of type SDDiscoverySnapshotListInfoRequest. 
        /// This parameter contains the information about SDDiscoverySnapshotListInfoRequest</param>
        /// <returns>A response object of type SDDiscoverySnapshotListInfoResponse</returns>
        public SDDiscoverySnapshotListInfoResponse SDDiscoverySnapshotListInfo(
                SDDiscoverySnapshotListInfoRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // This overload and the one in SDDiscoverSnapshots share the name
                // DiscoverSnapshots. The request type decides which manager overload runs.
                return SnapshotDiscoveryManager.DiscoverSnapshots(request);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Get snapshots from storage whose names begin with the pattern specified as a filter.
        /// </summary>
        /// <param name="request">Filter to match snapshot names.</param>
        /// <returns>Retrieved snapshots.</returns>
        public SDDiscoverSnapshotsResponse SDDiscoverSnapshots(SDDiscoverSnapshotsRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // The name-prefix filtering is done by the manager. This method only logs entry
                // and exit.
                return SnapshotDiscoveryManager.DiscoverSnapshots(request);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        #endregion
    }
}
