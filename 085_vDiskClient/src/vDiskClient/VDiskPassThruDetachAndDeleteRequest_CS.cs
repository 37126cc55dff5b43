using System.ServiceModel;
using System.Xml.Serialization;

namespace vDiskClient
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="VDiskPassThruDetachAndDelete", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class VDiskPassThruDetachAndDeleteRequest {
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public VersionHeader VersionHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public ClientIdentificationHeader ClientIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public GuestIdentificationHeader GuestIdentificationHeader;
		
		[MessageHeader(Namespace="http://www.galdalor.com/vdisk/v1")]
		public AuthenticationHeader AuthenticationHeader;
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1", Order=0), XmlArrayItem(Namespace="http://www.galdalor.com/vdisk/v1/domain", IsNullable=false)]
		public LUN[]        LUNs;
		
		public VDiskPassThruDetachAndDeleteRequest() {
		}
		
		public VDiskPassThruDetachAndDeleteRequest(VersionHeader VersionHeader, 
													ClientIdentificationHeader ClientIdentificationHeader, 
													GuestIdentificationHeader GuestIdentificationHeader, 
													AuthenticationHeader AuthenticationHeader, 
													LUN[] LUNs) {
			this.VersionHeader                = VersionHeader;
			this.ClientIdentificationHeader   = ClientIdentificationHeader;
			this.GuestIdentificationHeader    = GuestIdentificationHeader;
			this.AuthenticationHeader         = AuthenticationHeader;
			this.LUNs                     = LUNs;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="VDiskPassThruDetachAndDeleteResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class VDiskPassThruDetachAndDeleteResponse {
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1/operation", Order=0)]
		public OperationReference OperationReference;
		
		public VDiskPassThruDetachAndDeleteResponse() {
		}
		
		public VDiskPassThruDetachAndDeleteResponse(OperationReference OperationReference) {
			this.OperationReference = OperationReference;
		}
	}
}
