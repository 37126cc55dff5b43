namespace SnapDrive.Pelnetia.Interfaces {

    using System;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;

    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(TypeName="SnapshotConnectParams", Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1")]
    public class SnapshotConnectParams1 {
        
        private SnapshotLocator[] snapshotToConnectField;
        
        private string remoteHostNameField;
        
        private bool autoNameField;
        
        private bool autoNameFieldSpecified;
        
        private StorageResourceMapping1[] storageResourceMappingsField;
        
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

        private bool ignoreCloneLicenseField;

        private bool ignoreCloneLicenseFieldSpecified;

        [XmlArrayItem(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlArray(Order=0)]
        public SnapshotLocator[] SnapshotToConnect {
            get {
                return this.snapshotToConnectField;
            }
            set {
                this.snapshotToConnectField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public string RemoteHostName {
            get {
                return this.remoteHostNameField;
            }
            set {
                this.remoteHostNameField = value;
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public bool AutoName {
            get {
                return this.autoNameField;
            }
            set {
                this.autoNameField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool AutoNameSpecified {
            get {
                return this.autoNameFieldSpecified;
            }
            set {
                this.autoNameFieldSpecified = value;
            }
        }
        
        [XmlArrayItem(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1_1")]
        [XmlArrayAttribute(Order=3)]
        public StorageResourceMapping1[] StorageResourceMappings {
            get {
                return this.storageResourceMappingsField;
            }
            set {
                this.storageResourceMappingsField = value;
            }
        }
        
        [XmlElementAttribute(Order=4)]
        public bool SnapMirrorDestination {
            get {
                return this.snapMirrorDestinationField;
            }
            set {
                this.snapMirrorDestinationField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool SnapMirrorDestinationSpecified {
            get {
                return this.snapMirrorDestinationFieldSpecified;
            }
            set {
                this.snapMirrorDestinationFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(Order=5)]
        public bool Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool SharedSpecified {
            get {
                return this.sharedFieldSpecified;
            }
            set {
                this.sharedFieldSpecified = value;
            }
        }
        
        [XmlArray(Order=6)]
        [XmlArrayItem("Name", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] iGroupNames {
            get {
                return this.iGroupNamesField;
            }
            set {
                this.iGroupNamesField = value;
            }
        }
        
        [XmlElementAttribute(Order=7)]
        public bool Persist {
            get {
                return this.persistField;
            }
            set {
                this.persistField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool PersistSpecified {
            get {
                return this.persistFieldSpecified;
            }
            set {
                this.persistFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(Order=8)]
        public CloneLevel CloneLevel {
            get {
                return this.cloneLevelField;
            }
            set {
                this.cloneLevelField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool CloneLevelSpecified {
            get {
                return this.cloneLevelFieldSpecified;
            }
            set {
                this.cloneLevelFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(Order=9)]
        public string PrefixForVolumeCloneName {
            get {
                return this.prefixForVolumeCloneNameField;
            }
            set {
                this.prefixForVolumeCloneNameField = value;
            }
        }
        
        [XmlElementAttribute(Order=10)]
        public SplitType Split {
            get {
                return this.splitField;
            }
            set {
                this.splitField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool SplitSpecified {
            get {
                return this.splitFieldSpecified;
            }
            set {
                this.splitFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(Order=11)]
        public bool Reserve {
            get {
                return this.reserveField;
            }
            set {
                this.reserveField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ReserveSpecified {
            get {
                return this.reserveFieldSpecified;
            }
            set {
                this.reserveFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(Order=12)]
        public bool AutoExpand {
            get {
                return this.autoExpandField;
            }
            set {
                this.autoExpandField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool AutoExpandSpecified {
            get {
                return this.autoExpandFieldSpecified;
            }
            set {
                this.autoExpandFieldSpecified = value;
            }
        }

        [XmlElement(Order = 13)]
        public bool IgnoreCloneLicense
        {
            get
            {
                return this.ignoreCloneLicenseField;
            }
            set
            {
                this.ignoreCloneLicenseField = value;
            }
        }

        [XmlIgnore()]
        public bool IgnoreCloneLicenseSpecified
        {
            get
            {
                return this.ignoreCloneLicenseFieldSpecified;
            }
            set
            {
                this.ignoreCloneLicenseFieldSpecified = value;
            }
        }
    }
}
