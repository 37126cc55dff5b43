using System.ServiceModel;
using System.Xml.Serialization;


namespace vDiskClient
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContract(WrapperName="VDiskPassThruCreateAndAttach", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class VDiskPassThruCreateAndAttachRequest {
		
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
		
		public VDiskPassThruCreateAndAttachRequest() {
		}
		
		public VDiskPassThruCreateAndAttachRequest(VersionHeader VersionHeader, 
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
	[MessageContract(WrapperName="VDiskPassThruCreateAndAttachResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
	public partial class VDiskPassThruCreateAndAttachResponse {
		
		[MessageBodyMember(Namespace="http://www.galdalor.com/vdisk/v1/operation", Order=0)]
		public OperationReference OperationReference;
		
		public VDiskPassThruCreateAndAttachResponse() {
		}
		
		public VDiskPassThruCreateAndAttachResponse(OperationReference OperationReference) {
			this.OperationReference = OperationReference;
		}
	}
}
