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
    public class OvfFileItem : DynamicData {
        
        private string deviceIdField;
        
        private string pathField;
        
        private string compressionMethodField;
        
        private long chunkSizeField;
        
        private bool chunkSizeFieldSpecified;
        
        private long sizeField;
        
        private bool sizeFieldSpecified;
        
        private int cimTypeField;
        
        private bool createField;
        
        public string deviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        public string compressionMethod {
            get {
                return this.compressionMethodField;
            }
            set {
                this.compressionMethodField = value;
            }
        }
        
        public long chunkSize {
            get {
                return this.chunkSizeField;
            }
            set {
                this.chunkSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chunkSizeSpecified {
            get {
                return this.chunkSizeFieldSpecified;
            }
            set {
                this.chunkSizeFieldSpecified = value;
            }
        }
        
        public long size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }
        
        public int cimType {
            get {
                return this.cimTypeField;
            }
            set {
                this.cimTypeField = value;
            }
        }
        
        public bool create {
            get {
                return this.createField;
            }
            set {
                this.createField = value;
            }
        }
    }
}
