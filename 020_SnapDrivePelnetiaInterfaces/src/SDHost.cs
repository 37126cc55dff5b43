namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SDHost {
        
        private string uniqueHostNameField;
        
        private string oSNameField;
        
        private string oSVersionField;
        
        private string oSServicePackField;
        
        private SDHostOstype ostypeField;
        
        private string hWPlatformField;
        
        private System.Nullable<FileSystemType>[] supportedFileSystemTypesField;
        
        private VolumeType[] supportedHostVolumeTypesField;
        
        private bool clusteredField;
        
        private bool clusteredFieldSpecified;
        
        private SDHostCluster parentClusterField;
        
        private SDProductInfo[] ontapProductsField;
        
        private SDProductInfo[] nonOntapProductsField;
        
        private SDStorageResource[] childrenField;
        
        private AdminPort adminPortField;
        
        private StorageSystemInfo[] storageSystemsField;
        
        private string companyNameField;
        
        private string locationField;
        
        private SDMessage messagesField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string UniqueHostName {
            get {
                return this.uniqueHostNameField;
            }
            set {
                this.uniqueHostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string OSName {
            get {
                return this.oSNameField;
            }
            set {
                this.oSNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string OSVersion {
            get {
                return this.oSVersionField;
            }
            set {
                this.oSVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string OSServicePack {
            get {
                return this.oSServicePackField;
            }
            set {
                this.oSServicePackField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("os-type", Order=4)]
        public SDHostOstype ostype {
            get {
                return this.ostypeField;
            }
            set {
                this.ostypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string HWPlatform {
            get {
                return this.hWPlatformField;
            }
            set {
                this.hWPlatformField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute()]
        public System.Nullable<FileSystemType>[] SupportedFileSystemTypes {
            get {
                return this.supportedFileSystemTypesField;
            }
            set {
                this.supportedFileSystemTypesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        public VolumeType[] SupportedHostVolumeTypes {
            get {
                return this.supportedHostVolumeTypesField;
            }
            set {
                this.supportedHostVolumeTypesField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClusteredSpecified {
            get {
                return this.clusteredFieldSpecified;
            }
            set {
                this.clusteredFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public SDHostCluster ParentCluster {
            get {
                return this.parentClusterField;
            }
            set {
                this.parentClusterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=10)]
        public SDProductInfo[] OntapProducts {
            get {
                return this.ontapProductsField;
            }
            set {
                this.ontapProductsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=11)]
        public SDProductInfo[] NonOntapProducts {
            get {
                return this.nonOntapProductsField;
            }
            set {
                this.nonOntapProductsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        public SDStorageResource[] Children {
            get {
                return this.childrenField;
            }
            set {
                this.childrenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public AdminPort AdminPort {
            get {
                return this.adminPortField;
            }
            set {
                this.adminPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=14)]
        public StorageSystemInfo[] StorageSystems {
            get {
                return this.storageSystemsField;
            }
            set {
                this.storageSystemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public SDMessage Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SDProductInfo {
        
        private string productNameField;
        
        private string versionField;
        
        private string vendorField;
        
        private string typeField;
        
        private string descriptionField;
        
        private string installedPathField;
        
        private bool runningField;
        
        private bool runningFieldSpecified;
        
        private SDLicenseInfo[] licensesField;
        
        private ConfigurationParam[] configurationParamsField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string InstalledPath {
            get {
                return this.installedPathField;
            }
            set {
                this.installedPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool Running {
            get {
                return this.runningField;
            }
            set {
                this.runningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RunningSpecified {
            get {
                return this.runningFieldSpecified;
            }
            set {
                this.runningFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=7)]
        public SDLicenseInfo[] Licenses {
            get {
                return this.licensesField;
            }
            set {
                this.licensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=8)]
        public ConfigurationParam[] ConfigurationParams {
            get {
                return this.configurationParamsField;
            }
            set {
                this.configurationParamsField = value;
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
