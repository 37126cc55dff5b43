namespace SDAPIWCFInterfaces.SDDataset_10
{
    using System.Xml.Serialization;

    #region Message Contracts
    //*****************************************************************
    // Method: SDDatasetBackupStart
    //*****************************************************************
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupStartResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetBackupStartResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        public int BackupVersion;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string JobId;

        public SDDatasetBackupStartResponse()
        {
        }

        public SDDatasetBackupStartResponse(SDMessage Message, int BackupVersion, string JobId)
        {
            this.Message = Message;
            this.BackupVersion = BackupVersion;
            this.JobId = JobId;
        }
    }


    //*****************************************************************
    // Method: SDDatasetBackupStatus
    //*****************************************************************
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupStatus", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetBackupStatusRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DatasetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlArray(IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("BackupVersion")]
        public int?[] BackupVersionList;

        public SDDatasetBackupStatusRequest()
        {
        }

        public SDDatasetBackupStatusRequest(string DatasetName, int?[] BackupVersionList)
        {
            this.DatasetName = DatasetName;
            this.BackupVersionList = BackupVersionList;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupStatusResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetBackupStatusResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlArray(IsNullable = true)]
        public TransferStatus[] BackupTransferStatus;

        public SDDatasetBackupStatusResponse()
        {
        }

        public SDDatasetBackupStatusResponse(SDMessage Message, TransferStatus[] BackupTransferStatus)
        {
            this.Message = Message;
            this.BackupTransferStatus = BackupTransferStatus;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetConformanceInitiate", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetConformanceInitiateRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DatasetName;

        public SDDatasetConformanceInitiateRequest()
        {
        }

        public SDDatasetConformanceInitiateRequest(string DatasetName)
        {
            this.DatasetName = DatasetName;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetConformanceInitiateResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetConformanceInitiateResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        public SDDatasetConformanceInitiateResponse()
        {
        }

        public SDDatasetConformanceInitiateResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }




    //*****************************************************************
    // Method: SDDatasetCreate
    // Creates a new managed dataset
    //*****************************************************************
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetCreate", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetCreateRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DatasetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DatasetDescription;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ApplicationName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ApplicationServerName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ApplicationVersion;

        public SDDatasetCreateRequest()
        {
        }

        public SDDatasetCreateRequest(string DatasetName, string DatasetDescription, string ApplicationName, string ApplicationServerName, string ApplicationVersion)
        {
            this.DatasetName = DatasetName;
            this.DatasetDescription = DatasetDescription;
            this.ApplicationName = ApplicationName;
            this.ApplicationServerName = ApplicationServerName;
            this.ApplicationVersion = ApplicationVersion;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetCreateResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetCreateResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        public SDDatasetCreateResponse()
        {
        }

        public SDDatasetCreateResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }




    //*****************************************************************
    // Method: SDDatasetDelete
    // Delete a managed dataset
    //*****************************************************************
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetDelete", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetDeleteRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DatasetName;

        public SDDatasetDeleteRequest()
        {
        }

        public SDDatasetDeleteRequest(string DatasetName)
        {
            this.DatasetName = DatasetName;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetDeleteResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetDeleteResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        public SDDatasetDeleteResponse()
        {
        }

        public SDDatasetDeleteResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }




    //*****************************************************************
    // Method: SDDatasetVSSBackupEnd
    //*****************************************************************
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetVSSBackupEnd", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetVSSBackupEndRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DatasetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        public int BackupVersion;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 2)]
        [System.Xml.Serialization.XmlArray(IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.vendor.example/SnapDrive/Common/v_1.0")]
        public SDStorageResource[] AccessPointList;

        public SDDatasetVSSBackupEndRequest()
        {
        }

        public SDDatasetVSSBackupEndRequest(string DatasetName, int BackupVersion, SDStorageResource[] AccessPointList)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.AccessPointList = AccessPointList;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetVSSBackupEndResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetVSSBackupEndResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        public SDDatasetVSSBackupEndResponse()
        {
        }

        public SDDatasetVSSBackupEndResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }



    //*****************************************************************
    // Method: SDDatasetGetBackupLocation
    //*****************************************************************
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupLocationGet", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetBackupLocationGetRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DatasetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? BackupVersion;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 2)]
        public int BackupId;

        public SDDatasetBackupLocationGetRequest()
        {
        }

        public SDDatasetBackupLocationGetRequest(string DatasetName, int? BackupVersion, int BackupId)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupLocationGetResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetBackupLocationGetResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlArray(IsNullable = true)]
        public BackupLocationInfo[] BackupLocations;

        public SDDatasetBackupLocationGetResponse()
        {
        }

        public SDDatasetBackupLocationGetResponse(SDMessage Message, BackupLocationInfo[] BackupLocations)
        {
            this.Message = Message;
            this.BackupLocations = BackupLocations;
        }
    }



    //*****************************************************************
    // Method: SDDatasetGetBackupMetadata
    //*****************************************************************
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupMetadataGet", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetBackupMetadataGetRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DatasetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        public int BackupVersion;

        public SDDatasetBackupMetadataGetRequest()
        {
        }

        public SDDatasetBackupMetadataGetRequest(string DatasetName, int BackupVersion)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupMetadataGetResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetBackupMetadataGetResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlArray(IsNullable = true)]
        public BackupMetadata[] BackupMetadata;

        public SDDatasetBackupMetadataGetResponse()
        {
        }

        public SDDatasetBackupMetadataGetResponse(SDMessage Message, BackupMetadata[] BackupMetadata)
        {
            this.Message = Message;
            this.BackupMetadata = BackupMetadata;
        }
    }

    //*****************************************************************
    // Method: SDDatasetGetProtectionPolicy
    //*****************************************************************
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetProtectionPolicyGet", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetProtectionPolicyGetRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DatasetName;

        public SDDatasetProtectionPolicyGetRequest()
        {
        }

        public SDDatasetProtectionPolicyGetRequest(string DatasetName)
        {
            this.DatasetName = DatasetName;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetProtectionPolicyGetResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetProtectionPolicyGetResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string PolicyName;

        public SDDatasetProtectionPolicyGetResponse()
        {
        }

        public SDDatasetProtectionPolicyGetResponse(SDMessage Message, string PolicyName)
        {
            this.Message = Message;
            this.PolicyName = PolicyName;
        }
    }


    //*****************************************************************
    // Method: SDDatasetGetInfo
    // Gives information about the dataset
    //*****************************************************************
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetGetInfo", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetGetInfoRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DatasetName;

        public SDDatasetGetInfoRequest()
        {
        }

        public SDDatasetGetInfoRequest(string DatasetName)
        {
            this.DatasetName = DatasetName;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetGetInfoResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetGetInfoResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public DatasetInfo DatasetInfo;

        public SDDatasetGetInfoResponse()
        {
        }

        public SDDatasetGetInfoResponse(SDMessage Message, DatasetInfo DatasetInfo)
        {
            this.Message = Message;
            this.DatasetInfo = DatasetInfo;
        }
    }



    //*****************************************************************
    // Method: SDDatasetGetMetadata
    // Fetches the metadata information for the dataset
    //*****************************************************************
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetMetadataGet", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetMetadataGetRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DatasetName;

        public SDDatasetMetadataGetRequest()
        {
        }

        public SDDatasetMetadataGetRequest(string DatasetName)
        {
            this.DatasetName = DatasetName;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetMetadataGetResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetMetadataGetResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlArray(IsNullable = true)]
        public Metadata[] DatasetMetadata;

        public SDDatasetMetadataGetResponse()
        {
        }

        public SDDatasetMetadataGetResponse(SDMessage Message, Metadata[] DatasetMetadata)
        {
            this.Message = Message;
            this.DatasetMetadata = DatasetMetadata;
        }
    }



    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetPolicyIterEnd", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetPolicyIterEndRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Tag;

        public SDDatasetPolicyIterEndRequest()
        {
        }

        public SDDatasetPolicyIterEndRequest(string Tag)
        {
            this.Tag = Tag;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetPolicyIterEndResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetPolicyIterEndResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        public SDDatasetPolicyIterEndResponse()
        {
        }

        public SDDatasetPolicyIterEndResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetPolicyIterNext", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetPolicyIterNextRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Tag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        public int Maximum;

        public SDDatasetPolicyIterNextRequest()
        {
        }

        public SDDatasetPolicyIterNextRequest(string Tag, int Maximum)
        {
            this.Tag = Tag;
            this.Maximum = Maximum;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetPolicyIterNextResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetPolicyIterNextResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlArray(IsNullable = true)]
        public DatasetPolicyInfo[] PolicyInfoList;

        public SDDatasetPolicyIterNextResponse()
        {
        }

        public SDDatasetPolicyIterNextResponse(SDMessage Message, DatasetPolicyInfo[] PolicyInfoList)
        {
            this.Message = Message;
            this.PolicyInfoList = PolicyInfoList;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetPolicyIterStart", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetPolicyIterStartRequest
    {

        public SDDatasetPolicyIterStartRequest()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetPolicyIterStartResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetPolicyIterStartResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        public int PolicyCount;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Tag;

        public SDDatasetPolicyIterStartResponse()
        {
        }

        public SDDatasetPolicyIterStartResponse(SDMessage Message, int PolicyCount, string Tag)
        {
            this.Message = Message;
            this.PolicyCount = PolicyCount;
            this.Tag = Tag;
        }
    }

    //*****************************************************************
    // Method: SDDatasetGetSecondaryRetentionInfo
    // Return secondary Retention info
    //*****************************************************************
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetSecondaryRetentionInfoGet", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetSecondaryRetentionInfoGetRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DatasetName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public RetentionType? RetentionType;

        public SDDatasetSecondaryRetentionInfoGetRequest()
        {
        }

        public SDDatasetSecondaryRetentionInfoGetRequest(string DatasetName, RetentionType? RetentionType)
        {
            this.DatasetName = DatasetName;
            this.RetentionType = RetentionType;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetSecondaryRetentionInfoGetResponse", WrapperNamespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDatasetSecondaryRetentionInfoGetResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.vendor.example/SnapDrive/Dataset/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlArray(IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public RetentionInfo[] RetentionInfo;

        public SDDatasetSecondaryRetentionInfoGetResponse()
        {
        }

        public SDDatasetSecondaryRetentionInfoGetResponse(SDMessage Message, RetentionInfo[] RetentionInfo)
        {
            this.Message = Message;
            this.RetentionInfo = RetentionInfo;
        }
    }
    #endregion
}
