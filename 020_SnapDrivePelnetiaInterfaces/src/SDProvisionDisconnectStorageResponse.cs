namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="SDProvisionDisconnectStorageResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    public class SDProvisionDisconnectStorageResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=1)]
        [XmlArrayAttribute(IsNullable=true)]
        public ConnectedStorage[] DisconnectedStorage;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=2)]
        public uint OperationTag;
        
        [MessageBodyMemberAttribute(Name="message", Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage message1;
        
        public SDProvisionDisconnectStorageResponse() {
        }
        
        public SDProvisionDisconnectStorageResponse(SDMessage Message, ConnectedStorage[] DisconnectedStorage, uint OperationTag, SDMessage message1) {
            this.Message = Message;
            this.DisconnectedStorage = DisconnectedStorage;
            this.OperationTag = OperationTag;
            this.message1 = message1;
        }
    }
}
