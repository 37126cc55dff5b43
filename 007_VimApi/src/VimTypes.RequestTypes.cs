using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Web.Services;

namespace VimApi {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class UpdateIpPoolRequestType {

        private ManagedObjectReference _thisField;

        private ManagedObjectReference dcField;

        private IpPool poolField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public ManagedObjectReference dc {
            get {
                return this.dcField;
            }
            set {
                this.dcField = value;
            }
        }

        public IpPool pool {
            get {
                return this.poolField;
            }
            set {
                this.poolField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class CreateIpPoolRequestType {

        private ManagedObjectReference _thisField;

        private ManagedObjectReference dcField;

        private IpPool poolField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public ManagedObjectReference dc {
            get {
                return this.dcField;
            }
            set {
                this.dcField = value;
            }
        }

        public IpPool pool {
            get {
                return this.poolField;
            }
            set {
                this.poolField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class QueryIpPoolsRequestType {

        private ManagedObjectReference _thisField;

        private ManagedObjectReference dcField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public ManagedObjectReference dc {
            get {
                return this.dcField;
            }
            set {
                this.dcField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class HttpNfcLeaseProgressRequestType {

        private ManagedObjectReference _thisField;

        private int percentField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public int percent {
            get {
                return this.percentField;
            }
            set {
                this.percentField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class HttpNfcLeaseAbortRequestType {

        private ManagedObjectReference _thisField;

        private LocalizedMethodFault faultField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public LocalizedMethodFault fault {
            get {
                return this.faultField;
            }
            set {
                this.faultField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class HttpNfcLeaseCompleteRequestType {

        private ManagedObjectReference _thisField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class HttpNfcLeaseGetManifestRequestType {

        private ManagedObjectReference _thisField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class RetrieveHardwareUptimeRequestType {

        private ManagedObjectReference _thisField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class UpdateIpmiRequestType {

        private ManagedObjectReference _thisField;

        private HostIpmiInfo ipmiInfoField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public HostIpmiInfo ipmiInfo {
            get {
                return this.ipmiInfoField;
            }
            set {
                this.ipmiInfoField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class ExitLockdownModeRequestType {

        private ManagedObjectReference _thisField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class EnterLockdownModeRequestType {

        private ManagedObjectReference _thisField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class CreateDVSRequestType {

        private ManagedObjectReference _thisField;

        private DVSCreateSpec specField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public DVSCreateSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class ChangeOwnerRequestType {

        private ManagedObjectReference _thisField;

        private string nameField;

        private ManagedObjectReference datacenterField;

        private string ownerField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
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

        public ManagedObjectReference datacenter {
            get {
                return this.datacenterField;
            }
            set {
                this.datacenterField = value;
            }
        }

        public string owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class SetExtensionCertificateRequestType {

        private ManagedObjectReference _thisField;

        private string extensionKeyField;

        private string certificatePemField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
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

        public string certificatePem {
            get {
                return this.certificatePemField;
            }
            set {
                this.certificatePemField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class QueryTargetCapabilitiesRequestType {

        private ManagedObjectReference _thisField;

        private ManagedObjectReference hostField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class EnableNetworkResourceManagementRequestType {

        private ManagedObjectReference _thisField;

        private bool enableField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public bool enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class UpdateNetworkResourcePoolRequestType {

        private ManagedObjectReference _thisField;

        private DVSNetworkResourcePoolConfigSpec[] configSpecField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("configSpec")]
        public DVSNetworkResourcePoolConfigSpec[] configSpec {
            get {
                return this.configSpecField;
            }
            set {
                this.configSpecField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class RectifyDvsHostRequestType {

        private ManagedObjectReference _thisField;

        private ManagedObjectReference[] hostsField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("hosts")]
        public ManagedObjectReference[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class RefreshDVPortStateRequestType {

        private ManagedObjectReference _thisField;

        private string[] portKeysField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("portKeys")]
        public string[] portKeys {
            get {
                return this.portKeysField;
            }
            set {
                this.portKeysField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class ReconfigureDVPortRequestType {

        private ManagedObjectReference _thisField;

        private DVPortConfigSpec[] portField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("port")]
        public DVPortConfigSpec[] port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class UpdateDvsCapabilityRequestType {

        private ManagedObjectReference _thisField;

        private DVSCapability capabilityField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public DVSCapability capability {
            get {
                return this.capabilityField;
            }
            set {
                this.capabilityField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class MoveDVPortRequestType {

        private ManagedObjectReference _thisField;

        private string[] portKeyField;

        private string destinationPortgroupKeyField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("portKey")]
        public string[] portKey {
            get {
                return this.portKeyField;
            }
            set {
                this.portKeyField = value;
            }
        }

        public string destinationPortgroupKey {
            get {
                return this.destinationPortgroupKeyField;
            }
            set {
                this.destinationPortgroupKeyField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class AddDVPortgroupRequestType {

        private ManagedObjectReference _thisField;

        private DVPortgroupConfigSpec[] specField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("spec")]
        public DVPortgroupConfigSpec[] spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class MergeDvsRequestType {

        private ManagedObjectReference _thisField;

        private ManagedObjectReference dvsField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public ManagedObjectReference dvs {
            get {
                return this.dvsField;
            }
            set {
                this.dvsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class PerformDvsProductSpecOperationRequestType {

        private ManagedObjectReference _thisField;

        private string operationField;

        private DistributedVirtualSwitchProductSpec productSpecField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public string operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }

        public DistributedVirtualSwitchProductSpec productSpec {
            get {
                return this.productSpecField;
            }
            set {
                this.productSpecField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class ReconfigureDvsRequestType {

        private ManagedObjectReference _thisField;

        private DVSConfigSpec specField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public DVSConfigSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class QueryUsedVlanIdInDvsRequestType {

        private ManagedObjectReference _thisField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class FetchDVPortsRequestType {

        private ManagedObjectReference _thisField;

        private DistributedVirtualSwitchPortCriteria criteriaField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public DistributedVirtualSwitchPortCriteria criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class FetchDVPortKeysRequestType {

        private ManagedObjectReference _thisField;

        private DistributedVirtualSwitchPortCriteria criteriaField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public DistributedVirtualSwitchPortCriteria criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class UpdateVirtualMachineFilesRequestType {

        private ManagedObjectReference _thisField;

        private DatastoreMountPathDatastorePair[] mountPathDatastoreMappingField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("mountPathDatastoreMapping")]
        public DatastoreMountPathDatastorePair[] mountPathDatastoreMapping {
            get {
                return this.mountPathDatastoreMappingField;
            }
            set {
                this.mountPathDatastoreMappingField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class RefreshDatastoreStorageInfoRequestType {

        private ManagedObjectReference _thisField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class RetrieveDasAdvancedRuntimeInfoRequestType {

        private ManagedObjectReference _thisField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class CancelRecommendationRequestType {

        private ManagedObjectReference _thisField;

        private string keyField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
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
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class DestroyPropertyCollectorRequestType {

        private ManagedObjectReference _thisField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class CreatePropertyCollectorRequestType {

        private ManagedObjectReference _thisField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class CancelRetrievePropertiesExRequestType {

        private ManagedObjectReference _thisField;

        private string tokenField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class ContinueRetrievePropertiesExRequestType {

        private ManagedObjectReference _thisField;

        private string tokenField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class RetrievePropertiesExRequestType {

        private ManagedObjectReference _thisField;

        private PropertyFilterSpec[] specSetField;

        private RetrieveOptions optionsField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("specSet")]
        public PropertyFilterSpec[] specSet {
            get {
                return this.specSetField;
            }
            set {
                this.specSetField = value;
            }
        }

        public RetrieveOptions options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Serializable()]
    public partial class WaitForUpdatesExRequestType {

        private ManagedObjectReference _thisField;

        private string versionField;

        private WaitOptions optionsField;

        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }

        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        public WaitOptions options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WaitForUpdatesExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal WaitForUpdatesExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
            this.results = results;
        }

        public UpdateSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UpdateSet)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RetrievePropertiesExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal RetrievePropertiesExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetrieveResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetrieveResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ContinueRetrievePropertiesExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal ContinueRetrievePropertiesExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetrieveResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetrieveResult)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreatePropertyCollectorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal CreatePropertyCollectorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
            this.results = results;
        }

        public ManagedObjectReference Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ManagedObjectReference)(this.results[0]));
            }
        }
    }
}
