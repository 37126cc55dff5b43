#pragma warning disable 1591

namespace SDAPIWCFInterfaces.SDDataset_10 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetBackupVersionIterNext", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupVersionIterNextRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=1)]
        public int Maximum;
        
        public SDDatasetBackupVersionIterNextRequest() {
        }
        
        public SDDatasetBackupVersionIterNextRequest(string Tag, int Maximum) {
            this.Tag = Tag;
            this.Maximum = Maximum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetBackupVersionIterNextResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupVersionIterNextResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BackupVersionInfo[] BackupVersions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=2)]
        public int Records;
        
        public SDDatasetBackupVersionIterNextResponse() {
        }
        
        public SDDatasetBackupVersionIterNextResponse(SDMessage Message, BackupVersionInfo[] BackupVersions, int Records) {
            this.Message = Message;
            this.BackupVersions = BackupVersions;
            this.Records = Records;
        }
    }
}
#pragma warning restore 1591
