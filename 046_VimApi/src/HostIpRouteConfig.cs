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
    public class HostIpRouteConfig : DynamicData {
        
        private string defaultGatewayField;
        
        private string gatewayDeviceField;
        
        /// <remarks/>
        public string defaultGateway {
            get {
                return this.defaultGatewayField;
            }
            set {
                this.defaultGatewayField = value;
            }
        }
        
        /// <remarks/>
        public string gatewayDevice {
            get {
                return this.gatewayDeviceField;
            }
            set {
                this.gatewayDeviceField = value;
            }
        }
    }
}
