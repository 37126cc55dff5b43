namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class SnapshotRestoreParam {
        
        private SnapshotLocator[] snapshotsField;
        
        private SDStorageResource[] storageResourcesField;
        
        private VolumeBasedRestore volumeBasedRestoreField;
        
        private bool allowSharedResourceRestoreField;
        
        private bool allowSharedResourceRestoreFieldSpecified;
        
        private bool useRollbackField;
        
        private bool useRollbackFieldSpecified;
        
        private bool forceRestoreField;
        
        private bool forceRestoreFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=0)]
        public SnapshotLocator[] Snapshots {
            get {
                return this.snapshotsField;
            }
            set {
                this.snapshotsField = value;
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
        public VolumeBasedRestore VolumeBasedRestore {
            get {
                return this.volumeBasedRestoreField;
            }
            set {
                this.volumeBasedRestoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool AllowSharedResourceRestore {
            get {
                return this.allowSharedResourceRestoreField;
            }
            set {
                this.allowSharedResourceRestoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowSharedResourceRestoreSpecified {
            get {
                return this.allowSharedResourceRestoreFieldSpecified;
            }
            set {
                this.allowSharedResourceRestoreFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool UseRollback {
            get {
                return this.useRollbackField;
            }
            set {
                this.useRollbackField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseRollbackSpecified {
            get {
                return this.useRollbackFieldSpecified;
            }
            set {
                this.useRollbackFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool ForceRestore {
            get {
                return this.forceRestoreField;
            }
            set {
                this.forceRestoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForceRestoreSpecified {
            get {
                return this.forceRestoreFieldSpecified;
            }
            set {
                this.forceRestoreFieldSpecified = value;
            }
        }
    }
}
