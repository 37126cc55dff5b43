using System.ServiceModel;
using System.Xml.Serialization;

namespace vDiskClient
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="BackupRestore", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class BackupRestoreRequest {
		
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
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=1), XmlArrayItem(Namespace="http://www.galdalor.com/vdisk/v1/domain", IsNullable=false)]
		public VDiskIdentifier[] VDisks;
		
		public BackupRestoreRequest() {
		}
		
		public BackupRestoreRequest(VersionHeader VersionHeader, 
						ClientIdentificationHeader ClientIdentificationHeader, 
						GuestIdentificationHeader GuestIdentificationHeader, 
						AuthenticationHeader AuthenticationHeader, 
						string BackupID,
						VDiskIdentifier[] VDisks) 
		{
			this.VersionHeader              = VersionHeader;
			this.ClientIdentificationHeader = ClientIdentificationHeader;
			this.GuestIdentificationHeader  = GuestIdentificationHeader;
			this.AuthenticationHeader       = AuthenticationHeader;
			this.BackupID                 = BackupID;
			this.VDisks                   = VDisks;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="BackupRestoreResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class BackupRestoreResponse {
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1/operation", Order=0)]
		public OperationReference OperationReference;
		
		public BackupRestoreResponse() {
		}
		
		public BackupRestoreResponse(OperationReference OperationReference) {
			this.OperationReference = OperationReference;
		}
	}
}
