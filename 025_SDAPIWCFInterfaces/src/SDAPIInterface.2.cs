namespace SDAPIWCFInterfaces {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    
    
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
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0")]
    public class SplitStopResult {
        
        private string resourceNameField;
        
        private bool stoppedField;
        
        private int percentCompleteField;
        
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
        public bool Stopped {
            get {
                return this.stoppedField;
            }
            set {
                this.stoppedField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public int PercentComplete {
            get {
                return this.percentCompleteField;
            }
            set {
                this.percentCompleteField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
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
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0")]
    public class SplitStatusResult {
        
        private string resourceNameField;
        
        private int percentCompleteField;
        
        private int totalBlocksField;
        
        private int blocksDoneField;
        
        private SDMessage messageField;
        
        private string jobIdField;
        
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
        public int TotalBlocks {
            get {
                return this.totalBlocksField;
            }
            set {
                this.totalBlocksField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public int BlocksDone {
            get {
                return this.blocksDoneField;
            }
            set {
                this.blocksDoneField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=5)]
        public string JobId {
            get {
                return this.jobIdField;
            }
            set {
                this.jobIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0")]
    public class SplitStartResult {
        
        private string resourceNameField;
        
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
        [XmlElementAttribute(IsNullable=true, Order=1)]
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
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0")]
    public class SplitEstimateResult {
        
        private string resourceNameField;
        
        private SDMessage messageField;
        
        private string ownedSpaceField;
        
        private string sharedSpaceField;
        
        private string requiredSpaceField;
        
        private string availableSpaceField;
        
        private string containerField;
        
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
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string OwnedSpace {
            get {
                return this.ownedSpaceField;
            }
            set {
                this.ownedSpaceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="positiveInteger", Order=3)]
        public string SharedSpace {
            get {
                return this.sharedSpaceField;
            }
            set {
                this.sharedSpaceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="positiveInteger", Order=4)]
        public string RequiredSpace {
            get {
                return this.requiredSpaceField;
            }
            set {
                this.requiredSpaceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="positiveInteger", Order=5)]
        public string AvailableSpace {
            get {
                return this.availableSpaceField;
            }
            set {
                this.availableSpaceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=6)]
        public string Container {
            get {
                return this.containerField;
            }
            set {
                this.containerField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0")]
    public class InterfaceInfo {
        
        private string interfaceNameField;
        
        private VersionInfo versionField;
        
        private string[] uRLForInterfaceField;
        
        private string[] uRLForWSDLField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string InterfaceName {
            get {
                return this.interfaceNameField;
            }
            set {
                this.interfaceNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public VersionInfo Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("URLForInterface", Order=2)]
        public string[] URLForInterface {
            get {
                return this.uRLForInterfaceField;
            }
            set {
                this.uRLForInterfaceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("URLForWSDL", Order=3)]
        public string[] URLForWSDL {
            get {
                return this.uRLForWSDLField;
            }
            set {
                this.uRLForWSDLField = value;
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
}

namespace SDAPIWCFInterfaces.SDAdmin_10 {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    
    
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
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class SDAdminClient : System.ServiceModel.ClientBase<SDAdmin>, SDAdmin {
        
        public SDAdminClient() {
        }
        
        public SDAdminClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SDAdminClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDAdminClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDAdminClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAdminGetWebServicesInfoResponse SDAdmin.SDAdminGetWebServicesInfo(SDAdminGetWebServicesInfoRequest request) {
            return base.Channel.SDAdminGetWebServicesInfo(request);
        }
        
        public VersionInfo SDAdminGetWebServicesInfo(out WebServiceInfo[] WebServicesInfo) {
            SDAdminGetWebServicesInfoRequest inValue = new SDAdminGetWebServicesInfoRequest();
            SDAdminGetWebServicesInfoResponse retVal = ((SDAdmin)(this)).SDAdminGetWebServicesInfo(inValue);
            WebServicesInfo = retVal.WebServicesInfo;
            return retVal.SnapDriveVersion;
        }
    }
    
    /// <remarks/>
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDAdminAPIProxy", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public class SDAdminAPIProxyRequest {
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        public APIProxyRequest Request;
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        public string Target;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=2)]
        public uint TimeOut;
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=3)]
        public string Username;
        
        public SDAdminAPIProxyRequest() {
        }
        
        public SDAdminAPIProxyRequest(APIProxyRequest Request, string Target, uint TimeOut, string Username) {
            this.Request = Request;
            this.Target = Target;
            this.TimeOut = TimeOut;
            this.Username = Username;
        }
    }
    
    /// <remarks/>
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDAdminAPIProxyResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public class SDAdminAPIProxyResponse {
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        public SDMessage Message;
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        public APIProxyResponse APIResponse;
        
        public SDAdminAPIProxyResponse() {
        }
        
        public SDAdminAPIProxyResponse(SDMessage Message, APIProxyResponse APIResponse) {
            this.Message = Message;
            this.APIResponse = APIResponse;
        }
    }
}
