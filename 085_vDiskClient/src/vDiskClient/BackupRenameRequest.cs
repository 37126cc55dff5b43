using System.ServiceModel;

namespace vDiskClient
{	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="BackupRename", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class BackupRenameRequest {
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public VersionHeader VersionHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public ClientIdentificationHeader ClientIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public GuestIdentificationHeader GuestIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public AuthenticationHeader AuthenticationHeader;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
		public string ExistingBackupName;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=1)]
		public string NewBackupName;
		
		public BackupRenameRequest() {
		}
		
		public BackupRenameRequest(VersionHeader VersionHeader, 
									ClientIdentificationHeader ClientIdentificationHeader, 
									GuestIdentificationHeader GuestIdentificationHeader, 
									AuthenticationHeader AuthenticationHeader, 
									string ExistingBackupName,
									string NewBackupName) {
			this.VersionHeader               = VersionHeader;
			this.ClientIdentificationHeader  = ClientIdentificationHeader;
			this.GuestIdentificationHeader   = GuestIdentificationHeader;
			this.AuthenticationHeader        = AuthenticationHeader;
			this.ExistingBackupName          = ExistingBackupName;
			this.NewBackupName               = NewBackupName;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="BackupRenameResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class BackupRenameResponse {
		public BackupRenameResponse() {
		}
	}
}
