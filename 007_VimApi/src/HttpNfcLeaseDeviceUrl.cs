using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace VimApi {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HttpNfcLeaseDeviceUrl : DynamicData {
        
        private string keyField;
        
        private string importKeyField;
        
        private string urlField;
        
        private string sslThumbprintField;
        
        private bool diskField;
        
        private bool diskFieldSpecified;
        
        private string targetIdField;
        
        private string datastoreKeyField;
        
        private long fileSizeField;
        
        private bool fileSizeFieldSpecified;
        
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string importKey {
            get {
                return this.importKeyField;
            }
            set {
                this.importKeyField = value;
            }
        }
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public string sslThumbprint {
            get {
                return this.sslThumbprintField;
            }
            set {
                this.sslThumbprintField = value;
            }
        }
        
        public bool disk {
            get {
                return this.diskField;
            }
            set {
                this.diskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskSpecified {
            get {
                return this.diskFieldSpecified;
            }
            set {
                this.diskFieldSpecified = value;
            }
        }
        
        public string targetId {
            get {
                return this.targetIdField;
            }
            set {
                this.targetIdField = value;
            }
        }
        
        public string datastoreKey {
            get {
                return this.datastoreKeyField;
            }
            set {
                this.datastoreKeyField = value;
            }
        }
        
        public long fileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileSizeSpecified {
            get {
                return this.fileSizeFieldSpecified;
            }
            set {
                this.fileSizeFieldSpecified = value;
            }
        }
    }
}
