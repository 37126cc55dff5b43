namespace SDAPIWCFInterfaces {
    using System.Xml.Serialization;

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
    public class UnmappedLunsCheckResult : StringCheckResult {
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
    public class NewLunsCheckResult : StringCheckResult {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class CIFSSharesCheckResult : StringCheckResult {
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
    public class NewSnapshotWithCloneCheckResult : SnapshotCheckResult {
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
}
