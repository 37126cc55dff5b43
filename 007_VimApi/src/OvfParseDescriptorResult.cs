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
    public class OvfParseDescriptorResult : DynamicData {
        
        private string[] eulaField;
        
        private OvfNetworkInfo[] networkField;
        
        private string[] ipAllocationSchemeField;
        
        private string[] ipProtocolsField;
        
        private VAppPropertyInfo[] propertyField;
        
        private VAppProductInfo productInfoField;
        
        private string annotationField;
        
        private long approximateDownloadSizeField;
        
        private bool approximateDownloadSizeFieldSpecified;
        
        private long approximateFlatDeploymentSizeField;
        
        private bool approximateFlatDeploymentSizeFieldSpecified;
        
        private long approximateSparseDeploymentSizeField;
        
        private bool approximateSparseDeploymentSizeFieldSpecified;
        
        private string defaultEntityNameField;
        
        private bool virtualAppField;
        
        private OvfDeploymentOption[] deploymentOptionField;
        
        private string defaultDeploymentOptionField;
        
        private KeyValue[] entityNameField;
        
        private LocalizedMethodFault[] errorField;
        
        private LocalizedMethodFault[] warningField;
        
        [System.Xml.Serialization.XmlElementAttribute("eula")]
        public string[] eula {
            get {
                return this.eulaField;
            }
            set {
                this.eulaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("network")]
        public OvfNetworkInfo[] network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ipAllocationScheme")]
        public string[] ipAllocationScheme {
            get {
                return this.ipAllocationSchemeField;
            }
            set {
                this.ipAllocationSchemeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ipProtocols")]
        public string[] ipProtocols {
            get {
                return this.ipProtocolsField;
            }
            set {
                this.ipProtocolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("property")]
        public VAppPropertyInfo[] property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
        
        public VAppProductInfo productInfo {
            get {
                return this.productInfoField;
            }
            set {
                this.productInfoField = value;
            }
        }
        
        public string annotation {
            get {
                return this.annotationField;
            }
            set {
                this.annotationField = value;
            }
        }
        
        public long approximateDownloadSize {
            get {
                return this.approximateDownloadSizeField;
            }
            set {
                this.approximateDownloadSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approximateDownloadSizeSpecified {
            get {
                return this.approximateDownloadSizeFieldSpecified;
            }
            set {
                this.approximateDownloadSizeFieldSpecified = value;
            }
        }
        
        public long approximateFlatDeploymentSize {
            get {
                return this.approximateFlatDeploymentSizeField;
            }
            set {
                this.approximateFlatDeploymentSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approximateFlatDeploymentSizeSpecified {
            get {
                return this.approximateFlatDeploymentSizeFieldSpecified;
            }
            set {
                this.approximateFlatDeploymentSizeFieldSpecified = value;
            }
        }
        
        public long approximateSparseDeploymentSize {
            get {
                return this.approximateSparseDeploymentSizeField;
            }
            set {
                this.approximateSparseDeploymentSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approximateSparseDeploymentSizeSpecified {
            get {
                return this.approximateSparseDeploymentSizeFieldSpecified;
            }
            set {
                this.approximateSparseDeploymentSizeFieldSpecified = value;
            }
        }
        
        public string defaultEntityName {
            get {
                return this.defaultEntityNameField;
            }
            set {
                this.defaultEntityNameField = value;
            }
        }
        
        public bool virtualApp {
            get {
                return this.virtualAppField;
            }
            set {
                this.virtualAppField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("deploymentOption")]
        public OvfDeploymentOption[] deploymentOption {
            get {
                return this.deploymentOptionField;
            }
            set {
                this.deploymentOptionField = value;
            }
        }
        
        public string defaultDeploymentOption {
            get {
                return this.defaultDeploymentOptionField;
            }
            set {
                this.defaultDeploymentOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("entityName")]
        public KeyValue[] entityName {
            get {
                return this.entityNameField;
            }
            set {
                this.entityNameField = value;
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
    }
}
