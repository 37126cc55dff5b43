using System.Xml.Serialization;

namespace SDAPIWCFInterfaces {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDDiskGroup {
        
        private string diskGroupNameField;
        
        private string uniqueDiskGroupNameField;
        
        private string ownerHostField;
        
        private string volumeManagerField;
        
        private int sizeField;
        
        private RaidType raidTypeField;
        
        private bool raidTypeFieldSpecified;
        
        private bool sharedField;
        
        private SDStorageResource[] childrenField;
        
        private SDStorageResource[] parentsField;
        
        private SDMessage messageField;
        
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
        public string UniqueDiskGroupName {
            get {
                return this.uniqueDiskGroupNameField;
            }
            set {
                this.uniqueDiskGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string OwnerHost {
            get {
                return this.ownerHostField;
            }
            set {
                this.ownerHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string VolumeManager {
            get {
                return this.volumeManagerField;
            }
            set {
                this.volumeManagerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public RaidType RaidType {
            get {
                return this.raidTypeField;
            }
            set {
                this.raidTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RaidTypeSpecified {
            get {
                return this.raidTypeFieldSpecified;
            }
            set {
                this.raidTypeFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=7)]
        public SDStorageResource[] Children {
            get {
                return this.childrenField;
            }
            set {
                this.childrenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=8)]
        public SDStorageResource[] Parents {
            get {
                return this.parentsField;
            }
            set {
                this.parentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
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
