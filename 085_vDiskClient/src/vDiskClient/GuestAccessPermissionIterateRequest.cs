using System.ServiceModel;


namespace vDiskClient
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="GuestAccessPermissionIterate", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class GuestAccessPermissionIterateRequest {
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public VersionHeader VersionHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public ClientIdentificationHeader ClientIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public GuestIdentificationHeader GuestIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public AuthenticationHeader AuthenticationHeader;
		
		public GuestAccessPermissionIterateRequest() {
		}
		
		public GuestAccessPermissionIterateRequest(VersionHeader VersionHeader, 
						ClientIdentificationHeader ClientIdentificationHeader, 
						GuestIdentificationHeader GuestIdentificationHeader, 
						AuthenticationHeader AuthenticationHeader) {
			this.VersionHeader                = VersionHeader;
			this.ClientIdentificationHeader   = ClientIdentificationHeader;
			this.GuestIdentificationHeader    = GuestIdentificationHeader;
			this.AuthenticationHeader         = AuthenticationHeader;
		}
	}
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="GuestAccessPermissionIterateResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class GuestAccessPermissionIterateResponse {
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1/iteration", Order=0)]
		public IterationResult IterationResult;
		
		public GuestAccessPermissionIterateResponse() {
		}
		
		public GuestAccessPermissionIterateResponse(IterationResult IterationResult) {
			this.IterationResult = IterationResult;
		}
	}
}
