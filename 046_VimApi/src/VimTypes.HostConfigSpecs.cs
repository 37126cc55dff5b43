namespace VimApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhysicalNicCdpDeviceCapability : DynamicData {
        
        private bool routerField;
        
        private bool transparentBridgeField;
        
        private bool sourceRouteBridgeField;
        
        private bool networkSwitchField;
        
        private bool hostField;
        
        private bool igmpEnabledField;
        
        private bool repeaterField;

        public bool router {
            get {
                return this.routerField;
            }
            set {
                this.routerField = value;
            }
        }
        
        public bool transparentBridge {
            get {
                return this.transparentBridgeField;
            }
            set {
                this.transparentBridgeField = value;
            }
        }
        
        public bool sourceRouteBridge {
            get {
                return this.sourceRouteBridgeField;
            }
            set {
                this.sourceRouteBridgeField = value;
            }
        }
        
        public bool networkSwitch {
            get {
                return this.networkSwitchField;
            }
            set {
                this.networkSwitchField = value;
            }
        }
        
        public bool host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        public bool igmpEnabled {
            get {
                return this.igmpEnabledField;
            }
            set {
                this.igmpEnabledField = value;
            }
        }
        
        public bool repeater {
            get {
                return this.repeaterField;
            }
            set {
                this.repeaterField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhysicalNicCdpInfo : DynamicData {
        
        private int cdpVersionField;
        
        private bool cdpVersionFieldSpecified;
        
        private int timeoutField;
        
        private bool timeoutFieldSpecified;
        
        private int ttlField;
        
        private bool ttlFieldSpecified;
        
        private int samplesField;
        
        private bool samplesFieldSpecified;
        
        private string devIdField;
        
        private string addressField;
        
        private string portIdField;
        
        private PhysicalNicCdpDeviceCapability deviceCapabilityField;
        
        private string softwareVersionField;
        
        private string hardwarePlatformField;
        
        private string ipPrefixField;
        
        private int ipPrefixLenField;
        
        private bool ipPrefixLenFieldSpecified;
        
        private int vlanField;
        
        private bool vlanFieldSpecified;
        
        private bool fullDuplexField;
        
        private bool fullDuplexFieldSpecified;
        
        private int mtuField;
        
        private bool mtuFieldSpecified;
        
        private string systemNameField;
        
        private string systemOIDField;
        
        private string mgmtAddrField;
        
        private string locationField;

        public int cdpVersion {
            get {
                return this.cdpVersionField;
            }
            set {
                this.cdpVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdpVersionSpecified {
            get {
                return this.cdpVersionFieldSpecified;
            }
            set {
                this.cdpVersionFieldSpecified = value;
            }
        }
        
        public int timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutSpecified {
            get {
                return this.timeoutFieldSpecified;
            }
            set {
                this.timeoutFieldSpecified = value;
            }
        }
        
        public int ttl {
            get {
                return this.ttlField;
            }
            set {
                this.ttlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ttlSpecified {
            get {
                return this.ttlFieldSpecified;
            }
            set {
                this.ttlFieldSpecified = value;
            }
        }
        
        public int samples {
            get {
                return this.samplesField;
            }
            set {
                this.samplesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool samplesSpecified {
            get {
                return this.samplesFieldSpecified;
            }
            set {
                this.samplesFieldSpecified = value;
            }
        }
        
        public string devId {
            get {
                return this.devIdField;
            }
            set {
                this.devIdField = value;
            }
        }
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string portId {
            get {
                return this.portIdField;
            }
            set {
                this.portIdField = value;
            }
        }
        
        public PhysicalNicCdpDeviceCapability deviceCapability {
            get {
                return this.deviceCapabilityField;
            }
            set {
                this.deviceCapabilityField = value;
            }
        }
        
        public string softwareVersion {
            get {
                return this.softwareVersionField;
            }
            set {
                this.softwareVersionField = value;
            }
        }
        
        public string hardwarePlatform {
            get {
                return this.hardwarePlatformField;
            }
            set {
                this.hardwarePlatformField = value;
            }
        }
        
        public string ipPrefix {
            get {
                return this.ipPrefixField;
            }
            set {
                this.ipPrefixField = value;
            }
        }
        
        public int ipPrefixLen {
            get {
                return this.ipPrefixLenField;
            }
            set {
                this.ipPrefixLenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipPrefixLenSpecified {
            get {
                return this.ipPrefixLenFieldSpecified;
            }
            set {
                this.ipPrefixLenFieldSpecified = value;
            }
        }
        
        public int vlan {
            get {
                return this.vlanField;
            }
            set {
                this.vlanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vlanSpecified {
            get {
                return this.vlanFieldSpecified;
            }
            set {
                this.vlanFieldSpecified = value;
            }
        }
        
        public bool fullDuplex {
            get {
                return this.fullDuplexField;
            }
            set {
                this.fullDuplexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fullDuplexSpecified {
            get {
                return this.fullDuplexFieldSpecified;
            }
            set {
                this.fullDuplexFieldSpecified = value;
            }
        }
        
        public int mtu {
            get {
                return this.mtuField;
            }
            set {
                this.mtuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mtuSpecified {
            get {
                return this.mtuFieldSpecified;
            }
            set {
                this.mtuFieldSpecified = value;
            }
        }
        
        public string systemName {
            get {
                return this.systemNameField;
            }
            set {
                this.systemNameField = value;
            }
        }
        
        public string systemOID {
            get {
                return this.systemOIDField;
            }
            set {
                this.systemOIDField = value;
            }
        }
        
        public string mgmtAddr {
            get {
                return this.mgmtAddrField;
            }
            set {
                this.mgmtAddrField = value;
            }
        }
        
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhysicalNicHintInfo : DynamicData {
        
        private string deviceField;
        
        private PhysicalNicIpHint[] subnetField;
        
        private PhysicalNicNameHint[] networkField;
        
        private PhysicalNicCdpInfo connectedSwitchPortField;

        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("subnet")]
        public PhysicalNicIpHint[] subnet {
            get {
                return this.subnetField;
            }
            set {
                this.subnetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("network")]
        public PhysicalNicNameHint[] network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        public PhysicalNicCdpInfo connectedSwitchPort {
            get {
                return this.connectedSwitchPortField;
            }
            set {
                this.connectedSwitchPortField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhysicalNicHint : DynamicData {
        
        private int vlanIdField;
        
        private bool vlanIdFieldSpecified;

        public int vlanId {
            get {
                return this.vlanIdField;
            }
            set {
                this.vlanIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vlanIdSpecified {
            get {
                return this.vlanIdFieldSpecified;
            }
            set {
                this.vlanIdFieldSpecified = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhysicalNicIpHint : PhysicalNicHint {
        
        private string ipSubnetField;

        public string ipSubnet {
            get {
                return this.ipSubnetField;
            }
            set {
                this.ipSubnetField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhysicalNicNameHint : PhysicalNicHint {
        
        private string networkField;

        public string network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostPatchManagerLocator : DynamicData {
        
        private string urlField;
        
        private string proxyField;

        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public string proxy {
            get {
                return this.proxyField;
            }
            set {
                this.proxyField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostPatchManagerStatus : DynamicData {
        
        private string idField;
        
        private bool applicableField;
        
        private string[] reasonField;
        
        private string integrityField;
        
        private bool installedField;
        
        private string[] installStateField;
        
        private HostPatchManagerStatusPrerequisitePatch[] prerequisitePatchField;
        
        private bool restartRequiredField;
        
        private bool reconnectRequiredField;
        
        private bool vmOffRequiredField;
        
        private string[] supersededPatchIdsField;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public bool applicable {
            get {
                return this.applicableField;
            }
            set {
                this.applicableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("reason")]
        public string[] reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        public string integrity {
            get {
                return this.integrityField;
            }
            set {
                this.integrityField = value;
            }
        }
        
        public bool installed {
            get {
                return this.installedField;
            }
            set {
                this.installedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("installState")]
        public string[] installState {
            get {
                return this.installStateField;
            }
            set {
                this.installStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("prerequisitePatch")]
        public HostPatchManagerStatusPrerequisitePatch[] prerequisitePatch {
            get {
                return this.prerequisitePatchField;
            }
            set {
                this.prerequisitePatchField = value;
            }
        }
        
        public bool restartRequired {
            get {
                return this.restartRequiredField;
            }
            set {
                this.restartRequiredField = value;
            }
        }
        
        public bool reconnectRequired {
            get {
                return this.reconnectRequiredField;
            }
            set {
                this.reconnectRequiredField = value;
            }
        }
        
        public bool vmOffRequired {
            get {
                return this.vmOffRequiredField;
            }
            set {
                this.vmOffRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("supersededPatchIds")]
        public string[] supersededPatchIds {
            get {
                return this.supersededPatchIdsField;
            }
            set {
                this.supersededPatchIdsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostPatchManagerStatusPrerequisitePatch : DynamicData {
        
        private string idField;
        
        private string[] installStateField;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("installState")]
        public string[] installState {
            get {
                return this.installStateField;
            }
            set {
                this.installStateField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostVirtualNicConfig : DynamicData {
        
        private string changeOperationField;
        
        private string deviceField;
        
        private string portgroupField;
        
        private HostVirtualNicSpec specField;

        public string changeOperation {
            get {
                return this.changeOperationField;
            }
            set {
                this.changeOperationField = value;
            }
        }
        
        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        public string portgroup {
            get {
                return this.portgroupField;
            }
            set {
                this.portgroupField = value;
            }
        }
        
        public HostVirtualNicSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PhysicalNicConfig : DynamicData {
        
        private string deviceField;
        
        private PhysicalNicSpec specField;

        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        public PhysicalNicSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostPortGroupConfig : DynamicData {
        
        private string changeOperationField;
        
        private HostPortGroupSpec specField;

        public string changeOperation {
            get {
                return this.changeOperationField;
            }
            set {
                this.changeOperationField = value;
            }
        }
        
        public HostPortGroupSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostVirtualSwitchConfig : DynamicData {
        
        private string changeOperationField;
        
        private string nameField;
        
        private HostVirtualSwitchSpec specField;

        public string changeOperation {
            get {
                return this.changeOperationField;
            }
            set {
                this.changeOperationField = value;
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
        
        public HostVirtualSwitchSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostNetworkConfig : DynamicData {
        
        private HostVirtualSwitchConfig[] vswitchField;
        
        private HostPortGroupConfig[] portgroupField;
        
        private PhysicalNicConfig[] pnicField;
        
        private HostVirtualNicConfig[] vnicField;
        
        private HostVirtualNicConfig[] consoleVnicField;
        
        private HostDnsConfig dnsConfigField;
        
        private HostIpRouteConfig ipRouteConfigField;
        
        private HostIpRouteConfig consoleIpRouteConfigField;
        
        private HostDhcpServiceConfig[] dhcpField;
        
        private HostNatServiceConfig[] natField;

        [System.Xml.Serialization.XmlElementAttribute("vswitch")]
        public HostVirtualSwitchConfig[] vswitch {
            get {
                return this.vswitchField;
            }
            set {
                this.vswitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("portgroup")]
        public HostPortGroupConfig[] portgroup {
            get {
                return this.portgroupField;
            }
            set {
                this.portgroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pnic")]
        public PhysicalNicConfig[] pnic {
            get {
                return this.pnicField;
            }
            set {
                this.pnicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vnic")]
        public HostVirtualNicConfig[] vnic {
            get {
                return this.vnicField;
            }
            set {
                this.vnicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("consoleVnic")]
        public HostVirtualNicConfig[] consoleVnic {
            get {
                return this.consoleVnicField;
            }
            set {
                this.consoleVnicField = value;
            }
        }
        
        public HostDnsConfig dnsConfig {
            get {
                return this.dnsConfigField;
            }
            set {
                this.dnsConfigField = value;
            }
        }
        
        public HostIpRouteConfig ipRouteConfig {
            get {
                return this.ipRouteConfigField;
            }
            set {
                this.ipRouteConfigField = value;
            }
        }
        
        public HostIpRouteConfig consoleIpRouteConfig {
            get {
                return this.consoleIpRouteConfigField;
            }
            set {
                this.consoleIpRouteConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dhcp")]
        public HostDhcpServiceConfig[] dhcp {
            get {
                return this.dhcpField;
            }
            set {
                this.dhcpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nat")]
        public HostNatServiceConfig[] nat {
            get {
                return this.natField;
            }
            set {
                this.natField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostDhcpServiceConfig : DynamicData {
        
        private string changeOperationField;
        
        private string keyField;
        
        private HostDhcpServiceSpec specField;

        public string changeOperation {
            get {
                return this.changeOperationField;
            }
            set {
                this.changeOperationField = value;
            }
        }
        
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public HostDhcpServiceSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostNatServiceConfig : DynamicData {
        
        private string changeOperationField;
        
        private string keyField;
        
        private HostNatServiceSpec specField;

        public string changeOperation {
            get {
                return this.changeOperationField;
            }
            set {
                this.changeOperationField = value;
            }
        }
        
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public HostNatServiceSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VirtualMachineMemoryReservationSpec : DynamicData {
        
        private long virtualMachineReservedField;
        
        private bool virtualMachineReservedFieldSpecified;
        
        private string allocationPolicyField;

        public long virtualMachineReserved {
            get {
                return this.virtualMachineReservedField;
            }
            set {
                this.virtualMachineReservedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool virtualMachineReservedSpecified {
            get {
                return this.virtualMachineReservedFieldSpecified;
            }
            set {
                this.virtualMachineReservedFieldSpecified = value;
            }
        }
        
        public string allocationPolicy {
            get {
                return this.allocationPolicyField;
            }
            set {
                this.allocationPolicyField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostDiskPartitionInfo : DynamicData {
        
        private string deviceNameField;
        
        private HostDiskPartitionSpec specField;
        
        private HostDiskPartitionLayout layoutField;

        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        public HostDiskPartitionSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
        
        public HostDiskPartitionLayout layout {
            get {
                return this.layoutField;
            }
            set {
                this.layoutField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostDiagnosticPartitionCreateOption : DynamicData {
        
        private string storageTypeField;
        
        private string diagnosticTypeField;
        
        private HostScsiDisk diskField;

        public string storageType {
            get {
                return this.storageTypeField;
            }
            set {
                this.storageTypeField = value;
            }
        }
        
        public string diagnosticType {
            get {
                return this.diagnosticTypeField;
            }
            set {
                this.diagnosticTypeField = value;
            }
        }
        
        public HostScsiDisk disk {
            get {
                return this.diskField;
            }
            set {
                this.diskField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostDateTimeConfig : DynamicData {
        
        private string timeZoneField;
        
        private HostNtpConfig ntpConfigField;

        public string timeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        public HostNtpConfig ntpConfig {
            get {
                return this.ntpConfigField;
            }
            set {
                this.ntpConfigField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VmfsDatastoreBaseOption : DynamicData {
        
        private HostDiskPartitionLayout layoutField;

        public HostDiskPartitionLayout layout {
            get {
                return this.layoutField;
            }
            set {
                this.layoutField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VmfsDatastoreMultipleExtentOption : VmfsDatastoreBaseOption {
        
        private HostDiskPartitionBlockRange[] vmfsExtentField;

        [System.Xml.Serialization.XmlElementAttribute("vmfsExtent")]
        public HostDiskPartitionBlockRange[] vmfsExtent {
            get {
                return this.vmfsExtentField;
            }
            set {
                this.vmfsExtentField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VmfsDatastoreSingleExtentOption : VmfsDatastoreBaseOption {
        
        private HostDiskPartitionBlockRange vmfsExtentField;

        public HostDiskPartitionBlockRange vmfsExtent {
            get {
                return this.vmfsExtentField;
            }
            set {
                this.vmfsExtentField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VmfsDatastoreAllExtentOption : VmfsDatastoreSingleExtentOption {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VmfsDatastoreOption : DynamicData {
        
        private VmfsDatastoreBaseOption infoField;
        
        private VmfsDatastoreSpec specField;

        public VmfsDatastoreBaseOption info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        public VmfsDatastoreSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VmfsDatastoreSpec : DynamicData {
        
        private string diskUuidField;

        public string diskUuid {
            get {
                return this.diskUuidField;
            }
            set {
                this.diskUuidField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VmfsDatastoreExtendSpec : VmfsDatastoreSpec {
        
        private HostDiskPartitionSpec partitionField;
        
        private HostScsiDiskPartition[] extentField;

        public HostDiskPartitionSpec partition {
            get {
                return this.partitionField;
            }
            set {
                this.partitionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extent")]
        public HostScsiDiskPartition[] extent {
            get {
                return this.extentField;
            }
            set {
                this.extentField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VmfsDatastoreCreateSpec : VmfsDatastoreSpec {
        
        private HostDiskPartitionSpec partitionField;
        
        private HostVmfsSpec vmfsField;
        
        private HostScsiDiskPartition[] extentField;

        public HostDiskPartitionSpec partition {
            get {
                return this.partitionField;
            }
            set {
                this.partitionField = value;
            }
        }
        
        public HostVmfsSpec vmfs {
            get {
                return this.vmfsField;
            }
            set {
                this.vmfsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extent")]
        public HostScsiDiskPartition[] extent {
            get {
                return this.extentField;
            }
            set {
                this.extentField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostVmfsSpec : DynamicData {
        
        private HostScsiDiskPartition extentField;
        
        private int blockSizeMbField;
        
        private bool blockSizeMbFieldSpecified;
        
        private int majorVersionField;
        
        private string volumeNameField;

        public HostScsiDiskPartition extent {
            get {
                return this.extentField;
            }
            set {
                this.extentField = value;
            }
        }
        
        public int blockSizeMb {
            get {
                return this.blockSizeMbField;
            }
            set {
                this.blockSizeMbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blockSizeMbSpecified {
            get {
                return this.blockSizeMbFieldSpecified;
            }
            set {
                this.blockSizeMbFieldSpecified = value;
            }
        }
        
        public int majorVersion {
            get {
                return this.majorVersionField;
            }
            set {
                this.majorVersionField = value;
            }
        }
        
        public string volumeName {
            get {
                return this.volumeNameField;
            }
            set {
                this.volumeNameField = value;
            }
        }
    }
}
