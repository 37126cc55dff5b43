using System.ServiceModel;


namespace vDiskClient
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="BackupDelete", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class BackupDeleteRequest {
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public VersionHeader VersionHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public ClientIdentificationHeader ClientIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public GuestIdentificationHeader GuestIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public AuthenticationHeader AuthenticationHeader;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
		public string BackupID;
		
		public BackupDeleteRequest() {
		}
		
		public BackupDeleteRequest(VersionHeader VersionHeader, 
									ClientIdentificationHeader ClientIdentificationHeader, 
									GuestIdentificationHeader GuestIdentificationHeader, 
									AuthenticationHeader AuthenticationHeader, 
									string BackupID) 
		{
			this.VersionHeader               = VersionHeader;
			this.ClientIdentificationHeader  = ClientIdentificationHeader;
			this.GuestIdentificationHeader   = GuestIdentificationHeader;
			this.AuthenticationHeader        = AuthenticationHeader;
			this.BackupID                    = BackupID;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="BackupDeleteResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class BackupDeleteResponse {
		
		public BackupDeleteResponse() {
		}
	}
}
