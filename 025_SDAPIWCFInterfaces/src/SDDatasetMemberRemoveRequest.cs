using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;

namespace SDAPIWCFInterfaces {
    
    
    [MessageContractAttribute(WrapperName="SDDatasetMemberRemove", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class SDDatasetMemberRemoveRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [XmlArrayAttribute(IsNullable=true)]
        [XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDStorageResource[] DatasetAccessPoints;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public FileSystemType? FileSystemType;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public string VolumeManagerType;
        
        public SDDatasetMemberRemoveRequest() {
        }
        
        public SDDatasetMemberRemoveRequest(string DatasetName, SDStorageResource[] DatasetAccessPoints, FileSystemType? FileSystemType, string VolumeManagerType) {
            this.DatasetName = DatasetName;
            this.DatasetAccessPoints = DatasetAccessPoints;
            this.FileSystemType = FileSystemType;
            this.VolumeManagerType = VolumeManagerType;
        }
    }
}
