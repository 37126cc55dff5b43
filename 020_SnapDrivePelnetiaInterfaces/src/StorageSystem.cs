namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StorageVolumeInfo {
        
        private string volumeNameField;
        
        private string volumePathField;
        
        private ulong sizeTotalField;
        
        private ulong sizeUsedField;
        
        private bool sizeUsedFieldSpecified;
        
        private string uuidField;
        
        private string parentVolumeField;
        
        private string[] childVolumesField;
        
        private string[] qtreesField;
        
        private StorageVolumeOptions volumeOptionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string VolumeName {
            get {
                return this.volumeNameField;
            }
            set {
                this.volumeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string VolumePath {
            get {
                return this.volumePathField;
            }
            set {
                this.volumePathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ulong SizeTotal {
            get {
                return this.sizeTotalField;
            }
            set {
                this.sizeTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ulong SizeUsed {
            get {
                return this.sizeUsedField;
            }
            set {
                this.sizeUsedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeUsedSpecified {
            get {
                return this.sizeUsedFieldSpecified;
            }
            set {
                this.sizeUsedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ParentVolume {
            get {
                return this.parentVolumeField;
            }
            set {
                this.parentVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Name")]
        public string[] ChildVolumes {
            get {
                return this.childVolumesField;
            }
            set {
                this.childVolumesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Name")]
        public string[] Qtrees {
            get {
                return this.qtreesField;
            }
            set {
                this.qtreesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public StorageVolumeOptions VolumeOptions {
            get {
                return this.volumeOptionsField;
            }
            set {
                this.volumeOptionsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StorageSystemInfo {
        
        private string uniqueStorageSystemNameField;
        
        private string[] iPAddressesField;
        
        private string ontapVersionField;
        
        private string vendorNameField;
        
        private string storageSystemSerialNumberField;
        
        private string storageSystemRootVolumeField;
        
        private StorageVolumeInfo[] storageSystemVolumesField;
        
        private SDTargetPort[] targetPortsField;
        
        private bool clusteredField;
        
        private string partnerNameField;
        
        private bool inFailoverField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UniqueStorageSystemName {
            get {
                return this.uniqueStorageSystemNameField;
            }
            set {
                this.uniqueStorageSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("IPAddress")]
        public string[] IPAddresses {
            get {
                return this.iPAddressesField;
            }
            set {
                this.iPAddressesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string OntapVersion {
            get {
                return this.ontapVersionField;
            }
            set {
                this.ontapVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string VendorName {
            get {
                return this.vendorNameField;
            }
            set {
                this.vendorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string StorageSystemSerialNumber {
            get {
                return this.storageSystemSerialNumberField;
            }
            set {
                this.storageSystemSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string StorageSystemRootVolume {
            get {
                return this.storageSystemRootVolumeField;
            }
            set {
                this.storageSystemRootVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        public StorageVolumeInfo[] StorageSystemVolumes {
            get {
                return this.storageSystemVolumesField;
            }
            set {
                this.storageSystemVolumesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        public SDTargetPort[] targetPorts {
            get {
                return this.targetPortsField;
            }
            set {
                this.targetPortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool Clustered {
            get {
                return this.clusteredField;
            }
            set {
                this.clusteredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string PartnerName {
            get {
                return this.partnerNameField;
            }
            set {
                this.partnerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool InFailover {
            get {
                return this.inFailoverField;
            }
            set {
                this.inFailoverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AdminPort {
        
        private string iPAddressField;
        
        private AdminProtocol[] adminProtocolsField;
        
        private uint portNumberField;
        
        private bool portNumberFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public AdminProtocol[] AdminProtocols {
            get {
                return this.adminProtocolsField;
            }
            set {
                this.adminProtocolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint PortNumber {
            get {
                return this.portNumberField;
            }
            set {
                this.portNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortNumberSpecified {
            get {
                return this.portNumberFieldSpecified;
            }
            set {
                this.portNumberFieldSpecified = value;
            }
        }
    }
}
