#pragma warning disable 1591

namespace SDAPIWCFInterfaces.SDDataset_10 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetMemberIterStart", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetMemberIterStartRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        public SDDatasetMemberIterStartRequest() {
        }
        
        public SDDatasetMemberIterStartRequest(string DatasetName) {
            this.DatasetName = DatasetName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetMemberIterStartResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetMemberIterStartResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=1)]
        public int MemberCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;
        
        public SDDatasetMemberIterStartResponse() {
        }
        
        public SDDatasetMemberIterStartResponse(SDMessage Message, int MemberCount, string Tag) {
            this.Message = Message;
            this.MemberCount = MemberCount;
            this.Tag = Tag;
        }
    }
}
#pragma warning restore 1591
