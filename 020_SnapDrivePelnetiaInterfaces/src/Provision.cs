namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="StorageSystemShare", Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StorageSystemShare1 {
        
        private string pathField;
        
        private string shareNameField;
        
        private ShareType shareTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ShareName {
            get {
                return this.shareNameField;
            }
            set {
                this.shareNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ShareType ShareType {
            get {
                return this.shareTypeField;
            }
            set {
                this.shareTypeField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StorageCreationInfo {
        
        private VolumeType[] supportedHostVolumeTypesField;
        
        private System.Nullable<FileSystemType>[] supportedFileSystemTypesField;
        
        private HostInitiatorPorts[] initiatorInfoField;
        
        private StorageVolumeOptions storageVolumeInfoField;
        
        private LunInformation lunInfoField;
        
        private StorageSystemShare1 storageShareInfoField;
        
        private System.Nullable<ulong> maximumLunSizeField;
        
        private bool maximumLunSizeFieldSpecified;
        
        private System.Nullable<ulong> minimumLunSizeField;
        
        private bool minimumLunSizeFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public VolumeType[] SupportedHostVolumeTypes {
            get {
                return this.supportedHostVolumeTypesField;
            }
            set {
                this.supportedHostVolumeTypesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public System.Nullable<FileSystemType>[] SupportedFileSystemTypes {
            get {
                return this.supportedFileSystemTypesField;
            }
            set {
                this.supportedFileSystemTypesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public HostInitiatorPorts[] InitiatorInfo {
            get {
                return this.initiatorInfoField;
            }
            set {
                this.initiatorInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public StorageVolumeOptions StorageVolumeInfo {
            get {
                return this.storageVolumeInfoField;
            }
            set {
                this.storageVolumeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public LunInformation LunInfo {
            get {
                return this.lunInfoField;
            }
            set {
                this.lunInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public StorageSystemShare1 StorageShareInfo {
            get {
                return this.storageShareInfoField;
            }
            set {
                this.storageShareInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<ulong> MaximumLunSize {
            get {
                return this.maximumLunSizeField;
            }
            set {
                this.maximumLunSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumLunSizeSpecified {
            get {
                return this.maximumLunSizeFieldSpecified;
            }
            set {
                this.maximumLunSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<ulong> MinimumLunSize {
            get {
                return this.minimumLunSizeField;
            }
            set {
                this.minimumLunSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinimumLunSizeSpecified {
            get {
                return this.minimumLunSizeFieldSpecified;
            }
            set {
                this.minimumLunSizeFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StorageConnectInfo {
        
        private StorageVolumeOptions storageVolumeInfoField;
        
        private LunInformation lunInfoField;
        
        private HostVolumeParams hostVolumeInfoField;
        
        private FileSystemParams fileSystemInfoField;
        
        private System.Nullable<FileSystemType>[] supportedFileSystemTypesField;
        
        private VolumeType[] supportedHostVolumeTypesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public StorageVolumeOptions StorageVolumeInfo {
            get {
                return this.storageVolumeInfoField;
            }
            set {
                this.storageVolumeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LunInformation LunInfo {
            get {
                return this.lunInfoField;
            }
            set {
                this.lunInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostVolumeParams HostVolumeInfo {
            get {
                return this.hostVolumeInfoField;
            }
            set {
                this.hostVolumeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public FileSystemParams FileSystemInfo {
            get {
                return this.fileSystemInfoField;
            }
            set {
                this.fileSystemInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public System.Nullable<FileSystemType>[] SupportedFileSystemTypes {
            get {
                return this.supportedFileSystemTypesField;
            }
            set {
                this.supportedFileSystemTypesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public VolumeType[] SupportedHostVolumeTypes {
            get {
                return this.supportedHostVolumeTypesField;
            }
            set {
                this.supportedHostVolumeTypesField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class InitiatorParams {
        
        private HostInitiatorPorts[] initiatorParamField;
        
        private string lunPathField;
        
        private string storageSystemNameField;
        
        private string lunSerialNoField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public HostInitiatorPorts[] InitiatorParam {
            get {
                return this.initiatorParamField;
            }
            set {
                this.initiatorParamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LunPath {
            get {
                return this.lunPathField;
            }
            set {
                this.lunPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string LunSerialNo {
            get {
                return this.lunSerialNoField;
            }
            set {
                this.lunSerialNoField = value;
            }
        }
    }
}
