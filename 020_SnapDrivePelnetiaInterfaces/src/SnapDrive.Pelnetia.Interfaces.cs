namespace SnapDrive.Pelnetia.Interfaces {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class SnapshotCreateParams {

        private string snapshotNameField;

        private SDStorageResource[] storageResourcesField;

        private bool quieseAllLunsOnVolumeField;

        private bool quieseAllLunsOnVolumeFieldSpecified;

        private bool deleteAllOnOneFailureField;

        private bool deleteAllOnOneFailureFieldSpecified;

        private bool updateSnapmirrorField;

        private bool updateSnapmirrorFieldSpecified;

        private FileSystemType fileSystemTypeField;

        private bool fileSystemTypeFieldSpecified;

        private VolumeManagerType volumeManagerTypeField;

        private bool volumeManagerTypeFieldSpecified;

        private bool requireConsistencyGroupField;

        private bool requireConsistencyGroupFieldSpecified;

        private bool overWriteExistingSnapshotField;

        private bool overWriteExistingSnapshotFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string SnapshotName {
            get {
                return this.snapshotNameField;
            }
            set {
                this.snapshotNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        public SDStorageResource[] StorageResources {
            get {
                return this.storageResourcesField;
            }
            set {
                this.storageResourcesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool QuieseAllLunsOnVolume {
            get {
                return this.quieseAllLunsOnVolumeField;
            }
            set {
                this.quieseAllLunsOnVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuieseAllLunsOnVolumeSpecified {
            get {
                return this.quieseAllLunsOnVolumeFieldSpecified;
            }
            set {
                this.quieseAllLunsOnVolumeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool DeleteAllOnOneFailure {
            get {
                return this.deleteAllOnOneFailureField;
            }
            set {
                this.deleteAllOnOneFailureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeleteAllOnOneFailureSpecified {
            get {
                return this.deleteAllOnOneFailureFieldSpecified;
            }
            set {
                this.deleteAllOnOneFailureFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool UpdateSnapmirror {
            get {
                return this.updateSnapmirrorField;
            }
            set {
                this.updateSnapmirrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateSnapmirrorSpecified {
            get {
                return this.updateSnapmirrorFieldSpecified;
            }
            set {
                this.updateSnapmirrorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public FileSystemType FileSystemType {
            get {
                return this.fileSystemTypeField;
            }
            set {
                this.fileSystemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileSystemTypeSpecified {
            get {
                return this.fileSystemTypeFieldSpecified;
            }
            set {
                this.fileSystemTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public VolumeManagerType VolumeManagerType {
            get {
                return this.volumeManagerTypeField;
            }
            set {
                this.volumeManagerTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VolumeManagerTypeSpecified {
            get {
                return this.volumeManagerTypeFieldSpecified;
            }
            set {
                this.volumeManagerTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool RequireConsistencyGroup {
            get {
                return this.requireConsistencyGroupField;
            }
            set {
                this.requireConsistencyGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequireConsistencyGroupSpecified {
            get {
                return this.requireConsistencyGroupFieldSpecified;
            }
            set {
                this.requireConsistencyGroupFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool OverWriteExistingSnapshot {
            get {
                return this.overWriteExistingSnapshotField;
            }
            set {
                this.overWriteExistingSnapshotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverWriteExistingSnapshotSpecified {
            get {
                return this.overWriteExistingSnapshotFieldSpecified;
            }
            set {
                this.overWriteExistingSnapshotFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
    public class StorageSystemVolumeSnapMirrorStatus {

        private StorageVolume storageVolumeField;

        private bool bSnapMirrorOnField;

        private SnapMirrorRelationshipStatus[] snapMirrorRelationshipStatusField;

        private SDMessage messageField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public StorageVolume StorageVolume {
            get {
                return this.storageVolumeField;
            }
            set {
                this.storageVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool bSnapMirrorOn {
            get {
                return this.bSnapMirrorOnField;
            }
            set {
                this.bSnapMirrorOnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=2)]
        public SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus {
            get {
                return this.snapMirrorRelationshipStatusField;
            }
            set {
                this.snapMirrorRelationshipStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3")]
    public class RemoveRetentionPolicyRuleResult {
        
        private SDMessage resultField;
        
        private SnapMirrorRelationship snapMirrorRelationshipField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public SDMessage Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public SnapMirrorRelationship SnapMirrorRelationship {
            get {
                return this.snapMirrorRelationshipField;
            }
            set {
                this.snapMirrorRelationshipField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3")]
    public class SetRetentionPolicyRuleResult {
        
        private SDMessage resultField;
        
        private SnapMirrorRelationship snapMirrorRelationshipField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public SDMessage Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public SnapMirrorRelationship SnapMirrorRelationship {
            get {
                return this.snapMirrorRelationshipField;
            }
            set {
                this.snapMirrorRelationshipField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3")]
    public class RelationshipRetentionPolicyRuleInfo {
        
        private SnapMirrorRelationship snapMirrorRelationshipField;
        
        private SDMessage resultField;
        
        private RetentionPolicyRule[] retentionPolicyRulesField;
        
        private string retentionPolicyNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public SnapMirrorRelationship SnapMirrorRelationship {
            get {
                return this.snapMirrorRelationshipField;
            }
            set {
                this.snapMirrorRelationshipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public SDMessage Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=2)]
        public RetentionPolicyRule[] RetentionPolicyRules {
            get {
                return this.retentionPolicyRulesField;
            }
            set {
                this.retentionPolicyRulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string RetentionPolicyName {
            get {
                return this.retentionPolicyNameField;
            }
            set {
                this.retentionPolicyNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    public class AggregateInfo {
        
        private string nameField;
        
        private string uuidField;
        
        private ulong availablesizeField;
        
        private ulong totalsizeField;
        
        private AggregateState stateField;
        
        private AggregateType typeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ulong Availablesize {
            get {
                return this.availablesizeField;
            }
            set {
                this.availablesizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ulong totalsize {
            get {
                return this.totalsizeField;
            }
            set {
                this.totalsizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AggregateState state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public AggregateType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    public class CloneParentInfo {
        
        private string parentSnapShotNameField;
        
        private string parentVolumeNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ParentSnapShotName {
            get {
                return this.parentSnapShotNameField;
            }
            set {
                this.parentSnapShotNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ParentVolumeName {
            get {
                return this.parentVolumeNameField;
            }
            set {
                this.parentVolumeNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="StorageVolumeInfo", Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    public class StorageVolumeInfo1 {
        
        private string nameField;
        
        private VolumeState stateField;
        
        private string uuidField;
        
        private ulong availableSizeField;
        
        private bool bIsItCloneField;
        
        private CloneParentInfo parentInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VolumeState state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ulong availableSize {
            get {
                return this.availableSizeField;
            }
            set {
                this.availableSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool bIsItClone {
            get {
                return this.bIsItCloneField;
            }
            set {
                this.bIsItCloneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public CloneParentInfo parentInfo {
            get {
                return this.parentInfoField;
            }
            set {
                this.parentInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    public class StorageExpandParams {
        
        private ulong expandSizeField;
        
        private bool expandSizeFieldSpecified;
        
        private string storageSystemNameField;
        
        private string lunPathField;
        
        private DiskGroup diskGroupField;
        
        private bool expandDiskGroupField;
        
        private bool expandDiskGroupFieldSpecified;
        
        private bool addLUNToDiskGroupField;
        
        private bool addLUNToDiskGroupFieldSpecified;
        
        private HostVolumeParams hostVolumeParamsField;
        
        private bool expandVolumeField;
        
        private bool expandVolumeFieldSpecified;
        
        private string mountPathField;
        
        private bool expandFileSystemField;
        
        private bool expandFileSystemFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ulong ExpandSize {
            get {
                return this.expandSizeField;
            }
            set {
                this.expandSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpandSizeSpecified {
            get {
                return this.expandSizeFieldSpecified;
            }
            set {
                this.expandSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LunPath {
            get {
                return this.lunPathField;
            }
            set {
                this.lunPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DiskGroup DiskGroup {
            get {
                return this.diskGroupField;
            }
            set {
                this.diskGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool ExpandDiskGroup {
            get {
                return this.expandDiskGroupField;
            }
            set {
                this.expandDiskGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpandDiskGroupSpecified {
            get {
                return this.expandDiskGroupFieldSpecified;
            }
            set {
                this.expandDiskGroupFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool AddLUNToDiskGroup {
            get {
                return this.addLUNToDiskGroupField;
            }
            set {
                this.addLUNToDiskGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddLUNToDiskGroupSpecified {
            get {
                return this.addLUNToDiskGroupFieldSpecified;
            }
            set {
                this.addLUNToDiskGroupFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public HostVolumeParams HostVolumeParams {
            get {
                return this.hostVolumeParamsField;
            }
            set {
                this.hostVolumeParamsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool ExpandVolume {
            get {
                return this.expandVolumeField;
            }
            set {
                this.expandVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpandVolumeSpecified {
            get {
                return this.expandVolumeFieldSpecified;
            }
            set {
                this.expandVolumeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string MountPath {
            get {
                return this.mountPathField;
            }
            set {
                this.mountPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool ExpandFileSystem {
            get {
                return this.expandFileSystemField;
            }
            set {
                this.expandFileSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpandFileSystemSpecified {
            get {
                return this.expandFileSystemFieldSpecified;
            }
            set {
                this.expandFileSystemFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class DiskGroup {
        
        private string diskGroupNameField;
        
        private ulong sizeField;
        
        private bool sizeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DiskGroupName {
            get {
                return this.diskGroupNameField;
            }
            set {
                this.diskGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ulong Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class HostVolumeParams {
        
        private string hostVolumeNameField;
        
        private ulong sizeField;
        
        private bool sizeFieldSpecified;
        
        private bool expandableField;
        
        private bool expandableFieldSpecified;
        
        private bool logicalField;
        
        private VolumeType volumeTypeField;
        
        private ConfigurationParam[] optionsField;
        
        private bool sharedField;
        
        private bool sharedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HostVolumeName {
            get {
                return this.hostVolumeNameField;
            }
            set {
                this.hostVolumeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ulong Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Expandable {
            get {
                return this.expandableField;
            }
            set {
                this.expandableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpandableSpecified {
            get {
                return this.expandableFieldSpecified;
            }
            set {
                this.expandableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool Logical {
            get {
                return this.logicalField;
            }
            set {
                this.logicalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VolumeType VolumeType {
            get {
                return this.volumeTypeField;
            }
            set {
                this.volumeTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public ConfigurationParam[] Options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class VolumeType {
        
        private PartitionStyle partitionField;
        
        private bool partitionFieldSpecified;
        
        private LogicalVolumeType logicalField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PartitionStyle Partition {
            get {
                return this.partitionField;
            }
            set {
                this.partitionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartitionSpecified {
            get {
                return this.partitionFieldSpecified;
            }
            set {
                this.partitionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LogicalVolumeType Logical {
            get {
                return this.logicalField;
            }
            set {
                this.logicalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class LogicalVolumeType {
        
        private VolumeManagerType volumeManagerNameField;
        
        private System.Nullable<RaidType>[] logicalVolumeStylesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VolumeManagerType VolumeManagerName {
            get {
                return this.volumeManagerNameField;
            }
            set {
                this.volumeManagerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute()]
        public System.Nullable<RaidType>[] LogicalVolumeStyles {
            get {
                return this.logicalVolumeStylesField;
            }
            set {
                this.logicalVolumeStylesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class ConfigurationParam {
        
        private string nameField;
        
        private string categoryField;
        
        private ConfigurationParamValue valueField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public ConfigurationParamValue Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class ConfigurationParamValue {
        
        private bool booleanValueField;
        
        private bool booleanValueFieldSpecified;
        
        private int intValueField;
        
        private bool intValueFieldSpecified;
        
        private string stringValueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool BooleanValue {
            get {
                return this.booleanValueField;
            }
            set {
                this.booleanValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BooleanValueSpecified {
            get {
                return this.booleanValueFieldSpecified;
            }
            set {
                this.booleanValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int IntValue {
            get {
                return this.intValueField;
            }
            set {
                this.intValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntValueSpecified {
            get {
                return this.intValueFieldSpecified;
            }
            set {
                this.intValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string StringValue {
            get {
                return this.stringValueField;
            }
            set {
                this.stringValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    public class StorageDisconnectParams {
        
        private bool forceDisconnectField;
        
        private bool forceDisconnectFieldSpecified;
        
        private string diskGroupNameField;
        
        private string volumeNameField;
        
        private string fileSystemNameField;
        
        private string storageSystemField;
        
        private string lunPathField;
        
        private string lunSerialNoField;
        
        private bool sharedField;
        
        private bool sharedFieldSpecified;
        
        private VolumeManagerType volumeManagerTypeField;
        
        private bool volumeManagerTypeFieldSpecified;

        private FileSystemType fileSystemTypeField;
        
        private bool fileSystemTypeFieldSpecified;
        
        private SDMessage messageField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ForceDisconnect {
            get {
                return this.forceDisconnectField;
            }
            set {
                this.forceDisconnectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForceDisconnectSpecified {
            get {
                return this.forceDisconnectFieldSpecified;
            }
            set {
                this.forceDisconnectFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DiskGroupName {
            get {
                return this.diskGroupNameField;
            }
            set {
                this.diskGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string VolumeName {
            get {
                return this.volumeNameField;
            }
            set {
                this.volumeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string FileSystemName {
            get {
                return this.fileSystemNameField;
            }
            set {
                this.fileSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string StorageSystem {
            get {
                return this.storageSystemField;
            }
            set {
                this.storageSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string LunPath {
            get {
                return this.lunPathField;
            }
            set {
                this.lunPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string LunSerialNo {
            get {
                return this.lunSerialNoField;
            }
            set {
                this.lunSerialNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SharedSpecified {
            get {
                return this.sharedFieldSpecified;
            }
            set {
                this.sharedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public VolumeManagerType VolumeManagerType {
            get {
                return this.volumeManagerTypeField;
            }
            set {
                this.volumeManagerTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VolumeManagerTypeSpecified {
            get {
                return this.volumeManagerTypeFieldSpecified;
            }
            set {
                this.volumeManagerTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public FileSystemType FileSystemType {
            get {
                return this.fileSystemTypeField;
            }
            set {
                this.fileSystemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileSystemTypeSpecified {
            get {
                return this.fileSystemTypeFieldSpecified;
            }
            set {
                this.fileSystemTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public SDMessage message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
}
