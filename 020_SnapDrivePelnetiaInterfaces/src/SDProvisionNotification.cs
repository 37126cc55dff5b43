namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="SDProvisionNotification", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    public class SDProvisionNotification {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=0)]
        public uint OperationTag;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDProvisionNotification() {
        }
        
        public SDProvisionNotification(uint OperationTag, SDMessage Message) {
            this.OperationTag = OperationTag;
            this.Message = Message;
        }
    }
}
