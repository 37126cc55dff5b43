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
    public class HostPortGroupSpec : DynamicData {
        
        private string nameField;
        
        private int vlanIdField;
        
        private string vswitchNameField;
        
        private HostNetworkPolicy policyField;
        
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
        public int vlanId {
            get {
                return this.vlanIdField;
            }
            set {
                this.vlanIdField = value;
            }
        }
        
        /// <remarks/>
        public string vswitchName {
            get {
                return this.vswitchNameField;
            }
            set {
                this.vswitchNameField = value;
            }
        }
        
        /// <remarks/>
        public HostNetworkPolicy policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }
    }
}
