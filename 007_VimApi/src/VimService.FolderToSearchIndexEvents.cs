/*
 * Declares the completion events of the VimService SOAP client proxy, one per named remote
 * operation, each typed by its own delegate. Callers attach handlers with += and detach them with
 * -=. Each is a field-like event: it holds a multicast delegate that stays null until the first
 * handler is added and goes back to null once the last one is removed. No methods appear here, so
 * nothing in this code raises these events or requires any order of calls.
 */
namespace VimApi {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;

    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Attaching the same handler twice puts it in the invocation list twice, so it runs twice
        /// for each raise. A -= removes only the last matching entry, and removing a handler that
        /// was never added leaves the list unchanged.
        /// </summary>
        public event MoveIntoFolder_TaskCompletedEventHandler MoveIntoFolder_TaskCompleted;
        /// <summary>
        /// CreateVMCompleted and CreateVM_TaskCompleted are separate events with separate delegate
        /// fields, so a handler attached to one is not attached to the other; a subscriber that
        /// needs both must attach to each.
        /// </summary>
        public event CreateVMCompletedEventHandler CreateVMCompleted;
        public event CreateVM_TaskCompletedEventHandler CreateVM_TaskCompleted;
        public event RegisterVMCompletedEventHandler RegisterVMCompleted;
        public event RegisterVM_TaskCompletedEventHandler RegisterVM_TaskCompleted;
        public event CreateClusterCompletedEventHandler CreateClusterCompleted;
        /// <summary>
        /// CreateClusterExCompleted has its own delegate type instead of sharing the CreateCluster
        /// one. Two distinct delegate types cannot be assigned to each other even when their
        /// signatures match, so a handler that fits both is attached with a separate += for each
        /// event.
        /// </summary>
        public event CreateClusterExCompletedEventHandler CreateClusterExCompleted;
        public event AddStandaloneHostCompletedEventHandler AddStandaloneHostCompleted;
        public event AddStandaloneHost_TaskCompletedEventHandler AddStandaloneHost_TaskCompleted;
        public event CreateDatacenterCompletedEventHandler CreateDatacenterCompleted;
        public event UnregisterAndDestroyCompletedEventHandler UnregisterAndDestroyCompleted;
        public event UnregisterAndDestroy_TaskCompletedEventHandler UnregisterAndDestroy_TaskCompleted;
        /// <summary>
        /// Each of the four collector events keeps its own invocation list. Adding or removing a
        /// handler on one of them never touches the others.
        /// </summary>
        public event SetCollectorPageSizeCompletedEventHandler SetCollectorPageSizeCompleted;
        public event RewindCollectorCompletedEventHandler RewindCollectorCompleted;
        public event ResetCollectorCompletedEventHandler ResetCollectorCompleted;
        public event DestroyCollectorCompletedEventHandler DestroyCollectorCompleted;
        public event QueryHostConnectionInfoCompletedEventHandler QueryHostConnectionInfoCompleted;
        public event UpdateSystemResourcesCompletedEventHandler UpdateSystemResourcesCompleted;
        public event ReconnectHostCompletedEventHandler ReconnectHostCompleted;
        public event ReconnectHost_TaskCompletedEventHandler ReconnectHost_TaskCompleted;
        public event DisconnectHostCompletedEventHandler DisconnectHostCompleted;
        public event DisconnectHost_TaskCompletedEventHandler DisconnectHost_TaskCompleted;
        /// <summary>
        /// The maintenance-mode events come in pairs, like the host power and reboot events that
        /// follow. Each pair is a plain and a _Task form with separate handler lists.
        /// </summary>
        public event EnterMaintenanceModeCompletedEventHandler EnterMaintenanceModeCompleted;
        public event EnterMaintenanceMode_TaskCompletedEventHandler EnterMaintenanceMode_TaskCompleted;
        public event ExitMaintenanceModeCompletedEventHandler ExitMaintenanceModeCompleted;
        public event ExitMaintenanceMode_TaskCompletedEventHandler ExitMaintenanceMode_TaskCompleted;
        public event RebootHostCompletedEventHandler RebootHostCompleted;
        public event RebootHost_TaskCompletedEventHandler RebootHost_TaskCompleted;
        public event ShutdownHostCompletedEventHandler ShutdownHostCompleted;
        public event ShutdownHost_TaskCompletedEventHandler ShutdownHost_TaskCompleted;
        public event PowerDownHostToStandByCompletedEventHandler PowerDownHostToStandByCompleted;
        public event PowerDownHostToStandBy_TaskCompletedEventHandler PowerDownHostToStandBy_TaskCompleted;
        public event PowerUpHostFromStandByCompletedEventHandler PowerUpHostFromStandByCompleted;
        public event PowerUpHostFromStandBy_TaskCompletedEventHandler PowerUpHostFromStandBy_TaskCompleted;
        public event QueryMemoryOverheadCompletedEventHandler QueryMemoryOverheadCompleted;
        /// <summary>
        /// QueryMemoryOverheadExCompleted is independent of QueryMemoryOverheadCompleted. Detaching
        /// from one leaves any handler on the other in place.
        /// </summary>
        public event QueryMemoryOverheadExCompletedEventHandler QueryMemoryOverheadExCompleted;
        public event ReconfigureHostForDASCompletedEventHandler ReconfigureHostForDASCompleted;
        public event ReconfigureHostForDAS_TaskCompletedEventHandler ReconfigureHostForDAS_TaskCompleted;
        public event UpdateFlagsCompletedEventHandler UpdateFlagsCompleted;
        public event AcquireCimServicesTicketCompletedEventHandler AcquireCimServicesTicketCompleted;
        public event QuerySupportedFeaturesCompletedEventHandler QuerySupportedFeaturesCompleted;
        public event QueryLicenseSourceAvailabilityCompletedEventHandler QueryLicenseSourceAvailabilityCompleted;
        public event QueryLicenseUsageCompletedEventHandler QueryLicenseUsageCompleted;
        public event SetLicenseEditionCompletedEventHandler SetLicenseEditionCompleted;
        public event CheckLicenseFeatureCompletedEventHandler CheckLicenseFeatureCompleted;
        public event EnableFeatureCompletedEventHandler EnableFeatureCompleted;
        public event DisableFeatureCompletedEventHandler DisableFeatureCompleted;
        public event ConfigureLicenseSourceCompletedEventHandler ConfigureLicenseSourceCompleted;
        public event ReloadCompletedEventHandler ReloadCompleted;
        public event RenameCompletedEventHandler RenameCompleted;
        public event Rename_TaskCompletedEventHandler Rename_TaskCompleted;
        public event DestroyCompletedEventHandler DestroyCompleted;
        public event Destroy_TaskCompletedEventHandler Destroy_TaskCompleted;
        public event DestroyNetworkCompletedEventHandler DestroyNetworkCompleted;
        public event QueryPerfProviderSummaryCompletedEventHandler QueryPerfProviderSummaryCompleted;
        public event QueryAvailablePerfMetricCompletedEventHandler QueryAvailablePerfMetricCompleted;
        public event QueryPerfCounterCompletedEventHandler QueryPerfCounterCompleted;
        public event QueryPerfCounterByLevelCompletedEventHandler QueryPerfCounterByLevelCompleted;
        /// <summary>
        /// When an event is raised, its handlers run in the order they were attached. If one
        /// handler throws, the handlers after it in the list do not run.
        /// </summary>
        public event QueryPerfCompletedEventHandler QueryPerfCompleted;
        public event QueryPerfCompositeCompletedEventHandler QueryPerfCompositeCompleted;
        public event CreatePerfIntervalCompletedEventHandler CreatePerfIntervalCompleted;
        public event RemovePerfIntervalCompletedEventHandler RemovePerfIntervalCompleted;
        public event UpdatePerfIntervalCompletedEventHandler UpdatePerfIntervalCompleted;
        public event UpdateConfigCompletedEventHandler UpdateConfigCompleted;
        public event MoveIntoResourcePoolCompletedEventHandler MoveIntoResourcePoolCompleted;
        public event UpdateChildResourceConfigurationCompletedEventHandler UpdateChildResourceConfigurationCompleted;
        public event CreateResourcePoolCompletedEventHandler CreateResourcePoolCompleted;
        public event DestroyChildrenCompletedEventHandler DestroyChildrenCompleted;
        /// <summary>
        /// The FindBy events each hold their own handlers, so subscribing to FindByUuidCompleted
        /// gives no notice for the DNS, IP, datastore-path or inventory-path events.
        /// </summary>
        public event FindByUuidCompletedEventHandler FindByUuidCompleted;
        public event FindByDatastorePathCompletedEventHandler FindByDatastorePathCompleted;
        public event FindByDnsNameCompletedEventHandler FindByDnsNameCompleted;
        public event FindByIpCompletedEventHandler FindByIpCompleted;
        /// <summary>
        /// An event that has no subscribers holds null. Outside the class these events can only be
        /// used with += and -=; they cannot be read, invoked or assigned there.
        /// </summary>
        public event FindByInventoryPathCompletedEventHandler FindByInventoryPathCompleted;
    }
}
