namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="SDProvisionGetOperationResults", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    public class SDProvisionGetOperationResultsRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=0)]
        public uint OperationTag;
        
        public SDProvisionGetOperationResultsRequest() {
        }
        
        public SDProvisionGetOperationResultsRequest(uint OperationTag) {
            this.OperationTag = OperationTag;
        }
    }
}
