namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="SDProvisionRemoveInitiator", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    public class SDProvisionRemoveInitiatorRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=0)]
        [XmlArrayAttribute(IsNullable=true)]
        [XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public HostInitiatorPorts[] Initiators;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string LunPath;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string StorageSystemName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public string LunSerialNo;
        
        public SDProvisionRemoveInitiatorRequest() {
        }
        
        public SDProvisionRemoveInitiatorRequest(HostInitiatorPorts[] Initiators, string LunPath, string StorageSystemName, string LunSerialNo) {
            this.Initiators = Initiators;
            this.LunPath = LunPath;
            this.StorageSystemName = StorageSystemName;
            this.LunSerialNo = LunSerialNo;
        }
    }
}
