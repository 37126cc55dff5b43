using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ServiceModel;


namespace SDAPIWCFInterfaces {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetVSSBackupPrepare", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThrough()]
    public class SDDatasetVSSBackupPrepareRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public string NodeNameOrId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDStorageResource[] AccessPointList;
        
        public SDDatasetVSSBackupPrepareRequest() {
        }
        
        public SDDatasetVSSBackupPrepareRequest(string DatasetName, int BackupVersion, string NodeNameOrId, SDStorageResource[] AccessPointList) {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.NodeNameOrId = NodeNameOrId;
            this.AccessPointList = AccessPointList;
        }
    }
}
