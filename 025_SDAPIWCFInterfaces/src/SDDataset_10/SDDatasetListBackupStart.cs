#pragma warning disable 1591

namespace SDAPIWCFInterfaces.SDDataset_10 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetListBackupStart", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetListBackupStartRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupId;
        
        public SDDatasetListBackupStartRequest() {
        }
        
        public SDDatasetListBackupStartRequest(string DatasetName, int BackupId) {
            this.DatasetName = DatasetName;
            this.BackupId = BackupId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetListBackupStartResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetListBackupStartResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=1)]
        public int MemberCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;
        
        public SDDatasetListBackupStartResponse() {
        }
        
        public SDDatasetListBackupStartResponse(SDMessage Message, int MemberCount, string Tag) {
            this.Message = Message;
            this.MemberCount = MemberCount;
            this.Tag = Tag;
        }
    }
}
#pragma warning restore 1591
