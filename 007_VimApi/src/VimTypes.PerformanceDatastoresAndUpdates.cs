namespace VimApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PerfMetricSeriesCSV : PerfMetricSeries {
        
        private string valueField;
        
        /// <remarks/>
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PerfMetricId : DynamicData {
        
        private int counterIdField;
        
        private string instanceField;
        
        /// <remarks/>
        public int counterId {
            get {
                return this.counterIdField;
            }
            set {
                this.counterIdField = value;
            }
        }
        
        /// <remarks/>
        public string instance {
            get {
                return this.instanceField;
            }
            set {
                this.instanceField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PerfMetricIntSeries : PerfMetricSeries {
        
        private long[] valueField;
        
        /// <remarks/>
        [XmlElementAttribute("value")]
        public long[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PerfEntityMetric : PerfEntityMetricBase {
        
        private PerfSampleInfo[] sampleInfoField;
        
        private PerfMetricSeries[] valueField;
        
        /// <remarks/>
        [XmlElementAttribute("sampleInfo")]
        public PerfSampleInfo[] sampleInfo {
            get {
                return this.sampleInfoField;
            }
            set {
                this.sampleInfoField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("value")]
        public PerfMetricSeries[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PerfSampleInfo : DynamicData {
        
        private System.DateTime timestampField;
        
        private int intervalField;
        
        /// <remarks/>
        public System.DateTime timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        public int interval {
            get {
                return this.intervalField;
            }
            set {
                this.intervalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PerfProviderSummary : DynamicData {
        
        private ManagedObjectReference entityField;
        
        private bool currentSupportedField;
        
        private bool summarySupportedField;
        
        private int refreshRateField;
        
        private bool refreshRateFieldSpecified;
        
        /// <remarks/>
        public ManagedObjectReference entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        /// <remarks/>
        public bool currentSupported {
            get {
                return this.currentSupportedField;
            }
            set {
                this.currentSupportedField = value;
            }
        }
        
        /// <remarks/>
        public bool summarySupported {
            get {
                return this.summarySupportedField;
            }
            set {
                this.summarySupportedField = value;
            }
        }
        
        /// <remarks/>
        public int refreshRate {
            get {
                return this.refreshRateField;
            }
            set {
                this.refreshRateField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool refreshRateSpecified {
            get {
                return this.refreshRateFieldSpecified;
            }
            set {
                this.refreshRateFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PerformanceDescription : DynamicData {
        
        private ElementDescription[] counterTypeField;
        
        private ElementDescription[] statsTypeField;
        
        /// <remarks/>
        [XmlElementAttribute("counterType")]
        public ElementDescription[] counterType {
            get {
                return this.counterTypeField;
            }
            set {
                this.counterTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("statsType")]
        public ElementDescription[] statsType {
            get {
                return this.statsTypeField;
            }
            set {
                this.statsTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LicenseUsageInfo : DynamicData {
        
        private LicenseSource sourceField;
        
        private bool sourceAvailableField;
        
        private LicenseReservationInfo[] reservationInfoField;
        
        private LicenseFeatureInfo[] featureInfoField;
        
        /// <remarks/>
        public LicenseSource source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        /// <remarks/>
        public bool sourceAvailable {
            get {
                return this.sourceAvailableField;
            }
            set {
                this.sourceAvailableField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("reservationInfo")]
        public LicenseReservationInfo[] reservationInfo {
            get {
                return this.reservationInfoField;
            }
            set {
                this.reservationInfoField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("featureInfo")]
        public LicenseFeatureInfo[] featureInfo {
            get {
                return this.featureInfoField;
            }
            set {
                this.featureInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LicenseReservationInfo : DynamicData {
        
        private string keyField;
        
        private LicenseReservationInfoState stateField;
        
        private int requiredField;
        
        /// <remarks/>
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        public LicenseReservationInfoState state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public int @required {
            get {
                return this.requiredField;
            }
            set {
                this.requiredField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LicenseDiagnostics : DynamicData {
        
        private System.DateTime sourceLastChangedField;
        
        private string sourceLostField;
        
        private float sourceLatencyField;
        
        private string licenseRequestsField;
        
        private string licenseRequestFailuresField;
        
        private string licenseFeatureUnknownsField;
        
        private LicenseManagerState opStateField;
        
        private System.DateTime lastStatusUpdateField;
        
        private string opFailureMessageField;
        
        /// <remarks/>
        public System.DateTime sourceLastChanged {
            get {
                return this.sourceLastChangedField;
            }
            set {
                this.sourceLastChangedField = value;
            }
        }
        
        /// <remarks/>
        public string sourceLost {
            get {
                return this.sourceLostField;
            }
            set {
                this.sourceLostField = value;
            }
        }
        
        /// <remarks/>
        public float sourceLatency {
            get {
                return this.sourceLatencyField;
            }
            set {
                this.sourceLatencyField = value;
            }
        }
        
        /// <remarks/>
        public string licenseRequests {
            get {
                return this.licenseRequestsField;
            }
            set {
                this.licenseRequestsField = value;
            }
        }
        
        /// <remarks/>
        public string licenseRequestFailures {
            get {
                return this.licenseRequestFailuresField;
            }
            set {
                this.licenseRequestFailuresField = value;
            }
        }
        
        /// <remarks/>
        public string licenseFeatureUnknowns {
            get {
                return this.licenseFeatureUnknownsField;
            }
            set {
                this.licenseFeatureUnknownsField = value;
            }
        }
        
        /// <remarks/>
        public LicenseManagerState opState {
            get {
                return this.opStateField;
            }
            set {
                this.opStateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime lastStatusUpdate {
            get {
                return this.lastStatusUpdateField;
            }
            set {
                this.lastStatusUpdateField = value;
            }
        }
        
        /// <remarks/>
        public string opFailureMessage {
            get {
                return this.opFailureMessageField;
            }
            set {
                this.opFailureMessageField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostServiceTicket : DynamicData {
        
        private string hostField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string sslThumbprintField;
        
        private string serviceField;
        
        private string serviceVersionField;
        
        private string sessionIdField;
        
        /// <remarks/>
        public string host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string sslThumbprint {
            get {
                return this.sslThumbprintField;
            }
            set {
                this.sslThumbprintField = value;
            }
        }
        
        /// <remarks/>
        public string service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
        
        /// <remarks/>
        public string serviceVersion {
            get {
                return this.serviceVersionField;
            }
            set {
                this.serviceVersionField = value;
            }
        }
        
        /// <remarks/>
        public string sessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DiagnosticManagerLogHeader : DynamicData {
        
        private int lineStartField;
        
        private int lineEndField;
        
        private string[] lineTextField;
        
        /// <remarks/>
        public int lineStart {
            get {
                return this.lineStartField;
            }
            set {
                this.lineStartField = value;
            }
        }
        
        /// <remarks/>
        public int lineEnd {
            get {
                return this.lineEndField;
            }
            set {
                this.lineEndField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("lineText")]
        public string[] lineText {
            get {
                return this.lineTextField;
            }
            set {
                this.lineTextField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DatastoreInfo : DynamicData {
        
        private string nameField;
        
        private string urlField;
        
        private long freeSpaceField;
        
        private long maxFileSizeField;
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <remarks/>
        public long freeSpace {
            get {
                return this.freeSpaceField;
            }
            set {
                this.freeSpaceField = value;
            }
        }
        
        /// <remarks/>
        public long maxFileSize {
            get {
                return this.maxFileSizeField;
            }
            set {
                this.maxFileSizeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LocalDatastoreInfo : DatastoreInfo {
        
        private string pathField;
        
        /// <remarks/>
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NasDatastoreInfo : DatastoreInfo {
        
        private HostNasVolume nasField;
        
        /// <remarks/>
        public HostNasVolume nas {
            get {
                return this.nasField;
            }
            set {
                this.nasField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VmfsDatastoreInfo : DatastoreInfo {
        
        private HostVmfsVolume vmfsField;
        
        /// <remarks/>
        public HostVmfsVolume vmfs {
            get {
                return this.vmfsField;
            }
            set {
                this.vmfsField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ComputeResourceConfigInfo : DynamicData {
        
        private string vmSwapPlacementField;
        
        /// <remarks/>
        public string vmSwapPlacement {
            get {
                return this.vmSwapPlacementField;
            }
            set {
                this.vmSwapPlacementField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ClusterConfigInfoEx : ComputeResourceConfigInfo {
        
        private ClusterDasConfigInfo dasConfigField;
        
        private ClusterDasVmConfigInfo[] dasVmConfigField;
        
        private ClusterDrsConfigInfo drsConfigField;
        
        private ClusterDrsVmConfigInfo[] drsVmConfigField;
        
        private ClusterRuleInfo[] ruleField;
        
        private ClusterDpmConfigInfo dpmConfigInfoField;
        
        private ClusterDpmHostConfigInfo[] dpmHostConfigField;
        
        /// <remarks/>
        public ClusterDasConfigInfo dasConfig {
            get {
                return this.dasConfigField;
            }
            set {
                this.dasConfigField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("dasVmConfig")]
        public ClusterDasVmConfigInfo[] dasVmConfig {
            get {
                return this.dasVmConfigField;
            }
            set {
                this.dasVmConfigField = value;
            }
        }
        
        /// <remarks/>
        public ClusterDrsConfigInfo drsConfig {
            get {
                return this.drsConfigField;
            }
            set {
                this.drsConfigField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("drsVmConfig")]
        public ClusterDrsVmConfigInfo[] drsVmConfig {
            get {
                return this.drsVmConfigField;
            }
            set {
                this.drsVmConfigField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("rule")]
        public ClusterRuleInfo[] rule {
            get {
                return this.ruleField;
            }
            set {
                this.ruleField = value;
            }
        }
        
        /// <remarks/>
        public ClusterDpmConfigInfo dpmConfigInfo {
            get {
                return this.dpmConfigInfoField;
            }
            set {
                this.dpmConfigInfoField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("dpmHostConfig")]
        public ClusterDpmHostConfigInfo[] dpmHostConfig {
            get {
                return this.dpmHostConfigField;
            }
            set {
                this.dpmHostConfigField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ClusterDpmConfigInfo : DynamicData {
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private DpmBehavior defaultDpmBehaviorField;
        
        private bool defaultDpmBehaviorFieldSpecified;
        
        private OptionValue[] optionField;
        
        /// <remarks/>
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DpmBehavior defaultDpmBehavior {
            get {
                return this.defaultDpmBehaviorField;
            }
            set {
                this.defaultDpmBehaviorField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool defaultDpmBehaviorSpecified {
            get {
                return this.defaultDpmBehaviorFieldSpecified;
            }
            set {
                this.defaultDpmBehaviorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("option")]
        public OptionValue[] option {
            get {
                return this.optionField;
            }
            set {
                this.optionField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ComputeResourceSummary : DynamicData {
        
        private int totalCpuField;
        
        private long totalMemoryField;
        
        private short numCpuCoresField;
        
        private short numCpuThreadsField;
        
        private int effectiveCpuField;
        
        private long effectiveMemoryField;
        
        private int numHostsField;
        
        private int numEffectiveHostsField;
        
        private ManagedEntityStatus overallStatusField;
        
        /// <remarks/>
        public int totalCpu {
            get {
                return this.totalCpuField;
            }
            set {
                this.totalCpuField = value;
            }
        }
        
        /// <remarks/>
        public long totalMemory {
            get {
                return this.totalMemoryField;
            }
            set {
                this.totalMemoryField = value;
            }
        }
        
        /// <remarks/>
        public short numCpuCores {
            get {
                return this.numCpuCoresField;
            }
            set {
                this.numCpuCoresField = value;
            }
        }
        
        /// <remarks/>
        public short numCpuThreads {
            get {
                return this.numCpuThreadsField;
            }
            set {
                this.numCpuThreadsField = value;
            }
        }
        
        /// <remarks/>
        public int effectiveCpu {
            get {
                return this.effectiveCpuField;
            }
            set {
                this.effectiveCpuField = value;
            }
        }
        
        /// <remarks/>
        public long effectiveMemory {
            get {
                return this.effectiveMemoryField;
            }
            set {
                this.effectiveMemoryField = value;
            }
        }
        
        /// <remarks/>
        public int numHosts {
            get {
                return this.numHostsField;
            }
            set {
                this.numHostsField = value;
            }
        }
        
        /// <remarks/>
        public int numEffectiveHosts {
            get {
                return this.numEffectiveHostsField;
            }
            set {
                this.numEffectiveHostsField = value;
            }
        }
        
        /// <remarks/>
        public ManagedEntityStatus overallStatus {
            get {
                return this.overallStatusField;
            }
            set {
                this.overallStatusField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ClusterComputeResourceSummary : ComputeResourceSummary {
        
        private int currentFailoverLevelField;
        
        private int numVmotionsField;
        
        /// <remarks/>
        public int currentFailoverLevel {
            get {
                return this.currentFailoverLevelField;
            }
            set {
                this.currentFailoverLevelField = value;
            }
        }
        
        /// <remarks/>
        public int numVmotions {
            get {
                return this.numVmotionsField;
            }
            set {
                this.numVmotionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Capability : DynamicData {
        
        private bool provisioningSupportedField;
        
        private bool multiHostSupportedField;
        
        private bool userShellAccessSupportedField;
        
        /// <remarks/>
        public bool provisioningSupported {
            get {
                return this.provisioningSupportedField;
            }
            set {
                this.provisioningSupportedField = value;
            }
        }
        
        /// <remarks/>
        public bool multiHostSupported {
            get {
                return this.multiHostSupportedField;
            }
            set {
                this.multiHostSupportedField = value;
            }
        }
        
        /// <remarks/>
        public bool userShellAccessSupported {
            get {
                return this.userShellAccessSupportedField;
            }
            set {
                this.userShellAccessSupportedField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AuthorizationDescription : DynamicData {
        
        private ElementDescription[] privilegeField;
        
        private ElementDescription[] privilegeGroupField;
        
        /// <remarks/>
        [XmlElementAttribute("privilege")]
        public ElementDescription[] privilege {
            get {
                return this.privilegeField;
            }
            set {
                this.privilegeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("privilegeGroup")]
        public ElementDescription[] privilegeGroup {
            get {
                return this.privilegeGroupField;
            }
            set {
                this.privilegeGroupField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateSet : DynamicData {
        
        private string versionField;
        
        private PropertyFilterUpdate[] filterSetField;
        
        /// <remarks/>
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("filterSet")]
        public PropertyFilterUpdate[] filterSet {
            get {
                return this.filterSetField;
            }
            set {
                this.filterSetField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PropertyFilterUpdate : DynamicData {
        
        private ManagedObjectReference filterField;
        
        private ObjectUpdate[] objectSetField;
        
        private MissingObject[] missingSetField;
        
        /// <remarks/>
        public ManagedObjectReference filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("objectSet")]
        public ObjectUpdate[] objectSet {
            get {
                return this.objectSetField;
            }
            set {
                this.objectSetField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("missingSet")]
        public MissingObject[] missingSet {
            get {
                return this.missingSetField;
            }
            set {
                this.missingSetField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ObjectUpdate : DynamicData {
        
        private ObjectUpdateKind kindField;
        
        private ManagedObjectReference objField;
        
        private PropertyChange[] changeSetField;
        
        private MissingProperty[] missingSetField;
        
        /// <remarks/>
        public ObjectUpdateKind kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }
        
        /// <remarks/>
        public ManagedObjectReference obj {
            get {
                return this.objField;
            }
            set {
                this.objField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("changeSet")]
        public PropertyChange[] changeSet {
            get {
                return this.changeSetField;
            }
            set {
                this.changeSetField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("missingSet")]
        public MissingProperty[] missingSet {
            get {
                return this.missingSetField;
            }
            set {
                this.missingSetField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PropertyChange : DynamicData {
        
        private string nameField;
        
        private PropertyChangeOp opField;
        
        private object valField;
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public PropertyChangeOp op {
            get {
                return this.opField;
            }
            set {
                this.opField = value;
            }
        }
        
        /// <remarks/>
        public object val {
            get {
                return this.valField;
            }
            set {
                this.valField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MissingProperty : DynamicData {
        
        private string pathField;
        
        private LocalizedMethodFault faultField;
        
        /// <remarks/>
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        /// <remarks/>
        public LocalizedMethodFault fault {
            get {
                return this.faultField;
            }
            set {
                this.faultField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MissingObject : DynamicData {
        
        private ManagedObjectReference objField;
        
        private LocalizedMethodFault faultField;
        
        /// <remarks/>
        public ManagedObjectReference obj {
            get {
                return this.objField;
            }
            set {
                this.objField = value;
            }
        }
        
        /// <remarks/>
        public LocalizedMethodFault fault {
            get {
                return this.faultField;
            }
            set {
                this.faultField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VirtualMachineConfigOptionDescriptor : DynamicData {
        
        private string keyField;
        
        private string descriptionField;
        
        private ManagedObjectReference[] hostField;
        
        /// <remarks/>
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("host")]
        public ManagedObjectReference[] host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostSnmpConfigSpec : DynamicData {
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string[] readOnlyCommunitiesField;
        
        private HostSnmpDestination[] trapTargetsField;
        
        /// <remarks/>
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("readOnlyCommunities")]
        public string[] readOnlyCommunities {
            get {
                return this.readOnlyCommunitiesField;
            }
            set {
                this.readOnlyCommunitiesField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("trapTargets")]
        public HostSnmpDestination[] trapTargets {
            get {
                return this.trapTargetsField;
            }
            set {
                this.trapTargetsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostSnmpDestination : DynamicData {
        
        private string hostNameField;
        
        private int portField;
        
        private string communityField;
        
        /// <remarks/>
        public string hostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        /// <remarks/>
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        public string community {
            get {
                return this.communityField;
            }
            set {
                this.communityField = value;
            }
        }
    }
}
