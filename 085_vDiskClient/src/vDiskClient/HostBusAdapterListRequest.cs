using System;
using System.ServiceModel;


namespace vDiskClient
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="HostBusAdapterList", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class HostBusAdapterListRequest {
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public VersionHeader VersionHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public ClientIdentificationHeader ClientIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public GuestIdentificationHeader GuestIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public AuthenticationHeader AuthenticationHeader;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
		public HostBusAdapterType Type;
		
		public HostBusAdapterListRequest() {
		}
		
		public HostBusAdapterListRequest(VersionHeader VersionHeader, 
						ClientIdentificationHeader ClientIdentificationHeader, 
						GuestIdentificationHeader GuestIdentificationHeader, 
						AuthenticationHeader AuthenticationHeader, 
						HostBusAdapterType Type) {
			this.VersionHeader                = VersionHeader;
			this.ClientIdentificationHeader   = ClientIdentificationHeader;
			this.GuestIdentificationHeader    = GuestIdentificationHeader;
			this.AuthenticationHeader         = AuthenticationHeader;
			this.Type                       = Type;
		}
	}
}
