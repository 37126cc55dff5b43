namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(WrapperName="SDDatasetCreateResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetCreateResponse
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public SDMessage Message;

        public SDDatasetCreateResponse()
        {
        }

        public SDDatasetCreateResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }

    [DebuggerStepThrough, MessageContract(WrapperName="SDDatasetDelete", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true), GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetDeleteRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;

        public SDDatasetDeleteRequest()
        {
        }

        public SDDatasetDeleteRequest(string DatasetName)
        {
            this.DatasetName = DatasetName;
        }
    }

    [DebuggerStepThrough, MessageContract(WrapperName="SDDatasetDeleteResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true), GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetDeleteResponse
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public SDMessage Message;

        public SDDatasetDeleteResponse()
        {
        }

        public SDDatasetDeleteResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }

    [MessageContract(IsWrapped=true, WrapperName="SDDatasetVSSBackupEnd", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), GeneratedCode("System.ServiceModel", "3.0.0.0"), DebuggerStepThrough]
    public class SDDatasetVSSBackupEndRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        [XmlArray(IsNullable=true), XmlArrayItem(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0"), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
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

    [DebuggerStepThrough, MessageContract(IsWrapped=true, WrapperName="SDDatasetVSSBackupEndResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetVSSBackupEndResponse
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public SDMessage Message;

        public SDDatasetVSSBackupEndResponse()
        {
        }

        public SDDatasetVSSBackupEndResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupLocationGet", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetBackupLocationGetRequest
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public string DatasetName;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1), XmlElement(IsNullable=true)]
        public int? BackupVersion;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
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

    [GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupLocationGetResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), DebuggerStepThrough]
    public class SDDatasetBackupLocationGetResponse
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public SDMessage Message;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1), XmlArray(IsNullable=true)]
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

    [DebuggerStepThrough, MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupMetadataGet", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetBackupMetadataGetRequest
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public string DatasetName;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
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

    [MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupMetadataGetResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetBackupMetadataGetResponse
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public SDMessage Message;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1), XmlArray(IsNullable=true)]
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

    [MessageContract(IsWrapped=true, WrapperName="SDDatasetProtectionPolicyGet", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetProtectionPolicyGetRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;

        public SDDatasetProtectionPolicyGetRequest()
        {
        }

        public SDDatasetProtectionPolicyGetRequest(string DatasetName)
        {
            this.DatasetName = DatasetName;
        }
    }

    [MessageContract(IsWrapped=true, WrapperName="SDDatasetProtectionPolicyGetResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetProtectionPolicyGetResponse
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public SDMessage Message;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1), XmlElement(IsNullable=true)]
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

    [MessageContract(IsWrapped=true, WrapperName="SDDatasetGetInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), GeneratedCode("System.ServiceModel", "3.0.0.0"), DebuggerStepThrough]
    public class SDDatasetGetInfoRequest
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public string DatasetName;

        public SDDatasetGetInfoRequest()
        {
        }

        public SDDatasetGetInfoRequest(string DatasetName)
        {
            this.DatasetName = DatasetName;
        }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetGetInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetGetInfoResponse
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public SDMessage Message;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1), XmlElement(IsNullable=true)]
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

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetMetadataGet", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetMetadataGetRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;

        public SDDatasetMetadataGetRequest()
        {
        }

        public SDDatasetMetadataGetRequest(string DatasetName)
        {
            this.DatasetName = DatasetName;
        }
    }

    [DebuggerStepThrough, MessageContract(IsWrapped=true, WrapperName="SDDatasetMetadataGetResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetMetadataGetResponse
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public SDMessage Message;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1), XmlArray(IsNullable=true)]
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

    [DebuggerStepThrough, MessageContract(IsWrapped=true, WrapperName="SDDatasetPolicyIterEnd", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetPolicyIterEndRequest
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public string Tag;

        public SDDatasetPolicyIterEndRequest()
        {
        }

        public SDDatasetPolicyIterEndRequest(string Tag)
        {
            this.Tag = Tag;
        }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetPolicyIterEndResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetPolicyIterEndResponse
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public SDMessage Message;

        public SDDatasetPolicyIterEndResponse()
        {
        }

        public SDDatasetPolicyIterEndResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }

    [DebuggerStepThrough, MessageContract(IsWrapped=true, WrapperName="SDDatasetPolicyIterNext", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetPolicyIterNextRequest
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public string Tag;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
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

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetPolicyIterNextResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetPolicyIterNextResponse
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public SDMessage Message;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1), XmlArray(IsNullable=true)]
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

    [MessageContract(IsWrapped=true, WrapperName="SDDatasetPolicyIterStart", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetPolicyIterStartRequest
    {
        public SDDatasetPolicyIterStartRequest()
        {
        }
    }

    [GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetPolicyIterStartResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), DebuggerStepThrough]
    public class SDDatasetPolicyIterStartResponse
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public SDMessage Message;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int PolicyCount;
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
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

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetSecondaryRetentionInfoGet", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetSecondaryRetentionInfoGetRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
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

    [GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetSecondaryRetentionInfoGetResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), DebuggerStepThrough]
    public class SDDatasetSecondaryRetentionInfoGetResponse
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public SDMessage Message;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1), XmlArrayItem(IsNullable=false), XmlArray(IsNullable=true)]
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

    [GeneratedCode("System.ServiceModel", "3.0.0.0"), DebuggerStepThrough, MessageContract(IsWrapped=true, WrapperName="SDDatasetListBackupEnd", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetListBackupEndRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string Tag;

        public SDDatasetListBackupEndRequest()
        {
        }

        public SDDatasetListBackupEndRequest(string Tag)
        {
            this.Tag = Tag;
        }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetListBackupEndResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetListBackupEndResponse
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public SDMessage Message;

        public SDDatasetListBackupEndResponse()
        {
        }

        public SDDatasetListBackupEndResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }

    [DebuggerStepThrough, MessageContract(IsWrapped=true, WrapperName="SDDatasetListBackupNext", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetListBackupNextRequest
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public string Tag;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int Maximum;

        public SDDatasetListBackupNextRequest()
        {
        }

        public SDDatasetListBackupNextRequest(string Tag, int Maximum)
        {
            this.Tag = Tag;
            this.Maximum = Maximum;
        }
    }

    [GeneratedCode("System.ServiceModel", "3.0.0.0"), DebuggerStepThrough, MessageContract(IsWrapped=true, WrapperName="SDDatasetListBackupNextResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetListBackupNextResponse
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public SDMessage Message;
        [XmlArray(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public BackupInfo[] BackupInfo;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public int Records;

        public SDDatasetListBackupNextResponse()
        {
        }

        public SDDatasetListBackupNextResponse(SDMessage Message, BackupInfo[] BackupInfo, int Records)
        {
            this.Message = Message;
            this.BackupInfo = BackupInfo;
            this.Records = Records;
        }
    }

    [MessageContract(IsWrapped=true, WrapperName="SDDatasetListBackupStart", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), GeneratedCode("System.ServiceModel", "3.0.0.0"), DebuggerStepThrough]
    public class SDDatasetListBackupStartRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupId;

        public SDDatasetListBackupStartRequest()
        {
        }

        public SDDatasetListBackupStartRequest(string DatasetName, int BackupId)
        {
            this.DatasetName = DatasetName;
            this.BackupId = BackupId;
        }
    }

    [MessageContract(IsWrapped=true, WrapperName="SDDatasetListBackupStartResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0"), GeneratedCode("System.ServiceModel", "3.0.0.0"), DebuggerStepThrough]
    public class SDDatasetListBackupStartResponse
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public SDMessage Message;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int MemberCount;
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public string Tag;

        public SDDatasetListBackupStartResponse()
        {
        }

        public SDDatasetListBackupStartResponse(SDMessage Message, int MemberCount, string Tag)
        {
            this.Message = Message;
            this.MemberCount = MemberCount;
            this.Tag = Tag;
        }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupVersionIterEnd", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetBackupVersionIterEndRequest
    {
        [XmlElement(IsNullable=true), MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        public string Tag;

        public SDDatasetBackupVersionIterEndRequest()
        {
        }

        public SDDatasetBackupVersionIterEndRequest(string Tag)
        {
            this.Tag = Tag;
        }
    }
}
