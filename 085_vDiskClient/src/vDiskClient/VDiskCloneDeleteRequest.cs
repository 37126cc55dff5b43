using System.ServiceModel;
using System.Xml.Serialization;

namespace vDiskClient
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="VDiskCloneDelete", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class VDiskCloneDeleteRequest {
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public VersionHeader VersionHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public ClientIdentificationHeader ClientIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public GuestIdentificationHeader GuestIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public AuthenticationHeader AuthenticationHeader;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=0), XmlArrayItem(Namespace="http://www.galdalor.com/vdisk/v1/domain", IsNullable=false)]
		public GuestVisibleVDiskInfo[]        VDisks;
		
		public VDiskCloneDeleteRequest() {
		}
		
		public VDiskCloneDeleteRequest(
				VersionHeader VersionHeader, 
				ClientIdentificationHeader ClientIdentificationHeader, 
				GuestIdentificationHeader GuestIdentificationHeader, 
				AuthenticationHeader AuthenticationHeader, 
				GuestVisibleVDiskInfo[] VDisks) {
			this.VersionHeader                = VersionHeader;
			this.ClientIdentificationHeader   = ClientIdentificationHeader;
			this.GuestIdentificationHeader    = GuestIdentificationHeader;
			this.AuthenticationHeader         = AuthenticationHeader;
			this.VDisks                     =  VDisks;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="VDiskCloneDeleteResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class VDiskCloneDeleteResponse {
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1/operation", Order=0)]
		public OperationReference OperationReference;
		
		public VDiskCloneDeleteResponse() {
		}
		
		public VDiskCloneDeleteResponse(OperationReference OperationReference) {
			this.OperationReference = OperationReference;
		}
	}
}
