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
    [XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class SnapshotDeleteParam {
        
        private SnapshotLocator snapshotLocatorField;
        
        private bool?ForceDeleteField;
        
        private bool ForceDeleteFieldSpecified;
        
        private bool DeleteAssociatedSnapshotsField;
        
        private bool DeleteAssociatedSnapshotsFieldSpecified;
        
        private bool bSnapShotNoErrorField;
        
        private bool bSnapShotNoErrorFieldSpecified;

        [XmlElementAttribute(IsNullable=true, Order=0)]
        public SnapshotLocator SnapshotLocator {
            get {
                return this.snapshotLocatorField;
            }
            set {
                this.snapshotLocatorField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public bool? ForceDelete {
            get {
                return this.ForceDeleteField;
            }
            set {
                this.ForceDeleteField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ForceDeleteSpecified {
            get {
                return this.ForceDeleteFieldSpecified;
            }
            set {
                this.ForceDeleteFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public bool DeleteAssociatedSnapshots {
            get {
                return this.DeleteAssociatedSnapshotsField;
            }
            set {
                this.DeleteAssociatedSnapshotsField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool DeleteAssociatedSnapshotsSpecified {
            get {
                return this.DeleteAssociatedSnapshotsFieldSpecified;
            }
            set {
                this.DeleteAssociatedSnapshotsFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public bool bSnapShotNoError {
            get {
                return this.bSnapShotNoErrorField;
            }
            set {
                this.bSnapShotNoErrorField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool bSnapShotNoErrorSpecified {
            get {
                return this.bSnapShotNoErrorFieldSpecified;
            }
            set {
                this.bSnapShotNoErrorFieldSpecified = value;
            }
        }
    }
}
