using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace VimApi
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostFirewallRuleset : DynamicData
    {
        
        private string keyField;
        
        private string labelField;
        
        private bool requiredField;
        
        private HostFirewallRule[] ruleField;
        
        private string serviceField;
        
        private bool enabledField;
        
        public string key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }
        
        public string label
        {
            get
            {
                return this.labelField;
            }
            set
            {
                this.labelField = value;
            }
        }
        
        public bool required
        {
            get
            {
                return this.requiredField;
            }
            set
            {
                this.requiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rule")]
        public HostFirewallRule[] rule
        {
            get
            {
                return this.ruleField;
            }
            set
            {
                this.ruleField = value;
            }
        }
        
        public string service
        {
            get
            {
                return this.serviceField;
            }
            set
            {
                this.serviceField = value;
            }
        }
        
        public bool enabled
        {
            get
            {
                return this.enabledField;
            }
            set
            {
                this.enabledField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostFirewallRule : DynamicData
    {
        
        private int portField;
        
        private int endPortField;
        
        private bool endPortFieldSpecified;
        
        private HostFirewallRuleDirection directionField;
        
        private string protocolField;
        
        public int port
        {
            get
            {
                return this.portField;
            }
            set
            {
                this.portField = value;
            }
        }
        
        public int endPort
        {
            get
            {
                return this.endPortField;
            }
            set
            {
                this.endPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endPortSpecified
        {
            get
            {
                return this.endPortFieldSpecified;
            }
            set
            {
                this.endPortFieldSpecified = value;
            }
        }
        
        public HostFirewallRuleDirection direction
        {
            get
            {
                return this.directionField;
            }
            set
            {
                this.directionField = value;
            }
        }
        
        public string protocol
        {
            get
            {
                return this.protocolField;
            }
            set
            {
                this.protocolField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostServiceInfo : DynamicData
    {
        
        private HostService[] serviceField;
        
        [System.Xml.Serialization.XmlElementAttribute("service")]
        public HostService[] service
        {
            get
            {
                return this.serviceField;
            }
            set
            {
                this.serviceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostService : DynamicData
    {
        
        private string keyField;
        
        private string labelField;
        
        private bool requiredField;
        
        private bool uninstallableField;
        
        private bool runningField;
        
        private string[] rulesetField;
        
        private string policyField;
        
        public string key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }
        
        public string label
        {
            get
            {
                return this.labelField;
            }
            set
            {
                this.labelField = value;
            }
        }
        
        public bool required
        {
            get
            {
                return this.requiredField;
            }
            set
            {
                this.requiredField = value;
            }
        }
        
        public bool uninstallable
        {
            get
            {
                return this.uninstallableField;
            }
            set
            {
                this.uninstallableField = value;
            }
        }
        
        public bool running
        {
            get
            {
                return this.runningField;
            }
            set
            {
                this.runningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ruleset")]
        public string[] ruleset
        {
            get
            {
                return this.rulesetField;
            }
            set
            {
                this.rulesetField = value;
            }
        }
        
        public string policy
        {
            get
            {
                return this.policyField;
            }
            set
            {
                this.policyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostDatastoreSystemCapabilities : DynamicData
    {
        
        private bool nfsMountCreationRequiredField;
        
        private bool nfsMountCreationSupportedField;
        
        private bool localDatastoreSupportedField;
        
        public bool nfsMountCreationRequired
        {
            get
            {
                return this.nfsMountCreationRequiredField;
            }
            set
            {
                this.nfsMountCreationRequiredField = value;
            }
        }
        
        public bool nfsMountCreationSupported
        {
            get
            {
                return this.nfsMountCreationSupportedField;
            }
            set
            {
                this.nfsMountCreationSupportedField = value;
            }
        }
        
        public bool localDatastoreSupported
        {
            get
            {
                return this.localDatastoreSupportedField;
            }
            set
            {
                this.localDatastoreSupportedField = value;
            }
        }
    }  
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostNetCapabilities : DynamicData
    {
        
        private bool canSetPhysicalNicLinkSpeedField;
        
        private bool supportsNicTeamingField;
        
        private string[] nicTeamingPolicyField;
        
        private bool supportsVlanField;

        private bool usesServiceConsoleNicField;
        
        private bool supportsNetworkHintsField;
        
        private int maxPortGroupsPerVswitchField;
        
        private bool maxPortGroupsPerVswitchFieldSpecified;
        
        private bool vswitchConfigSupportedField;
        
        private bool vnicConfigSupportedField;
        
        private bool ipRouteConfigSupportedField;
        
        private bool dnsConfigSupportedField;
        
        private bool dhcpOnVnicSupportedField;
               
        public bool canSetPhysicalNicLinkSpeed
        {
            get
            {
                return this.canSetPhysicalNicLinkSpeedField;
            }
            set
            {
                this.canSetPhysicalNicLinkSpeedField = value;
            }
        }
        
        public bool supportsNicTeaming
        {
            get
            {
                return this.supportsNicTeamingField;
            }
            set
            {
                this.supportsNicTeamingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nicTeamingPolicy")]
        public string[] nicTeamingPolicy
        {
            get
            {
                return this.nicTeamingPolicyField;
            }
            set
            {
                this.nicTeamingPolicyField = value;
            }
        }
        
        public bool supportsVlan
        {
            get
            {
                return this.supportsVlanField;
            }
            set
            {
                this.supportsVlanField = value;
            }
        }
        
        public bool usesServiceConsoleNic
        {
            get
            {
                return this.usesServiceConsoleNicField;
            }
            set
            {
                this.usesServiceConsoleNicField = value;
            }
        }
        
        public bool supportsNetworkHints
        {
            get
            {
                return this.supportsNetworkHintsField;
            }
            set
            {
                this.supportsNetworkHintsField = value;
            }
        }
        
        public int maxPortGroupsPerVswitch
        {
            get
            {
                return this.maxPortGroupsPerVswitchField;
            }
            set
            {
                this.maxPortGroupsPerVswitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxPortGroupsPerVswitchSpecified
        {
            get
            {
                return this.maxPortGroupsPerVswitchFieldSpecified;
            }
            set
            {
                this.maxPortGroupsPerVswitchFieldSpecified = value;
            }
        }
        
        public bool vswitchConfigSupported
        {
            get
            {
                return this.vswitchConfigSupportedField;
            }
            set
            {
                this.vswitchConfigSupportedField = value;
            }
        }
        
        public bool vnicConfigSupported
        {
            get
            {
                return this.vnicConfigSupportedField;
            }
            set
            {
                this.vnicConfigSupportedField = value;
            }
        }
        
        public bool ipRouteConfigSupported
        {
            get
            {
                return this.ipRouteConfigSupportedField;
            }
            set
            {
                this.ipRouteConfigSupportedField = value;
            }
        }
        
        public bool dnsConfigSupported
        {
            get
            {
                return this.dnsConfigSupportedField;
            }
            set
            {
                this.dnsConfigSupportedField = value;
            }
        }
        
        public bool dhcpOnVnicSupported
        {
            get
            {
                return this.dhcpOnVnicSupportedField;
            }
            set
            {
                this.dhcpOnVnicSupportedField = value;
            }
        }
    }    
        
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostVMotionNetConfig : DynamicData
    {
        
        private HostVirtualNic[] candidateVnicField;
        
        private string selectedVnicField;
        
        [System.Xml.Serialization.XmlElementAttribute("candidateVnic")]
        public HostVirtualNic[] candidateVnic
        {
            get
            {
                return this.candidateVnicField;
            }
            set
            {
                this.candidateVnicField = value;
            }
        }
        
        public string selectedVnic
        {
            get
            {
                return this.selectedVnicField;
            }
            set
            {
                this.selectedVnicField = value;
            }
        }      
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostVirtualNic : DynamicData
    {
        
        private string deviceField;
        
        private string keyField;
        
        private string portgroupField;
        
        private HostVirtualNicSpec specField;
        
        private string portField;

        public string device
        {
            get
            {
                return this.deviceField;
            }
            set
            {
                this.deviceField = value;
            }
        }
        
        public string key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }
        
        public string portgroup
        {
            get
            {
                return this.portgroupField;
            }
            set
            {
                this.portgroupField = value;
            }
        }
        
        public HostVirtualNicSpec spec
        {
            get
            {
                return this.specField;
            }
            set
            {
                this.specField = value;
            }
        }
        
        public string port
        {
            get
            {
                return this.portField;
            }
            set
            {
                this.portField = value;
            }
        }
    }
          
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostVirtualNicSpec : DynamicData
    {
        
        private HostIpConfig ipField;
        
        private string macField;
        
        public HostIpConfig ip
        {
            get
            {
                return this.ipField;
            }
            set
            {
                this.ipField = value;
            }
        }
        
        public string mac
        {
            get
            {
                return this.macField;
            }
            set
            {
                this.macField = value;
            }
        }   
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostIpConfig : DynamicData
    {
        
        private bool dhcpField;
        
        private string ipAddressField;
        
        private string subnetMaskField;
        
        public bool dhcp
        {
            get
            {
                return this.dhcpField;
            }
            set
            {
                this.dhcpField = value;
            }
        }
        
        public string ipAddress
        {
            get
            {
                return this.ipAddressField;
            }
            set
            {
                this.ipAddressField = value;
            }
        }
        
        public string subnetMask
        {
            get
            {
                return this.subnetMaskField;
            }
            set
            {
                this.subnetMaskField = value;
            }
        }
    }
       
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostVMotionInfo : DynamicData
    {
        
        private HostVMotionNetConfig netConfigField;
        
        private HostIpConfig ipConfigField;
        
        public HostVMotionNetConfig netConfig
        {
            get
            {
                return this.netConfigField;
            }
            set
            {
                this.netConfigField = value;
            }
        }
        
        public HostIpConfig ipConfig
        {
            get
            {
                return this.ipConfigField;
            }
            set
            {
                this.ipConfigField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostNetworkInfo : DynamicData
    {
        
        private HostVirtualSwitch[] vswitchField;
        
        private HostPortGroup[] portgroupField;
        
        private PhysicalNic[] pnicField;

        private HostVirtualNic[] vnicField;

        private HostVirtualNic[] consoleVnicField;
        
        private HostDnsConfig dnsConfigField;
        
        private HostIpRouteConfig ipRouteConfigField;
        
        private HostIpRouteConfig consoleIpRouteConfigField;
        
        private HostDhcpService[] dhcpField;
        
        private HostNatService[] natField;

        [System.Xml.Serialization.XmlElementAttribute("vswitch")]
        public HostVirtualSwitch[] vswitch
        {
            get
            {
                return this.vswitchField;
            }
            set
            {
                this.vswitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("portgroup")]
        public HostPortGroup[] portgroup
        {
            get
            {
                return this.portgroupField;
            }
            set
            {
                this.portgroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pnic")]
        public PhysicalNic[] pnic
        {
            get
            {
                return this.pnicField;
            }
            set
            {
                this.pnicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vnic")]
        public HostVirtualNic[] vnic
        {
            get
            {
                return this.vnicField;
            }
            set
            {
                this.vnicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("consoleVnic")]
        public HostVirtualNic[] consoleVnic
        {
            get
            {
                return this.consoleVnicField;
            }
            set
            {
                this.consoleVnicField = value;
            }
        }
        
        public HostDnsConfig dnsConfig
        {
            get
            {
                return this.dnsConfigField;
            }
            set
            {
                this.dnsConfigField = value;
            }
        }
        
        public HostIpRouteConfig ipRouteConfig
        {
            get
            {
                return this.ipRouteConfigField;
            }
            set
            {
                this.ipRouteConfigField = value;
            }
        }
        
        public HostIpRouteConfig consoleIpRouteConfig
        {
            get
            {
                return this.consoleIpRouteConfigField;
            }
            set
            {
                this.consoleIpRouteConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dhcp")]
        public HostDhcpService[] dhcp
        {
            get
            {
                return this.dhcpField;
            }
            set
            {
                this.dhcpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nat")]
        public HostNatService[] nat
        {
            get
            {
                return this.natField;
            }
            set
            {
                this.natField = value;
            }
        }     
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostVirtualSwitch : DynamicData
    {
        
        private string nameField;
        
        private string keyField;
        
        private int numPortsField;
        
        private int numPortsAvailableField;
        
        private int mtuField;
        
        private bool mtuFieldSpecified;
        
        private string[] portgroupField;
        
        private string[] pnicField;
        
        private HostVirtualSwitchSpec specField;
        
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        public string key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }
        
        public int numPorts
        {
            get
            {
                return this.numPortsField;
            }
            set
            {
                this.numPortsField = value;
            }
        }
        
        public int numPortsAvailable
        {
            get
            {
                return this.numPortsAvailableField;
            }
            set
            {
                this.numPortsAvailableField = value;
            }
        }
        
        public int mtu
        {
            get
            {
                return this.mtuField;
            }
            set
            {
                this.mtuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mtuSpecified
        {
            get
            {
                return this.mtuFieldSpecified;
            }
            set
            {
                this.mtuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("portgroup")]
        public string[] portgroup
        {
            get
            {
                return this.portgroupField;
            }
            set
            {
                this.portgroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pnic")]
        public string[] pnic
        {
            get
            {
                return this.pnicField;
            }
            set
            {
                this.pnicField = value;
            }
        }
        
        public HostVirtualSwitchSpec spec
        {
            get
            {
                return this.specField;
            }
            set
            {
                this.specField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostVirtualSwitchSpec : DynamicData
    {
        
        private int numPortsField;
        
        private HostVirtualSwitchBridge bridgeField;
        
        private HostNetworkPolicy policyField;
        
        private int mtuField;
        
        private bool mtuFieldSpecified;

        public int numPorts
        {
            get
            {
                return this.numPortsField;
            }
            set
            {
                this.numPortsField = value;
            }
        }
        
        public HostVirtualSwitchBridge bridge
        {
            get
            {
                return this.bridgeField;
            }
            set
            {
                this.bridgeField = value;
            }
        }
        
        public HostNetworkPolicy policy
        {
            get
            {
                return this.policyField;
            }
            set
            {
                this.policyField = value;
            }
        }
        
        public int mtu
        {
            get
            {
                return this.mtuField;
            }
            set
            {
                this.mtuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mtuSpecified
        {
            get
            {
                return this.mtuFieldSpecified;
            }
            set
            {
                this.mtuFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostVirtualSwitchBridge : DynamicData
    {       
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostVirtualSwitchBondBridge : HostVirtualSwitchBridge
    {
        
        private string[] nicDeviceField;
        
        private HostVirtualSwitchBeaconConfig beaconField;
        
        [System.Xml.Serialization.XmlElementAttribute("nicDevice")]
        public string[] nicDevice
        {
            get
            {
                return this.nicDeviceField;
            }
            set
            {
                this.nicDeviceField = value;
            }
        }
        
        public HostVirtualSwitchBeaconConfig beacon
        {
            get
            {
                return this.beaconField;
            }
            set
            {
                this.beaconField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostVirtualSwitchBeaconConfig : DynamicData
    {
        
        private int intervalField;
        
        public int interval
        {
            get
            {
                return this.intervalField;
            }
            set
            {
                this.intervalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostVirtualSwitchSimpleBridge : HostVirtualSwitchBridge
    {
        
        private string nicDeviceField;
        
        public string nicDevice
        {
            get
            {
                return this.nicDeviceField;
            }
            set
            {
                this.nicDeviceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostVirtualSwitchAutoBridge : HostVirtualSwitchBridge
    {
        
        private string[] excludedNicDeviceField;
        
        [System.Xml.Serialization.XmlElementAttribute("excludedNicDevice")]
        public string[] excludedNicDevice
        {
            get
            {
                return this.excludedNicDeviceField;
            }
            set
            {
                this.excludedNicDeviceField = value;
            }
        }
    }
   
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostNetworkPolicy : DynamicData
    {
        
        private HostNetworkSecurityPolicy securityField;
        
        private HostNicTeamingPolicy nicTeamingField;
        
        private HostNetOffloadCapabilities offloadPolicyField;
        
        private HostNetworkTrafficShapingPolicy shapingPolicyField;

        public HostNetworkSecurityPolicy security
        {
            get
            {
                return this.securityField;
            }
            set
            {
                this.securityField = value;
            }
        }
        
        public HostNicTeamingPolicy nicTeaming
        {
            get
            {
                return this.nicTeamingField;
            }
            set
            {
                this.nicTeamingField = value;
            }
        }
        
        public HostNetOffloadCapabilities offloadPolicy
        {
            get
            {
                return this.offloadPolicyField;
            }
            set
            {
                this.offloadPolicyField = value;
            }
        }
        
        public HostNetworkTrafficShapingPolicy shapingPolicy
        {
            get
            {
                return this.shapingPolicyField;
            }
            set
            {
                this.shapingPolicyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostNetworkSecurityPolicy : DynamicData
    {
        
        private bool allowPromiscuousField;
        
        private bool allowPromiscuousFieldSpecified;
        
        private bool macChangesField;
        
        private bool macChangesFieldSpecified;
        
        private bool forgedTransmitsField;
        
        private bool forgedTransmitsFieldSpecified;

        public bool allowPromiscuous
        {
            get
            {
                return this.allowPromiscuousField;
            }
            set
            {
                this.allowPromiscuousField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowPromiscuousSpecified
        {
            get
            {
                return this.allowPromiscuousFieldSpecified;
            }
            set
            {
                this.allowPromiscuousFieldSpecified = value;
            }
        }
        
        public bool macChanges
        {
            get
            {
                return this.macChangesField;
            }
            set
            {
                this.macChangesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macChangesSpecified
        {
            get
            {
                return this.macChangesFieldSpecified;
            }
            set
            {
                this.macChangesFieldSpecified = value;
            }
        }
        
        public bool forgedTransmits
        {
            get
            {
                return this.forgedTransmitsField;
            }
            set
            {
                this.forgedTransmitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forgedTransmitsSpecified
        {
            get
            {
                return this.forgedTransmitsFieldSpecified;
            }
            set
            {
                this.forgedTransmitsFieldSpecified = value;
            }
        }
    }
        
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostNicTeamingPolicy : DynamicData
    {
        
        private string policyField;
        
        private bool reversePolicyField;
        
        private bool reversePolicyFieldSpecified;
        
        private bool notifySwitchesField;
        
        private bool notifySwitchesFieldSpecified;
        
        private bool rollingOrderField;
        
        private bool rollingOrderFieldSpecified;
        
        private HostNicFailureCriteria failureCriteriaField;
        
        private HostNicOrderPolicy nicOrderField;
        
        public string policy
        {
            get
            {
                return this.policyField;
            }
            set
            {
                this.policyField = value;
            }
        }
        
        public bool reversePolicy
        {
            get
            {
                return this.reversePolicyField;
            }
            set
            {
                this.reversePolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reversePolicySpecified
        {
            get
            {
                return this.reversePolicyFieldSpecified;
            }
            set
            {
                this.reversePolicyFieldSpecified = value;
            }
        }
        
        public bool notifySwitches
        {
            get
            {
                return this.notifySwitchesField;
            }
            set
            {
                this.notifySwitchesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notifySwitchesSpecified
        {
            get
            {
                return this.notifySwitchesFieldSpecified;
            }
            set
            {
                this.notifySwitchesFieldSpecified = value;
            }
        }
        
        public bool rollingOrder
        {
            get
            {
                return this.rollingOrderField;
            }
            set
            {
                this.rollingOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rollingOrderSpecified
        {
            get
            {
                return this.rollingOrderFieldSpecified;
            }
            set
            {
                this.rollingOrderFieldSpecified = value;
            }
        }
        
        public HostNicFailureCriteria failureCriteria
        {
            get
            {
                return this.failureCriteriaField;
            }
            set
            {
                this.failureCriteriaField = value;
            }
        }
        
        public HostNicOrderPolicy nicOrder
        {
            get
            {
                return this.nicOrderField;
            }
            set
            {
                this.nicOrderField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostNicFailureCriteria : DynamicData
    {
        
        private string checkSpeedField;
        
        private int speedField;
        
        private bool speedFieldSpecified;
        
        private bool checkDuplexField;
        
        private bool checkDuplexFieldSpecified;
        
        private bool fullDuplexField;
        
        private bool fullDuplexFieldSpecified;
        
        private bool checkErrorPercentField;
        
        private bool checkErrorPercentFieldSpecified;
        
        private int percentageField;
        
        private bool percentageFieldSpecified;
        
        private bool checkBeaconField;
        
        private bool checkBeaconFieldSpecified;

        public string checkSpeed
        {
            get
            {
                return this.checkSpeedField;
            }
            set
            {
                this.checkSpeedField = value;
            }
        }
        
        public int speed
        {
            get
            {
                return this.speedField;
            }
            set
            {
                this.speedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speedSpecified
        {
            get
            {
                return this.speedFieldSpecified;
            }
            set
            {
                this.speedFieldSpecified = value;
            }
        }
        
        public bool checkDuplex
        {
            get
            {
                return this.checkDuplexField;
            }
            set
            {
                this.checkDuplexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkDuplexSpecified
        {
            get
            {
                return this.checkDuplexFieldSpecified;
            }
            set
            {
                this.checkDuplexFieldSpecified = value;
            }
        }
        
        public bool fullDuplex
        {
            get
            {
                return this.fullDuplexField;
            }
            set
            {
                this.fullDuplexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fullDuplexSpecified
        {
            get
            {
                return this.fullDuplexFieldSpecified;
            }
            set
            {
                this.fullDuplexFieldSpecified = value;
            }
        }
        
        public bool checkErrorPercent
        {
            get
            {
                return this.checkErrorPercentField;
            }
            set
            {
                this.checkErrorPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkErrorPercentSpecified
        {
            get
            {
                return this.checkErrorPercentFieldSpecified;
            }
            set
            {
                this.checkErrorPercentFieldSpecified = value;
            }
        }
        
        public int percentage
        {
            get
            {
                return this.percentageField;
            }
            set
            {
                this.percentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentageSpecified
        {
            get
            {
                return this.percentageFieldSpecified;
            }
            set
            {
                this.percentageFieldSpecified = value;
            }
        }
        
        public bool checkBeacon
        {
            get
            {
                return this.checkBeaconField;
            }
            set
            {
                this.checkBeaconField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkBeaconSpecified
        {
            get
            {
                return this.checkBeaconFieldSpecified;
            }
            set
            {
                this.checkBeaconFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public class HostNicOrderPolicy : DynamicData
    {
        
        private string[] activeNicField;
        
        private string[] standbyNicField;
        
        [System.Xml.Serialization.XmlElementAttribute("activeNic")]
        public string[] activeNic
        {
            get
            {
                return this.activeNicField;
            }
            set
            {
                this.activeNicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("standbyNic")]
        public string[] standbyNic
        {
            get
            {
                return this.standbyNicField;
            }
            set
            {
                this.standbyNicField = value;
            }
        }
    }
}
