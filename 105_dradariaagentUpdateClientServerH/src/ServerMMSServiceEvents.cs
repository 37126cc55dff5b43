// The completion delegates and event arguments of ServerMMSService's *Async calls (wsdl boilerplate): each property
// reads the call's results in order, the return value first, then the out parameters.
namespace dradaria.agent.UpdateClient.ServerHealActions
{
    // Subscriber lists of the events that ServerMMSService declares with their own add and remove accessors.
    public partial class ServerMMSService
    {
        private ModuleListAllCompletedEventHandler ModuleListAllCompletedEvent;
        private ScanModuleListCompletedEventHandler ScanModuleListCompletedEvent;
        private ModuleUpdateCompletedEventHandler ModuleUpdateCompletedEvent;
        private ScanModuleUpdateCompletedEventHandler ScanModuleUpdateCompletedEvent;
        private NetworkJobCountCompletedEventHandler NetworkJobCountCompletedEvent;
        private NetworkJobListCompletedEventHandler NetworkJobListCompletedEvent;
        private NetworkJobSubmitCompletedEventHandler NetworkJobSubmitCompletedEvent;
        private RemediationActionCountCompletedEventHandler RemediationActionCountCompletedEvent;
        private RemediationActionListCompletedEventHandler RemediationActionListCompletedEvent;
        private RemediationActionReportCompletedEventHandler RemediationActionReportCompletedEvent;
        private SessionHelloCompletedEventHandler SessionHelloCompletedEvent;
        private SessionHello1CompletedEventHandler SessionHello1CompletedEvent;
        private SessionHello2CompletedEventHandler SessionHello2CompletedEvent;
        private SessionQuitCompletedEventHandler SessionQuitCompletedEvent;
        private SystemIsConfigRequiredCompletedEventHandler SystemIsConfigRequiredCompletedEvent;
        private ApplianceCheckConfigCompletedEventHandler ApplianceCheckConfigCompletedEvent;
        private ApplianceCheckConfig2CompletedEventHandler ApplianceCheckConfig2CompletedEvent;
        private TaskAcknowledgeCompletedEventHandler TaskAcknowledgeCompletedEvent;
        private TaskCountCompletedEventHandler TaskCountCompletedEvent;
        private TaskListCompletedEventHandler TaskListCompletedEvent;
        private TaskListWithThresholdCompletedEventHandler TaskListWithThresholdCompletedEvent;
        private TaskSubmitCompletedEventHandler TaskSubmitCompletedEvent;
        private TaskSubmit1CompletedEventHandler TaskSubmit1CompletedEvent;
        private RemoteExecutionTaskCountCompletedEventHandler RemoteExecutionTaskCountCompletedEvent;
    }

