/*
 * Starts and stops the WCF service hosts behind the Windows service, through one shared instance.
 * Initialize queues a background load of the host-to-storage cache on the thread pool, opens
 * eleven ServiceHost objects (one per provider type), and writes a start event to the event log.
 * UnInitialize writes a stopping event, closes the hosts in the order they were opened, clears
 * each field, and writes a stop event. The host fields are the only state the instance keeps, and
 * both paths work on them. Initialize and UnInitialize log failures rather than throw them.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;

using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Pelnetia.Core;
using SnapDriveEventMsgs;
namespace SnapDrive.Service
{
    public class SDServiceManager
    {
        // API for all WCF services
        private ServiceHost sdSnapshotServiceHost = null;
        /// <summary>
        /// Each field stays null until InitializeServiceEndpoints constructs its host.
        /// UnInitializeServiceEndpoints sets it back to null once the host is closed.
        /// </summary>
        private ServiceHost sdDiscoveryServiceHost = null;
        private ServiceHost sdVirtualizationServiceHost = null;
        private ServiceHost sdConfigurationServiceHost = null;
        private ServiceHost sdStorageResolutionHost = null;
        private ServiceHost sdCIFSShadowCopyManagement = null;
        private ServiceHost sdSnapRemoteManagement = null;
        private ServiceHost sdAdministrationManagement = null;
        private ServiceHost sdProvisioningManagement = null;
        private ServiceHost sdDebugSystemManagement = null;
        private ServiceHost sdCloneSplitManagement = null;
        /// <summary>
        /// The type initializer builds this instance once, and the private constructor below keeps
        /// every caller on it. The hosts opened at start are therefore the same ones closed at
        /// stop.
        /// </summary>
        private static readonly SDServiceManager sdServiceManager = new SDServiceManager();

        private SDServiceManager() 
        {
        }

        public static SDServiceManager Instance
        {
            get { return sdServiceManager; }
        }

        /// <summary>
        /// Opens the hosts in a fixed order inside a single try. If any constructor or Open throws,
        /// the hosts after it are skipped and stay null. The error is logged and rethrown, so
        /// the caller can tell that start-up was partial.
        /// </summary>
        public void InitializeServiceEndpoints()
        {
            try
            {
                // LogBeginFunction sits inside the try, so the paired LogEndFunction in finally
                // runs whether setup succeeds or throws. The same pattern is used in every method
                // here.
                PelnetiaLogger.LogBeginFunction();
				
                // No endpoints are added in code, so WCF takes each host's addresses and bindings
                // from the service configuration entry named after the provider type. A
                // configuration problem surfaces here or at Open and ends the sequence through the
                // catch below.
                this.sdSnapshotServiceHost = new ServiceHost(typeof(SDSnapshotServiceProvider));
				PelnetiaLogger.LogTrace("Initializing Snapshot service provider");
                // Open starts listening for this provider before the next host is constructed.
                // Clients of earlier providers can therefore be served while later ones are still
                // starting.
                this.sdSnapshotServiceHost.Open();
				PelnetiaLogger.LogTrace("Initializing Snapshot service provider-Done");


                this.sdDiscoveryServiceHost = new ServiceHost(typeof(SDDiscoveryServiceProvider));
				PelnetiaLogger.LogTrace("Initializing Discovery service provider");
                this.sdDiscoveryServiceHost.Open();
				PelnetiaLogger.LogTrace("Initializing Discovery service provider-Done");

                this.sdVirtualizationServiceHost = new ServiceHost(typeof(SDVirtualizationServiceProvider));
				PelnetiaLogger.LogTrace("Initializing Virtualization service provider");
                this.sdVirtualizationServiceHost.Open();
				PelnetiaLogger.LogTrace("Initializing Virtualization service provider-Done");

                this.sdConfigurationServiceHost = new ServiceHost(typeof(SDConfigurationServiceProvider));
				PelnetiaLogger.LogTrace("Initializing Configuration service provider");
                this.sdConfigurationServiceHost.Open();
                PelnetiaLogger.LogTrace("Initializing Configuration service provider-Done");

                this.sdStorageResolutionHost = new ServiceHost(typeof(SDStorageFootprintProvider));
                PelnetiaLogger.LogTrace("Initializing Storage resolution service provider");
                this.sdStorageResolutionHost.Open();
                PelnetiaLogger.LogTrace("Initializing Storage resolution service provider-Done");

				
                this.sdCIFSShadowCopyManagement = new ServiceHost(typeof(CIFSShadowCopyManager));
				PelnetiaLogger.LogTrace("Initializing CIFS ShadowCopy Management service provider");
                this.sdCIFSShadowCopyManagement.Open();
				PelnetiaLogger.LogTrace("Initializing CIFS ShadowCopy Management service provider-Done");



                this.sdSnapRemoteManagement = new ServiceHost(typeof(SDSnapRemoteServiceProvider));
				PelnetiaLogger.LogTrace("Initializing Snapshot remote service provider");
                this.sdSnapRemoteManagement.Open();
				PelnetiaLogger.LogTrace("Initializing Snapshot remote service provider-Done");
 
                
                this.sdAdministrationManagement = new ServiceHost(typeof(SDAdminServiceProvider));
				PelnetiaLogger.LogTrace("Initializing Administration service provider");
                this.sdAdministrationManagement.Open();
				PelnetiaLogger.LogTrace("Initializing Administration service provider-Done");

                this.sdProvisioningManagement = new ServiceHost(typeof(ProvisioningManager));
                PelnetiaLogger.LogTrace("Initializing Provisioning Management service provider");
                this.sdProvisioningManagement.Open();
                PelnetiaLogger.LogTrace("Initializing Provisioning Management service provider-Done");
            
                this.sdDebugSystemManagement = new ServiceHost(typeof(SDDebugSystemProvider));
                PelnetiaLogger.LogTrace("Initializing SDDebugSystem service provider");
                this.sdDebugSystemManagement.Open();
                PelnetiaLogger.LogTrace("Initializing SDDebugSystem service provider-Done");

                this.sdCloneSplitManagement = new ServiceHost(typeof(SDCloneSplitServiceProvider));
                PelnetiaLogger.LogTrace("Initializing SDCloneSplit service provider");
                this.sdCloneSplitManagement.Open();
                PelnetiaLogger.LogTrace("Initializing SDCloneSplit service provider-Done");
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError("An error occured while initializing SnapDrive webservice endpoints", exception);
                // The bare throw keeps the original stack trace. Hosts opened before the failure
                // stay open, because nothing in this catch closes them.
                throw;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Closes the hosts in the same order InitializeServiceEndpoints opened them, not in
        /// reverse. All steps share one try, so if a Close throws, the hosts after it are neither
        /// closed nor cleared. The error is logged and not rethrown, so UnInitialize still goes on
        /// to write its stop event.
        /// </summary>
        public void UnInitializeServiceEndpoints()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                PelnetiaLogger.LogTrace("Closing Snapshot service provider");
                this.sdSnapshotServiceHost.Close();
                // A field is cleared only after its Close returns. A host whose Close threw keeps
                // its reference.
                this.sdSnapshotServiceHost = null;
                PelnetiaLogger.LogTrace("Closing Snapshot service provider-Done");

                PelnetiaLogger.LogTrace("Closing Discovery service provider");
                this.sdDiscoveryServiceHost.Close();
                this.sdDiscoveryServiceHost = null;
                PelnetiaLogger.LogTrace("Closing Discovery service provider-Done");


                PelnetiaLogger.LogTrace("Closing Virtualization service provider");
                this.sdVirtualizationServiceHost.Close();
                this.sdVirtualizationServiceHost = null;
				PelnetiaLogger.LogTrace("Closing Virtualization service provider-Done");

                PelnetiaLogger.LogTrace("Closing Configuration service provider");
                this.sdConfigurationServiceHost.Close();
                this.sdConfigurationServiceHost = null;
                PelnetiaLogger.LogTrace("Closing Configuration service provider-Done");

                PelnetiaLogger.LogTrace("Closing Storage resolution service provider");
                this.sdStorageResolutionHost.Close();
                this.sdStorageResolutionHost = null;
                PelnetiaLogger.LogTrace("Closing Storage resolution service provider-Done");

                PelnetiaLogger.LogTrace("Closing CIFS shadow copy management service provider");
                this.sdCIFSShadowCopyManagement.Close();
                this.sdCIFSShadowCopyManagement = null;
                PelnetiaLogger.LogTrace("Closing CIFS shadow copy management service provider-Done");

                PelnetiaLogger.LogTrace("Closing Snapshot remote managament service provider");
                this.sdSnapRemoteManagement.Close();
                this.sdSnapRemoteManagement = null;
				PelnetiaLogger.LogTrace("Closing Snapshot remote managament service provider-Done");

                PelnetiaLogger.LogTrace("Closing Admin/Ems Autosupport management service provider");
                this.sdAdministrationManagement.Close();
                this.sdAdministrationManagement = null;
				PelnetiaLogger.LogTrace("Closing Admin/Ems Autosupport management service provider-Done");

                PelnetiaLogger.LogTrace("Closing Provisioning management service provider");
                this.sdProvisioningManagement.Close();
                this.sdProvisioningManagement = null;
                PelnetiaLogger.LogTrace("Closing Provisioning management service provider-Done");              

                PelnetiaLogger.LogTrace("Closing SDDebugSystem service provider");
                this.sdDebugSystemManagement.Close();
                this.sdDebugSystemManagement = null;
                PelnetiaLogger.LogTrace("Closing SDDebugSystem service provider-Done");

                PelnetiaLogger.LogTrace("Closing SDCloneSplit service provider");
                this.sdCloneSplitManagement.Close();
                this.sdCloneSplitManagement = null;
                PelnetiaLogger.LogTrace("Closing SDCloneSplit service provider-Done");
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError("An error occured while un-initializing SnapDrive webservice endpoints", exception);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        // Initialize Host Cache thread
        public void InitializeCache(Object stateInfo)
        {
            // Runs on a thread-pool thread queued by Initialize. stateInfo exists only to match
            // the WaitCallback signature, and QueueUserWorkItem without a state argument passes
            // null. The catch keeps any exception from HostToStorageConverter.Initialize inside
            // the work item, since an unhandled exception on a pool thread ends the process. The
            // failure is only logged, and Initialize never learns of it.
            try
            {
                PelnetiaLogger.LogBeginFunction();
				PelnetiaLogger.LogTrace("Initialize Host to Storage Cache");
                HostToStorageConverter.Initialize(); // Initialize Host Cache
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError("An error occured while initializing cache in SnapDrive webservice", exception);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Called from SnapDriveService.OnStart. Every exception is caught here and not rethrown,
        /// so OnStart returns normally and the service controller records a successful start even
        /// when some endpoints failed to open. The failure shows only in the log and in the error
        /// event.
        /// </summary>
        public void Initialize()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
				
                // The cache load is queued before the endpoints open and runs alongside them.
                // Nothing here waits for it, so the hosts can start taking calls before
                // HostToStorageConverter.Initialize has finished.
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.InitializeCache));
                this.InitializeServiceEndpoints();
                // Endpoint failures are rethrown by InitializeServiceEndpoints, so this
                // information event is written only when every host opened.
                PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEXECSTATUS, MessageID.MSG_SDW_SVCSTART, "1.0");
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError("An error occured while initializing SnapDrive service", exception);
                // Failures in endpoint setup get here, as do others such as a failure to queue the
                // cache work item.
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, MessageID.CAT_SDW_SVCEXECSTATUS, MessageID.ERR_SDW_SVCSTART_FAIL, "-1", exception.Message);
            }
            catch 
            {
                PelnetiaLogger.LogError("An unknown error occured while initializing SnapDrive service");
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Called from SnapDriveService.OnStop. The stopping event is written before any host is
        /// closed and the stop event after. UnInitializeServiceEndpoints swallows its own errors,
        /// so the stop event is written even if some hosts were not closed. The catches here see
        /// only exceptions that escape that method or come from the other calls in this try.
        /// </summary>
        public void UnInitialize()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
				PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEXECSTATUS, MessageID.MSG_SDW_SVCSTOPPING);
                this.UnInitializeServiceEndpoints();
                PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEXECSTATUS, MessageID.MSG_SDW_SVCSTOP);
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError("An error occured while un-initializing SnapDrive service", exception);
            }
            catch
            {
                PelnetiaLogger.LogError("An unknown error occured while un-initializing SnapDrive service");
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
