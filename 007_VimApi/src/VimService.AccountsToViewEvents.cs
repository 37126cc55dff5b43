/*
 * Declares one completion event per named service operation on VimService, a SOAP client class
 * derived from SoapHttpClientProtocol, from which it inherits its request and connection handling.
 * Each event is a field-like event typed by a delegate named after the event plus "EventHandler",
 * so a caller subscribes a separate handler for each operation it wants to hear back from. Because
 * the class is partial, these events merge into the same type as any other VimService declaration,
 * so no other member of that type may reuse one of these names.
 */
namespace VimApi {
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// A field-like event like this one is null until a handler is added, so invoking it
        /// directly with no subscribers would throw NullReferenceException, and any raising code
        /// has to test it first.
        /// </summary>
        public event AssignUserToGroupCompletedEventHandler AssignUserToGroupCompleted;

        /// <summary>
        /// Adding the same handler twice makes it run twice each time the event is raised, and a
        /// single -= removes only the most recently added copy.
        /// </summary>
        public event UnassignUserFromGroupCompletedEventHandler UnassignUserFromGroupCompleted;

        /// <summary>
        /// Handlers on a multicast event run in the order they were added, and an exception thrown
        /// by one handler stops every handler after it from running.
        /// </summary>
        public event ReconfigureServiceConsoleReservationCompletedEventHandler ReconfigureServiceConsoleReservationCompleted;

        public event ReconfigureVirtualMachineReservationCompletedEventHandler ReconfigureVirtualMachineReservationCompleted;

        public event UpdateNetworkConfigCompletedEventHandler UpdateNetworkConfigCompleted;

        public event UpdateDnsConfigCompletedEventHandler UpdateDnsConfigCompleted;

        public event UpdateIpRouteConfigCompletedEventHandler UpdateIpRouteConfigCompleted;

        public event UpdateConsoleIpRouteConfigCompletedEventHandler UpdateConsoleIpRouteConfigCompleted;

        /// <summary>
        /// The switch, port group and virtual NIC events each have their own delegate type, so a
        /// delegate instance built for AddVirtualSwitchCompleted cannot be added to
        /// RemoveVirtualSwitchCompleted even when the handler methods share a signature.
        /// </summary>
        public event AddVirtualSwitchCompletedEventHandler AddVirtualSwitchCompleted;

        public event RemoveVirtualSwitchCompletedEventHandler RemoveVirtualSwitchCompleted;

        public event UpdateVirtualSwitchCompletedEventHandler UpdateVirtualSwitchCompleted;

        public event AddPortGroupCompletedEventHandler AddPortGroupCompleted;

        public event RemovePortGroupCompletedEventHandler RemovePortGroupCompleted;

        public event UpdatePortGroupCompletedEventHandler UpdatePortGroupCompleted;

        public event UpdatePhysicalNicLinkSpeedCompletedEventHandler UpdatePhysicalNicLinkSpeedCompleted;

        public event QueryNetworkHintCompletedEventHandler QueryNetworkHintCompleted;

        public event AddVirtualNicCompletedEventHandler AddVirtualNicCompleted;

        public event RemoveVirtualNicCompletedEventHandler RemoveVirtualNicCompleted;

        public event UpdateVirtualNicCompletedEventHandler UpdateVirtualNicCompleted;

        public event AddServiceConsoleVirtualNicCompletedEventHandler AddServiceConsoleVirtualNicCompleted;

        public event RemoveServiceConsoleVirtualNicCompletedEventHandler RemoveServiceConsoleVirtualNicCompleted;

        public event UpdateServiceConsoleVirtualNicCompletedEventHandler UpdateServiceConsoleVirtualNicCompleted;

        public event RestartServiceConsoleVirtualNicCompletedEventHandler RestartServiceConsoleVirtualNicCompleted;

        public event RefreshNetworkSystemCompletedEventHandler RefreshNetworkSystemCompleted;

        public event ScanHostPatchCompletedEventHandler ScanHostPatchCompleted;

        /// <summary>
        /// ScanHostPatch and ScanHostPatch_Task are separate events with separate delegate types,
        /// so a subscriber to one gets no notice through the other.
        /// </summary>
        public event ScanHostPatch_TaskCompletedEventHandler ScanHostPatch_TaskCompleted;

        public event InstallHostPatchCompletedEventHandler InstallHostPatchCompleted;

        /// <summary>
        /// InstallHostPatch and InstallHostPatch_Task pair up the same way, each needing its own
        /// subscription.
        /// </summary>
        public event InstallHostPatch_TaskCompletedEventHandler InstallHostPatch_TaskCompleted;

        public event UpdateServicePolicyCompletedEventHandler UpdateServicePolicyCompleted;

        public event StartServiceCompletedEventHandler StartServiceCompleted;

        public event StopServiceCompletedEventHandler StopServiceCompleted;

