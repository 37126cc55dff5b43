#pragma warning disable 1591

namespace SDAPIWCFInterfaces.SDDataset_10 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetProtect", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetProtectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=1)]
        public bool Protect;
        
        public SDDatasetProtectRequest() {
        }
        
        public SDDatasetProtectRequest(string DatasetName, bool Protect) {
            this.DatasetName = DatasetName;
            this.Protect = Protect;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetProtectResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetProtectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDDatasetProtectResponse() {
        }
        
        public SDDatasetProtectResponse(SDMessage Message) {
            this.Message = Message;
        }
    }
}
#pragma warning restore 1591
