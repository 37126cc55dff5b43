using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    public class StorageExpandInfo {
        
        private bool sharedField;
        
        private bool sharedFieldSpecified;
        
        private ulong currentSizeField;
        
        private StorageVolumeOptions storageVolumeInfoField;
        
        private HostVolumeParams hostVolumeInfoField;
        
        private FileSystemParams fileSystemInfoField;
        
        private LunInformation lunInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ulong CurrentSize {
            get {
                return this.currentSizeField;
            }
            set {
                this.currentSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public StorageVolumeOptions StorageVolumeInfo {
            get {
                return this.storageVolumeInfoField;
            }
            set {
                this.storageVolumeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public HostVolumeParams HostVolumeInfo {
            get {
                return this.hostVolumeInfoField;
            }
            set {
                this.hostVolumeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public FileSystemParams FileSystemInfo {
            get {
                return this.fileSystemInfoField;
            }
            set {
                this.fileSystemInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public LunInformation LunInfo {
            get {
                return this.lunInfoField;
            }
            set {
                this.lunInfoField = value;
            }
        }
    }
}
