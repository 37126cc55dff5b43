using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;
namespace SnapDrive.Pelnetia.Interfaces
{
    [DebuggerStepThrough]
    [MessageContract(WrapperName="SDDatasetJobStatus", WrapperNamespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetJobStatusRequest
    {
        
        [MessageBodyMember(Order=0, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable=true)]
        public string JobId;
        
        public SDDatasetJobStatusRequest()
        {
        }
        
        public SDDatasetJobStatusRequest(string JobId)
        {
            this.JobId = JobId;
        }
    }
    
    [DebuggerStepThrough]
    [MessageContract(WrapperName="SDDatasetJobStatusResponse", WrapperNamespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetJobStatusResponse
    {
        
        [MessageBodyMember(Order=0, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable=true)]
        public SDMessage Message;
        
        [MessageBodyMember(Order=1, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable=true)]
        public Nullable<JobStatus> Status;
        
        public SDDatasetJobStatusResponse()
        {
        }
        
        public SDDatasetJobStatusResponse(SDMessage Message, Nullable<JobStatus> Status)
        {
            this.Message = Message;
            this.Status = Status;
        }
    }

    [DebuggerStepThrough]
    [MessageContract(WrapperName = "SDDatasetProtectionPolicySet", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetProtectionPolicySetRequest
    {

        [MessageBodyMember(Order = 0, Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable = true)]
        public string DatasetName;

        [MessageBodyMember(Order = 1, Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable = true)]
        public string PolicyName;

        public SDDatasetProtectionPolicySetRequest()
        {
        }

        public SDDatasetProtectionPolicySetRequest(string DatasetName, string PolicyName)
        {
            this.DatasetName = DatasetName;
            this.PolicyName = PolicyName;
        }
    }

    [DebuggerStepThrough]
    [MessageContract(WrapperName = "SDDatasetProtectionPolicySetResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetProtectionPolicySetResponse
    {

        [MessageBodyMember(Order = 0, Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable = true)]
        public SDMessage Message;

        public SDDatasetProtectionPolicySetResponse()
        {
        }

        public SDDatasetProtectionPolicySetResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
    
    [DebuggerStepThrough]
    [MessageContract(WrapperName="SDDatasetBackupMetadataSet", WrapperNamespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetBackupMetadataSetRequest
    {
        
        [MessageBodyMember(Order=0, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMember(Order=1, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable=true)]
        public Nullable<int> BackupVersion;
        
        [MessageBodyMember(Order=2, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable=true)]
        public Nullable<int> BackupId;
        
        [MessageBodyMember(Order=3, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlArray(IsNullable=true)]
        public Metadata[] BackupMetadata;
        
        public SDDatasetBackupMetadataSetRequest()
        {
        }
        
        public SDDatasetBackupMetadataSetRequest(string DatasetName, Nullable<int> BackupVersion, Nullable<int> BackupId, Metadata[] BackupMetadata)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
            this.BackupMetadata = BackupMetadata;
        }
    }
    
    [DebuggerStepThrough]
    [MessageContract(WrapperName="SDDatasetBackupMetadataSetResponse", WrapperNamespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetBackupMetadataSetResponse
    {
        
        [MessageBodyMember(Order=0, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable=true)]
        public SDMessage Message;
        
        public SDDatasetBackupMetadataSetResponse()
        {
        }
        
        public SDDatasetBackupMetadataSetResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
    
    [DebuggerStepThrough]
    [MessageContract(WrapperName="SDDatasetMetadataSet", WrapperNamespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetMetadataSetRequest
    {
        
        [MessageBodyMember(Order=0, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMember(Order=1, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlArray(IsNullable=true)]
        public Metadata[] DatasetMetadata;
        
        public SDDatasetMetadataSetRequest()
        {
        }
        
        public SDDatasetMetadataSetRequest(string DatasetName, Metadata[] DatasetMetadata)
        {
            this.DatasetName = DatasetName;
            this.DatasetMetadata = DatasetMetadata;
        }
    }
    
    [DebuggerStepThrough]
    [MessageContract(WrapperName="SDDatasetMetadataSetResponse", WrapperNamespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetMetadataSetResponse
    {
        
        [MessageBodyMember(Order=0, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable=true)]
        public SDMessage Message;
        
        public SDDatasetMetadataSetResponse()
        {
        }
        
        public SDDatasetMetadataSetResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
    
    [DebuggerStepThrough]
    [MessageContract(WrapperName="SDDatasetTransferNow", WrapperNamespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetTransferNowRequest
    {
        
        [MessageBodyMember(Order=0, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMember(Order=1, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        public RetentionType RetentionType;
        
        public SDDatasetTransferNowRequest()
        {
        }
        
        public SDDatasetTransferNowRequest(string DatasetName, RetentionType RetentionType)
        {
            this.DatasetName = DatasetName;
            this.RetentionType = RetentionType;
        }
    }
    
    [DebuggerStepThrough]
    [MessageContract(WrapperName="SDDatasetTransferNowResponse", WrapperNamespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetTransferNowResponse
    {
        
        [MessageBodyMember(Order=0, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable=true)]
        public SDMessage Message;
        
        [MessageBodyMember(Order=1, Namespace="http://www.vendor.example/SnapDrive/Dataset/v_1.0")]
        [XmlElement(IsNullable=true)]
        public string JobId;
        
        public SDDatasetTransferNowResponse()
        {
        }
        
        public SDDatasetTransferNowResponse(SDMessage Message, string JobId)
        {
            this.Message = Message;
            this.JobId = JobId;
        }
    }
}
