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
    public class OvfValidateHostResult : DynamicData {
        
        private long downloadSizeField;
        
        private bool downloadSizeFieldSpecified;
        
        private long flatDeploymentSizeField;
        
        private bool flatDeploymentSizeFieldSpecified;
        
        private long sparseDeploymentSizeField;
        
        private bool sparseDeploymentSizeFieldSpecified;
        
        private LocalizedMethodFault[] errorField;
        
        private LocalizedMethodFault[] warningField;
        
        private string[] supportedDiskProvisioningField;
        
        public long downloadSize {
            get {
                return this.downloadSizeField;
            }
            set {
                this.downloadSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool downloadSizeSpecified {
            get {
                return this.downloadSizeFieldSpecified;
            }
            set {
                this.downloadSizeFieldSpecified = value;
            }
        }
        
        public long flatDeploymentSize {
            get {
                return this.flatDeploymentSizeField;
            }
            set {
                this.flatDeploymentSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flatDeploymentSizeSpecified {
            get {
                return this.flatDeploymentSizeFieldSpecified;
            }
            set {
                this.flatDeploymentSizeFieldSpecified = value;
            }
        }
        
        public long sparseDeploymentSize {
            get {
                return this.sparseDeploymentSizeField;
            }
            set {
                this.sparseDeploymentSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sparseDeploymentSizeSpecified {
            get {
                return this.sparseDeploymentSizeFieldSpecified;
            }
            set {
                this.sparseDeploymentSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("error")]
        public LocalizedMethodFault[] error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("warning")]
        public LocalizedMethodFault[] warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("supportedDiskProvisioning")]
        public string[] supportedDiskProvisioning {
            get {
                return this.supportedDiskProvisioningField;
            }
            set {
                this.supportedDiskProvisioningField = value;
            }
        }
    }
}
