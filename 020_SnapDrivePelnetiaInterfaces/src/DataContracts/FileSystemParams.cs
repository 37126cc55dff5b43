using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class FileSystemParams {
        
        private FileSystemType fileSystemTypeField;
        
        private bool fileSystemTypeFieldSpecified;
        
        private string[] mountPathsField;
        
        private ulong sizeField;
        
        private bool sizeFieldSpecified;
        
        private bool expandableField;
        
        private bool expandableFieldSpecified;
        
        private string mountOptionStringField;
        
        private ConfigurationParam[] optionsField;
        
        private bool persistField;
        
        private bool persistFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Name")]
        public string[] MountPaths {
            get {
                return this.mountPathsField;
            }
            set {
                this.mountPathsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string MountOptionString {
            get {
                return this.mountOptionStringField;
            }
            set {
                this.mountOptionStringField = value;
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
    }
}
