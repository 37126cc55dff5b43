using System.ServiceModel;

namespace SDAPIWCFInterfaces
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetGetInfo", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetGetInfoRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatasetName;

        public SDDatasetGetInfoRequest() {
        }

        public SDDatasetGetInfoRequest(string DatasetName) {
            this.DatasetName = DatasetName;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetGetInfoResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetGetInfoResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatasetInfo DatasetInfo;

        public SDDatasetGetInfoResponse() {
        }

        public SDDatasetGetInfoResponse(SDMessage Message, DatasetInfo DatasetInfo) {
            this.Message = Message;
            this.DatasetInfo = DatasetInfo;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetMetadataGet", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetMetadataGetRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatasetName;

        public SDDatasetMetadataGetRequest() {
        }

        public SDDatasetMetadataGetRequest(string DatasetName) {
            this.DatasetName = DatasetName;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetMetadataGetResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetMetadataGetResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Metadata[] DatasetMetadata;

        public SDDatasetMetadataGetResponse() {
        }

        public SDDatasetMetadataGetResponse(SDMessage Message, Metadata[] DatasetMetadata) {
            this.Message = Message;
            this.DatasetMetadata = DatasetMetadata;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetPolicyIterEnd", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetPolicyIterEndRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;

        public SDDatasetPolicyIterEndRequest() {
        }

        public SDDatasetPolicyIterEndRequest(string Tag) {
            this.Tag = Tag;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetPolicyIterEndResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetPolicyIterEndResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;

        public SDDatasetPolicyIterEndResponse() {
        }

        public SDDatasetPolicyIterEndResponse(SDMessage Message) {
            this.Message = Message;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetPolicyIterNext", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetPolicyIterNextRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int Maximum;

        public SDDatasetPolicyIterNextRequest() {
        }

        public SDDatasetPolicyIterNextRequest(string Tag, int Maximum) {
            this.Tag = Tag;
            this.Maximum = Maximum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetPolicyIterNextResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetPolicyIterNextResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public DatasetPolicyInfo[] PolicyInfoList;

        public SDDatasetPolicyIterNextResponse() {
        }

        public SDDatasetPolicyIterNextResponse(SDMessage Message, DatasetPolicyInfo[] PolicyInfoList) {
            this.Message = Message;
            this.PolicyInfoList = PolicyInfoList;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetPolicyIterStart", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetPolicyIterStartRequest
    {
        
        public SDDatasetPolicyIterStartRequest() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetPolicyIterStartResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetPolicyIterStartResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int PolicyCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;

        public SDDatasetPolicyIterStartResponse() {
        }

        public SDDatasetPolicyIterStartResponse(SDMessage Message, int PolicyCount, string Tag) {
            this.Message = Message;
            this.PolicyCount = PolicyCount;
            this.Tag = Tag;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetSecondaryRetentionInfoGet", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetSecondaryRetentionInfoGetRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.RetentionType? RetentionType;

        public SDDatasetSecondaryRetentionInfoGetRequest() {
        }

        public SDDatasetSecondaryRetentionInfoGetRequest(string DatasetName, SDAPIWCFInterfaces.RetentionType? RetentionType) {
            this.DatasetName = DatasetName;
            this.RetentionType = RetentionType;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetSecondaryRetentionInfoGetResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetSecondaryRetentionInfoGetResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public RetentionInfo[] RetentionInfo;

        public SDDatasetSecondaryRetentionInfoGetResponse() {
        }

        public SDDatasetSecondaryRetentionInfoGetResponse(SDMessage Message, RetentionInfo[] RetentionInfo) {
            this.Message = Message;
            this.RetentionInfo = RetentionInfo;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetListBackupEnd", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetListBackupEndRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;

        public SDDatasetListBackupEndRequest() {
        }

        public SDDatasetListBackupEndRequest(string Tag) {
            this.Tag = Tag;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetListBackupEndResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetListBackupEndResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;

        public SDDatasetListBackupEndResponse() {
        }

        public SDDatasetListBackupEndResponse(SDMessage Message) {
            this.Message = Message;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetListBackupNext", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetListBackupNextRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int Maximum;

        public SDDatasetListBackupNextRequest() {
        }

        public SDDatasetListBackupNextRequest(string Tag, int Maximum) {
            this.Tag = Tag;
            this.Maximum = Maximum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetListBackupNextResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetListBackupNextResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BackupInfo[] BackupInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public int Records;

        public SDDatasetListBackupNextResponse() {
        }

        public SDDatasetListBackupNextResponse(SDMessage Message, BackupInfo[] BackupInfo, int Records) {
            this.Message = Message;
            this.BackupInfo = BackupInfo;
            this.Records = Records;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetListBackupStart", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetListBackupStartRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupId;

        public SDDatasetListBackupStartRequest() {
        }

        public SDDatasetListBackupStartRequest(string DatasetName, int BackupId) {
            this.DatasetName = DatasetName;
            this.BackupId = BackupId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetListBackupStartResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetListBackupStartResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int MemberCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;

        public SDDatasetListBackupStartResponse() {
        }

        public SDDatasetListBackupStartResponse(SDMessage Message, int MemberCount, string Tag) {
            this.Message = Message;
            this.MemberCount = MemberCount;
            this.Tag = Tag;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupVersionIterEnd", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetBackupVersionIterEndRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;

        public SDDatasetBackupVersionIterEndRequest() {
        }

        public SDDatasetBackupVersionIterEndRequest(string Tag) {
            this.Tag = Tag;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupVersionIterEndResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetBackupVersionIterEndResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;

        public SDDatasetBackupVersionIterEndResponse() {
        }

        public SDDatasetBackupVersionIterEndResponse(SDMessage Message) {
            this.Message = Message;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupVersionIterNext", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetBackupVersionIterNextRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int Maximum;

        public SDDatasetBackupVersionIterNextRequest() {
        }

        public SDDatasetBackupVersionIterNextRequest(string Tag, int Maximum) {
            this.Tag = Tag;
            this.Maximum = Maximum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupVersionIterNextResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetBackupVersionIterNextResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public BackupVersionInfo[] BackupVersions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public int Records;

        public SDDatasetBackupVersionIterNextResponse() {
        }

        public SDDatasetBackupVersionIterNextResponse(SDMessage Message, BackupVersionInfo[] BackupVersions, int Records) {
            this.Message = Message;
            this.BackupVersions = BackupVersions;
            this.Records = Records;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupVersionIterStart", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetBackupVersionIterStartRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public int BackupId;

        public SDDatasetBackupVersionIterStartRequest() {
        }

        public SDDatasetBackupVersionIterStartRequest(string DatasetName, int BackupVersion, int BackupId) {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetBackupVersionIterStartResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetBackupVersionIterStartResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int MemberCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;

        public SDDatasetBackupVersionIterStartResponse() {
        }

        public SDDatasetBackupVersionIterStartResponse(SDMessage Message, int MemberCount, string Tag) {
            this.Message = Message;
            this.MemberCount = MemberCount;
            this.Tag = Tag;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetMemberIterEnd", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetMemberIterEndRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;

        public SDDatasetMemberIterEndRequest() {
        }

        public SDDatasetMemberIterEndRequest(string Tag) {
            this.Tag = Tag;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetMemberIterEndResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetMemberIterEndResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;

        public SDDatasetMemberIterEndResponse() {
        }

        public SDDatasetMemberIterEndResponse(SDMessage Message) {
            this.Message = Message;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetMemberIterNext", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetMemberIterNextRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int Maximum;

        public SDDatasetMemberIterNextRequest() {
        }

        public SDDatasetMemberIterNextRequest(string Tag, int Maximum) {
            this.Tag = Tag;
            this.Maximum = Maximum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetMemberIterNextResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetMemberIterNextResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public DatasetMemberInfo[] MemberInfo;

        public SDDatasetMemberIterNextResponse() {
        }

        public SDDatasetMemberIterNextResponse(SDMessage Message, DatasetMemberInfo[] MemberInfo) {
            this.Message = Message;
            this.MemberInfo = MemberInfo;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetMemberIterStart", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetMemberIterStartRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DatasetName;

        public SDDatasetMemberIterStartRequest() {
        }

        public SDDatasetMemberIterStartRequest(string DatasetName) {
            this.DatasetName = DatasetName;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDDatasetMemberIterStartResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped = true)]
    public partial class SDDatasetMemberIterStartResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int MemberCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tag;

        public SDDatasetMemberIterStartResponse() {
        }

        public SDDatasetMemberIterStartResponse(SDMessage Message, int MemberCount, string Tag) {
            this.Message = Message;
            this.MemberCount = MemberCount;
            this.Tag = Tag;
        }
    }
}
