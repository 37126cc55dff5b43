namespace VimApi {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class PhysicalNicHintInfo {
        
        private string deviceField;
        
        private bool validField;
        
        private string[] subnetField;
        
        private PhysicalNicNetworkInfo[] networkField;
        
        private PhysicalNicCdpInfo cdpField;
        
        private PhysicalNicLinkInfo linkSpeedField;
        
        /// <remarks/>
        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        /// <remarks/>
        public bool valid {
            get {
                return this.validField;
            }
            set {
                this.validField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subnet")]
        public string[] subnet {
            get {
                return this.subnetField;
            }
            set {
                this.subnetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("network")]
        public PhysicalNicNetworkInfo[] network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        /// <remarks/>
        public PhysicalNicCdpInfo cdp {
            get {
                return this.cdpField;
            }
            set {
                this.cdpField = value;
            }
        }
        
        /// <remarks/>
        public PhysicalNicLinkInfo linkSpeed {
            get {
                return this.linkSpeedField;
            }
            set {
                this.linkSpeedField = value;
            }
        }
    }
}
