using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;

namespace SDAPIWCFInterfaces {
    
    
    [MessageContractAttribute(WrapperName="SDDatasetBackupConnect", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetBackupConnectRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public int BackupId;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
        [XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlArrayAttribute(IsNullable=true)]
        public SnapshotLocator[] PrimarySnapshots;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=4)]
        [XmlArrayAttribute(IsNullable=true)]
        [XmlArrayItemAttribute(IsNullable=false)]
        public StorageResourceMapping[] StorageResourceMappings;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=5)]
        [XmlElementAttribute(IsNullable=true)]
        public string PrefixForVolumeCloneName;
        
        public SDDatasetBackupConnectRequest() {
        }
        
        public SDDatasetBackupConnectRequest(string DatasetName, int BackupVersion, int BackupId, SnapshotLocator[] PrimarySnapshots, StorageResourceMapping[] StorageResourceMappings, string PrefixForVolumeCloneName) {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
            this.PrimarySnapshots = PrimarySnapshots;
            this.StorageResourceMappings = StorageResourceMappings;
            this.PrefixForVolumeCloneName = PrefixForVolumeCloneName;
        }
    }
}
