namespace SnapDrive.Proxy
{
    /// <summary>
    /// Contains a set of URLs used for constructing Endpoints or Proxies' that will be used for communication with SnapDrive
    /// </summary>
    /// <remarks>
    /// Endpoint URLs starting with LegacyEndpointUrls are used only for communicating with non 7.0 SnapDrve server
    /// Endpoint URLs starting with EndpointUrls are used for communicating with all SnapDrive servers > 7.0 (>=7.0)
    /// </remarks>
    public static class EndpointUrls
    {
        public const string snapshotUrl = "net.tcp://{0}:{1}/SnapDrive/Snapshot";

        public const string discoveryUrl = "net.tcp://{0}:{1}/SnapDrive/Discovery";

        public const string virtualizationUrl = "net.tcp://{0}:{1}/SnapDrive/Virtualization";

        public const string configurationUrl = "net.tcp://{0}:{1}/SnapDrive/Configuration";

        public const string storageResolutionUrl = "net.tcp://{0}:{1}/SnapDrive/StorageResolution";

        public const string shadowCopyManagementUrl = "net.tcp://{0}:{1}/SnapDrive/CIFSShadowCopyManagement";

        public const string snapshotRemoteUrl = "net.tcp://{0}:{1}/SnapDrive/SnapshotRemote";

        public const string admintUrl = "net.tcp://{0}:{1}/SnapDrive/SDAdminNext";

        public const string admintUrlInfo= "net.tcp://{0}:{1}/SnapDrive/SDAdminInfo";

        public const string provisioningManagementUrl = "net.tcp://{0}:{1}/SnapDrive/ProvisioningManagement";

        public const string cloneSplitUrl = "net.tcp://{0}:{1}/SnapDrive/SDCloneSplitManagement";
    }

    /// <summary>
    /// Contains a set of URLs used for constructing Endpoints or Proxies' that will be used for communication with SnapDrive
    /// </summary>
    /// <remarks>
    /// Endpoint URLs starting with LegacyEndpointUrls are used only for communicating with non 7.0 SnapDrve server
    /// Endpoint URLs starting with EndpointUrls are used for communicating with all SnapDrive servers > 7.0 (>=7.0)
    /// </remarks>
    public static class LegacyEndpointUrls
    {
        public const string DiscoveryServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/SDDiscovery/v_10";

        public const string SDDatasetServiceBaseAddress_v1_2 = "net.tcp://{0}:{1}/SnapDrive/SDDataset/v_1_2";

        public const string SDDatasetServiceBaseAddress_v10 = "net.tcp://{0}:{1}/SnapDrive/SDDataset/v_10";

        /// <summary>
        /// Block-storage snapshot requests are sent to this legacy endpoint by
        /// SDSnapshot_v1_1Proxy.
        /// </summary>
        public const string SnapShotServiceBaseAddress_v1_1 = "net.tcp://{0}:{1}/SnapDrive/SDSnapshot/v_1_1";

        public const string SnapShotServiceBaseAddress_v10 = "net.tcp://{0}:{1}/SnapDrive/SDSnapshot/v_10";

        /// <summary>
        /// The http templates have no matching branch in SdChannel, so a channel built from one
        /// never connects.
        /// </summary>
        public const string HTTPServiceBaseAddress = "http://{0}:{1}/SnapDrive/";
        public const string LUNProvisioningServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/SDProvision_DR";
        public const string SnapMirrorServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/SDSnapRemote/v_10";
        public const string SnapMirrorServiceBaseAddress_v1_3 = "net.tcp://{0}:{1}/SnapDrive/SDSnapRemote/v_1_3";
        public const string DatasetServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/SDDataset/v_10";
        public const string iGroupManagementServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/iGroupManagementService";
        public const string iSCSIServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/iSCSIManagementService";
        public const string ServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/";
        public const string SnapVaultServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/SnapVaultManagementService";
        public const string LUNProvisioningServiceHTTPBaseAddress = "http://{0}:{1}/SnapDrive/HTTPLunProvisioningService";
        public const string PathManagementServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/PathManagementService";
        public const string SpaceReclaimerServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/SpaceReclaimerService";
        public const string SDAdminServiceBaseAddress_v10 = "net.tcp://{0}:{1}/SnapDrive/SDAdmin/v_10";
        public const string SDCloneSplitServiceBaseAddress_v10 = "net.tcp://{0}:{1}/SnapDrive/SDCloneSplit/v_10";
        public const string HTTPLunProvisioningMex = "http://{0}:{1}/SnapDrive/mexHTTPLunProvisioningService";
    }
}
