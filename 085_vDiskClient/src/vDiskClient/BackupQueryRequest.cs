using System.ServiceModel;


namespace vDiskClient
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="BackupQuery", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class BackupQueryRequest {
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public VersionHeader VersionHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public ClientIdentificationHeader ClientIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public GuestIdentificationHeader GuestIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public AuthenticationHeader AuthenticationHeader;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
		public string Name;
		
		public BackupQueryRequest() {
		}
		
		public BackupQueryRequest(VersionHeader VersionHeader, 
									ClientIdentificationHeader ClientIdentificationHeader, 
									GuestIdentificationHeader GuestIdentificationHeader, 
									AuthenticationHeader AuthenticationHeader, 
									string Name) 
		{
			this.VersionHeader               = VersionHeader;
			this.ClientIdentificationHeader  = ClientIdentificationHeader;
			this.GuestIdentificationHeader   = GuestIdentificationHeader;
			this.AuthenticationHeader        = AuthenticationHeader;
			this.Name                      = Name;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="BackupQueryResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class BackupQueryResponse {
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
		public Backup Backup;
		
		public BackupQueryResponse() {
		}
		
		public BackupQueryResponse(Backup Backup) {
			this.Backup = Backup;
		}
	}
}