    public delegate void ActionModuleCountCompletedEventHandler(object sender, ActionModuleCountCompletedEventArgs e);
    public delegate void ActionModuleListCompletedEventHandler(object sender, ActionModuleListCompletedEventArgs e);
    public delegate void ActionModuleUpdateCompletedEventHandler(object sender, ActionModuleUpdateCompletedEventArgs e);
    public delegate void AgentInstallerCheckCompletedEventHandler(object sender, AgentInstallerCheckCompletedEventArgs e);
    public delegate void AgentInstallerCheck1CompletedEventHandler(object sender, AgentInstallerCheck1CompletedEventArgs e);
    public delegate void ApplianceActionUpdateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ApplianceCheckConfigCompletedEventHandler(object sender, ApplianceCheckConfigCompletedEventArgs e);
    public delegate void ApplianceCheckConfig2CompletedEventHandler(object sender, ApplianceCheckConfig2CompletedEventArgs e);
    public delegate void ApplianceConfigCompletedEventHandler(object sender, ApplianceConfigCompletedEventArgs e);
    public delegate void ApplianceGetConfigCompletedEventHandler(object sender, ApplianceGetConfigCompletedEventArgs e);
    public delegate void ApplianceGetConfig1CompletedEventHandler(object sender, ApplianceGetConfig1CompletedEventArgs e);
    public delegate void ApplianceLogSubmitCompletedEventHandler(object sender, ApplianceLogSubmitCompletedEventArgs e);
    public delegate void AppliancePingCompletedEventHandler(object sender, AppliancePingCompletedEventArgs e);
    public delegate void ApplianceRegistrationCompletedEventHandler(object sender, ApplianceRegistrationCompletedEventArgs e);
    public delegate void ApplianceRestartedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ApplianceUpgradeStatusSendCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void AssetDiscoJobCountCompletedEventHandler(object sender, AssetDiscoJobCountCompletedEventArgs e);
    public delegate void AssetDiscoJobListCompletedEventHandler(object sender, AssetDiscoJobListCompletedEventArgs e);
    public delegate void AssetDiscoJobListNewCompletedEventHandler(object sender, AssetDiscoJobListNewCompletedEventArgs e);
    public delegate void AssetDiscoJobSubmitCompletedEventHandler(object sender, AssetDiscoJobSubmitCompletedEventArgs e);
    public delegate void AssetDiscoJobSubmit1CompletedEventHandler(object sender, AssetDiscoJobSubmit1CompletedEventArgs e);
    public delegate void AssetDiscoJobSubmit2CompletedEventHandler(object sender, AssetDiscoJobSubmit2CompletedEventArgs e);
    public delegate void AssetDiscoSimplifiedInfoSubmitCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void CheckAssetJobOrTaskValidityCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ComponentStatusUpdateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void DiscoveryJobCountCompletedEventHandler(object sender, DiscoveryJobCountCompletedEventArgs e);
    public delegate void DiscoveryJobListCompletedEventHandler(object sender, DiscoveryJobListCompletedEventArgs e);
    public delegate void DiscoveryJobSubmitCompletedEventHandler(object sender, DiscoveryJobSubmitCompletedEventArgs e);
    public delegate void DiscoveryModuleCountCompletedEventHandler(object sender, DiscoveryModuleCountCompletedEventArgs e);
    public delegate void DiscoveryModuleListCompletedEventHandler(object sender, DiscoveryModuleListCompletedEventArgs e);
    public delegate void DiscoveryModuleUpdateCompletedEventHandler(object sender, DiscoveryModuleUpdateCompletedEventArgs e);
    public delegate void DroneGetConfigCompletedEventHandler(object sender, DroneGetConfigCompletedEventArgs e);
    public delegate void DroneIsConfigRequiredCompletedEventHandler(object sender, DroneIsConfigRequiredCompletedEventArgs e);
    public delegate void DroneUpdateCompletedEventHandler(object sender, DroneUpdateCompletedEventArgs e);
    public delegate void EventDataSubmitCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetTaskStateStatusPriorityCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void InterfaceJobCountCompletedEventHandler(object sender, InterfaceJobCountCompletedEventArgs e);
    public delegate void InterfaceJobListCompletedEventHandler(object sender, InterfaceJobListCompletedEventArgs e);
    public delegate void InterfaceJobList1CompletedEventHandler(object sender, InterfaceJobList1CompletedEventArgs e);
    public delegate void InterfaceJobSubmitCompletedEventHandler(object sender, InterfaceJobSubmitCompletedEventArgs e);
    public delegate void KeepAliveCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void MaintActionGetCompletedEventHandler(object sender, MaintActionGetCompletedEventArgs e);
    public delegate void ManagementTaskListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ModuleCountCompletedEventHandler(object sender, ModuleCountCompletedEventArgs e);
    public delegate void ModuleListCompletedEventHandler(object sender, ModuleListCompletedEventArgs e);
    public delegate void ModuleListAllCompletedEventHandler(object sender, ModuleListAllCompletedEventArgs e);
    public delegate void ModuleUpdateCompletedEventHandler(object sender, ModuleUpdateCompletedEventArgs e);
    public delegate void NetworkJobCountCompletedEventHandler(object sender, NetworkJobCountCompletedEventArgs e);
    public delegate void NetworkJobListCompletedEventHandler(object sender, NetworkJobListCompletedEventArgs e);
    public delegate void NetworkJobSubmitCompletedEventHandler(object sender, NetworkJobSubmitCompletedEventArgs e);
    public delegate void PatchSubmitTableDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void QuarantinedItemsSubmitCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RemediationActionCountCompletedEventHandler(object sender, RemediationActionCountCompletedEventArgs e);
    public delegate void RemediationActionListCompletedEventHandler(object sender, RemediationActionListCompletedEventArgs e);
    public delegate void RemediationActionReportCompletedEventHandler(object sender, RemediationActionReportCompletedEventArgs e);
    public delegate void RemoteExecutionTaskCountCompletedEventHandler(object sender, RemoteExecutionTaskCountCompletedEventArgs e);
    public delegate void RemoteExecutionTaskListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RemoteExecutionTaskSubmitCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void ScanModuleCountCompletedEventHandler(object sender, ScanModuleCountCompletedEventArgs e);
    public delegate void ScanModuleListCompletedEventHandler(object sender, ScanModuleListCompletedEventArgs e);
    public delegate void ScanModuleUpdateCompletedEventHandler(object sender, ScanModuleUpdateCompletedEventArgs e);
    public delegate void SessionHelloCompletedEventHandler(object sender, SessionHelloCompletedEventArgs e);
    public delegate void SessionHello1CompletedEventHandler(object sender, SessionHello1CompletedEventArgs e);
    public delegate void SessionHello2CompletedEventHandler(object sender, SessionHello2CompletedEventArgs e);
    public delegate void SessionQuitCompletedEventHandler(object sender, SessionQuitCompletedEventArgs e);
    public delegate void SystemIsConfigRequiredCompletedEventHandler(object sender, SystemIsConfigRequiredCompletedEventArgs e);
    public delegate void TaskAcknowledgeCompletedEventHandler(object sender, TaskAcknowledgeCompletedEventArgs e);
    public delegate void TaskCountCompletedEventHandler(object sender, TaskCountCompletedEventArgs e);
    public delegate void TaskListCompletedEventHandler(object sender, TaskListCompletedEventArgs e);
    public delegate void TaskListWithThresholdCompletedEventHandler(object sender, TaskListWithThresholdCompletedEventArgs e);
    public delegate void TaskSubmitCompletedEventHandler(object sender, TaskSubmitCompletedEventArgs e);
    public delegate void TaskSubmit1CompletedEventHandler(object sender, TaskSubmit1CompletedEventArgs e);

