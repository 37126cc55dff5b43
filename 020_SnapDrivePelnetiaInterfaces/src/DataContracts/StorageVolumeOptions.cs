using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class StorageVolumeOptions {
        
        private string volumeNameField;
        
        private string qTreeNameField;
        
        private bool snapMirrorDestField;
        
        private bool snapMirrorDestFieldSpecified;
        
        private bool snapMirDestBrokenField;
        
        private bool snapMirDestBrokenFieldSpecified;
        
        private bool snapMirDestSFSRField;
        
        private bool snapMirDestSFSRFieldSpecified;
        
        private bool snapMirSyncDestField;
        
        private bool snapMirSyncDestFieldSpecified;
        
        private bool snapVaultPrimaryField;
        
        private bool snapVaultPrimaryFieldSpecified;
        
        private bool snapshotScheduledField;
        
        private bool snapshotScheduledFieldSpecified;
        
        private bool flexCloneEnabledField;
        
        private bool flexCloneEnabledFieldSpecified;
        
        private bool createUnicodeField;
        
        private bool createUnicodeFieldSpecified;
        
        private bool convertUnicodeField;
        
        private bool convertUnicodeFieldSpecified;
        
        private bool nosnapdirField;
        
        private bool nosnapdirFieldSpecified;
        
        private ulong maxExpandSizeSnapField;
        
        private bool maxExpandSizeSnapFieldSpecified;
        
        private ulong maxExpandSizeNoSnapField;
        
        private bool maxExpandSizeNoSnapFieldSpecified;
        
        private ulong minExpandSizeField;
        
        private bool minExpandSizeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VolumeName {
            get {
                return this.volumeNameField;
            }
            set {
                this.volumeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string QTreeName {
            get {
                return this.qTreeNameField;
            }
            set {
                this.qTreeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool SnapMirrorDest {
            get {
                return this.snapMirrorDestField;
            }
            set {
                this.snapMirrorDestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SnapMirrorDestSpecified {
            get {
                return this.snapMirrorDestFieldSpecified;
            }
            set {
                this.snapMirrorDestFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool SnapMirDestBroken {
            get {
                return this.snapMirDestBrokenField;
            }
            set {
                this.snapMirDestBrokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SnapMirDestBrokenSpecified {
            get {
                return this.snapMirDestBrokenFieldSpecified;
            }
            set {
                this.snapMirDestBrokenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool SnapMirDestSFSR {
            get {
                return this.snapMirDestSFSRField;
            }
            set {
                this.snapMirDestSFSRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SnapMirDestSFSRSpecified {
            get {
                return this.snapMirDestSFSRFieldSpecified;
            }
            set {
                this.snapMirDestSFSRFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool SnapMirSyncDest {
            get {
                return this.snapMirSyncDestField;
            }
            set {
                this.snapMirSyncDestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SnapMirSyncDestSpecified {
            get {
                return this.snapMirSyncDestFieldSpecified;
            }
            set {
                this.snapMirSyncDestFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool SnapVaultPrimary {
            get {
                return this.snapVaultPrimaryField;
            }
            set {
                this.snapVaultPrimaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SnapVaultPrimarySpecified {
            get {
                return this.snapVaultPrimaryFieldSpecified;
            }
            set {
                this.snapVaultPrimaryFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool SnapshotScheduled {
            get {
                return this.snapshotScheduledField;
            }
            set {
                this.snapshotScheduledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SnapshotScheduledSpecified {
            get {
                return this.snapshotScheduledFieldSpecified;
            }
            set {
                this.snapshotScheduledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool FlexCloneEnabled {
            get {
                return this.flexCloneEnabledField;
            }
            set {
                this.flexCloneEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlexCloneEnabledSpecified {
            get {
                return this.flexCloneEnabledFieldSpecified;
            }
            set {
                this.flexCloneEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool CreateUnicode {
            get {
                return this.createUnicodeField;
            }
            set {
                this.createUnicodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreateUnicodeSpecified {
            get {
                return this.createUnicodeFieldSpecified;
            }
            set {
                this.createUnicodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool ConvertUnicode {
            get {
                return this.convertUnicodeField;
            }
            set {
                this.convertUnicodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConvertUnicodeSpecified {
            get {
                return this.convertUnicodeFieldSpecified;
            }
            set {
                this.convertUnicodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool Nosnapdir {
            get {
                return this.nosnapdirField;
            }
            set {
                this.nosnapdirField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NosnapdirSpecified {
            get {
                return this.nosnapdirFieldSpecified;
            }
            set {
                this.nosnapdirFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public ulong MaxExpandSizeSnap {
            get {
                return this.maxExpandSizeSnapField;
            }
            set {
                this.maxExpandSizeSnapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxExpandSizeSnapSpecified {
            get {
                return this.maxExpandSizeSnapFieldSpecified;
            }
            set {
                this.maxExpandSizeSnapFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ulong MaxExpandSizeNoSnap {
            get {
                return this.maxExpandSizeNoSnapField;
            }
            set {
                this.maxExpandSizeNoSnapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxExpandSizeNoSnapSpecified {
            get {
                return this.maxExpandSizeNoSnapFieldSpecified;
            }
            set {
                this.maxExpandSizeNoSnapFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public ulong MinExpandSize {
            get {
                return this.minExpandSizeField;
            }
            set {
                this.minExpandSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinExpandSizeSpecified {
            get {
                return this.minExpandSizeFieldSpecified;
            }
            set {
                this.minExpandSizeFieldSpecified = value;
            }
        }
    }
}
