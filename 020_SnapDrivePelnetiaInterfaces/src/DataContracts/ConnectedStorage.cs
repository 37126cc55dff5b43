using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    public class ConnectedStorage {
        
        private LunInformation lunInformationField;
        
        private SDBaseDevice hostBaseDeviceField;
        
        private SDHostVolume hostVolumeField;
        
        private SDFileSystem hostFileSystemField;
        
        private SDDiskGroup diskGroupField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LunInformation LunInformation {
            get {
                return this.lunInformationField;
            }
            set {
                this.lunInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SDBaseDevice HostBaseDevice {
            get {
                return this.hostBaseDeviceField;
            }
            set {
                this.hostBaseDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SDHostVolume HostVolume {
            get {
                return this.hostVolumeField;
            }
            set {
                this.hostVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SDFileSystem HostFileSystem {
            get {
                return this.hostFileSystemField;
            }
            set {
                this.hostFileSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SDDiskGroup DiskGroup {
            get {
                return this.diskGroupField;
            }
            set {
                this.diskGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
