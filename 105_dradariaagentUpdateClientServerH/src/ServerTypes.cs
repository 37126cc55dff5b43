// Data types of the central server's SOAP service (binding ServerMMSSoapBinding) that the client names. T_Data,
// T_Cooked, T_Config, T_ConfigMultiValue, T_ActionReport and T_CimData are the agent framework's (dradaria.agent.framework.serverproxy);
// the others carry no members here: nothing in the tree reads or fills their fields.
global using dradaria.agent.framework.serverproxy;

namespace dradaria.agent.UpdateClient.ServerHealActions
{
    [System.Serializable]
    public partial class T_AV1QuarantineTaskItem { }

    [System.Serializable]
    public partial class T_Acknowledge { }

    [System.Serializable]
    public partial class T_Action { }

    [System.Serializable]
    public partial class T_ActionModule { }

    [System.Serializable]
    public partial class T_ActivityResult { }

    [System.Serializable]
    public partial class T_Appliance { }

    [System.Serializable]
    public partial class T_ApplianceAction { }

    [System.Serializable]
    public partial class T_ApplianceRegistration { }

    [System.Serializable]
    public partial class T_AssetData { }

    [System.Serializable]
    public partial class T_AssetResendList { }

    [System.Serializable]
    public partial class T_CheckConfig { }

    [System.Serializable]
    public partial class T_Cim { }

    [System.Serializable]
    public partial class T_CimRecord { }

    [System.Serializable]
    public partial class T_ConfigValue { }

    [System.Serializable]
    public partial class T_CookedWithState { }

    [System.Serializable]
    public partial class T_DataWithState { }

    [System.Serializable]
    public partial class T_DeviceAssetDisco { }

    [System.Serializable]
    public partial class T_DiscoverService { }

    [System.Serializable]
    public partial class T_DiscoveryConfigProfile { }

    [System.Serializable]
    public partial class T_DiscoveryCredentials { }

    [System.Serializable]
    public partial class T_DiscoveryJobConfig { }

    [System.Serializable]
    public partial class T_DroneConfig { }

    [System.Serializable]
    public partial class T_DroneSchedule { }

    [System.Serializable]
    public partial class T_EventData { }

    [System.Serializable]
    public partial class T_EventDataRecord { }

    [System.Serializable]
    public partial class T_InterfaceData { }

    [System.Serializable]
    public partial class T_InterfaceJob { }

    [System.Serializable]
    public partial class T_KeyValuePair { }

    [System.Serializable]
    public partial class T_MIBOID { }

    [System.Serializable]
    public partial class T_MMS_AssetJob { }

    [System.Serializable]
    public partial class T_MMS_AssetJobTask { }

    [System.Serializable]
    public partial class T_MMS_Module { }

    [System.Serializable]
    public partial class T_ManagementTask { }

    [System.Serializable]
    public partial class T_Module { }

    [System.Serializable]
    public partial class T_NetworkAssetDiscovery { }

    [System.Serializable]
    public partial class T_NetworkBackupDiscovery { }

    [System.Serializable]
    public partial class T_NetworkData { }

    [System.Serializable]
    public partial class T_NetworkJob { }

    [System.Serializable]
    public partial class T_Parameter { }

    [System.Serializable]
    public partial class T_QuarantinedItem { }

    [System.Serializable]
    public partial class T_RemoteExecutionSchedule { }

    [System.Serializable]
    public partial class T_RemoteExecutionTask { }

    [System.Serializable]
    public partial class T_RemoteExecutionTaskFile { }

    [System.Serializable]
    public partial class T_RemoteExecutionTaskResult { }

    [System.Serializable]
    public partial class T_TargetConfig { }

    [System.Serializable]
    public partial class T_TaskConfig { }

    [System.Serializable]
    public partial class T_TaskConfig2 { }

    [System.Serializable]
    public partial class T_TasksStateStatusPriority { }

    [System.Serializable]
    public partial class T_ThresholdBasicConfiguration { }

    [System.Serializable]
    public partial class T_ThresholdConfiguration { }

    [System.Serializable]
    public partial class T_Update { }

    [System.Serializable]
    public partial class T_UpgradeStatusInfo { }
}
