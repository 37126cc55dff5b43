// Data contracts moved here from 025_SDAPIWCFInterfaces (Types.cs, SDAPIInterface.SplitResultsAndAdmin.cs, Reference.cs): callers in 020 and the
// storage service name them as SnapDrive.Pelnetia.Interfaces.X; 025 uses them from here.
namespace SnapDrive.Pelnetia.Interfaces
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0")]
    public class APIProxyRequest {
        
        private string nameField;
        
        private string argsField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string Args {
            get {
                return this.argsField;
            }
            set {
                this.argsField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0")]
    public class APIProxyResponse {
        
        private string errnoField;
        
        private string reasonField;
        
        private string responsesField;
        
        private string statusField;
        
        /// <remarks/>
        [XmlElementAttribute(DataType="integer", Order=0)]
        public string Errno {
            get {
                return this.errnoField;
            }
            set {
                this.errnoField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string Responses {
            get {
                return this.responsesField;
            }
            set {
                this.responsesField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class AccessPointSpecification {
        
        private SDStorageResource accessPointField;
        
        private bool sharedField;
        
        private bool sharedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public SDStorageResource AccessPoint {
            get {
                return this.accessPointField;
            }
            set {
                this.accessPointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SharedSpecified {
            get {
                return this.sharedFieldSpecified;
            }
            set {
                this.sharedFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class AutosupportMessage {
        
        private string eventSourceField;
        
        private string appVersionField;
        
        private string categoryField;
        
        private string eventDescField;
        
        private int eventIDField;
        
        private bool messageGeneratedField;
        
        private uint logLevelField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string EventSource {
            get {
                return this.eventSourceField;
            }
            set {
                this.eventSourceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string AppVersion {
            get {
                return this.appVersionField;
            }
            set {
                this.appVersionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public string EventDesc {
            get {
                return this.eventDescField;
            }
            set {
                this.eventDescField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public int EventID {
            get {
                return this.eventIDField;
            }
            set {
                this.eventIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=5)]
        public bool MessageGenerated {
            get {
                return this.messageGeneratedField;
            }
            set {
                this.messageGeneratedField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=6)]
        public uint LogLevel {
            get {
                return this.logLevelField;
            }
            set {
                this.logLevelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class BackupInfo {
        
        private int backupVersionField;
        
        private int backupIdField;
        
        private string nodeNameField;
        
        private int nodeIdField;
        
        private bool nodeIdFieldSpecified;
        
        private RetentionType retentionTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int BackupVersion {
            get {
                return this.backupVersionField;
            }
            set {
                this.backupVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int BackupId {
            get {
                return this.backupIdField;
            }
            set {
                this.backupIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NodeName {
            get {
                return this.nodeNameField;
            }
            set {
                this.nodeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int NodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NodeIdSpecified {
            get {
                return this.nodeIdFieldSpecified;
            }
            set {
                this.nodeIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public RetentionType RetentionType {
            get {
                return this.retentionTypeField;
            }
            set {
                this.retentionTypeField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class BackupLocationInfo {
        
        private int backupIdField;
        
        private SnapshotLocator primarySnapshotLocatorField;
        
        private SnapshotLocator secondarySnapshotLocatorField;
        
        private PolicyNodeInfo secondaryNodeInfoField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public int BackupId {
            get {
                return this.backupIdField;
            }
            set {
                this.backupIdField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public SnapshotLocator PrimarySnapshotLocator {
            get {
                return this.primarySnapshotLocatorField;
            }
            set {
                this.primarySnapshotLocatorField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public SnapshotLocator SecondarySnapshotLocator {
            get {
                return this.secondarySnapshotLocatorField;
            }
            set {
                this.secondarySnapshotLocatorField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public PolicyNodeInfo SecondaryNodeInfo {
            get {
                return this.secondaryNodeInfoField;
            }
            set {
                this.secondaryNodeInfoField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class BackupMetadata {
        
        private int backupIdField;
        
        private bool backupIdFieldSpecified;
        
        private Metadata[] metadataField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public int BackupId {
            get {
                return this.backupIdField;
            }
            set {
                this.backupIdField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool BackupIdSpecified {
            get {
                return this.backupIdFieldSpecified;
            }
            set {
                this.backupIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayAttribute(Order=1)]
        public Metadata[] Metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class BackupVersionInfo {
        
        private int backupVersionField;
        
        private BackupIdInfo[] backupIdsField;
        
        private TransferStatus backupTransferStatusField;
        
        private bool backupTransferStatusFieldSpecified;
        
        private bool forPropagationField;
        
        private bool forPropagationFieldSpecified;
        
        private string backupDescriptionField;
        
        private RetentionType retentionTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int BackupVersion {
            get {
                return this.backupVersionField;
            }
            set {
                this.backupVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public BackupIdInfo[] BackupIds {
            get {
                return this.backupIdsField;
            }
            set {
                this.backupIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TransferStatus BackupTransferStatus {
            get {
                return this.backupTransferStatusField;
            }
            set {
                this.backupTransferStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackupTransferStatusSpecified {
            get {
                return this.backupTransferStatusFieldSpecified;
            }
            set {
                this.backupTransferStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool ForPropagation {
            get {
                return this.forPropagationField;
            }
            set {
                this.forPropagationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForPropagationSpecified {
            get {
                return this.forPropagationFieldSpecified;
            }
            set {
                this.forPropagationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string BackupDescription {
            get {
                return this.backupDescriptionField;
            }
            set {
                this.backupDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public RetentionType RetentionType {
            get {
                return this.retentionTypeField;
            }
            set {
                this.retentionTypeField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class DatasetInfo {
        
        private ConformanceStatus conformanceStatusField;
        
        private ProtectionStatus protectionStatusField;
        
        private bool protectionStatusFieldSpecified;
        
        private bool applicationDataField;
        
        private bool dpIgnoredField;
        
        private bool dpSuspendedField;
        
        private bool protectedField;
        
        private int memberCountField;
        
        private SDMessage messageField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ConformanceStatus ConformanceStatus {
            get {
                return this.conformanceStatusField;
            }
            set {
                this.conformanceStatusField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public ProtectionStatus ProtectionStatus {
            get {
                return this.protectionStatusField;
            }
            set {
                this.protectionStatusField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool ProtectionStatusSpecified {
            get {
                return this.protectionStatusFieldSpecified;
            }
            set {
                this.protectionStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public bool ApplicationData {
            get {
                return this.applicationDataField;
            }
            set {
                this.applicationDataField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public bool DpIgnored {
            get {
                return this.dpIgnoredField;
            }
            set {
                this.dpIgnoredField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public bool DpSuspended {
            get {
                return this.dpSuspendedField;
            }
            set {
                this.dpSuspendedField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=5)]
        public bool Protected {
            get {
                return this.protectedField;
            }
            set {
                this.protectedField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=6)]
        public int MemberCount {
            get {
                return this.memberCountField;
            }
            set {
                this.memberCountField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=7)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class DatasetMemberInfo {
        
        private SDStorageResource[] datasetAccessPointsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDStorageResource[] DatasetAccessPoints {
            get {
                return this.datasetAccessPointsField;
            }
            set {
                this.datasetAccessPointsField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class DatasetPolicyInfo {
        
        private string policyNameField;
        
        private string descriptionField;
        
        private PolicyConnectionInfo[] policyConnectionsField;
        
        private PolicyNodeInfo[] policyNodesField;
        
        private bool isNDLRCompatibleField;
        
        private bool isNDLRCompatibleFieldSpecified;
        
        private bool isModifiableField;
        
        private bool isModifiableFieldSpecified;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string PolicyName {
            get {
                return this.policyNameField;
            }
            set {
                this.policyNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayAttribute(Order=2)]
        [XmlArrayItemAttribute(IsNullable=false)]
        public PolicyConnectionInfo[] PolicyConnections {
            get {
                return this.policyConnectionsField;
            }
            set {
                this.policyConnectionsField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayAttribute(Order=3)]
        [XmlArrayItemAttribute(IsNullable=false)]
        public PolicyNodeInfo[] PolicyNodes {
            get {
                return this.policyNodesField;
            }
            set {
                this.policyNodesField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public bool IsNDLRCompatible {
            get {
                return this.isNDLRCompatibleField;
            }
            set {
                this.isNDLRCompatibleField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool IsNDLRCompatibleSpecified {
            get {
                return this.isNDLRCompatibleFieldSpecified;
            }
            set {
                this.isNDLRCompatibleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=5)]
        public bool IsModifiable {
            get {
                return this.isModifiableField;
            }
            set {
                this.isModifiableField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool IsModifiableSpecified {
            get {
                return this.isModifiableFieldSpecified;
            }
            set {
                this.isModifiableFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RestoreJobResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RestoreNewPathResult1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RestoreNewPathResult))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class JobResult {
        
        private SDMessage messageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class Metadata {
        
        private string fieldNameField;
        
        private string fieldValueField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string FieldValue {
            get {
                return this.fieldValueField;
            }
            set {
                this.fieldValueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class RestoreNewPathParam {
        
        private SnapshotLocator primarySnapshotField;
        
        private StorageResourceMapping[] storageResourceMappingsField;
        
        private RestoreNewPathParamNewStoragePath newStoragePathField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public SnapshotLocator PrimarySnapshot {
            get {
                return this.primarySnapshotField;
            }
            set {
                this.primarySnapshotField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public StorageResourceMapping[] StorageResourceMappings {
            get {
                return this.storageResourceMappingsField;
            }
            set {
                this.storageResourceMappingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RestoreNewPathParamNewStoragePath NewStoragePath {
            get {
                return this.newStoragePathField;
            }
            set {
                this.newStoragePathField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class RetentionInfo {
        
        private RetentionType retentionTypeField;
        
        private int countField;
        
        private int durationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RetentionType RetentionType {
            get {
                return this.retentionTypeField;
            }
            set {
                this.retentionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int Duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }
    }

    /// <remarks/>
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDAdminGetWebServicesInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public class SDAdminGetWebServicesInfoRequest {
        
        public SDAdminGetWebServicesInfoRequest() {
        }
    }

    /// <remarks/>
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDAdminGetWebServicesInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public class SDAdminGetWebServicesInfoResponse {
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        public VersionInfo SnapDriveVersion;
        
        /// <remarks/>
        [XmlArrayAttribute(IsNullable=true)]
        [XmlArrayItemAttribute("WebServicesInfo")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        public WebServiceInfo[] WebServicesInfo;
        
        public SDAdminGetWebServicesInfoResponse() {
        }
        
        public SDAdminGetWebServicesInfoResponse(VersionInfo SnapDriveVersion, WebServiceInfo[] WebServicesInfo) {
            this.SnapDriveVersion = SnapDriveVersion;
            this.WebServicesInfo = WebServicesInfo;
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0")]
    public class SplitJobResult {
        
        private string resourceNameField;
        
        private int percentCompleteField;
        
        private bool statusField;
        
        private SDMessage messageField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string ResourceName {
            get {
                return this.resourceNameField;
            }
            set {
                this.resourceNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public int PercentComplete {
            get {
                return this.percentCompleteField;
            }
            set {
                this.percentCompleteField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public bool Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class StorageResourceMapping {
        
        private SDStorageResource originalStorageResourceField;
        
        private SDStorageResource newStorageResourceField;
        
        private bool sharedField;
        
        private bool sharedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public SDStorageResource OriginalStorageResource {
            get {
                return this.originalStorageResourceField;
            }
            set {
                this.originalStorageResourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public SDStorageResource NewStorageResource {
            get {
                return this.newStorageResourceField;
            }
            set {
                this.newStorageResourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SharedSpecified {
            get {
                return this.sharedFieldSpecified;
            }
            set {
                this.sharedFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class StorageSystemCredential {
        
        private string systemNameField;
        
        private string ipAddressField;
        
        private string userNameField;
        
        private string passwordField;
        
        private bool encryptedField;
        
        private StorageSystemCredentialSystemType systemTypeField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string SystemName {
            get {
                return this.systemNameField;
            }
            set {
                this.systemNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string IpAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public bool Encrypted {
            get {
                return this.encryptedField;
            }
            set {
                this.encryptedField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=5)]
        public StorageSystemCredentialSystemType SystemType {
            get {
                return this.systemTypeField;
            }
            set {
                this.systemTypeField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0")]
    public class StorageSystemIdentity {
        
        private string storageSystemNameField;
        
        private string iPAddressField;
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class PolicyNodeInfo {
        
        private string nodeNameField;
        
        private int nodeIdField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string NodeName {
            get {
                return this.nodeNameField;
            }
            set {
                this.nodeNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public int NodeId {
            get {
                return this.nodeIdField;
            }
            set {
                this.nodeIdField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0")]
    public class WebServiceInfo {
        
        private string serviceNameField;
        
        private InterfaceInfo[] interfacesField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string ServiceName {
            get {
                return this.serviceNameField;
            }
            set {
                this.serviceNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayAttribute(Order=1)]
        public InterfaceInfo[] Interfaces {
            get {
                return this.interfacesField;
            }
            set {
                this.interfacesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class RestoreNewPathParamNewStoragePath {
        
        private string storageSystemNameField;
        
        private string storageVolumeNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string StorageVolumeName {
            get {
                return this.storageVolumeNameField;
            }
            set {
                this.storageVolumeNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class PolicyConnectionInfo {
        
        private string fromNodeNameField;
        
        private int fromNodeIdField;
        
        private string toNodeNameField;
        
        private int toNodeIdField;
        
        private ConnectionType connectionTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FromNodeName {
            get {
                return this.fromNodeNameField;
            }
            set {
                this.fromNodeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int FromNodeId {
            get {
                return this.fromNodeIdField;
            }
            set {
                this.fromNodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ToNodeName {
            get {
                return this.toNodeNameField;
            }
            set {
                this.toNodeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ToNodeId {
            get {
                return this.toNodeIdField;
            }
            set {
                this.toNodeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ConnectionType ConnectionType {
            get {
                return this.connectionTypeField;
            }
            set {
                this.connectionTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RestoreNewPathResult", Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1")]
    public class RestoreNewPathResult1 : JobResult {
        
        private StorageResourceMapping1[] connectedResourcesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1_1")]
        public StorageResourceMapping1[] ConnectedResources {
            get {
                return this.connectedResourcesField;
            }
            set {
                this.connectedResourcesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class RestoreNewPathResult : JobResult {
        
        private StorageResourceMapping[] connectedResourcesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public StorageResourceMapping[] ConnectedResources {
            get {
                return this.connectedResourcesField;
            }
            set {
                this.connectedResourcesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class RestoreJobResult : JobResult {
        
        private CheckResult[] checkResultsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public CheckResult[] CheckResults {
            get {
                return this.checkResultsField;
            }
            set {
                this.checkResultsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NewLunsCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StringCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnmappedLunsCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NormalFilesCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapMirrorRelationshipsCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InconsistentLunsCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CIFSSharesCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapVaultRelationshipsCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NewSnapshotWithCloneCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NewSnapshotCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MappedLunsCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForeignNFSExportsCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RootVolumeCheckResult))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CheckResult {
        
        private CheckResultStatusType statusField;
        
        private bool overridableField;
        
        private SnapshotLocator specifiedSnapshotField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CheckResultStatusType Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Overridable {
            get {
                return this.overridableField;
            }
            set {
                this.overridableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public SnapshotLocator SpecifiedSnapshot {
            get {
                return this.specifiedSnapshotField;
            }
            set {
                this.specifiedSnapshotField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SDInitiatorPort {
        
        private InitiatorInformation InitiatorInfoField;
        
        private string OSDeviceNameField;
        
        private string PortNameField;
        
        private bool OnlineField;
        
        private string VendorNameField;
        
        private string DriverVersionField;
        
        private string FirmwareVersionField;
        
        private string ModelField;
        
        private string SerialNoField;
        
        private SDMessage MessageField;
        
        public SDInitiatorPort() {
            this.OSDeviceNameField = "unknown";
            this.PortNameField = "unknown";
            this.Online = false;
            this.VendorNameField = "unknown";
            this.DriverVersionField = "unknown";
            this.FirmwareVersionField = "unknown";
            this.ModelField = "unknown";
            this.SerialNoField = "unknown";
            this.MessageField = new SDMessage();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InitiatorInformation InitiatorInfo {
            get {
                return this.InitiatorInfoField;
            }
            set {
                this.InitiatorInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string OSDeviceName {
            get {
                return this.OSDeviceNameField;
            }
            set {
                this.OSDeviceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PortName {
            get {
                return this.PortNameField;
            }
            set {
                this.PortNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool Online {
            get {
                return this.OnlineField;
            }
            set {
                this.OnlineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string VendorName {
            get {
                return this.VendorNameField;
            }
            set {
                this.VendorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string DriverVersion {
            get {
                return this.DriverVersionField;
            }
            set {
                this.DriverVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string FirmwareVersion {
            get {
                return this.FirmwareVersionField;
            }
            set {
                this.FirmwareVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Model {
            get {
                return this.ModelField;
            }
            set {
                this.ModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string SerialNo {
            get {
                return this.SerialNoField;
            }
            set {
                this.SerialNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public SDMessage Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CIFSSharesCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnmappedLunsCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NormalFilesCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NewLunsCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InconsistentLunsCheckResult))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StringCheckResult : CheckResult {
        
        private string[] stringsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] Strings {
            get {
                return this.stringsField;
            }
            set {
                this.stringsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class SnapVaultRelationshipsCheckResult : CheckResult {
        
        private SnapVaultRelationshipStatus[] snapVaultRelationshipsStatusesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
        public SnapVaultRelationshipStatus[] SnapVaultRelationshipsStatuses {
            get {
                return this.snapVaultRelationshipsStatusesField;
            }
            set {
                this.snapVaultRelationshipsStatusesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NewSnapshotWithCloneCheckResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NewSnapshotCheckResult))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SnapshotCheckResult : CheckResult {
        
        private SnapshotLocator[] snapshotLocatorsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SnapshotLocator[] SnapshotLocators {
            get {
                return this.snapshotLocatorsField;
            }
            set {
                this.snapshotLocatorsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class SnapMirrorRelationshipsCheckResult : CheckResult {
        
        private SnapMirrorRelationshipStatus[] snapMirrorRelationshipsStatusesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
        public SnapMirrorRelationshipStatus[] SnapMirrorRelationshipsStatuses {
            get {
                return this.snapMirrorRelationshipsStatusesField;
            }
            set {
                this.snapMirrorRelationshipsStatusesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class RootVolumeCheckResult : CheckResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class MappedLunsCheckResult : CheckResult {
        
        private LunMappingInfo[] mappedLunsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public LunMappingInfo[] MappedLuns {
            get {
                return this.mappedLunsField;
            }
            set {
                this.mappedLunsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class ForeignNFSExportsCheckResult : CheckResult {
        
        private ForeignNFSExports foreignNFSExportsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public ForeignNFSExports ForeignNFSExports {
            get {
                return this.foreignNFSExportsField;
            }
            set {
                this.foreignNFSExportsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class CIFSSharesCheckResult : StringCheckResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class ForeignNFSExports {
        
        private string[] readHostsField;
        
        private string[] readWriteHostsField;
        
        private string[] rootHostsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] ReadHosts {
            get {
                return this.readHostsField;
            }
            set {
                this.readHostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] ReadWriteHosts {
            get {
                return this.readWriteHostsField;
            }
            set {
                this.readWriteHostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] RootHosts {
            get {
                return this.rootHostsField;
            }
            set {
                this.rootHostsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class InconsistentLunsCheckResult : StringCheckResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class LunMappingInfo {
        
        private string lunNameField;
        
        private iGroupInfo[] mappedIGroupsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string LunName {
            get {
                return this.lunNameField;
            }
            set {
                this.lunNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public iGroupInfo[] MappedIGroups {
            get {
                return this.mappedIGroupsField;
            }
            set {
                this.mappedIGroupsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class NewLunsCheckResult : StringCheckResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class NewSnapshotCheckResult : SnapshotCheckResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class NewSnapshotWithCloneCheckResult : SnapshotCheckResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class NormalFilesCheckResult : StringCheckResult {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class UnmappedLunsCheckResult : StringCheckResult {
    }

}
