/*
 * Holds composite format strings for service endpoint addresses, where {0} is the host name and
 * {1} the port, for use with string.Format. Each service has a net.tcp form, and most also have an
 * http form; both end in a version path segment. Because the members are const, C# copies their
 * values into each calling assembly at compile time, so a changed address reaches a caller only
 * after that caller is rebuilt.
 */
namespace SDAPIWCFInterfaces
{
    public class SDAPIURIConstants
    {
        public const string SDDatasetServiceBaseAddress = @"net.tcp://{0}:{1}/SnapDrive/SDDataset/v_10";
        public const string SDDatasetServiceBaseAddress_v1_1 = @"net.tcp://{0}:{1}/SnapDrive/SDDataset/v_1_1";
        public const string SDDatasetServiceBaseAddress_v1_2 = @"net.tcp://{0}:{1}/SnapDrive/SDDataset/v_1_2";
        /// <summary>
        /// Every net.tcp address in this class begins with this root.
        /// </summary>
        public const string SDServiceBaseAddress = @"net.tcp://{0}:{1}/SnapDrive/";
        public const string SDProvisionServiceBaseAddress = @"net.tcp://{0}:{1}/SnapDrive/SDProvision/v_10";
        public const string SDSnapshotServiceBaseAddress = @"net.tcp://{0}:{1}/SnapDrive/SDSnapshot/v_10";
        public const string SDSnapshotServiceBaseAddress_v1_1 = @"net.tcp://{0}:{1}/SnapDrive/SDSnapshot/v_1_1";
        public const string SDSnapRemoteServiceBaseAddress = @"net.tcp://{0}:{1}/SnapDrive/SDSnapRemote/v_10";
        public const string SDSnapRemoteServiceBaseAddress_v1_3 = @"net.tcp://{0}:{1}/SnapDrive/SDSnapRemote/v_1_3";
        public const string SDDiscoveryServiceBaseAddress = @"net.tcp://{0}:{1}/SnapDrive/SDDiscovery/v_10";
        public const string SDAdminServiceBaseAddress = @"net.tcp://{0}:{1}/SnapDrive/SDAdmin/v_10";
        public const string SDCloneSplitServiceBaseAddress = @"net.tcp://{0}:{1}/SnapDrive/SDCloneSplit/v_10";

        public const string HTTPSDServiceBaseAddress = @"http://{0}:{1}/SnapDrive/";
        public const string SDProvisionServiceHTTPBaseAddress = @"http://{0}:{1}/SnapDrive/SDProvision/v_10";
        public const string SDSnapshotServiceHTTPBaseAddress = @"http://{0}:{1}/SnapDrive/SDSnapshot/v_10";
        public const string SDSnapshotServiceHTTPBaseAddress_v1_1 = @"http://{0}:{1}/SnapDrive/SDSnapshot/v_1_1";
        public const string SDSnapRemoteServiceHTTPBaseAddress = @"http://{0}:{1}/SnapDrive/SDSnapRemote/v_10";
        public const string SDSnapRemoteServiceHTTPBaseAddress_v1_3 = @"http://{0}:{1}/SnapDrive/SDSnapRemote/v_1_3";
        public const string SDDiscoveryServiceHTTPBaseAddress = @"http://{0}:{1}/SnapDrive/SDDiscovery/v_10";
        public const string SDAdminServiceHTTPBaseAddress = @"http://{0}:{1}/SnapDrive/SDAdmin/v_10";
        public const string SDCloneSplitServiceHTTPBaseAddress = @"http://{0}:{1}/SnapDrive/SDCloneSplit/v_10";
       
        /// <summary>
        /// Metadata addresses end in a Mex suffix instead of a version segment, are http only, and
        /// exist here for just four services.
        /// </summary>
        public const string HTTPSDProvisionServiceMex = @"http://{0}:{1}/SnapDrive/SDProvisionMex";
        public const string HTTPSDSnapshotServiceMex = @"http://{0}:{1}/SnapDrive/SDSnapshotMex";
        public const string HTTPSDSnapRemoteServiceMex = @"http://{0}:{1}/SnapDrive/SDSnapRemoteMex";
        public const string HTTPSDDiscoveryServiceMex = @"http://{0}:{1}/SnapDrive/SDDiscoveryMex";
    }
}
