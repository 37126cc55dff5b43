/*
 * Holds the URI format strings that the service clients use to build endpoint addresses. In each,
 * {0} is the host, which callers bracket when it is an IPv6 literal, and {1} is the port. Where
 * present, {2} is the version suffix from WebServiceVersionToString. The UserName variants serve
 * the non-domain username/password endpoints, and the Certificate variants serve the
 * certificate-based Authenticate path.
 */
namespace SDManagedInterfaces
{
    public class URIConstant
    {
        public const string LUNProvisioningServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/LUNProvisioningService{2}";
        /// <summary>
        /// There is no {2} here: callers may still pass a version, which string.Format ignores.
        /// </summary>
        public const string LUNProvisioningServiceBaseAddressCertificate = "net.tcp://{0}:{1}/SnapDrive/LUNProvisioningServiceCertificate";
        public const string LUNProvisioningServiceBaseAddressUserName = "net.tcp://{0}:{1}/SnapDrive/LUNProvisioningServiceUserName{2}";

        public const string SnapShotServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/SnapShotManagementService{2}";
        public const string SnapShotServiceBaseAddressCertificate = "net.tcp://{0}:{1}/SnapDrive/SnapShotManagementServiceCertificate";
		public const string SnapShotServiceBaseAddressUserName = "net.tcp://{0}:{1}/SnapDrive/SnapShotManagementServiceUserName{2}";

        public const string ConfigManagementServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/ConfigManagementService{2}";
		public const string ConfigManagementServiceBaseAddressUserName = "net.tcp://{0}:{1}/SnapDrive/ConfigManagementServiceUserName{2}";

		public const string iGroupManagementServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/iGroupManagementService{2}";
		public const string iGroupManagementServiceBaseAddressUserName = "net.tcp://{0}:{1}/SnapDrive/iGroupManagementServiceUserName{2}";

		public const string iSCSIServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/iSCSIManagementService{2}";
		public const string iSCSIServiceBaseAddressUserName = "net.tcp://{0}:{1}/SnapDrive/iSCSIManagementServiceUserName{2}";

		public const string FCPServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/FCPManagementService{2}";
		public const string FCPServiceBaseAddressUserName = "net.tcp://{0}:{1}/SnapDrive/FCPManagementServiceUserName{2}";

		/// <summary>
		/// Root path shared by the net.tcp service endpoints, with no service name appended.
		/// </summary>
		public const string ServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/";

		public const string SnapVaultServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/SnapVaultManagementService{2}";
		
		public const string SnapVaultServiceBaseAddressUserName = "net.tcp://{0}:{1}/SnapDrive/SnapVaultManagementServiceUserName{2}";

		/// <summary>
		/// Uses the http scheme instead of net.tcp and has no version placeholder.
		/// </summary>
		public  const string LUNProvisioningServiceHTTPBaseAddress = "http://{0}:{1}/SnapDrive/HTTPLunProvisioningService";

		public const string PathManagementServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/PathManagementService{2}";
		public const string PathManagementServiceBaseAddressUserName = "net.tcp://{0}:{1}/SnapDrive/PathManagementServiceUserName{2}";

		/// <summary>
		/// Neither SpaceReclaimer address takes a version, unlike the addresses around them.
		/// </summary>
		public const string SpaceReclaimerServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/SpaceReclaimerService";
		public const string SpaceReclaimerServiceBaseAddressUserName = "net.tcp://{0}:{1}/SnapDrive/SpaceReclaimerServiceUserName";

		public const string TransportProtocolServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/TransportProtocolService{2}";
		public const string TransportProtocolServiceBaseAddressUserName = "net.tcp://{0}:{1}/SnapDrive/TransportProtocolServiceUserName{2}";
		public const string VirtualServerManagementServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/VirtualServerManagementService{2}";
		public const string VirtualServerManagementServiceBaseAddressUserName = "net.tcp://{0}:{1}/SnapDrive/VirtualServerManagementServiceUserName{2}";

		public const string HTTPServiceBaseAddress = "http://{0}:{1}/SnapDrive/";

		//HyperV
		public const string HTTPLunProvisioningMex = "http://{0}:{1}/SnapDrive/mexHTTPLunProvisioningService";
		
		public const string HyperVManagementServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/HyperVManagementService{2}";
		/// <summary>
		/// The second HyperV service has its own path and its own username variant, both versioned.
		/// </summary>
		public const string HyperVManagementService2BaseAddress = "net.tcp://{0}:{1}/SnapDrive/HyperVManagementService2{2}";
		public const string HyperVManagementServiceBaseAddressUserName = "net.tcp://{0}:{1}/SnapDrive/HyperVManagementServiceUserName{2}";
		public const string HyperVManagementService2BaseAddressUserName = "net.tcp://{0}:{1}/SnapDrive/HyperVManagementService2UserName{2}";

		/// <summary>
		/// Fixed path under SC with no version placeholder, so only host and port are filled in.
		/// </summary>
		public const string SDMgmtSvcServiceBaseAddress = "net.tcp://{0}:{1}/SnapDrive/SC/SDMgmtSvcService";
	}
}
