namespace VimApi {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostVmfsVolume : HostFileSystemVolume {
        
        private int blockSizeMbField;
        
        private int maxBlocksField;
        
        private int majorVersionField;
        
        private string versionField;
        
        private string uuidField;
        
        private HostScsiDiskPartition[] extentField;
        
        private bool vmfsUpgradableField;
        
        /// <remarks/>
        public int blockSizeMb {
            get {
                return this.blockSizeMbField;
            }
            set {
                this.blockSizeMbField = value;
            }
        }
        
        /// <remarks/>
        public int maxBlocks {
            get {
                return this.maxBlocksField;
            }
            set {
                this.maxBlocksField = value;
            }
        }
        
        /// <remarks/>
        public int majorVersion {
            get {
                return this.majorVersionField;
            }
            set {
                this.majorVersionField = value;
            }
        }
        
        /// <remarks/>
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("extent")]
        public HostScsiDiskPartition[] extent {
            get {
                return this.extentField;
            }
            set {
                this.extentField = value;
            }
        }
        
        /// <remarks/>
        public bool vmfsUpgradable {
            get {
                return this.vmfsUpgradableField;
            }
            set {
                this.vmfsUpgradableField = value;
            }
        }
    }
}
