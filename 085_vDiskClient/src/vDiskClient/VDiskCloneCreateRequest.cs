using System.ServiceModel;
using System.Xml.Serialization;


namespace vDiskClient
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="VDiskCloneCreate", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class VDiskCloneCreateRequest {
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public VersionHeader VersionHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public ClientIdentificationHeader ClientIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public GuestIdentificationHeader GuestIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public AuthenticationHeader AuthenticationHeader;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=0), XmlArrayItem(Namespace="http://www.galdalor.com/vdisk/v1/domain", IsNullable=false)]
		public VDiskIdentifier[]        VDisks;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=1)]
		public string                 BackupID;
		
		public VDiskCloneCreateRequest() {
		}
		
		public VDiskCloneCreateRequest(VersionHeader VersionHeader, 
									ClientIdentificationHeader ClientIdentificationHeader, 
									GuestIdentificationHeader GuestIdentificationHeader, 
									AuthenticationHeader AuthenticationHeader, 
									VDiskIdentifier[] VDisks,
									string BackupID) {
			this.VersionHeader                = VersionHeader;
			this.ClientIdentificationHeader   = ClientIdentificationHeader;
			this.GuestIdentificationHeader    = GuestIdentificationHeader;
			this.AuthenticationHeader         = AuthenticationHeader;
			this.VDisks                     = VDisks;
			this.BackupID                   = BackupID;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="VDiskCloneCreateResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class VDiskCloneCreateResponse {
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1/operation", Order=0)]
		public OperationReference OperationReference;
		
		public VDiskCloneCreateResponse() {
		}
		
		public VDiskCloneCreateResponse(OperationReference OperationReference) {
			this.OperationReference = OperationReference;
		}
	}
}
