using System.ServiceModel;
using System.Xml.Serialization;

namespace vDiskClient
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="BackupCreate", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class BackupCreateRequest {
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public VersionHeader VersionHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public ClientIdentificationHeader ClientIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public GuestIdentificationHeader GuestIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public AuthenticationHeader AuthenticationHeader;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
		public string BackupName;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=1)]
		public bool UpdateSnapMirror;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=2), XmlArrayItem(Namespace="http://www.galdalor.com/vdisk/v1/domain", IsNullable=false)]
		public VDiskIdentifier[] VDisks;
		
		public BackupCreateRequest() {
		}
		
		public BackupCreateRequest(
						VersionHeader VersionHeader, 
						ClientIdentificationHeader ClientIdentificationHeader, 
						GuestIdentificationHeader GuestIdentificationHeader, 
						AuthenticationHeader AuthenticationHeader, 
						string BackupName,
						bool UpdateSnapMirror,
						VDiskIdentifier[] VDisks) 
		{
			this.VersionHeader              = VersionHeader;
			this.ClientIdentificationHeader = ClientIdentificationHeader;
			this.GuestIdentificationHeader  = GuestIdentificationHeader;
			this.AuthenticationHeader       = AuthenticationHeader;
			this.BackupName               = BackupName;
			this.UpdateSnapMirror           = UpdateSnapMirror;
			this.VDisks                   = VDisks;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="BackupCreateResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class BackupCreateResponse {
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1/operation", Order=0)]
		public OperationReference OperationReference;
		
		public BackupCreateResponse() {
		}
		
		public BackupCreateResponse(OperationReference OperationReference) {
			this.OperationReference = OperationReference;
		}
	}
}
