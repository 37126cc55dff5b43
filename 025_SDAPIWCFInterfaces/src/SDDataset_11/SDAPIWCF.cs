namespace SDAPIWCFInterfaces.SDDataset_11
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetBackupConnect", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", IsWrapped=true)]
    public class SDDatasetBackupConnectRequest
    {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=0)]
        public string DatasetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=1)]
        public int BackupVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=2)]
        public int BackupId;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=3)]
        public SnapshotLocator[] PrimarySnapshots;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1_1")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=4)]
        public StorageResourceMapping1[] StorageResourceMappings;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=5)]
        public string PrefixForVolumeCloneName;
        
        public SDDatasetBackupConnectRequest()
        {
        }
        
        public SDDatasetBackupConnectRequest(string DatasetName, int BackupVersion, int BackupId, SnapshotLocator[] PrimarySnapshots, StorageResourceMapping1[] StorageResourceMappings, string PrefixForVolumeCloneName)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
            this.PrimarySnapshots = PrimarySnapshots;
            this.StorageResourceMappings = StorageResourceMappings;
            this.PrefixForVolumeCloneName = PrefixForVolumeCloneName;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetBackupConnectResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", IsWrapped=true)]
    public class SDDatasetBackupConnectResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1_1")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=1)]
        public StorageResourceMapping1[] ConnectedStorageResources;

        public SDDatasetBackupConnectResponse()
        {
        }

        public SDDatasetBackupConnectResponse(SDMessage Message, StorageResourceMapping1[] ConnectedStorageResources)
        {
            this.Message = Message;
            this.ConnectedStorageResources = ConnectedStorageResources;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetRestoreNewPath", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", IsWrapped=true)]
    public class SDDatasetRestoreNewPathRequest
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=0)]
        public string DatasetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=1)]
        public int BackupVersion;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=2)]
        public int BackupId;

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=3)]
        public RestoreNewPathParam1[] RestoreNewPathParams;

        public SDDatasetRestoreNewPathRequest()
        {
        }

        public SDDatasetRestoreNewPathRequest(string DatasetName, int BackupVersion, int BackupId, RestoreNewPathParam1[] RestoreNewPathParams)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
            this.RestoreNewPathParams = RestoreNewPathParams;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetRestoreNewPathResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", IsWrapped=true)]
    public class SDDatasetRestoreNewPathResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", Order=1)]
        public string JobId;

        public SDDatasetRestoreNewPathResponse()
        {
        }

        public SDDatasetRestoreNewPathResponse(SDMessage Message, string JobId)
        {
            this.Message = Message;
            this.JobId = JobId;
        }
    }
}
