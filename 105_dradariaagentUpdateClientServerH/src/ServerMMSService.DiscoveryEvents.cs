namespace dradaria.agent.UpdateClient.ServerHealActions {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_ActionModule))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_DroneSchedule))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_Module))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_Action))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_ApplianceAction))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_QuarantinedItem))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_TasksStateStatusPriority))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_ConfigMultiValue))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_AV1QuarantineTaskItem))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_ManagementTask))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_RemoteExecutionTaskResult))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_RemoteExecutionSchedule))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_TargetConfig))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_RemoteExecutionTaskFile))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_RemoteExecutionTask))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_ActivityResult))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_CookedWithState))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_DataWithState))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_EventData))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_ThresholdBasicConfiguration))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_ThresholdConfiguration))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_TaskConfig2))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_TaskConfig))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_Acknowledge))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_CheckConfig))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_ActionReport))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_Parameter))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_NetworkData))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_NetworkJob))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_MMS_Module))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_InterfaceData))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_InterfaceJob))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_Cooked))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_Data))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_DiscoveryJobConfig))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_Cim))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_AssetResendList))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_DiscoveryConfigProfile))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_MIBOID))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_DiscoverService))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_MMS_AssetJob))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_DiscoveryCredentials))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_NetworkBackupDiscovery))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_NetworkAssetDiscovery))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_CimRecord))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_CimData))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_KeyValuePair))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_Config))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_ConfigValue))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(T_EventDataRecord))]
    public partial class ServerMMSService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private AssetDiscoJobCountCompletedEventHandler AssetDiscoJobCountCompletedEvent;
        
        private AssetDiscoJobListCompletedEventHandler AssetDiscoJobListCompletedEvent;
        
        private PatchSubmitTableDataCompletedEventHandler PatchSubmitTableDataCompletedEvent;
        
        private AssetDiscoJobListNewCompletedEventHandler AssetDiscoJobListNewCompletedEvent;
        
        private AssetDiscoJobSubmitCompletedEventHandler AssetDiscoJobSubmitCompletedEvent;
        
        private AssetDiscoJobSubmit1CompletedEventHandler AssetDiscoJobSubmit1CompletedEvent;
        
        private AssetDiscoJobSubmit2CompletedEventHandler AssetDiscoJobSubmit2CompletedEvent;
        
        private DiscoveryJobCountCompletedEventHandler DiscoveryJobCountCompletedEvent;
        
        private DiscoveryJobListCompletedEventHandler DiscoveryJobListCompletedEvent;
        
        private DiscoveryJobSubmitCompletedEventHandler DiscoveryJobSubmitCompletedEvent;
        
        private DiscoveryModuleCountCompletedEventHandler DiscoveryModuleCountCompletedEvent;
        
        private DiscoveryModuleListCompletedEventHandler DiscoveryModuleListCompletedEvent;
        
        private DiscoveryModuleUpdateCompletedEventHandler DiscoveryModuleUpdateCompletedEvent;
        
        private DroneGetConfigCompletedEventHandler DroneGetConfigCompletedEvent;
        
        private DroneIsConfigRequiredCompletedEventHandler DroneIsConfigRequiredCompletedEvent;
        
        private DroneUpdateCompletedEventHandler DroneUpdateCompletedEvent;
        
        private InterfaceJobCountCompletedEventHandler InterfaceJobCountCompletedEvent;
        
        private InterfaceJobListCompletedEventHandler InterfaceJobListCompletedEvent;
        
        private InterfaceJobList1CompletedEventHandler InterfaceJobList1CompletedEvent;
        
        private InterfaceJobSubmitCompletedEventHandler InterfaceJobSubmitCompletedEvent;
        
        private ModuleCountCompletedEventHandler ModuleCountCompletedEvent;
        
        private ScanModuleCountCompletedEventHandler ScanModuleCountCompletedEvent;
        
        private ModuleListCompletedEventHandler ModuleListCompletedEvent;

        /// <remarks/>
        public event AssetDiscoJobCountCompletedEventHandler AssetDiscoJobCountCompleted {
            add { AssetDiscoJobCountCompletedEvent += value; }
            remove { AssetDiscoJobCountCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event AssetDiscoJobListCompletedEventHandler AssetDiscoJobListCompleted {
            add { AssetDiscoJobListCompletedEvent += value; }
            remove { AssetDiscoJobListCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event PatchSubmitTableDataCompletedEventHandler PatchSubmitTableDataCompleted {
            add { PatchSubmitTableDataCompletedEvent += value; }
            remove { PatchSubmitTableDataCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event AssetDiscoJobListNewCompletedEventHandler AssetDiscoJobListNewCompleted {
            add { AssetDiscoJobListNewCompletedEvent += value; }
            remove { AssetDiscoJobListNewCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event AssetDiscoJobSubmitCompletedEventHandler AssetDiscoJobSubmitCompleted {
            add { AssetDiscoJobSubmitCompletedEvent += value; }
            remove { AssetDiscoJobSubmitCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event AssetDiscoJobSubmit1CompletedEventHandler AssetDiscoJobSubmit1Completed {
            add { AssetDiscoJobSubmit1CompletedEvent += value; }
            remove { AssetDiscoJobSubmit1CompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event AssetDiscoJobSubmit2CompletedEventHandler AssetDiscoJobSubmit2Completed {
            add { AssetDiscoJobSubmit2CompletedEvent += value; }
            remove { AssetDiscoJobSubmit2CompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DiscoveryJobCountCompletedEventHandler DiscoveryJobCountCompleted {
            add { DiscoveryJobCountCompletedEvent += value; }
            remove { DiscoveryJobCountCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DiscoveryJobListCompletedEventHandler DiscoveryJobListCompleted {
            add { DiscoveryJobListCompletedEvent += value; }
            remove { DiscoveryJobListCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DiscoveryJobSubmitCompletedEventHandler DiscoveryJobSubmitCompleted {
            add { DiscoveryJobSubmitCompletedEvent += value; }
            remove { DiscoveryJobSubmitCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DiscoveryModuleCountCompletedEventHandler DiscoveryModuleCountCompleted {
            add { DiscoveryModuleCountCompletedEvent += value; }
            remove { DiscoveryModuleCountCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DiscoveryModuleListCompletedEventHandler DiscoveryModuleListCompleted {
            add { DiscoveryModuleListCompletedEvent += value; }
            remove { DiscoveryModuleListCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DiscoveryModuleUpdateCompletedEventHandler DiscoveryModuleUpdateCompleted {
            add { DiscoveryModuleUpdateCompletedEvent += value; }
            remove { DiscoveryModuleUpdateCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DroneGetConfigCompletedEventHandler DroneGetConfigCompleted {
            add { DroneGetConfigCompletedEvent += value; }
            remove { DroneGetConfigCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DroneIsConfigRequiredCompletedEventHandler DroneIsConfigRequiredCompleted {
            add { DroneIsConfigRequiredCompletedEvent += value; }
            remove { DroneIsConfigRequiredCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DroneUpdateCompletedEventHandler DroneUpdateCompleted {
            add { DroneUpdateCompletedEvent += value; }
            remove { DroneUpdateCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event InterfaceJobCountCompletedEventHandler InterfaceJobCountCompleted {
            add { InterfaceJobCountCompletedEvent += value; }
            remove { InterfaceJobCountCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event InterfaceJobListCompletedEventHandler InterfaceJobListCompleted {
            add { InterfaceJobListCompletedEvent += value; }
            remove { InterfaceJobListCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event InterfaceJobList1CompletedEventHandler InterfaceJobList1Completed {
            add { InterfaceJobList1CompletedEvent += value; }
            remove { InterfaceJobList1CompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event InterfaceJobSubmitCompletedEventHandler InterfaceJobSubmitCompleted {
            add { InterfaceJobSubmitCompletedEvent += value; }
            remove { InterfaceJobSubmitCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event ModuleCountCompletedEventHandler ModuleCountCompleted {
            add { ModuleCountCompletedEvent += value; }
            remove { ModuleCountCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event ScanModuleCountCompletedEventHandler ScanModuleCountCompleted {
            add { ScanModuleCountCompletedEvent += value; }
            remove { ScanModuleCountCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event ModuleListCompletedEventHandler ModuleListCompleted {
            add { ModuleListCompletedEvent += value; }
            remove { ModuleListCompletedEvent -= value; }
        }
    }
}
