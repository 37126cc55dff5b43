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
    public class HostNatServicePortForwardSpec : DynamicData {
        
        private string typeField;
        
        private string nameField;
        
        private int hostPortField;
        
        private int guestPortField;
        
        private string guestIpAddressField;
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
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
        public int hostPort {
            get {
                return this.hostPortField;
            }
            set {
                this.hostPortField = value;
            }
        }
        
        /// <remarks/>
        public int guestPort {
            get {
                return this.guestPortField;
            }
            set {
                this.guestPortField = value;
            }
        }
        
        /// <remarks/>
        public string guestIpAddress {
            get {
                return this.guestIpAddressField;
            }
            set {
                this.guestIpAddressField = value;
            }
        }
    }
}
