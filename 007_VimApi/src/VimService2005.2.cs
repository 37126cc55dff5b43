namespace VimApi {
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public event RelocateVM_TaskCompletedEventHandler RelocateVM_TaskCompleted;
        /// <remarks/>
        public event CloneVMCompletedEventHandler CloneVMCompleted;
        /// <remarks/>
        public event CloneVM_TaskCompletedEventHandler CloneVM_TaskCompleted;
        /// <remarks/>
        public event MarkAsTemplateCompletedEventHandler MarkAsTemplateCompleted;
        /// <remarks/>
        public event MarkAsVirtualMachineCompletedEventHandler MarkAsVirtualMachineCompleted;
        /// <remarks/>
        public event UnregisterVMCompletedEventHandler UnregisterVMCompleted;
        /// <remarks/>
        public event ResetGuestInformationCompletedEventHandler ResetGuestInformationCompleted;
        /// <remarks/>
        public event MountToolsInstallerCompletedEventHandler MountToolsInstallerCompleted;
        /// <remarks/>
        public event UnmountToolsInstallerCompletedEventHandler UnmountToolsInstallerCompleted;
        /// <remarks/>
        public event UpgradeToolsCompletedEventHandler UpgradeToolsCompleted;
        /// <remarks/>
        public event UpgradeTools_TaskCompletedEventHandler UpgradeTools_TaskCompleted;
        /// <remarks/>
        public event AcquireMksTicketCompletedEventHandler AcquireMksTicketCompleted;
        /// <remarks/>
        public event SetScreenResolutionCompletedEventHandler SetScreenResolutionCompleted;
        /// <remarks/>
        public event DefragmentAllDisksCompletedEventHandler DefragmentAllDisksCompleted;
        /// <remarks/>
        public event RemoveAlarmCompletedEventHandler RemoveAlarmCompleted;
        /// <remarks/>
        public event ReconfigureAlarmCompletedEventHandler ReconfigureAlarmCompleted;
        /// <remarks/>
        public event CreateAlarmCompletedEventHandler CreateAlarmCompleted;
        /// <remarks/>
        public event GetAlarmCompletedEventHandler GetAlarmCompleted;
        /// <remarks/>
        public event GetAlarmStateCompletedEventHandler GetAlarmStateCompleted;
        /// <remarks/>
        public event ReadNextEventsCompletedEventHandler ReadNextEventsCompleted;
        /// <remarks/>
        public event ReadPreviousEventsCompletedEventHandler ReadPreviousEventsCompleted;
        /// <remarks/>
        public event CreateCollectorForEventsCompletedEventHandler CreateCollectorForEventsCompleted;
        /// <remarks/>
        public event LogUserEventCompletedEventHandler LogUserEventCompleted;
        /// <remarks/>
        public event QueryEventsCompletedEventHandler QueryEventsCompleted;
        /// <remarks/>
        public event PostEventCompletedEventHandler PostEventCompleted;
        /// <remarks/>
        public event ReconfigureAutostartCompletedEventHandler ReconfigureAutostartCompleted;
        /// <remarks/>
        public event AutoStartPowerOnCompletedEventHandler AutoStartPowerOnCompleted;
        /// <remarks/>
        public event AutoStartPowerOffCompletedEventHandler AutoStartPowerOffCompleted;
        /// <remarks/>
        public event QueryBootDevicesCompletedEventHandler QueryBootDevicesCompleted;
        /// <remarks/>
        public event UpdateBootDeviceCompletedEventHandler UpdateBootDeviceCompleted;
        /// <remarks/>
        public event EnableHyperThreadingCompletedEventHandler EnableHyperThreadingCompleted;
        /// <remarks/>
        public event DisableHyperThreadingCompletedEventHandler DisableHyperThreadingCompleted;
        /// <remarks/>
        public event SearchDatastoreCompletedEventHandler SearchDatastoreCompleted;
        /// <remarks/>
        public event SearchDatastore_TaskCompletedEventHandler SearchDatastore_TaskCompleted;
        /// <remarks/>
        public event SearchDatastoreSubFoldersCompletedEventHandler SearchDatastoreSubFoldersCompleted;
        /// <remarks/>
        public event SearchDatastoreSubFolders_TaskCompletedEventHandler SearchDatastoreSubFolders_TaskCompleted;
        /// <remarks/>
        public event DeleteFileCompletedEventHandler DeleteFileCompleted;
        /// <remarks/>
        public event UpdateLocalSwapDatastoreCompletedEventHandler UpdateLocalSwapDatastoreCompleted;
        /// <remarks/>
        public event QueryAvailableDisksForVmfsCompletedEventHandler QueryAvailableDisksForVmfsCompleted;
        /// <remarks/>
        public event QueryVmfsDatastoreCreateOptionsCompletedEventHandler QueryVmfsDatastoreCreateOptionsCompleted;
        /// <remarks/>
        public event CreateVmfsDatastoreCompletedEventHandler CreateVmfsDatastoreCompleted;
        /// <remarks/>
        public event QueryVmfsDatastoreExtendOptionsCompletedEventHandler QueryVmfsDatastoreExtendOptionsCompleted;
        /// <remarks/>
        public event ExtendVmfsDatastoreCompletedEventHandler ExtendVmfsDatastoreCompleted;
        /// <remarks/>
        public event CreateNasDatastoreCompletedEventHandler CreateNasDatastoreCompleted;
        /// <remarks/>
        public event CreateLocalDatastoreCompletedEventHandler CreateLocalDatastoreCompleted;
        /// <remarks/>
        public event RemoveDatastoreCompletedEventHandler RemoveDatastoreCompleted;
        /// <remarks/>
        public event ConfigureDatastorePrincipalCompletedEventHandler ConfigureDatastorePrincipalCompleted;
        /// <remarks/>
        public event UpdateDateTimeConfigCompletedEventHandler UpdateDateTimeConfigCompleted;
        /// <remarks/>
        public event QueryAvailableTimeZonesCompletedEventHandler QueryAvailableTimeZonesCompleted;
        /// <remarks/>
        public event QueryDateTimeCompletedEventHandler QueryDateTimeCompleted;
        /// <remarks/>
        public event UpdateDateTimeCompletedEventHandler UpdateDateTimeCompleted;
        /// <remarks/>
        public event RefreshDateTimeSystemCompletedEventHandler RefreshDateTimeSystemCompleted;
        /// <remarks/>
        public event QueryAvailablePartitionCompletedEventHandler QueryAvailablePartitionCompleted;
        /// <remarks/>
        public event SelectActivePartitionCompletedEventHandler SelectActivePartitionCompleted;
        /// <remarks/>
        public event QueryPartitionCreateOptionsCompletedEventHandler QueryPartitionCreateOptionsCompleted;
        /// <remarks/>
        public event QueryPartitionCreateDescCompletedEventHandler QueryPartitionCreateDescCompleted;
        /// <remarks/>
        public event CreateDiagnosticPartitionCompletedEventHandler CreateDiagnosticPartitionCompleted;
        /// <remarks/>
        public event UpdateDefaultPolicyCompletedEventHandler UpdateDefaultPolicyCompleted;
        /// <remarks/>
        public event EnableRulesetCompletedEventHandler EnableRulesetCompleted;
        /// <remarks/>
        public event DisableRulesetCompletedEventHandler DisableRulesetCompleted;
        /// <remarks/>
        public event RefreshFirewallCompletedEventHandler RefreshFirewallCompleted;
        /// <remarks/>
        public event ResetFirmwareToFactoryDefaultsCompletedEventHandler ResetFirmwareToFactoryDefaultsCompleted;
        /// <remarks/>
        public event BackupFirmwareConfigurationCompletedEventHandler BackupFirmwareConfigurationCompleted;
        /// <remarks/>
        public event QueryFirmwareConfigUploadURLCompletedEventHandler QueryFirmwareConfigUploadURLCompleted;
        /// <remarks/>
        public event RestoreFirmwareConfigurationCompletedEventHandler RestoreFirmwareConfigurationCompleted;
        /// <remarks/>
        public event RefreshHealthStatusSystemCompletedEventHandler RefreshHealthStatusSystemCompleted;
        /// <remarks/>
        public event ResetSystemHealthInfoCompletedEventHandler ResetSystemHealthInfoCompleted;
        /// <remarks/>
        public event CreateUserCompletedEventHandler CreateUserCompleted;
        /// <remarks/>
        public event UpdateUserCompletedEventHandler UpdateUserCompleted;
        /// <remarks/>
        public event CreateGroupCompletedEventHandler CreateGroupCompleted;
        /// <remarks/>
        public event RemoveUserCompletedEventHandler RemoveUserCompleted;
        /// <remarks/>
        public event RemoveGroupCompletedEventHandler RemoveGroupCompleted;
    }
}
