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
    public class HttpNfcLeaseDatastoreLeaseInfo : DynamicData {
        
        private string datastoreKeyField;
        
        private HttpNfcLeaseHostInfo[] hostsField;
        
        public string datastoreKey {
            get {
                return this.datastoreKeyField;
            }
            set {
                this.datastoreKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hosts")]
        public HttpNfcLeaseHostInfo[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
    }
}
