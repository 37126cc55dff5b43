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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DVSConfigInfo : DynamicData {
        
        private string uuidField;
        
        private string nameField;
        
        private int numStandalonePortsField;
        
        private int numPortsField;
        
        private int maxPortsField;
        
        private DVSUplinkPortPolicy uplinkPortPolicyField;
        
        private ManagedObjectReference[] uplinkPortgroupField;
        
        private DVPortSetting defaultPortConfigField;
        
        private DistributedVirtualSwitchHostMember[] hostField;
        
        private DistributedVirtualSwitchProductSpec productInfoField;
        
        private DistributedVirtualSwitchProductSpec targetInfoField;
        
        private string extensionKeyField;
        
        private DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificConfigField;
        
        private DVSPolicy policyField;
        
        private string descriptionField;
        
        private string configVersionField;
        
        private DVSContactInfo contactField;
        
        private System.DateTime createTimeField;
        
        private bool networkResourceManagementEnabledField;
        
        private bool networkResourceManagementEnabledFieldSpecified;
        
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public int numStandalonePorts {
            get {
                return this.numStandalonePortsField;
            }
            set {
                this.numStandalonePortsField = value;
            }
        }
        
        public int numPorts {
            get {
                return this.numPortsField;
            }
            set {
                this.numPortsField = value;
            }
        }
        
        public int maxPorts {
            get {
                return this.maxPortsField;
            }
            set {
                this.maxPortsField = value;
            }
        }
        
        public DVSUplinkPortPolicy uplinkPortPolicy {
            get {
                return this.uplinkPortPolicyField;
            }
            set {
                this.uplinkPortPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uplinkPortgroup")]
        public ManagedObjectReference[] uplinkPortgroup {
            get {
                return this.uplinkPortgroupField;
            }
            set {
                this.uplinkPortgroupField = value;
            }
        }
        
        public DVPortSetting defaultPortConfig {
            get {
                return this.defaultPortConfigField;
            }
            set {
                this.defaultPortConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("host")]
        public DistributedVirtualSwitchHostMember[] host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        public DistributedVirtualSwitchProductSpec productInfo {
            get {
                return this.productInfoField;
            }
            set {
                this.productInfoField = value;
            }
        }
        
        public DistributedVirtualSwitchProductSpec targetInfo {
            get {
                return this.targetInfoField;
            }
            set {
                this.targetInfoField = value;
            }
        }
        
        public string extensionKey {
            get {
                return this.extensionKeyField;
            }
            set {
                this.extensionKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vendorSpecificConfig")]
        public DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificConfig {
            get {
                return this.vendorSpecificConfigField;
            }
            set {
                this.vendorSpecificConfigField = value;
            }
        }
        
        public DVSPolicy policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string configVersion {
            get {
                return this.configVersionField;
            }
            set {
                this.configVersionField = value;
            }
        }
        
        public DVSContactInfo contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        public System.DateTime createTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
            }
        }
        
        public bool networkResourceManagementEnabled {
            get {
                return this.networkResourceManagementEnabledField;
            }
            set {
                this.networkResourceManagementEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkResourceManagementEnabledSpecified {
            get {
                return this.networkResourceManagementEnabledFieldSpecified;
            }
            set {
                this.networkResourceManagementEnabledFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DistributedVirtualSwitchHostMember : DynamicData {
        
        private DistributedVirtualSwitchHostMemberConfigInfo configField;
        
        private DistributedVirtualSwitchProductSpec productInfoField;
        
        private string[] uplinkPortKeyField;
        
        private string statusField;
        
        private string statusDetailField;
        
        public DistributedVirtualSwitchHostMemberConfigInfo config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
        
        public DistributedVirtualSwitchProductSpec productInfo {
            get {
                return this.productInfoField;
            }
            set {
                this.productInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("uplinkPortKey")]
        public string[] uplinkPortKey {
            get {
                return this.uplinkPortKeyField;
            }
            set {
                this.uplinkPortKeyField = value;
            }
        }
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string statusDetail {
            get {
                return this.statusDetailField;
            }
            set {
                this.statusDetailField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DistributedVirtualSwitchHostMemberConfigInfo : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private int maxProxySwitchPortsField;
        
        private DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificConfigField;
        
        private DistributedVirtualSwitchHostMemberBacking backingField;
        
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        public int maxProxySwitchPorts {
            get {
                return this.maxProxySwitchPortsField;
            }
            set {
                this.maxProxySwitchPortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vendorSpecificConfig")]
        public DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificConfig {
            get {
                return this.vendorSpecificConfigField;
            }
            set {
                this.vendorSpecificConfigField = value;
            }
        }
        
        public DistributedVirtualSwitchHostMemberBacking backing {
            get {
                return this.backingField;
            }
            set {
                this.backingField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EvteToDVSConfigInfo : DVSConfigInfo {
        
        private EvteToDVSPvlanMapEntry[] pvlanConfigField;
        
        private int maxMtuField;
        
        private LinkDiscoveryProtocolConfig linkDiscoveryProtocolConfigField;
        
        [System.Xml.Serialization.XmlElementAttribute("pvlanConfig")]
        public EvteToDVSPvlanMapEntry[] pvlanConfig {
            get {
                return this.pvlanConfigField;
            }
            set {
                this.pvlanConfigField = value;
            }
        }
        
        public int maxMtu {
            get {
                return this.maxMtuField;
            }
            set {
                this.maxMtuField = value;
            }
        }
        
        public LinkDiscoveryProtocolConfig linkDiscoveryProtocolConfig {
            get {
                return this.linkDiscoveryProtocolConfigField;
            }
            set {
                this.linkDiscoveryProtocolConfigField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DVSSummary : DynamicData {
        
        private string nameField;
        
        private string uuidField;
        
        private int numPortsField;
        
        private DistributedVirtualSwitchProductSpec productInfoField;
        
        private ManagedObjectReference[] hostMemberField;
        
        private ManagedObjectReference[] vmField;
        
        private ManagedObjectReference[] hostField;
        
        private string[] portgroupNameField;
        
        private string descriptionField;
        
        private DVSContactInfo contactField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        public int numPorts {
            get {
                return this.numPortsField;
            }
            set {
                this.numPortsField = value;
            }
        }
        
        public DistributedVirtualSwitchProductSpec productInfo {
            get {
                return this.productInfoField;
            }
            set {
                this.productInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostMember")]
        public ManagedObjectReference[] hostMember {
            get {
                return this.hostMemberField;
            }
            set {
                this.hostMemberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vm")]
        public ManagedObjectReference[] vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("host")]
        public ManagedObjectReference[] host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("portgroupName")]
        public string[] portgroupName {
            get {
                return this.portgroupNameField;
            }
            set {
                this.portgroupNameField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public DVSContactInfo contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ClusterDasAdmissionControlInfo : DynamicData {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ClusterFailoverResourcesAdmissionControlInfo : ClusterDasAdmissionControlInfo {
        
        private int currentCpuFailoverResourcesPercentField;
        
        private int currentMemoryFailoverResourcesPercentField;
        
        public int currentCpuFailoverResourcesPercent {
            get {
                return this.currentCpuFailoverResourcesPercentField;
            }
            set {
                this.currentCpuFailoverResourcesPercentField = value;
            }
        }
        
        public int currentMemoryFailoverResourcesPercent {
            get {
                return this.currentMemoryFailoverResourcesPercentField;
            }
            set {
                this.currentMemoryFailoverResourcesPercentField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ClusterFailoverLevelAdmissionControlInfo : ClusterDasAdmissionControlInfo {
        
        private int currentFailoverLevelField;
        
        public int currentFailoverLevel {
            get {
                return this.currentFailoverLevelField;
            }
            set {
                this.currentFailoverLevelField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ClusterFailoverHostAdmissionControlInfo : ClusterDasAdmissionControlInfo {
        
        private ClusterFailoverHostAdmissionControlInfoHostStatus[] hostStatusField;
        
        [System.Xml.Serialization.XmlElementAttribute("hostStatus")]
        public ClusterFailoverHostAdmissionControlInfoHostStatus[] hostStatus {
            get {
                return this.hostStatusField;
            }
            set {
                this.hostStatusField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ClusterFailoverHostAdmissionControlInfoHostStatus : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private ManagedEntityStatus statusField;
        
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        public ManagedEntityStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RetrieveResult : DynamicData {
        
        private string tokenField;
        
        private ObjectContent[] objectsField;
        
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("objects")]
        public ObjectContent[] objects {
            get {
                return this.objectsField;
            }
            set {
                this.objectsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProfileCreateSpec : DynamicData {
        
        private string nameField;
        
        private string annotationField;
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
    }
}
