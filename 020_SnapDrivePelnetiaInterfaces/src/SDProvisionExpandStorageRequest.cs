namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="SDProvisionExpandStorage", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    public class SDProvisionExpandStorageRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public StorageExpandParams StorageExpandParams;
        
        public SDProvisionExpandStorageRequest() {
        }
        
        public SDProvisionExpandStorageRequest(StorageExpandParams StorageExpandParams) {
            this.StorageExpandParams = StorageExpandParams;
        }
    }
}