    public partial class ActionModuleCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ActionModuleCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class ActionModuleListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ActionModuleListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_ActionModule[] Result { get { this.RaiseExceptionIfNecessary(); return ((T_ActionModule[])(this.results[0])); } }

        public int Count { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[1])); } }
    }

    public partial class ActionModuleUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ActionModuleUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_Update Result { get { this.RaiseExceptionIfNecessary(); return ((T_Update)(this.results[0])); } }
    }

    public partial class AgentInstallerCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AgentInstallerCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class AgentInstallerCheck1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AgentInstallerCheck1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class ApplianceCheckConfigCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ApplianceCheckConfigCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_KeyValuePair[] Result { get { this.RaiseExceptionIfNecessary(); return ((T_KeyValuePair[])(this.results[0])); } }
    }

    public partial class ApplianceCheckConfig2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ApplianceCheckConfig2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_CheckConfig[] Result { get { this.RaiseExceptionIfNecessary(); return ((T_CheckConfig[])(this.results[0])); } }
    }

    public partial class ApplianceConfigCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ApplianceConfigCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_Appliance Appliance { get { this.RaiseExceptionIfNecessary(); return ((T_Appliance)(this.results[0])); } }

        public T_ConfigValue[] Options { get { this.RaiseExceptionIfNecessary(); return ((T_ConfigValue[])(this.results[1])); } }
    }

    public partial class ApplianceGetConfigCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ApplianceGetConfigCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_Config[] Result { get { this.RaiseExceptionIfNecessary(); return ((T_Config[])(this.results[0])); } }
    }

    public partial class ApplianceGetConfig1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ApplianceGetConfig1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_Config[] Result { get { this.RaiseExceptionIfNecessary(); return ((T_Config[])(this.results[0])); } }
    }

    public partial class ApplianceLogSubmitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ApplianceLogSubmitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Msg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class AppliancePingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AppliancePingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class ApplianceRegistrationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ApplianceRegistrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        public string Msg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }

    public partial class AssetDiscoJobCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AssetDiscoJobCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class AssetDiscoJobListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AssetDiscoJobListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_MMS_AssetJob[] Result { get { this.RaiseExceptionIfNecessary(); return ((T_MMS_AssetJob[])(this.results[0])); } }

        public int Count { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[1])); } }
    }

    public partial class AssetDiscoJobListNewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AssetDiscoJobListNewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_MMS_AssetJobTask[] Result { get { this.RaiseExceptionIfNecessary(); return ((T_MMS_AssetJobTask[])(this.results[0])); } }

        public int Count { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[1])); } }
    }

    public partial class AssetDiscoJobSubmitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AssetDiscoJobSubmitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_AssetResendList[] Result { get { this.RaiseExceptionIfNecessary(); return ((T_AssetResendList[])(this.results[0])); } }
    }

    public partial class AssetDiscoJobSubmit1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AssetDiscoJobSubmit1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        public T_AssetResendList[] resendList { get { this.RaiseExceptionIfNecessary(); return ((T_AssetResendList[])(this.results[1])); } }
    }

    public partial class AssetDiscoJobSubmit2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AssetDiscoJobSubmit2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        public bool InvalidJob { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }

        public string Msg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[2])); } }
    }

    public partial class DiscoveryJobCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DiscoveryJobCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class DiscoveryJobListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DiscoveryJobListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_DiscoveryJobConfig[] DiscoveryJobConfigs { get { this.RaiseExceptionIfNecessary(); return ((T_DiscoveryJobConfig[])(this.results[0])); } }

        public int Count { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[1])); } }
    }

    public partial class DiscoveryJobSubmitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DiscoveryJobSubmitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Msg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }

        public int[] InvalidDiscoJobList { get { this.RaiseExceptionIfNecessary(); return ((int[])(this.results[1])); } }

        public int[] MalformedDiscoJobList { get { this.RaiseExceptionIfNecessary(); return ((int[])(this.results[2])); } }
    }

    public partial class DiscoveryModuleCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DiscoveryModuleCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class DiscoveryModuleListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DiscoveryModuleListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_Module[] Result { get { this.RaiseExceptionIfNecessary(); return ((T_Module[])(this.results[0])); } }
    }

    public partial class DiscoveryModuleUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DiscoveryModuleUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_Update Result { get { this.RaiseExceptionIfNecessary(); return ((T_Update)(this.results[0])); } }
    }

    public partial class DroneGetConfigCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DroneGetConfigCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_DroneConfig Result { get { this.RaiseExceptionIfNecessary(); return ((T_DroneConfig)(this.results[0])); } }
    }

    public partial class DroneIsConfigRequiredCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DroneIsConfigRequiredCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    public partial class DroneUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DroneUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class InterfaceJobCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal InterfaceJobCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class InterfaceJobListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal InterfaceJobListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_InterfaceJob[] Result { get { this.RaiseExceptionIfNecessary(); return ((T_InterfaceJob[])(this.results[0])); } }

        public int Count { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[1])); } }
    }

    public partial class InterfaceJobList1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal InterfaceJobList1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_InterfaceJob[] Result { get { this.RaiseExceptionIfNecessary(); return ((T_InterfaceJob[])(this.results[0])); } }

        public int Count { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[1])); } }
    }

    public partial class InterfaceJobSubmitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal InterfaceJobSubmitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int[] Result { get { this.RaiseExceptionIfNecessary(); return ((int[])(this.results[0])); } }

        public int[] MalformedTaskList { get { this.RaiseExceptionIfNecessary(); return ((int[])(this.results[1])); } }

        public string Msg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[2])); } }
    }

    public partial class MaintActionGetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal MaintActionGetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string[] Result { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); } }
    }

    public partial class ModuleCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ModuleCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Count { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class ModuleListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ModuleListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_Module[] ModuleArray { get { this.RaiseExceptionIfNecessary(); return ((T_Module[])(this.results[0])); } }
    }

    public partial class ModuleListAllCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ModuleListAllCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_MMS_Module[] ModuleArray { get { this.RaiseExceptionIfNecessary(); return ((T_MMS_Module[])(this.results[0])); } }
    }

    public partial class ModuleUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ModuleUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_Update Update { get { this.RaiseExceptionIfNecessary(); return ((T_Update)(this.results[0])); } }
    }

    public partial class NetworkJobCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal NetworkJobCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class NetworkJobListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal NetworkJobListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_NetworkJob[] Result { get { this.RaiseExceptionIfNecessary(); return ((T_NetworkJob[])(this.results[0])); } }

        public int Count { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[1])); } }
    }

    public partial class NetworkJobSubmitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal NetworkJobSubmitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int[] Result { get { this.RaiseExceptionIfNecessary(); return ((int[])(this.results[0])); } }

        public int[] MalformedTaskList { get { this.RaiseExceptionIfNecessary(); return ((int[])(this.results[1])); } }

        public string Msg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[2])); } }
    }

    public partial class RemediationActionCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal RemediationActionCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class RemediationActionListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal RemediationActionListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_Action[] Result { get { this.RaiseExceptionIfNecessary(); return ((T_Action[])(this.results[0])); } }

        public int Count { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[1])); } }
    }

    public partial class RemediationActionReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal RemediationActionReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class RemoteExecutionTaskCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal RemoteExecutionTaskCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class ScanModuleCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ScanModuleCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Count { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class ScanModuleListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ScanModuleListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_Module[] ModuleArray { get { this.RaiseExceptionIfNecessary(); return ((T_Module[])(this.results[0])); } }
    }

    public partial class ScanModuleUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ScanModuleUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public T_Update Update { get { this.RaiseExceptionIfNecessary(); return ((T_Update)(this.results[0])); } }
    }

    public partial class SessionHelloCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal SessionHelloCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int SessionID { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class SessionHello1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal SessionHello1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int SessionID { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class SessionHello2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal SessionHello2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int SessionID { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class SessionQuitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal SessionQuitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Msg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class SystemIsConfigRequiredCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal SystemIsConfigRequiredCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Appliance { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        public bool ScanModule { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }

        public bool ScanTask { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[2])); } }

        public bool Reload { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[3])); } }

        public bool Job { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[4])); } }

        public bool ActionModule { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[5])); } }

        public bool ActionTask { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[6])); } }

        public bool DiscoveryModule { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[7])); } }

        public bool DiscoveryJob { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[8])); } }

        public bool RemoteExecutionTask { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[9])); } }
    }

    public partial class TaskAcknowledgeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal TaskAcknowledgeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Msg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }

        public int[] InvalidTasks { get { this.RaiseExceptionIfNecessary(); return ((int[])(this.results[1])); } }
    }

    public partial class TaskCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal TaskCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Count { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }

    public partial class TaskListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal TaskListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Count { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        public T_TaskConfig[] TaskConfig { get { this.RaiseExceptionIfNecessary(); return ((T_TaskConfig[])(this.results[1])); } }
    }

    public partial class TaskListWithThresholdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal TaskListWithThresholdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Count { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        public T_TaskConfig2[] TaskConfig { get { this.RaiseExceptionIfNecessary(); return ((T_TaskConfig2[])(this.results[1])); } }
    }

    public partial class TaskSubmitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal TaskSubmitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Msg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }

        public int[] InvalidTasks { get { this.RaiseExceptionIfNecessary(); return ((int[])(this.results[1])); } }

        public int[] MalformedTasks { get { this.RaiseExceptionIfNecessary(); return ((int[])(this.results[2])); } }
    }

    public partial class TaskSubmit1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal TaskSubmit1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Msg { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }

        public int[] InvalidTasks { get { this.RaiseExceptionIfNecessary(); return ((int[])(this.results[1])); } }

        public int[] MalformedTasks { get { this.RaiseExceptionIfNecessary(); return ((int[])(this.results[2])); } }
    }
}
