#pragma warning disable 1591

namespace SDAPIWCFInterfaces.SDDataset_10 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetMemberRemove", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetMemberRemoveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
        public SDStorageResource[] DatasetAccessPoints;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<FileSystemType> FileSystemType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VolumeManagerType;
        
        public SDDatasetMemberRemoveRequest() {
        }
        
        public SDDatasetMemberRemoveRequest(string DatasetName, SDStorageResource[] DatasetAccessPoints, System.Nullable<FileSystemType> FileSystemType, string VolumeManagerType) {
            this.DatasetName = DatasetName;
            this.DatasetAccessPoints = DatasetAccessPoints;
            this.FileSystemType = FileSystemType;
            this.VolumeManagerType = VolumeManagerType;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetMemberRemoveResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetMemberRemoveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDDatasetMemberRemoveResponse() {
        }
        
        public SDDatasetMemberRemoveResponse(SDMessage Message) {
            this.Message = Message;
        }
    }
}
#pragma warning restore 1591
