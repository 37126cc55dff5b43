namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;

    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SDStorageSnapshot {
        
        private SnapshotLocator snapshotField;
        
        private string snapshotUniqueIdField;
        
        private ulong creationTimeField;
        
        private int percentUsedField;
        
        private SDStorageResource[] quiescedStorageResourcesField;
        
        private SnapshotLocator[] snapshotsInConsistencyGroupField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public SnapshotLocator Snapshot {
            get {
                return this.snapshotField;
            }
            set {
                this.snapshotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string SnapshotUniqueId {
            get {
                return this.snapshotUniqueIdField;
            }
            set {
                this.snapshotUniqueIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ulong CreationTime {
            get {
                return this.creationTimeField;
            }
            set {
                this.creationTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int PercentUsed {
            get {
                return this.percentUsedField;
            }
            set {
                this.percentUsedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public SDStorageResource[] QuiescedStorageResources {
            get {
                return this.quiescedStorageResourcesField;
            }
            set {
                this.quiescedStorageResourcesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public SnapshotLocator[] SnapshotsInConsistencyGroup {
            get {
                return this.snapshotsInConsistencyGroupField;
            }
            set {
                this.snapshotsInConsistencyGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
}
