using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace SDAPIWCFInterfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class SnapshotConnectParams {
        
        private SnapshotLocator[] snapshotToConnectField;
        
        private string remoteHostNameField;
        
        private bool autoNameField;
        
        private bool autoNameFieldSpecified;
        
        private SDStorageResource originalStorageResourceField;
        
        private SDStorageResource newStorageResourceField;
        
        private bool snapMirrorDestinationField;
        
        private bool snapMirrorDestinationFieldSpecified;
        
        private bool sharedField;
        
        private bool sharedFieldSpecified;
        
        private string[] iGroupNamesField;
        
        private bool persistField;
        
        private bool persistFieldSpecified;
        
        private CloneLevel cloneLevelField;
        
        private bool cloneLevelFieldSpecified;
        
        private string prefixForVolumeCloneNameField;
        
        private SplitType splitField;
        
        private bool splitFieldSpecified;
        
        private bool reserveField;
        
        private bool reserveFieldSpecified;
        
        private bool autoExpandField;
        
        private bool autoExpandFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SnapshotLocator[] SnapshotToConnect {
            get {
                return this.snapshotToConnectField;
            }
            set {
                this.snapshotToConnectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string RemoteHostName {
            get {
                return this.remoteHostNameField;
            }
            set {
                this.remoteHostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool AutoName {
            get {
                return this.autoNameField;
            }
            set {
                this.autoNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoNameSpecified {
            get {
                return this.autoNameFieldSpecified;
            }
            set {
                this.autoNameFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SDStorageResource OriginalStorageResource {
            get {
                return this.originalStorageResourceField;
            }
            set {
                this.originalStorageResourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SDStorageResource NewStorageResource {
            get {
                return this.newStorageResourceField;
            }
            set {
                this.newStorageResourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool SnapMirrorDestination {
            get {
                return this.snapMirrorDestinationField;
            }
            set {
                this.snapMirrorDestinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SnapMirrorDestinationSpecified {
            get {
                return this.snapMirrorDestinationFieldSpecified;
            }
            set {
                this.snapMirrorDestinationFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Name", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] iGroupNames {
            get {
                return this.iGroupNamesField;
            }
            set {
                this.iGroupNamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool Persist {
            get {
                return this.persistField;
            }
            set {
                this.persistField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersistSpecified {
            get {
                return this.persistFieldSpecified;
            }
            set {
                this.persistFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public CloneLevel CloneLevel {
            get {
                return this.cloneLevelField;
            }
            set {
                this.cloneLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CloneLevelSpecified {
            get {
                return this.cloneLevelFieldSpecified;
            }
            set {
                this.cloneLevelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string PrefixForVolumeCloneName {
            get {
                return this.prefixForVolumeCloneNameField;
            }
            set {
                this.prefixForVolumeCloneNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public SplitType Split {
            get {
                return this.splitField;
            }
            set {
                this.splitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SplitSpecified {
            get {
                return this.splitFieldSpecified;
            }
            set {
                this.splitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool Reserve {
            get {
                return this.reserveField;
            }
            set {
                this.reserveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReserveSpecified {
            get {
                return this.reserveFieldSpecified;
            }
            set {
                this.reserveFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool AutoExpand {
            get {
                return this.autoExpandField;
            }
            set {
                this.autoExpandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoExpandSpecified {
            get {
                return this.autoExpandFieldSpecified;
            }
            set {
                this.autoExpandFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class StorageSnapshotCapability {
        
        private string storageSystemNameField;
        
        private System.Nullable<bool> canUseConsistencyGroupField;
        
        private System.Nullable<bool> canRestorePartialFileField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<bool> CanUseConsistencyGroup {
            get {
                return this.canUseConsistencyGroupField;
            }
            set {
                this.canUseConsistencyGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<bool> CanRestorePartialFile {
            get {
                return this.canRestorePartialFileField;
            }
            set {
                this.canRestorePartialFileField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class FlexCloneStatus {
        
        private string mountPointField;
        
        private string storageSystemNameField;
        
        private string storageVolumeNameField;
        
        private int cloneStatusField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string MountPoint {
            get {
                return this.mountPointField;
            }
            set {
                this.mountPointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string StorageVolumeName {
            get {
                return this.storageVolumeNameField;
            }
            set {
                this.storageVolumeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int CloneStatus {
            get {
                return this.cloneStatusField;
            }
            set {
                this.cloneStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class SnapshotDeleteParam {
        
        private SnapshotLocator snapshotLocatorField;
        
        private System.Nullable<bool> forceDeleteField;
        
        private bool forceDeleteFieldSpecified;

        private bool deleteAssociatedSnapshotsField;

        private bool deleteAssociatedSnapshotsFieldSpecified;

        private bool bSnapShotNoErrorField;

        private bool bSnapShotNoErrorFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public SnapshotLocator SnapshotLocator {
            get {
                return this.snapshotLocatorField;
            }
            set {
                this.snapshotLocatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<bool> ForceDelete {
            get {
                return this.forceDeleteField;
            }
            set {
                this.forceDeleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForceDeleteSpecified {
            get {
                return this.forceDeleteFieldSpecified;
            }
            set {
                this.forceDeleteFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool DeleteAssociatedSnapshots
        {
            get
            {
                return this.deleteAssociatedSnapshotsField;
            }
            set
            {
                this.deleteAssociatedSnapshotsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeleteAssociatedSnapshotsSpecified
        {
            get
            {
                return this.deleteAssociatedSnapshotsFieldSpecified;
            }
            set
            {
                this.deleteAssociatedSnapshotsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool bSnapShotNoError
        {
            get
            {
                return this.bSnapShotNoErrorField;
            }
            set
            {
                this.bSnapShotNoErrorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bSnapShotNoErrorSpecified
        {
            get
            {
                return this.bSnapShotNoErrorFieldSpecified;
            }
            set
            {
                this.bSnapShotNoErrorFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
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
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool DeleteAllOnOneFailure
        {
            get
            {
                return this.deleteAllOnOneFailureField;
            }
            set
            {
                this.deleteAllOnOneFailureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeleteAllOnOneFailureSpecified
        {
            get
            {
                return this.deleteAllOnOneFailureFieldSpecified;
            }
            set
            {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
    public class StorageVolume {
        
        private string storageSystemNameField;
        
        private string storageVolumeNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string StorageVolumeName {
            get {
                return this.storageVolumeNameField;
            }
            set {
                this.storageVolumeNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
    public class SnapMirrorRelationshipStatus {
        
        private SnapMirrorRelationship snapMirrorRelationshipField;
        
        private SnapMirrorState snapMirrorStateField;
        
        private SnapMirrorStatus snapMirrorStatusField;
        
        private int lagField;
        
        private bool lagFieldSpecified;
        
        private string baseSnapshotNameField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public SnapMirrorRelationship SnapMirrorRelationship {
            get {
                return this.snapMirrorRelationshipField;
            }
            set {
                this.snapMirrorRelationshipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SnapMirrorState SnapMirrorState {
            get {
                return this.snapMirrorStateField;
            }
            set {
                this.snapMirrorStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SnapMirrorStatus SnapMirrorStatus {
            get {
                return this.snapMirrorStatusField;
            }
            set {
                this.snapMirrorStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int Lag {
            get {
                return this.lagField;
            }
            set {
                this.lagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LagSpecified {
            get {
                return this.lagFieldSpecified;
            }
            set {
                this.lagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string BaseSnapshotName {
            get {
                return this.baseSnapshotNameField;
            }
            set {
                this.baseSnapshotNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
    public class SnapMirrorRelationship {
        
        private StorageVolume sourceStorageLocationField;
        
        private StorageVolume destinationStorageLocationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public StorageVolume SourceStorageLocation {
            get {
                return this.sourceStorageLocationField;
            }
            set {
                this.sourceStorageLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public StorageVolume DestinationStorageLocation {
            get {
                return this.destinationStorageLocationField;
            }
            set {
                this.destinationStorageLocationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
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
}
