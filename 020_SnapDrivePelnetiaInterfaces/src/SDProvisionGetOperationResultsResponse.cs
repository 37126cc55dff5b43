namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="SDProvisionGetOperationResultsResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    public class SDProvisionGetOperationResultsResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=0)]
        public uint OperationTag;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=1)]
        [XmlArrayAttribute(IsNullable=true)]
        public ConnectedStorage[] ConnectedStorage;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDProvisionGetOperationResultsResponse() {
        }
        
        public SDProvisionGetOperationResultsResponse(uint OperationTag, ConnectedStorage[] ConnectedStorage, SDMessage Message) {
            this.OperationTag = OperationTag;
            this.ConnectedStorage = ConnectedStorage;
            this.Message = Message;
        }
    }
}
