namespace SDAPIWCFInterfaces.SDDataset_10
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetRestore", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetRestoreRequest
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public string DatasetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 1)]
        public int BackupVersion;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 2)]
        public int BackupId;

        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 3)]
        public SnapshotLocator[] PrimarySnapshots;

        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0", IsNullable = false)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 4)]
        public AccessPointSpecification[] AccessPoints;

        public SDDatasetRestoreRequest()
        {
        }

        public SDDatasetRestoreRequest(
                    string DatasetName,
                    int BackupVersion,
                    int BackupId,
                    SnapshotLocator[] PrimarySnapshots,
                    AccessPointSpecification[] AccessPoints)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
            this.PrimarySnapshots = PrimarySnapshots;
            this.AccessPoints = AccessPoints;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetRestoreResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetRestoreResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public SDMessage Message;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 1)]
        public string JobId;
        public SDDatasetRestoreResponse()
        {
        }
        public SDDatasetRestoreResponse(SDMessage Message, string JobId)
        {
            this.Message = Message;
            this.JobId = JobId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetRestoreNewPath", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetRestoreNewPathRequest
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public string DatasetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 1)]
        public int BackupVersion;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 2)]
        public int BackupId;

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 3)]
        public RestoreNewPathParam[] RestoreNewPathParams;

        public SDDatasetRestoreNewPathRequest()
        {
        }

        public SDDatasetRestoreNewPathRequest(
                    string DatasetName,
                    int BackupVersion,
                    int BackupId,
                    RestoreNewPathParam[] RestoreNewPathParams)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
            this.RestoreNewPathParams = RestoreNewPathParams;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetRestoreNewPathResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetRestoreNewPathResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 1)]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetJobResult", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetJobResultRequest
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public string JobId;
        public SDDatasetJobResultRequest()
        {
        }
        public SDDatasetJobResultRequest(string JobId)
        {
            this.JobId = JobId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetJobResultResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetJobResultResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 1)]
        public JobResult ResultData;

        public SDDatasetJobResultResponse()
        {
        }

        public SDDatasetJobResultResponse(SDMessage Message, JobResult ResultData)
        {
            this.Message = Message;
            this.ResultData = ResultData;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetJobStatus", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetJobStatusRequest
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public string JobId;
        public SDDatasetJobStatusRequest()
        {
        }

        public SDDatasetJobStatusRequest(string JobId)
        {
            this.JobId = JobId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetJobStatusResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetJobStatusResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 1)]
        public JobStatus? Status;

        public SDDatasetJobStatusResponse()
        {
        }

        public SDDatasetJobStatusResponse(SDMessage Message, JobStatus? Status)
        {
            this.Message = Message;
            this.Status = Status;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetProtectionPolicySet", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetProtectionPolicySetRequest
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public string DatasetName;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 1)]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetProtectionPolicySetResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetProtectionPolicySetResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public SDMessage Message;

        public SDDatasetProtectionPolicySetResponse()
        {
        }

        public SDDatasetProtectionPolicySetResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupMetadataSet", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetBackupMetadataSetRequest
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public string DatasetName;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 1)]
        public int? BackupVersion;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 2)]
        public int? BackupId;

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 3)]
        public Metadata[] BackupMetadata;

        public SDDatasetBackupMetadataSetRequest()
        {
        }

        public SDDatasetBackupMetadataSetRequest(string DatasetName, int? BackupVersion, int? BackupId, Metadata[] BackupMetadata)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
            this.BackupMetadata = BackupMetadata;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupMetadataSetResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetBackupMetadataSetResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public SDMessage Message;

        public SDDatasetBackupMetadataSetResponse()
        {
        }

        public SDDatasetBackupMetadataSetResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetMetadataSet", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetMetadataSetRequest
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public string DatasetName;

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 1)]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetMetadataSetResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetMetadataSetResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public SDMessage Message;

        public SDDatasetMetadataSetResponse()
        {
        }

        public SDDatasetMetadataSetResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetTransferNow", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetTransferNowRequest
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public string DatasetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 1)]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetTransferNowResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetTransferNowResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order = 1)]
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
