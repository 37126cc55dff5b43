namespace VimApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="VimBinding", Namespace="urn:vim25")]
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback DestroyPropertyFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetrievePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckForUpdatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback WaitForUpdatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelWaitForUpdatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddAuthorizationRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAuthorizationRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAuthorizationRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback MergePermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetrieveRolePermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetrieveEntityPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetrieveAllPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetEntityPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetEntityPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveEntityPermissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigureClusterOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigureCluster_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApplyRecommendationOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecommendHostsForVmOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddHost_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveIntoOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveInto_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveHostIntoOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveHostInto_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefreshRecommendationOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigureComputeResourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigureComputeResource_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCustomFieldDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveCustomFieldDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameCustomFieldDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoesCustomizationSpecExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomizationSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCustomizationSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback OverwriteCustomizationSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCustomizationSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback DuplicateCustomizationSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameCustomizationSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback CustomizationSpecItemToXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback XmlToCustomizationSpecItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckCustomizationResourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryConnectionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback PowerOnMultiVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback PowerOnMultiVM_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameDatastoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefreshDatastoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback DestroyDatastoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryDescriptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback BrowseDiagnosticLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenerateLogBundlesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenerateLogBundles_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryConfigOptionDescriptorOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryConfigOptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryConfigTargetOperationCompleted;
        
        private System.Threading.SendOrPostCallback setCustomValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnregisterExtensionOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindExtensionOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterExtensionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateExtensionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPublicKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPublicKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveDatastoreFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveDatastoreFile_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyDatastoreFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyDatastoreFile_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDatastoreFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDatastoreFile_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakeDirectoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveIntoFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveIntoFolder_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateVM_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterVM_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateClusterOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateClusterExOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddStandaloneHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddStandaloneHost_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateDatacenterOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnregisterAndDestroyOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnregisterAndDestroy_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCollectorPageSizeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RewindCollectorOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetCollectorOperationCompleted;
        
        private System.Threading.SendOrPostCallback DestroyCollectorOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryHostConnectionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSystemResourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconnectHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconnectHost_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DisconnectHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback DisconnectHost_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnterMaintenanceModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnterMaintenanceMode_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExitMaintenanceModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExitMaintenanceMode_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RebootHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback RebootHost_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ShutdownHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback ShutdownHost_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback PowerDownHostToStandByOperationCompleted;
        
        private System.Threading.SendOrPostCallback PowerDownHostToStandBy_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback PowerUpHostFromStandByOperationCompleted;
        
        private System.Threading.SendOrPostCallback PowerUpHostFromStandBy_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryMemoryOverheadOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryMemoryOverheadExOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigureHostForDASOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigureHostForDAS_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFlagsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AcquireCimServicesTicketOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuerySupportedFeaturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryLicenseSourceAvailabilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryLicenseUsageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetLicenseEditionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckLicenseFeatureOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnableFeatureOperationCompleted;
        
        private System.Threading.SendOrPostCallback DisableFeatureOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfigureLicenseSourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameOperationCompleted;
        
        private System.Threading.SendOrPostCallback Rename_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DestroyOperationCompleted;
        
        private System.Threading.SendOrPostCallback Destroy_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DestroyNetworkOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryPerfProviderSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryAvailablePerfMetricOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryPerfCounterOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryPerfCounterByLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryPerfOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryPerfCompositeOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreatePerfIntervalOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemovePerfIntervalOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePerfIntervalOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveIntoResourcePoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateChildResourceConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateResourcePoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback DestroyChildrenOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindByUuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindByDatastorePathOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindByDnsNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindByIpOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindByInventoryPathOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindChildOperationCompleted;
        
        private System.Threading.SendOrPostCallback CurrentTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetrieveServiceContentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateMigrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryVMotionCompatibilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetrieveProductComponentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateServiceMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginBySSPIOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback AcquireLocalTicketOperationCompleted;
        
        private System.Threading.SendOrPostCallback TerminateSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetLocaleOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImpersonateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback SessionIsActiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateProgressOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTaskStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadNextTasksOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadPreviousTasksOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCollectorForTasksOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetrieveUserGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateVirtualDiskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateVirtualDisk_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteVirtualDiskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteVirtualDisk_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveVirtualDiskOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveVirtualDisk_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyVirtualDiskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyVirtualDisk_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExtendVirtualDiskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExtendVirtualDisk_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryVirtualDiskFragmentationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DefragmentVirtualDiskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DefragmentVirtualDisk_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ShrinkVirtualDiskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ShrinkVirtualDisk_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback InflateVirtualDiskOperationCompleted;
        
        private System.Threading.SendOrPostCallback InflateVirtualDisk_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZeroFillVirtualDiskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZeroFillVirtualDisk_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetVirtualDiskUuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryVirtualDiskUuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryVirtualDiskGeometryOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateSnapshotOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateSnapshot_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RevertToCurrentSnapshotOperationCompleted;
        
        private System.Threading.SendOrPostCallback RevertToCurrentSnapshot_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAllSnapshotsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAllSnapshots_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigVM_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpgradeVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpgradeVM_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback PowerOnVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback PowerOnVM_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback PowerOffVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback PowerOffVM_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback SuspendVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback SuspendVM_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetVM_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ShutdownGuestOperationCompleted;
        
        private System.Threading.SendOrPostCallback RebootGuestOperationCompleted;
        
        private System.Threading.SendOrPostCallback StandbyGuestOperationCompleted;
        
        private System.Threading.SendOrPostCallback AnswerVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback CustomizeVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback CustomizeVM_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckCustomizationSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback MigrateVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback MigrateVM_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RelocateVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback RelocateVM_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CloneVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback CloneVM_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback MarkAsTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback MarkAsVirtualMachineOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnregisterVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetGuestInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback MountToolsInstallerOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnmountToolsInstallerOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpgradeToolsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpgradeTools_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback AcquireMksTicketOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetScreenResolutionOperationCompleted;
        
        private System.Threading.SendOrPostCallback DefragmentAllDisksOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAlarmOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigureAlarmOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateAlarmOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAlarmOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAlarmStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadNextEventsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadPreviousEventsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCollectorForEventsOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogUserEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryEventsOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigureAutostartOperationCompleted;
        
        private System.Threading.SendOrPostCallback AutoStartPowerOnOperationCompleted;
        
        private System.Threading.SendOrPostCallback AutoStartPowerOffOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryBootDevicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBootDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnableHyperThreadingOperationCompleted;
        
        private System.Threading.SendOrPostCallback DisableHyperThreadingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchDatastoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchDatastore_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchDatastoreSubFoldersOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchDatastoreSubFolders_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLocalSwapDatastoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryAvailableDisksForVmfsOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryVmfsDatastoreCreateOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateVmfsDatastoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryVmfsDatastoreExtendOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExtendVmfsDatastoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateNasDatastoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateLocalDatastoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveDatastoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfigureDatastorePrincipalOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDateTimeConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryAvailableTimeZonesOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryDateTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDateTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefreshDateTimeSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryAvailablePartitionOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelectActivePartitionOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryPartitionCreateOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryPartitionCreateDescOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateDiagnosticPartitionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDefaultPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnableRulesetOperationCompleted;
        
        private System.Threading.SendOrPostCallback DisableRulesetOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefreshFirewallOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetFirmwareToFactoryDefaultsOperationCompleted;
        
        private System.Threading.SendOrPostCallback BackupFirmwareConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryFirmwareConfigUploadURLOperationCompleted;
        
        private System.Threading.SendOrPostCallback RestoreFirmwareConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefreshHealthStatusSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetSystemHealthInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback AssignUserToGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnassignUserFromGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigureServiceConsoleReservationOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigureVirtualMachineReservationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateNetworkConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDnsConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateIpRouteConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateConsoleIpRouteConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddVirtualSwitchOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveVirtualSwitchOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateVirtualSwitchOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddPortGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemovePortGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePortGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePhysicalNicLinkSpeedOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryNetworkHintOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddVirtualNicOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveVirtualNicOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateVirtualNicOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddServiceConsoleVirtualNicOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveServiceConsoleVirtualNicOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateServiceConsoleVirtualNicOperationCompleted;
        
        private System.Threading.SendOrPostCallback RestartServiceConsoleVirtualNicOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefreshNetworkSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScanHostPatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScanHostPatch_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback InstallHostPatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback InstallHostPatch_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateServicePolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback StartServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback StopServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback RestartServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback UninstallServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefreshServicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigureSnmpAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendTestNotificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetrieveDiskPartitionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ComputeDiskPartitionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDiskPartitionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback FormatVmfsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RescanVmfsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AttachVmfsExtentOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpgradeVmfsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpgradeVmLayoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback RescanHbaOperationCompleted;
        
        private System.Threading.SendOrPostCallback RescanAllHbaOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSoftwareInternetScsiEnabledOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInternetScsiDiscoveryPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInternetScsiAuthenticationPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInternetScsiIPPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInternetScsiNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInternetScsiAliasOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddInternetScsiSendTargetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveInternetScsiSendTargetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddInternetScsiStaticTargetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveInternetScsiStaticTargetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnableMultipathPathOperationCompleted;
        
        private System.Threading.SendOrPostCallback DisableMultipathPathOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMultipathLunPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefreshStorageSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateIpConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelectVnicOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeselectVnicOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveScheduledTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconfigureScheduledTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RunScheduledTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateScheduledTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetrieveEntityScheduledTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback OpenInventoryViewFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback CloseInventoryViewFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ModifyListViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetListViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetListViewFromViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback DestroyViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateInventoryViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateContainerViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateListViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateListViewFromViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback RevertToSnapshotOperationCompleted;
        
        private System.Threading.SendOrPostCallback RevertToSnapshot_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveSnapshotOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveSnapshot_TaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameSnapshotOperationCompleted;
        
        /// <remarks/>
        public event DestroyPropertyFilterCompletedEventHandler DestroyPropertyFilterCompleted;
        
        /// <remarks/>
        public event CreateFilterCompletedEventHandler CreateFilterCompleted;
        
        /// <remarks/>
        public event RetrievePropertiesCompletedEventHandler RetrievePropertiesCompleted;
        
        /// <remarks/>
        public event CheckForUpdatesCompletedEventHandler CheckForUpdatesCompleted;
        
        /// <remarks/>
        public event WaitForUpdatesCompletedEventHandler WaitForUpdatesCompleted;
        
        /// <remarks/>
        public event CancelWaitForUpdatesCompletedEventHandler CancelWaitForUpdatesCompleted;
        
        /// <remarks/>
        public event AddAuthorizationRoleCompletedEventHandler AddAuthorizationRoleCompleted;
        
        /// <remarks/>
        public event RemoveAuthorizationRoleCompletedEventHandler RemoveAuthorizationRoleCompleted;
        
        /// <remarks/>
        public event UpdateAuthorizationRoleCompletedEventHandler UpdateAuthorizationRoleCompleted;
        
        /// <remarks/>
        public event MergePermissionsCompletedEventHandler MergePermissionsCompleted;
        
        /// <remarks/>
        public event RetrieveRolePermissionsCompletedEventHandler RetrieveRolePermissionsCompleted;
        
        /// <remarks/>
        public event RetrieveEntityPermissionsCompletedEventHandler RetrieveEntityPermissionsCompleted;
        
        /// <remarks/>
        public event RetrieveAllPermissionsCompletedEventHandler RetrieveAllPermissionsCompleted;
        
        /// <remarks/>
        public event SetEntityPermissionsCompletedEventHandler SetEntityPermissionsCompleted;
        
        /// <remarks/>
        public event ResetEntityPermissionsCompletedEventHandler ResetEntityPermissionsCompleted;
        
        /// <remarks/>
        public event RemoveEntityPermissionCompletedEventHandler RemoveEntityPermissionCompleted;
        
        /// <remarks/>
        public event ReconfigureClusterCompletedEventHandler ReconfigureClusterCompleted;
        
        /// <remarks/>
        public event ReconfigureCluster_TaskCompletedEventHandler ReconfigureCluster_TaskCompleted;
        
        /// <remarks/>
        public event ApplyRecommendationCompletedEventHandler ApplyRecommendationCompleted;
        
        /// <remarks/>
        public event RecommendHostsForVmCompletedEventHandler RecommendHostsForVmCompleted;
        
        /// <remarks/>
        public event AddHostCompletedEventHandler AddHostCompleted;
        
        /// <remarks/>
        public event AddHost_TaskCompletedEventHandler AddHost_TaskCompleted;
        
        /// <remarks/>
        public event MoveIntoCompletedEventHandler MoveIntoCompleted;
        
        /// <remarks/>
        public event MoveInto_TaskCompletedEventHandler MoveInto_TaskCompleted;
        
        /// <remarks/>
        public event MoveHostIntoCompletedEventHandler MoveHostIntoCompleted;
        
        /// <remarks/>
        public event MoveHostInto_TaskCompletedEventHandler MoveHostInto_TaskCompleted;
        
        /// <remarks/>
        public event RefreshRecommendationCompletedEventHandler RefreshRecommendationCompleted;
        
        /// <remarks/>
        public event ReconfigureComputeResourceCompletedEventHandler ReconfigureComputeResourceCompleted;
        
        /// <remarks/>
        public event ReconfigureComputeResource_TaskCompletedEventHandler ReconfigureComputeResource_TaskCompleted;
        
        /// <remarks/>
        public event AddCustomFieldDefCompletedEventHandler AddCustomFieldDefCompleted;
        
        /// <remarks/>
        public event RemoveCustomFieldDefCompletedEventHandler RemoveCustomFieldDefCompleted;
        
        /// <remarks/>
        public event RenameCustomFieldDefCompletedEventHandler RenameCustomFieldDefCompleted;
        
        /// <remarks/>
        public event SetFieldCompletedEventHandler SetFieldCompleted;
        
        /// <remarks/>
        public event DoesCustomizationSpecExistCompletedEventHandler DoesCustomizationSpecExistCompleted;
        
        /// <remarks/>
        public event GetCustomizationSpecCompletedEventHandler GetCustomizationSpecCompleted;
        
        /// <remarks/>
        public event CreateCustomizationSpecCompletedEventHandler CreateCustomizationSpecCompleted;
        
        /// <remarks/>
        public event OverwriteCustomizationSpecCompletedEventHandler OverwriteCustomizationSpecCompleted;
        
        /// <remarks/>
        public event DeleteCustomizationSpecCompletedEventHandler DeleteCustomizationSpecCompleted;
        
        /// <remarks/>
        public event DuplicateCustomizationSpecCompletedEventHandler DuplicateCustomizationSpecCompleted;
        
        /// <remarks/>
        public event RenameCustomizationSpecCompletedEventHandler RenameCustomizationSpecCompleted;
        
        /// <remarks/>
        public event CustomizationSpecItemToXmlCompletedEventHandler CustomizationSpecItemToXmlCompleted;
        
        /// <remarks/>
        public event XmlToCustomizationSpecItemCompletedEventHandler XmlToCustomizationSpecItemCompleted;
        
        /// <remarks/>
        public event CheckCustomizationResourcesCompletedEventHandler CheckCustomizationResourcesCompleted;
        
        /// <remarks/>
        public event QueryConnectionInfoCompletedEventHandler QueryConnectionInfoCompleted;
        
        /// <remarks/>
        public event PowerOnMultiVMCompletedEventHandler PowerOnMultiVMCompleted;
        
        /// <remarks/>
        public event PowerOnMultiVM_TaskCompletedEventHandler PowerOnMultiVM_TaskCompleted;
        
        /// <remarks/>
        public event RenameDatastoreCompletedEventHandler RenameDatastoreCompleted;
        
        /// <remarks/>
        public event RefreshDatastoreCompletedEventHandler RefreshDatastoreCompleted;
        
        /// <remarks/>
        public event DestroyDatastoreCompletedEventHandler DestroyDatastoreCompleted;
        
        /// <remarks/>
        public event QueryDescriptionsCompletedEventHandler QueryDescriptionsCompleted;
        
        /// <remarks/>
        public event BrowseDiagnosticLogCompletedEventHandler BrowseDiagnosticLogCompleted;
        
        /// <remarks/>
        public event GenerateLogBundlesCompletedEventHandler GenerateLogBundlesCompleted;
        
        /// <remarks/>
        public event GenerateLogBundles_TaskCompletedEventHandler GenerateLogBundles_TaskCompleted;
        
        /// <remarks/>
        public event QueryConfigOptionDescriptorCompletedEventHandler QueryConfigOptionDescriptorCompleted;
        
        /// <remarks/>
        public event QueryConfigOptionCompletedEventHandler QueryConfigOptionCompleted;
        
        /// <remarks/>
        public event QueryConfigTargetCompletedEventHandler QueryConfigTargetCompleted;
        
        /// <remarks/>
        public event setCustomValueCompletedEventHandler setCustomValueCompleted;
        
        /// <remarks/>
        public event UnregisterExtensionCompletedEventHandler UnregisterExtensionCompleted;
        
        /// <remarks/>
        public event FindExtensionCompletedEventHandler FindExtensionCompleted;
        
        /// <remarks/>
        public event RegisterExtensionCompletedEventHandler RegisterExtensionCompleted;
        
        /// <remarks/>
        public event UpdateExtensionCompletedEventHandler UpdateExtensionCompleted;
        
        /// <remarks/>
        public event GetPublicKeyCompletedEventHandler GetPublicKeyCompleted;
        
        /// <remarks/>
        public event SetPublicKeyCompletedEventHandler SetPublicKeyCompleted;
        
        /// <remarks/>
        public event MoveDatastoreFileCompletedEventHandler MoveDatastoreFileCompleted;
        
        /// <remarks/>
        public event MoveDatastoreFile_TaskCompletedEventHandler MoveDatastoreFile_TaskCompleted;
        
        /// <remarks/>
        public event CopyDatastoreFileCompletedEventHandler CopyDatastoreFileCompleted;
        
        /// <remarks/>
        public event CopyDatastoreFile_TaskCompletedEventHandler CopyDatastoreFile_TaskCompleted;
        
        /// <remarks/>
        public event DeleteDatastoreFileCompletedEventHandler DeleteDatastoreFileCompleted;
        
        /// <remarks/>
        public event DeleteDatastoreFile_TaskCompletedEventHandler DeleteDatastoreFile_TaskCompleted;
        
        /// <remarks/>
        public event MakeDirectoryCompletedEventHandler MakeDirectoryCompleted;
        
        /// <remarks/>
        public event CreateFolderCompletedEventHandler CreateFolderCompleted;
        
        /// <remarks/>
        public event MoveIntoFolderCompletedEventHandler MoveIntoFolderCompleted;
        
        /// <remarks/>
        public event MoveIntoFolder_TaskCompletedEventHandler MoveIntoFolder_TaskCompleted;
        
        /// <remarks/>
        public event CreateVMCompletedEventHandler CreateVMCompleted;
        
        /// <remarks/>
        public event CreateVM_TaskCompletedEventHandler CreateVM_TaskCompleted;
        
        /// <remarks/>
        public event RegisterVMCompletedEventHandler RegisterVMCompleted;
        
        /// <remarks/>
        public event RegisterVM_TaskCompletedEventHandler RegisterVM_TaskCompleted;
        
        /// <remarks/>
        public event CreateClusterCompletedEventHandler CreateClusterCompleted;
        
        /// <remarks/>
        public event CreateClusterExCompletedEventHandler CreateClusterExCompleted;
        
        /// <remarks/>
        public event AddStandaloneHostCompletedEventHandler AddStandaloneHostCompleted;
        
        /// <remarks/>
        public event AddStandaloneHost_TaskCompletedEventHandler AddStandaloneHost_TaskCompleted;
        
        /// <remarks/>
        public event CreateDatacenterCompletedEventHandler CreateDatacenterCompleted;
        
        /// <remarks/>
        public event UnregisterAndDestroyCompletedEventHandler UnregisterAndDestroyCompleted;
        
        /// <remarks/>
        public event UnregisterAndDestroy_TaskCompletedEventHandler UnregisterAndDestroy_TaskCompleted;
        
        /// <remarks/>
        public event SetCollectorPageSizeCompletedEventHandler SetCollectorPageSizeCompleted;
        
        /// <remarks/>
        public event RewindCollectorCompletedEventHandler RewindCollectorCompleted;
        
        /// <remarks/>
        public event ResetCollectorCompletedEventHandler ResetCollectorCompleted;
        
        /// <remarks/>
        public event DestroyCollectorCompletedEventHandler DestroyCollectorCompleted;
        
        /// <remarks/>
        public event QueryHostConnectionInfoCompletedEventHandler QueryHostConnectionInfoCompleted;
        
        /// <remarks/>
        public event UpdateSystemResourcesCompletedEventHandler UpdateSystemResourcesCompleted;
        
        /// <remarks/>
        public event ReconnectHostCompletedEventHandler ReconnectHostCompleted;
        
        /// <remarks/>
        public event ReconnectHost_TaskCompletedEventHandler ReconnectHost_TaskCompleted;
        
        /// <remarks/>
        public event DisconnectHostCompletedEventHandler DisconnectHostCompleted;
        
        /// <remarks/>
        public event DisconnectHost_TaskCompletedEventHandler DisconnectHost_TaskCompleted;
        
        /// <remarks/>
        public event EnterMaintenanceModeCompletedEventHandler EnterMaintenanceModeCompleted;
        
        /// <remarks/>
        public event EnterMaintenanceMode_TaskCompletedEventHandler EnterMaintenanceMode_TaskCompleted;
        
        /// <remarks/>
        public event ExitMaintenanceModeCompletedEventHandler ExitMaintenanceModeCompleted;
        
        /// <remarks/>
        public event ExitMaintenanceMode_TaskCompletedEventHandler ExitMaintenanceMode_TaskCompleted;
        
        /// <remarks/>
        public event RebootHostCompletedEventHandler RebootHostCompleted;
        
        /// <remarks/>
        public event RebootHost_TaskCompletedEventHandler RebootHost_TaskCompleted;
        
        /// <remarks/>
        public event ShutdownHostCompletedEventHandler ShutdownHostCompleted;
        
        /// <remarks/>
        public event ShutdownHost_TaskCompletedEventHandler ShutdownHost_TaskCompleted;
        
        /// <remarks/>
        public event PowerDownHostToStandByCompletedEventHandler PowerDownHostToStandByCompleted;
        
        /// <remarks/>
        public event PowerDownHostToStandBy_TaskCompletedEventHandler PowerDownHostToStandBy_TaskCompleted;
        
        /// <remarks/>
        public event PowerUpHostFromStandByCompletedEventHandler PowerUpHostFromStandByCompleted;
        
        /// <remarks/>
        public event PowerUpHostFromStandBy_TaskCompletedEventHandler PowerUpHostFromStandBy_TaskCompleted;
        
        /// <remarks/>
        public event QueryMemoryOverheadCompletedEventHandler QueryMemoryOverheadCompleted;
        
        /// <remarks/>
        public event QueryMemoryOverheadExCompletedEventHandler QueryMemoryOverheadExCompleted;
        
        /// <remarks/>
        public event ReconfigureHostForDASCompletedEventHandler ReconfigureHostForDASCompleted;
        
        /// <remarks/>
        public event ReconfigureHostForDAS_TaskCompletedEventHandler ReconfigureHostForDAS_TaskCompleted;
        
        /// <remarks/>
        public event UpdateFlagsCompletedEventHandler UpdateFlagsCompleted;
        
        /// <remarks/>
        public event AcquireCimServicesTicketCompletedEventHandler AcquireCimServicesTicketCompleted;
        
        /// <remarks/>
        public event QuerySupportedFeaturesCompletedEventHandler QuerySupportedFeaturesCompleted;
        
        /// <remarks/>
        public event QueryLicenseSourceAvailabilityCompletedEventHandler QueryLicenseSourceAvailabilityCompleted;
        
        /// <remarks/>
        public event QueryLicenseUsageCompletedEventHandler QueryLicenseUsageCompleted;
        
        /// <remarks/>
        public event SetLicenseEditionCompletedEventHandler SetLicenseEditionCompleted;
        
        /// <remarks/>
        public event CheckLicenseFeatureCompletedEventHandler CheckLicenseFeatureCompleted;
        
        /// <remarks/>
        public event EnableFeatureCompletedEventHandler EnableFeatureCompleted;
        
        /// <remarks/>
        public event DisableFeatureCompletedEventHandler DisableFeatureCompleted;
        
        /// <remarks/>
        public event ConfigureLicenseSourceCompletedEventHandler ConfigureLicenseSourceCompleted;
        
        /// <remarks/>
        public event ReloadCompletedEventHandler ReloadCompleted;
        
        /// <remarks/>
        public event RenameCompletedEventHandler RenameCompleted;
        
        /// <remarks/>
        public event Rename_TaskCompletedEventHandler Rename_TaskCompleted;
        
        /// <remarks/>
        public event DestroyCompletedEventHandler DestroyCompleted;
        
        /// <remarks/>
        public event Destroy_TaskCompletedEventHandler Destroy_TaskCompleted;
        
        /// <remarks/>
        public event DestroyNetworkCompletedEventHandler DestroyNetworkCompleted;
        
        /// <remarks/>
        public event QueryPerfProviderSummaryCompletedEventHandler QueryPerfProviderSummaryCompleted;
        
        /// <remarks/>
        public event QueryAvailablePerfMetricCompletedEventHandler QueryAvailablePerfMetricCompleted;
        
        /// <remarks/>
        public event QueryPerfCounterCompletedEventHandler QueryPerfCounterCompleted;
        
        /// <remarks/>
        public event QueryPerfCounterByLevelCompletedEventHandler QueryPerfCounterByLevelCompleted;
        
        /// <remarks/>
        public event QueryPerfCompletedEventHandler QueryPerfCompleted;
        
        /// <remarks/>
        public event QueryPerfCompositeCompletedEventHandler QueryPerfCompositeCompleted;
        
        /// <remarks/>
        public event CreatePerfIntervalCompletedEventHandler CreatePerfIntervalCompleted;
        
        /// <remarks/>
        public event RemovePerfIntervalCompletedEventHandler RemovePerfIntervalCompleted;
        
        /// <remarks/>
        public event UpdatePerfIntervalCompletedEventHandler UpdatePerfIntervalCompleted;
        
        /// <remarks/>
        public event UpdateConfigCompletedEventHandler UpdateConfigCompleted;
        
        /// <remarks/>
        public event MoveIntoResourcePoolCompletedEventHandler MoveIntoResourcePoolCompleted;
        
        /// <remarks/>
        public event UpdateChildResourceConfigurationCompletedEventHandler UpdateChildResourceConfigurationCompleted;
        
        /// <remarks/>
        public event CreateResourcePoolCompletedEventHandler CreateResourcePoolCompleted;
        
        /// <remarks/>
        public event DestroyChildrenCompletedEventHandler DestroyChildrenCompleted;
        
        /// <remarks/>
        public event FindByUuidCompletedEventHandler FindByUuidCompleted;
        
        /// <remarks/>
        public event FindByDatastorePathCompletedEventHandler FindByDatastorePathCompleted;
        
        /// <remarks/>
        public event FindByDnsNameCompletedEventHandler FindByDnsNameCompleted;
        
        /// <remarks/>
        public event FindByIpCompletedEventHandler FindByIpCompleted;
        
        /// <remarks/>
        public event FindByInventoryPathCompletedEventHandler FindByInventoryPathCompleted;
        
        /// <remarks/>
        public event FindChildCompletedEventHandler FindChildCompleted;
        
        /// <remarks/>
        public event CurrentTimeCompletedEventHandler CurrentTimeCompleted;
        
        /// <remarks/>
        public event RetrieveServiceContentCompletedEventHandler RetrieveServiceContentCompleted;
        
        /// <remarks/>
        public event ValidateMigrationCompletedEventHandler ValidateMigrationCompleted;
        
        /// <remarks/>
        public event QueryVMotionCompatibilityCompletedEventHandler QueryVMotionCompatibilityCompleted;
        
        /// <remarks/>
        public event RetrieveProductComponentsCompletedEventHandler RetrieveProductComponentsCompleted;
        
        /// <remarks/>
        public event UpdateServiceMessageCompletedEventHandler UpdateServiceMessageCompleted;
        
        /// <remarks/>
        public event LoginCompletedEventHandler LoginCompleted;
        
        /// <remarks/>
        public event LoginBySSPICompletedEventHandler LoginBySSPICompleted;
        
        /// <remarks/>
        public event LogoutCompletedEventHandler LogoutCompleted;
        
        /// <remarks/>
        public event AcquireLocalTicketCompletedEventHandler AcquireLocalTicketCompleted;
        
        /// <remarks/>
        public event TerminateSessionCompletedEventHandler TerminateSessionCompleted;
        
        /// <remarks/>
        public event SetLocaleCompletedEventHandler SetLocaleCompleted;
        
        /// <remarks/>
        public event ImpersonateUserCompletedEventHandler ImpersonateUserCompleted;
        
        /// <remarks/>
        public event SessionIsActiveCompletedEventHandler SessionIsActiveCompleted;
        
        /// <remarks/>
        public event CancelTaskCompletedEventHandler CancelTaskCompleted;
        
        /// <remarks/>
        public event UpdateProgressCompletedEventHandler UpdateProgressCompleted;
        
        /// <remarks/>
        public event SetTaskStateCompletedEventHandler SetTaskStateCompleted;
        
        /// <remarks/>
        public event ReadNextTasksCompletedEventHandler ReadNextTasksCompleted;
        
        /// <remarks/>
        public event ReadPreviousTasksCompletedEventHandler ReadPreviousTasksCompleted;
        
        /// <remarks/>
        public event CreateCollectorForTasksCompletedEventHandler CreateCollectorForTasksCompleted;
        
        /// <remarks/>
        public event CreateTaskCompletedEventHandler CreateTaskCompleted;
        
        /// <remarks/>
        public event RetrieveUserGroupsCompletedEventHandler RetrieveUserGroupsCompleted;
        
        /// <remarks/>
        public event CreateVirtualDiskCompletedEventHandler CreateVirtualDiskCompleted;
        
        /// <remarks/>
        public event CreateVirtualDisk_TaskCompletedEventHandler CreateVirtualDisk_TaskCompleted;
        
        /// <remarks/>
        public event DeleteVirtualDiskCompletedEventHandler DeleteVirtualDiskCompleted;
        
        /// <remarks/>
        public event DeleteVirtualDisk_TaskCompletedEventHandler DeleteVirtualDisk_TaskCompleted;
        
        /// <remarks/>
        public event MoveVirtualDiskCompletedEventHandler MoveVirtualDiskCompleted;
        
        /// <remarks/>
        public event MoveVirtualDisk_TaskCompletedEventHandler MoveVirtualDisk_TaskCompleted;
        
        /// <remarks/>
        public event CopyVirtualDiskCompletedEventHandler CopyVirtualDiskCompleted;
        
        /// <remarks/>
        public event CopyVirtualDisk_TaskCompletedEventHandler CopyVirtualDisk_TaskCompleted;
        
        /// <remarks/>
        public event ExtendVirtualDiskCompletedEventHandler ExtendVirtualDiskCompleted;
        
        /// <remarks/>
        public event ExtendVirtualDisk_TaskCompletedEventHandler ExtendVirtualDisk_TaskCompleted;
        
        /// <remarks/>
        public event QueryVirtualDiskFragmentationCompletedEventHandler QueryVirtualDiskFragmentationCompleted;
        
        /// <remarks/>
        public event DefragmentVirtualDiskCompletedEventHandler DefragmentVirtualDiskCompleted;
        
        /// <remarks/>
        public event DefragmentVirtualDisk_TaskCompletedEventHandler DefragmentVirtualDisk_TaskCompleted;
        
        /// <remarks/>
        public event ShrinkVirtualDiskCompletedEventHandler ShrinkVirtualDiskCompleted;
        
        /// <remarks/>
        public event ShrinkVirtualDisk_TaskCompletedEventHandler ShrinkVirtualDisk_TaskCompleted;
        
        /// <remarks/>
        public event InflateVirtualDiskCompletedEventHandler InflateVirtualDiskCompleted;
        
        /// <remarks/>
        public event InflateVirtualDisk_TaskCompletedEventHandler InflateVirtualDisk_TaskCompleted;
        
        /// <remarks/>
        public event ZeroFillVirtualDiskCompletedEventHandler ZeroFillVirtualDiskCompleted;
        
        /// <remarks/>
        public event ZeroFillVirtualDisk_TaskCompletedEventHandler ZeroFillVirtualDisk_TaskCompleted;
        
        /// <remarks/>
        public event SetVirtualDiskUuidCompletedEventHandler SetVirtualDiskUuidCompleted;
        
        /// <remarks/>
        public event QueryVirtualDiskUuidCompletedEventHandler QueryVirtualDiskUuidCompleted;
        
        /// <remarks/>
        public event QueryVirtualDiskGeometryCompletedEventHandler QueryVirtualDiskGeometryCompleted;
        
        /// <remarks/>
        public event CreateSnapshotCompletedEventHandler CreateSnapshotCompleted;
        
        /// <remarks/>
        public event CreateSnapshot_TaskCompletedEventHandler CreateSnapshot_TaskCompleted;
        
        /// <remarks/>
        public event RevertToCurrentSnapshotCompletedEventHandler RevertToCurrentSnapshotCompleted;
        
        /// <remarks/>
        public event RevertToCurrentSnapshot_TaskCompletedEventHandler RevertToCurrentSnapshot_TaskCompleted;
        
        /// <remarks/>
        public event RemoveAllSnapshotsCompletedEventHandler RemoveAllSnapshotsCompleted;
        
        /// <remarks/>
        public event RemoveAllSnapshots_TaskCompletedEventHandler RemoveAllSnapshots_TaskCompleted;
        
        /// <remarks/>
        public event ReconfigVMCompletedEventHandler ReconfigVMCompleted;
        
        /// <remarks/>
        public event ReconfigVM_TaskCompletedEventHandler ReconfigVM_TaskCompleted;
        
        /// <remarks/>
        public event UpgradeVMCompletedEventHandler UpgradeVMCompleted;
        
        /// <remarks/>
        public event UpgradeVM_TaskCompletedEventHandler UpgradeVM_TaskCompleted;
        
        /// <remarks/>
        public event PowerOnVMCompletedEventHandler PowerOnVMCompleted;
        
        /// <remarks/>
        public event PowerOnVM_TaskCompletedEventHandler PowerOnVM_TaskCompleted;
        
        /// <remarks/>
        public event PowerOffVMCompletedEventHandler PowerOffVMCompleted;
        
        /// <remarks/>
        public event PowerOffVM_TaskCompletedEventHandler PowerOffVM_TaskCompleted;
        
        /// <remarks/>
        public event SuspendVMCompletedEventHandler SuspendVMCompleted;
        
        /// <remarks/>
        public event SuspendVM_TaskCompletedEventHandler SuspendVM_TaskCompleted;
        
        /// <remarks/>
        public event ResetVMCompletedEventHandler ResetVMCompleted;
        
        /// <remarks/>
        public event ResetVM_TaskCompletedEventHandler ResetVM_TaskCompleted;
        
        /// <remarks/>
        public event ShutdownGuestCompletedEventHandler ShutdownGuestCompleted;
        
        /// <remarks/>
        public event RebootGuestCompletedEventHandler RebootGuestCompleted;
        
        /// <remarks/>
        public event StandbyGuestCompletedEventHandler StandbyGuestCompleted;
        
        /// <remarks/>
        public event AnswerVMCompletedEventHandler AnswerVMCompleted;
        
        /// <remarks/>
        public event CustomizeVMCompletedEventHandler CustomizeVMCompleted;
        
        /// <remarks/>
        public event CustomizeVM_TaskCompletedEventHandler CustomizeVM_TaskCompleted;
        
        /// <remarks/>
        public event CheckCustomizationSpecCompletedEventHandler CheckCustomizationSpecCompleted;
        
        /// <remarks/>
        public event MigrateVMCompletedEventHandler MigrateVMCompleted;
        
        /// <remarks/>
        public event MigrateVM_TaskCompletedEventHandler MigrateVM_TaskCompleted;
        
        /// <remarks/>
        public event RelocateVMCompletedEventHandler RelocateVMCompleted;
        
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
        
        /// <remarks/>
        public event AssignUserToGroupCompletedEventHandler AssignUserToGroupCompleted;
        
        /// <remarks/>
        public event UnassignUserFromGroupCompletedEventHandler UnassignUserFromGroupCompleted;
        
        /// <remarks/>
        public event ReconfigureServiceConsoleReservationCompletedEventHandler ReconfigureServiceConsoleReservationCompleted;
        
        /// <remarks/>
        public event ReconfigureVirtualMachineReservationCompletedEventHandler ReconfigureVirtualMachineReservationCompleted;
        
        /// <remarks/>
        public event UpdateNetworkConfigCompletedEventHandler UpdateNetworkConfigCompleted;
        
        /// <remarks/>
        public event UpdateDnsConfigCompletedEventHandler UpdateDnsConfigCompleted;
        
        /// <remarks/>
        public event UpdateIpRouteConfigCompletedEventHandler UpdateIpRouteConfigCompleted;
        
        /// <remarks/>
        public event UpdateConsoleIpRouteConfigCompletedEventHandler UpdateConsoleIpRouteConfigCompleted;
        
        /// <remarks/>
        public event AddVirtualSwitchCompletedEventHandler AddVirtualSwitchCompleted;
        
        /// <remarks/>
        public event RemoveVirtualSwitchCompletedEventHandler RemoveVirtualSwitchCompleted;
        
        /// <remarks/>
        public event UpdateVirtualSwitchCompletedEventHandler UpdateVirtualSwitchCompleted;
        
        /// <remarks/>
        public event AddPortGroupCompletedEventHandler AddPortGroupCompleted;
        
        /// <remarks/>
        public event RemovePortGroupCompletedEventHandler RemovePortGroupCompleted;
        
        /// <remarks/>
        public event UpdatePortGroupCompletedEventHandler UpdatePortGroupCompleted;
        
        /// <remarks/>
        public event UpdatePhysicalNicLinkSpeedCompletedEventHandler UpdatePhysicalNicLinkSpeedCompleted;
        
        /// <remarks/>
        public event QueryNetworkHintCompletedEventHandler QueryNetworkHintCompleted;
        
        /// <remarks/>
        public event AddVirtualNicCompletedEventHandler AddVirtualNicCompleted;
        
        /// <remarks/>
        public event RemoveVirtualNicCompletedEventHandler RemoveVirtualNicCompleted;
        
        /// <remarks/>
        public event UpdateVirtualNicCompletedEventHandler UpdateVirtualNicCompleted;
        
        /// <remarks/>
        public event AddServiceConsoleVirtualNicCompletedEventHandler AddServiceConsoleVirtualNicCompleted;
        
        /// <remarks/>
        public event RemoveServiceConsoleVirtualNicCompletedEventHandler RemoveServiceConsoleVirtualNicCompleted;
        
        /// <remarks/>
        public event UpdateServiceConsoleVirtualNicCompletedEventHandler UpdateServiceConsoleVirtualNicCompleted;
        
        /// <remarks/>
        public event RestartServiceConsoleVirtualNicCompletedEventHandler RestartServiceConsoleVirtualNicCompleted;
        
        /// <remarks/>
        public event RefreshNetworkSystemCompletedEventHandler RefreshNetworkSystemCompleted;
        
        /// <remarks/>
        public event ScanHostPatchCompletedEventHandler ScanHostPatchCompleted;
        
        /// <remarks/>
        public event ScanHostPatch_TaskCompletedEventHandler ScanHostPatch_TaskCompleted;
        
        /// <remarks/>
        public event InstallHostPatchCompletedEventHandler InstallHostPatchCompleted;
        
        /// <remarks/>
        public event InstallHostPatch_TaskCompletedEventHandler InstallHostPatch_TaskCompleted;
        
        /// <remarks/>
        public event UpdateServicePolicyCompletedEventHandler UpdateServicePolicyCompleted;
        
        /// <remarks/>
        public event StartServiceCompletedEventHandler StartServiceCompleted;
        
        /// <remarks/>
        public event StopServiceCompletedEventHandler StopServiceCompleted;
        
        /// <remarks/>
        public event RestartServiceCompletedEventHandler RestartServiceCompleted;
        
        /// <remarks/>
        public event UninstallServiceCompletedEventHandler UninstallServiceCompleted;
        
        /// <remarks/>
        public event RefreshServicesCompletedEventHandler RefreshServicesCompleted;
        
        /// <remarks/>
        public event ReconfigureSnmpAgentCompletedEventHandler ReconfigureSnmpAgentCompleted;
        
        /// <remarks/>
        public event SendTestNotificationCompletedEventHandler SendTestNotificationCompleted;
        
        /// <remarks/>
        public event RetrieveDiskPartitionInfoCompletedEventHandler RetrieveDiskPartitionInfoCompleted;
        
        /// <remarks/>
        public event ComputeDiskPartitionInfoCompletedEventHandler ComputeDiskPartitionInfoCompleted;
        
        /// <remarks/>
        public event UpdateDiskPartitionsCompletedEventHandler UpdateDiskPartitionsCompleted;
        
        /// <remarks/>
        public event FormatVmfsCompletedEventHandler FormatVmfsCompleted;
        
        /// <remarks/>
        public event RescanVmfsCompletedEventHandler RescanVmfsCompleted;
        
        /// <remarks/>
        public event AttachVmfsExtentCompletedEventHandler AttachVmfsExtentCompleted;
        
        /// <remarks/>
        public event UpgradeVmfsCompletedEventHandler UpgradeVmfsCompleted;
        
        /// <remarks/>
        public event UpgradeVmLayoutCompletedEventHandler UpgradeVmLayoutCompleted;
        
        /// <remarks/>
        public event RescanHbaCompletedEventHandler RescanHbaCompleted;
        
        /// <remarks/>
        public event RescanAllHbaCompletedEventHandler RescanAllHbaCompleted;
        
        /// <remarks/>
        public event UpdateSoftwareInternetScsiEnabledCompletedEventHandler UpdateSoftwareInternetScsiEnabledCompleted;
        
        /// <remarks/>
        public event UpdateInternetScsiDiscoveryPropertiesCompletedEventHandler UpdateInternetScsiDiscoveryPropertiesCompleted;
        
        /// <remarks/>
        public event UpdateInternetScsiAuthenticationPropertiesCompletedEventHandler UpdateInternetScsiAuthenticationPropertiesCompleted;
        
        /// <remarks/>
        public event UpdateInternetScsiIPPropertiesCompletedEventHandler UpdateInternetScsiIPPropertiesCompleted;
        
        /// <remarks/>
        public event UpdateInternetScsiNameCompletedEventHandler UpdateInternetScsiNameCompleted;
        
        /// <remarks/>
        public event UpdateInternetScsiAliasCompletedEventHandler UpdateInternetScsiAliasCompleted;
        
        /// <remarks/>
        public event AddInternetScsiSendTargetsCompletedEventHandler AddInternetScsiSendTargetsCompleted;
        
        /// <remarks/>
        public event RemoveInternetScsiSendTargetsCompletedEventHandler RemoveInternetScsiSendTargetsCompleted;
        
        /// <remarks/>
        public event AddInternetScsiStaticTargetsCompletedEventHandler AddInternetScsiStaticTargetsCompleted;
        
        /// <remarks/>
        public event RemoveInternetScsiStaticTargetsCompletedEventHandler RemoveInternetScsiStaticTargetsCompleted;
        
        /// <remarks/>
        public event EnableMultipathPathCompletedEventHandler EnableMultipathPathCompleted;
        
        /// <remarks/>
        public event DisableMultipathPathCompletedEventHandler DisableMultipathPathCompleted;
        
        /// <remarks/>
        public event SetMultipathLunPolicyCompletedEventHandler SetMultipathLunPolicyCompleted;
        
        /// <remarks/>
        public event RefreshStorageSystemCompletedEventHandler RefreshStorageSystemCompleted;
        
        /// <remarks/>
        public event UpdateIpConfigCompletedEventHandler UpdateIpConfigCompleted;
        
        /// <remarks/>
        public event SelectVnicCompletedEventHandler SelectVnicCompleted;
        
        /// <remarks/>
        public event DeselectVnicCompletedEventHandler DeselectVnicCompleted;
        
        /// <remarks/>
        public event QueryOptionsCompletedEventHandler QueryOptionsCompleted;
        
        /// <remarks/>
        public event UpdateOptionsCompletedEventHandler UpdateOptionsCompleted;
        
        /// <remarks/>
        public event RemoveScheduledTaskCompletedEventHandler RemoveScheduledTaskCompleted;
        
        /// <remarks/>
        public event ReconfigureScheduledTaskCompletedEventHandler ReconfigureScheduledTaskCompleted;
        
        /// <remarks/>
        public event RunScheduledTaskCompletedEventHandler RunScheduledTaskCompleted;
        
        /// <remarks/>
        public event CreateScheduledTaskCompletedEventHandler CreateScheduledTaskCompleted;
        
        /// <remarks/>
        public event RetrieveEntityScheduledTaskCompletedEventHandler RetrieveEntityScheduledTaskCompleted;
        
        /// <remarks/>
        public event OpenInventoryViewFolderCompletedEventHandler OpenInventoryViewFolderCompleted;
        
        /// <remarks/>
        public event CloseInventoryViewFolderCompletedEventHandler CloseInventoryViewFolderCompleted;
        
        /// <remarks/>
        public event ModifyListViewCompletedEventHandler ModifyListViewCompleted;
        
        /// <remarks/>
        public event ResetListViewCompletedEventHandler ResetListViewCompleted;
        
        /// <remarks/>
        public event ResetListViewFromViewCompletedEventHandler ResetListViewFromViewCompleted;
        
        /// <remarks/>
        public event DestroyViewCompletedEventHandler DestroyViewCompleted;
        
        /// <remarks/>
        public event CreateInventoryViewCompletedEventHandler CreateInventoryViewCompleted;
        
        /// <remarks/>
        public event CreateContainerViewCompletedEventHandler CreateContainerViewCompleted;
        
        /// <remarks/>
        public event CreateListViewCompletedEventHandler CreateListViewCompleted;
        
        /// <remarks/>
        public event CreateListViewFromViewCompletedEventHandler CreateListViewFromViewCompleted;
        
        /// <remarks/>
        public event RevertToSnapshotCompletedEventHandler RevertToSnapshotCompleted;
        
        /// <remarks/>
        public event RevertToSnapshot_TaskCompletedEventHandler RevertToSnapshot_TaskCompleted;
        
        /// <remarks/>
        public event RemoveSnapshotCompletedEventHandler RemoveSnapshotCompleted;
        
        /// <remarks/>
        public event RemoveSnapshot_TaskCompletedEventHandler RemoveSnapshot_TaskCompleted;
        
        /// <remarks/>
        public event RenameSnapshotCompletedEventHandler RenameSnapshotCompleted;
    }
}
