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
    public class HostFileSystemVolumeInfo : DynamicData {
        
        private string[] volumeTypeListField;
        
        private HostFileSystemMountInfo[] mountInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("volumeTypeList")]
        public string[] volumeTypeList {
            get {
                return this.volumeTypeListField;
            }
            set {
                this.volumeTypeListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mountInfo")]
        public HostFileSystemMountInfo[] mountInfo {
            get {
                return this.mountInfoField;
            }
            set {
                this.mountInfoField = value;
            }
        }
    }
}
