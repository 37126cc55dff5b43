using System.ServiceModel;


namespace vDiskClient 
{	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="BackupIterate", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class BackupIterateRequest {
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public VersionHeader VersionHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public ClientIdentificationHeader ClientIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public GuestIdentificationHeader GuestIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public AuthenticationHeader AuthenticationHeader;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
		public GuestIdentifier GuestIdentifier;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=1)]
		public uint MaxIterationSize;
		
		public BackupIterateRequest() {
		}
		
		public BackupIterateRequest(VersionHeader VersionHeader, 
									ClientIdentificationHeader ClientIdentificationHeader, 
									GuestIdentificationHeader GuestIdentificationHeader, 
									AuthenticationHeader AuthenticationHeader, 
									GuestIdentifier GuestIdentifier,
									uint MaxIterationSize) 
		{
			this.VersionHeader               = VersionHeader;
			this.ClientIdentificationHeader  = ClientIdentificationHeader;
			this.GuestIdentificationHeader   = GuestIdentificationHeader;
			this.AuthenticationHeader        = AuthenticationHeader;
			this.GuestIdentifier             = GuestIdentifier;
			this.MaxIterationSize            = MaxIterationSize;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="BackupIterateResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class BackupIterateResponse {
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1/iteration", Order=0)]
		public IterationResult IterationResult;
		
		public BackupIterateResponse() {
		}
		
		public BackupIterateResponse(IterationResult IterationResult) {
			this.IterationResult = IterationResult;
		}
	}
}
