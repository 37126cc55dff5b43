namespace VimApi {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public class HostPatchManagerLocator {
        
        private string httpUrlField;
        
        private string refField;

        /// <remarks/>
        public string httpUrl {
            get {
                return this.httpUrlField;
            }
            set {
                this.httpUrlField = value;
            }
        }
        
        /// <remarks/>
        public string @ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }
    }
}
