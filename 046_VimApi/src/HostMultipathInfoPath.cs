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
    public class HostMultipathInfoPath : DynamicData {
        
        private string keyField;
        
        private string nameField;
        
        private string pathStateField;
        
        private string adapterField;
        
        private string lunField;
        
        private HostTargetTransport transportField;
        
        /// <remarks/>
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string pathState {
            get {
                return this.pathStateField;
            }
            set {
                this.pathStateField = value;
            }
        }
        
        /// <remarks/>
        public string adapter {
            get {
                return this.adapterField;
            }
            set {
                this.adapterField = value;
            }
        }
        
        /// <remarks/>
        public string lun {
            get {
                return this.lunField;
            }
            set {
                this.lunField = value;
            }
        }
        
        /// <remarks/>
        public HostTargetTransport transport {
            get {
                return this.transportField;
            }
            set {
                this.transportField = value;
            }
        }
    }
}
