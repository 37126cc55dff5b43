namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="SDProvisionValidateConnectStorageResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    public class SDProvisionValidateConnectStorageResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=1)]
        [XmlArrayAttribute(IsNullable=true)]
        public ConnectedStorage[] ConnectedStorage;
        
        public SDProvisionValidateConnectStorageResponse() {
        }
        
        public SDProvisionValidateConnectStorageResponse(SDMessage Message, ConnectedStorage[] ConnectedStorage) {
            this.Message = Message;
            this.ConnectedStorage = ConnectedStorage;
        }
    }
}