        public event RestartServiceCompletedEventHandler RestartServiceCompleted;

        public event UninstallServiceCompletedEventHandler UninstallServiceCompleted;

        public event RefreshServicesCompletedEventHandler RefreshServicesCompleted;

        public event ReconfigureSnmpAgentCompletedEventHandler ReconfigureSnmpAgentCompleted;

        public event SendTestNotificationCompletedEventHandler SendTestNotificationCompleted;

        public event RetrieveDiskPartitionInfoCompletedEventHandler RetrieveDiskPartitionInfoCompleted;

        public event ComputeDiskPartitionInfoCompletedEventHandler ComputeDiskPartitionInfoCompleted;

        public event UpdateDiskPartitionsCompletedEventHandler UpdateDiskPartitionsCompleted;

        public event FormatVmfsCompletedEventHandler FormatVmfsCompleted;

        public event RescanVmfsCompletedEventHandler RescanVmfsCompleted;

        public event AttachVmfsExtentCompletedEventHandler AttachVmfsExtentCompleted;

        public event UpgradeVmfsCompletedEventHandler UpgradeVmfsCompleted;

        public event UpgradeVmLayoutCompletedEventHandler UpgradeVmLayoutCompleted;

        /// <summary>
        /// RescanHba and RescanAllHba are distinct events, so a handler on one is not invoked
        /// through the other.
        /// </summary>
        public event RescanHbaCompletedEventHandler RescanHbaCompleted;

        public event RescanAllHbaCompletedEventHandler RescanAllHbaCompleted;

        public event UpdateSoftwareInternetScsiEnabledCompletedEventHandler UpdateSoftwareInternetScsiEnabledCompleted;

        public event UpdateInternetScsiDiscoveryPropertiesCompletedEventHandler UpdateInternetScsiDiscoveryPropertiesCompleted;

        public event UpdateInternetScsiAuthenticationPropertiesCompletedEventHandler UpdateInternetScsiAuthenticationPropertiesCompleted;

        public event UpdateInternetScsiIPPropertiesCompletedEventHandler UpdateInternetScsiIPPropertiesCompleted;

        public event UpdateInternetScsiNameCompletedEventHandler UpdateInternetScsiNameCompleted;

        public event UpdateInternetScsiAliasCompletedEventHandler UpdateInternetScsiAliasCompleted;

        public event AddInternetScsiSendTargetsCompletedEventHandler AddInternetScsiSendTargetsCompleted;

        public event RemoveInternetScsiSendTargetsCompletedEventHandler RemoveInternetScsiSendTargetsCompleted;

        public event AddInternetScsiStaticTargetsCompletedEventHandler AddInternetScsiStaticTargetsCompleted;

        public event RemoveInternetScsiStaticTargetsCompletedEventHandler RemoveInternetScsiStaticTargetsCompleted;

        /// <summary>
        /// The enable and disable path events are independent members, so watching both outcomes
        /// takes two subscriptions.
        /// </summary>
        public event EnableMultipathPathCompletedEventHandler EnableMultipathPathCompleted;

        public event DisableMultipathPathCompletedEventHandler DisableMultipathPathCompleted;

        public event SetMultipathLunPolicyCompletedEventHandler SetMultipathLunPolicyCompleted;

        public event RefreshStorageSystemCompletedEventHandler RefreshStorageSystemCompleted;

        public event UpdateIpConfigCompletedEventHandler UpdateIpConfigCompleted;

        public event SelectVnicCompletedEventHandler SelectVnicCompleted;

        public event DeselectVnicCompletedEventHandler DeselectVnicCompleted;

        public event QueryOptionsCompletedEventHandler QueryOptionsCompleted;

        public event UpdateOptionsCompletedEventHandler UpdateOptionsCompleted;

        public event RemoveScheduledTaskCompletedEventHandler RemoveScheduledTaskCompleted;

        public event ReconfigureScheduledTaskCompletedEventHandler ReconfigureScheduledTaskCompleted;

        public event RunScheduledTaskCompletedEventHandler RunScheduledTaskCompleted;

        /// <summary>
        /// The create, reconfigure, run and remove scheduled-task events are separate, and removing
        /// a handler from one leaves it attached to the others.
        /// </summary>
        public event CreateScheduledTaskCompletedEventHandler CreateScheduledTaskCompleted;

        public event RetrieveEntityScheduledTaskCompletedEventHandler RetrieveEntityScheduledTaskCompleted;

        public event OpenInventoryViewFolderCompletedEventHandler OpenInventoryViewFolderCompleted;

        /// <summary>
        /// Removing a handler from CloseInventoryViewFolderCompleted does not detach it from
        /// OpenInventoryViewFolderCompleted, since each event keeps its own invocation list.
        /// </summary>
        public event CloseInventoryViewFolderCompletedEventHandler CloseInventoryViewFolderCompleted;
    }
}
