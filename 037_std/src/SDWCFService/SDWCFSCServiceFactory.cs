/*
 * Creates, configures and opens one WCF ServiceHost per management service, all on a single
 * net.tcp base address whose port is read from the registry when the one shared instance is built.
 * CreateInstance calls the per-service creators in a fixed order, and each creator stores its host
 * in a dedicated field. ReleaseInstance later reads those same fields and closes every host that
 * reached the Opened state. Each creator uses a service object only to learn its runtime type,
 * switches instancing to per-session on all hosts except the SdMgmtSvc one, and reports failure
 * through an SDResult instead of throwing. Calling a creator again overwrites its field, and only
 * the most recently stored host is seen by ReleaseInstance.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Timers;
using System.Management.Instrumentation; 
using System.Management;
using SDManagedInterfaces;

namespace SDWCFService
{
    /// <summary>
    /// Hosts the WCF services of the management service on a single net.tcp base address.
    /// </summary>
    public class SDWCFSCServiceFactory : ISDWCFServiceFactory
    {
        #region "Variables"

        /// <summary>
        /// One host field exists per service. It is null until that service's creator reaches the
        /// ServiceHost constructor, and ReleaseInstance checks it for null before closing.
        /// </summary>
        private ServiceHost lunprovisioningserviceHost;
        private static string SCbaseAddress = "net.tcp://localhost:{0}/SnapDrive/SC";
        /// <summary>
        /// Rebuilt from the same template and port by each creator, so after any creator runs it
        /// holds the same value. It is kept only as the most recent base address and is not read by
        /// ReleaseInstance.
        /// </summary>
        private Uri baseaddress;
        /// <summary>
        /// The port is kept as text because it is only ever spliced into the address template with
        /// string.Format, never parsed as a number here.
        /// </summary>
        private string szportNo;
        private ServiceHost iGroupManagementServiceHost;
        private ServiceHost snapshotserviceHost;
        private ServiceHost iSCSIServiceHost;
        private ServiceHost FCPServiceHost;
        private ServiceHost snapvaultserviceHost;
        private ServiceHost pathManagementserviceHost;
        private ServiceHost transportProtocolServiceHost;
        private ServiceHost hyperVManagementServiceHost;
        private ServiceHost configManagementServiceHost;
        private ServiceHost sdMgmtSvcServiceHost;
        /// <summary>
        /// This is the lazily created singleton returned by GetUniqueInstance. Because the
        /// constructor is private, every caller shares this one set of host fields.
        /// </summary>
        private static SDWCFSCServiceFactory uniqueInstance;

        #endregion

        #region "Public Methods"

        /// <summary>
        /// Returns the single instance of the factory, creating it on first use.
        /// </summary>
        /// <returns>The factory instance.</returns>
        public static SDWCFSCServiceFactory GetUniqueInstance()
        {
            // The factory is created on the first call only, so the registry port is read once.
            // Later calls return the same object even if the registry value changes afterwards.
            if (uniqueInstance == null)
            {
                uniqueInstance = new SDWCFSCServiceFactory();
            }
            return uniqueInstance;

        }

        /// <summary>
        /// Reads the WCF port number from the registry.
        /// </summary>
        private SDWCFSCServiceFactory()
        {
            LogUtility.WriteLog("SDWCFSCServiceFactory constructor is now called");

            szportNo = "808";
            // The registry value replaces the earlier assignment in every case. If the read
            // returns null, szportNo becomes null and string.Format inserts an empty string where
            // the port would go. A non-string value would make this cast throw out of the
            // constructor.
            szportNo = (string)SDManagedInterfaces.SnapDriveRegistryManager.ReadParametersValue(SDManagedInterfaces.RegistryConstants.szWCFPortNo);

            LogUtility.WriteLog("SnapDrive Web Service port number read from the registry is " + szportNo);

            LogUtility.WriteLog("SDWCFSCServiceFactory constructor finished");

        }
        /// <summary>
        /// Only logs the call; no service host is created.
        /// </summary>
        /// <returns>The result of the operation.</returns>
        public SDResult CreateVirtualServerManagementService()
        {
            // The result starts as success, with error code 0 and an empty message. It is replaced
            // only if the try block throws.
            SDResult res = null;
            Exception ex = null;
            res = new SDResult();
            res._errorCode = 0;
            res._message = "";

            try
            {
                // Only a log entry is written here; no host is created and no field is set, so
                // ReleaseInstance has nothing to close for this call.
                LogUtility.WriteLog("VirtualServerManagementService method called");
             }
            catch (Exception e)
            { 
                ex = e;
				LogUtility.WriteLog("CreateVirtualServerManagementService::VirtualServerManagementService thrown an exception Reason: %s" + ex.Message);
				// A failure in logging is turned into an error result carrying the exception, so
				// the caller gets a value back rather than an exception.
				res = new SDResult(ex);
			}
			finally
			{
                LogUtility.WriteLog("CreateVirtualServerManagementService::VirtualServerManagementService method returned successfully");
            }

            return res;

        }

        /// <summary>
        /// Creates and opens the WCF service host for the iGroup management service.
        /// </summary>
        /// <returns>The result of the operation.</returns>
        public SDResult CreateiGroupManagementService()
        {
            SDResult res = null;
            iGroupManagementService obj = null;
            IEnumerator<ServiceBehaviorAttribute> behaviors = null;
            ServiceBehaviorAttribute behavior = null;
            Exception ex = null;
            
            // The result starts as success and is replaced by an exception-based SDResult in the
            // catch. The caller can therefore tell success from failure only by inspecting the
            // returned object.
            res = new SDResult();
            res._errorCode = 0;
            res._message = "";

            try
            {
            
                LogUtility.WriteLog("CreateiGroupManagementService method called");
                // The service object is fetched only so its runtime type can be passed to the
                // ServiceHost constructor. The host creates its own service instances from that
                // type, not from this object.
                obj = iGroupManagementService.GetAnInstance();
                baseaddress = new Uri(string.Format(SCbaseAddress, szportNo));
                // The host is stored in the field before configuration and Open. If Open later
                // fails, the field still holds the host, but ReleaseInstance skips it because its
                // state is not Opened.
                iGroupManagementServiceHost = new ServiceHost(obj.GetType(), new Uri[] { baseaddress });
                // All ServiceBehaviorAttribute entries in the host description are collected so
                // their instancing mode can be changed. If none is found, the loop below does
                // nothing and the host opens with its existing settings.
                behaviors = iGroupManagementServiceHost.Description.Behaviors.FindAll<ServiceBehaviorAttribute>().GetEnumerator();
                // The using block disposes the enumerator once the loop ends, including when an
                // exception leaves it early.
                using (behaviors)
                {
                    while (behaviors.MoveNext())
                    {
                        behavior = behaviors.Current;
                        LogUtility.WriteLog("iGroupManagementService Changeing the InstanceContextMode  to PerSession");
                        // The mode is changed before Open, while the description can still be
                        // edited. With PerSession, WCF gives each client session its own service
                        // object instead of the mode declared on the service type.
                        behavior.InstanceContextMode = InstanceContextMode.PerSession;
                    }
                }
                // Open makes the host start listening on the shared base address. Any failure here
                // is caught below and turned into the returned SDResult.
                iGroupManagementServiceHost.Open();

                LogUtility.WriteLog("CreateiGroupManagementService::iGroupManagementServiceHost.Open done for the iGroupManagementService");
            }
			catch (Exception e)
			{
                ex = e;
				LogUtility.WriteLog("CreateiGroupManagementService::CreateiGroupManagementService thrown an exception Reason: %s"+ ex.Message);
				// The returned result carries the exception, and the host field keeps the unopened
				// host.
				res = new SDResult(ex);
			}
			finally
			{
                // This log line is written on both the success and the failure path, because it
                // sits in finally.
                LogUtility.WriteLog("CreateiGroupManagementService::CreateiGroupManagementService method returned successfully");
            }

            return res;

        }

        /// <summary>
        /// Creates and opens the WCF service host for the configuration management service.
        /// </summary>
        /// <returns>The result of the operation.</returns>
        public SDResult CreateConfigManagementService()
        {
            SDResult res = null;
            ConfigManagementService obj = null;
            IEnumerator<ServiceBehaviorAttribute> behaviors = null;
            ServiceBehaviorAttribute behavior = null;
            Exception ex = null;

            res = new SDResult();
            res._errorCode = 0;
            res._message = "";

            try
            {

                LogUtility.WriteLog("CreateConfigManagementService method called");
                // As with the other creators, only the runtime type of this object is used to
                // build the host.
                obj = ConfigManagementService.GetAnInstance();
                baseaddress = new Uri(string.Format(SCbaseAddress, szportNo));

                // The configuration host uses the same base address as every other host built by
                // this factory.
                configManagementServiceHost = new ServiceHost(obj.GetType(), new Uri[] { baseaddress });
                behaviors = configManagementServiceHost.Description.Behaviors.FindAll<ServiceBehaviorAttribute>().GetEnumerator();
                using (behaviors)
                {
                    while (behaviors.MoveNext())
                    {
                        behavior = behaviors.Current;
                        LogUtility.WriteLog("CreateConfigManagementService Changeing the InstanceContextMode  to PerSession");
                        // The instancing mode is forced to per-session before Open, the same as
                        // for the iGroup host.
                        behavior.InstanceContextMode = InstanceContextMode.PerSession;
                    }
                }
                // This is the last host opened by CreateInstance, so it is only reached after
                // every earlier creator's result has passed CheckSDResult.
                configManagementServiceHost.Open();

                LogUtility.WriteLog("CreateConfigManagementService::configManagementServiceHost.Open done for the ConfigManagementService");
            }
            catch (Exception e)
            {
                ex = e;
                LogUtility.WriteLog("CreateConfigManagementService thrown an exception Reason: %s" + ex.Message);
                res = new SDResult(ex);
            }
            finally
            {
                LogUtility.WriteLog("CreateConfigManagementService method returned successfully");
            }

            return res;

        }

        /// <summary>
        /// Builds the SdMgmtSvc host on the shared base address. Unlike the other creators, it
        /// leaves the ServiceBehaviorAttribute untouched, so this service keeps whatever instancing
        /// mode its type declares. Failures are returned as an SDResult.
        /// </summary>
        public SDResult CreateSdMgmtSvcService()
        {
            SDResult res = null;
            SDMgmtSvcService obj = null;
            Exception ex = null;

            res = new SDResult();
            res._errorCode = 0;
            res._message = "";

            try
            {
                LogUtility.WriteLog("CreateSdMgmtSvcService method called");
                // The instance comes from GetUniqueInstance rather than GetAnInstance, but it is
                // still used only for its runtime type.
                obj = SDMgmtSvcService.GetUniqueInstance();
                baseaddress = new Uri(string.Format(SCbaseAddress, szportNo));
                sdMgmtSvcServiceHost = new ServiceHost(obj.GetType(), new Uri[] { baseaddress });
                // The host is opened straight after construction because no behavior needs to be
                // changed first.
                sdMgmtSvcServiceHost.Open();

                // This runs only if Open returned without throwing.
                LogUtility.WriteLog("CreateSdMgmtSvcService::CreateSdMgmtSvcService.Open done for the CreateSdMgmtSvcService");
            }
            catch (Exception e)
            {
                ex = e;
                LogUtility.WriteLog("CreateSdMgmtSvcService::CreateSdMgmtSvcService thrown an exception Reason: %s" + ex.Message);
                res = new SDResult(ex);
            }
            finally
            {
                LogUtility.WriteLog("CreateSdMgmtSvcService::CreateSdMgmtSvcService method returned successfully");
            }

            return res;

        }

        /// <summary>
        /// Creates and opens the WCF service host for the transport protocol service.
        /// </summary>
        /// <returns>The result of the operation.</returns>
        public SDResult CreateTransportProtocolService()
        {
            SDResult res = null;
            TransportProtocolService obj = null;
            IEnumerator<ServiceBehaviorAttribute> behaviors = null;
            ServiceBehaviorAttribute behavior = null;
            Exception ex = null;

            res = new SDResult();
            res._errorCode = 0;
            res._message = "";

            try
            {

			    // The port is added to this entry, so the log shows which address the following
			    // hosts try to listen on.
			    LogUtility.WriteLog("CreateTransportProtocolService method called " + szportNo);
                obj = TransportProtocolService.GetAnInstance();
                baseaddress = new Uri( string.Format( SCbaseAddress, szportNo) );
                // The host is built from the service type and the shared base address, the same
                // way as the other hosts.
                transportProtocolServiceHost = new ServiceHost(obj.GetType( ), new Uri[] { baseaddress });
                behaviors = transportProtocolServiceHost.Description.Behaviors.FindAll<ServiceBehaviorAttribute>().GetEnumerator();

                // The enumerator is disposed when the block exits, whether the loop finishes or an
                // exception is thrown.
                using(behaviors)
                {
					while(behaviors.MoveNext())
					{
						behavior = behaviors.Current;
					    LogUtility.WriteLog("Changeing the InstanceContextMode  to PerSession");
						// Each ServiceBehaviorAttribute found is switched to PerSession before
						// Open, which is the last point where the change takes effect.
						behavior.InstanceContextMode = InstanceContextMode.PerSession;
					}
                }
				transportProtocolServiceHost.Open();
				LogUtility.WriteLog("CreateTransportProtocolService::TransportProtocolService.Open done for the TransportProtocolService");
            }
			catch (Exception e)
			{
                ex = e;
				LogUtility.WriteLog("CreateTransportProtocolService::TransportProtocolService thrown an exception Reason: " + ex.Message);
				res = new SDResult(ex);
			}
			finally
			{
                LogUtility.WriteLog("CreateTransportProtocolService::TransportProtocolService method returned successfully");
            }

            return res;

        }


        /// <summary>
        /// Creates and opens the WCF service host for the snapshot management service.
        /// </summary>
        /// <returns>The result of the operation.</returns>
        public SDResult CreateSnapShotService()
        {
            SDResult res = null;
            SnapShotManagementService obj = null;
            IEnumerator<ServiceBehaviorAttribute> behaviors = null;
            ServiceBehaviorAttribute behavior = null;
            Exception ex = null;

            res = new SDResult();
            res._errorCode = 0;
            res._message = "";

            try
            {

                LogUtility.WriteLog("CreateSnapShotService method called");
                // This is the snapshot service object, used only for its type.
                obj = SnapShotManagementService.GetAnInstance();
                baseaddress = new Uri(string.Format(SCbaseAddress, szportNo));
                // The snapshot host is stored before Open, so a failed Open leaves a non-null
                // field in a state other than Opened.
                snapshotserviceHost = new ServiceHost(obj.GetType(), new Uri[] { baseaddress });
                behaviors = snapshotserviceHost.Description.Behaviors.FindAll<ServiceBehaviorAttribute>().GetEnumerator();

                using (behaviors)
                {
                    while (behaviors.MoveNext())
                    {
                        behavior = behaviors.Current;
                        LogUtility.WriteLog("SnapShotManagementService Changeing the InstanceContextMode  to PerSession");
                        // The snapshot service gets one instance per client session from here on.
                        behavior.InstanceContextMode = InstanceContextMode.PerSession;
                    }
                }
                snapshotserviceHost.Open();

                LogUtility.WriteLog("CreateSnapShotService::snapshotserviceHost.Open done for the SnapShotService");
            }
            catch (Exception e)
            {
                ex = e;
                LogUtility.WriteLog("CreateSnapShotService thrown an exception Reason:- %s" + ex.Message);
                // Any failure from GetAnInstance, from building the URI or from Open ends up in
                // this single result.
                res = new SDResult(ex);
            }
            finally
            {
                LogUtility.WriteLog("CreateSnapShotService method returned successfully");
            }

            return res;

        }

        #region snapvault_new 

        /// <summary>
        /// Creates and opens the WCF service host for the SnapVault management service.
        /// </summary>
        /// <returns>The result of the operation.</returns>
        public SDResult CreateSnapVaultService()
        {
            SDResult res = null;
            SnapVaultManagementService obj = null;
            IEnumerator<ServiceBehaviorAttribute> behaviors = null;
            ServiceBehaviorAttribute behavior = null;
            Exception ex = null;

            res = new SDResult();
            res._errorCode = 0;
            res._message = "";
            try
            {
                LogUtility.WriteLog("CreateSnapVaultService method called");
                // This is the SnapVault service object, used only for its type.
                obj = SnapVaultManagementService.GetAnInstance();
                baseaddress = new Uri(string.Format(SCbaseAddress, szportNo));
                // The SnapVault host shares the common base address with all other hosts.
                snapvaultserviceHost = new ServiceHost(obj.GetType(), new Uri[] { baseaddress });
                behaviors = snapvaultserviceHost.Description.Behaviors.FindAll<ServiceBehaviorAttribute>().GetEnumerator();

                using (behaviors)
                {
                    while (behaviors.MoveNext())
                    {
                        behavior = behaviors.Current;
                        LogUtility.WriteLog("snapvaultserviceHost Changeing the InstanceContextMode  to PerSession");
                        // The instancing mode is switched to per-session before the host is
                        // opened.
                        behavior.InstanceContextMode = InstanceContextMode.PerSession;
                    }
                }
                // CreateInstance calls this creator fourth, after the SdMgmtSvc, LUN provisioning
                // and snapshot hosts.
                snapvaultserviceHost.Open();
                LogUtility.WriteLog("CreateSnapVaultService::snapvaultserviceHost.Open done for the SnapVaultService");
            }
            catch (Exception e)
			{
                ex = e;
				LogUtility.WriteLog("CreateSnapVaultService thrown an exception Reason:- %s"+ ex.Message);
				res = new SDResult(ex);
			}
			finally
			{
                LogUtility.WriteLog("CreateSnapVaultService method returned successfully");
            }

            return res;
        }
        #endregion snapvaultEnd
        /// <summary>
        /// Creates and opens the WCF service host for the iSCSI management service.
        /// </summary>
        /// <returns>The result of the operation.</returns>
        public SDResult CreateiSCSIManagementService()
        {
            SDResult res = null;
            iSCSIManagementService obj = null;
            IEnumerator<ServiceBehaviorAttribute> behaviors = null;
            ServiceBehaviorAttribute behavior = null;
            Exception ex = null;

            res = new SDResult();
            res._errorCode = 0;
            res._message = "";

            try
            {

                LogUtility.WriteLog("CreateiSCSIManagementService method called");
                // This is the iSCSI service object, used only for its type.
                obj = iSCSIManagementService.GetAnInstance();
                baseaddress = new Uri(string.Format(SCbaseAddress, szportNo));
                // The iSCSI host shares the common base address.
                iSCSIServiceHost = new ServiceHost(obj.GetType(), new Uri[] { baseaddress });
                behaviors = iSCSIServiceHost.Description.Behaviors.FindAll<ServiceBehaviorAttribute>().GetEnumerator();

                using (behaviors)
                {
                    while (behaviors.MoveNext())
                    {
                        behavior = behaviors.Current;
                        LogUtility.WriteLog("CreateiSCSIManagementService: iSCSIServiceHost Changeing the InstanceContextMode  to PerSession");
                        // The iSCSI host uses per-session instancing.
                        behavior.InstanceContextMode = InstanceContextMode.PerSession;
                    }
                }
                iSCSIServiceHost.Open();
                LogUtility.WriteLog("CreateiSCSIManagementService::iSCSIServiceHost.Open done for the iSCSIService");
            }
			catch (Exception e)
			{
                ex = e;
				LogUtility.WriteLog("CreateiSCSIManagementService thrown an exception Reason:- %s"+ ex.Message);
				res = new SDResult(ex);
			}
			finally
			{
                LogUtility.WriteLog("CreateiSCSIManagementService method returned successfully");
            }

            return res;

        }

        /// <summary>
        /// Creates and opens the WCF service host for the FCP management service.
        /// </summary>
        /// <returns>The result of the operation.</returns>
        public SDResult CreateFCPManagementService()
        {
            SDResult res = null;
            FCPManagementService obj = null;
            IEnumerator<ServiceBehaviorAttribute> behaviors = null;
            ServiceBehaviorAttribute behavior = null;
            Exception ex = null;

            res = new SDResult();
            res._errorCode = 0;
            res._message = "";

            try
            {

                LogUtility.WriteLog("CreateFCPManagementService method called");
                // This is the FCP service object, used only for its type.
                obj = FCPManagementService.GetAnInstance();
                baseaddress = new Uri(string.Format(SCbaseAddress, szportNo));
                // The FCP host shares the common base address.
                FCPServiceHost = new ServiceHost(obj.GetType(), new Uri[] { baseaddress });
                behaviors = FCPServiceHost.Description.Behaviors.FindAll<ServiceBehaviorAttribute>().GetEnumerator();

                using (behaviors)
                {
                    while (behaviors.MoveNext())
                    {
                        behavior = behaviors.Current;
                        LogUtility.WriteLog("CreateFCPManagementService:FCPServiceHost Changing the InstanceContextMode to PerSession");
                        // The FCP host uses per-session instancing.
                        behavior.InstanceContextMode = InstanceContextMode.PerSession;
                    }
                }
                FCPServiceHost.Open();

                // This is reached only after Open succeeds.
                LogUtility.WriteLog( "CreateFCPManagementService::FCPServiceHost.Open done for the FCPService");
            }
			catch (Exception e)
			{
                ex = e;
				LogUtility.WriteLog("CreateFCPManagementService thrown an exception Reason:- %s"+ ex.Message);
				res = new SDResult(ex);
			}
			finally
			{
                LogUtility.WriteLog( "CreateFCPManagementService method returned successfully");
            }

            return res;

        }

        /// <summary>
        /// Creates and opens the WCF service host for the Hyper-V management service.
        /// </summary>
        /// <returns>The result of the operation.</returns>
        private  SDResult CreateHyperVManagementService()
        {
            SDResult res = null;
            HyperVManagementService obj = null;
            IEnumerator<ServiceBehaviorAttribute> behaviors = null;
            ServiceBehaviorAttribute behavior = null;
            Exception ex = null;

            res = new SDResult();
            res._errorCode = 0;
            res._message = "";

            try
            {

                LogUtility.WriteLog("CreateHyperVManagementService method called");
                // This is the Hyper-V service object, used only for its type. Because this creator
                // is private, only CreateInstance builds this host.
                obj = HyperVManagementService.GetAnInstance();
                baseaddress = new Uri(string.Format(SCbaseAddress, szportNo));
                // The Hyper-V host shares the common base address.
                hyperVManagementServiceHost = new ServiceHost(obj.GetType(), new Uri[] { baseaddress });
                behaviors = hyperVManagementServiceHost.Description.Behaviors.FindAll<ServiceBehaviorAttribute>().GetEnumerator();

                using (behaviors)
                {
                    while (behaviors.MoveNext())
                    {
                        behavior = behaviors.Current;
                        LogUtility.WriteLog("hyperVManagementServiceHost Changeing the InstanceContextMode  to PerSession");
                        // The Hyper-V host uses per-session instancing.
                        behavior.InstanceContextMode = InstanceContextMode.PerSession;
                    }
                }
                // This host is opened tenth in CreateInstance, after the transport protocol host.
                hyperVManagementServiceHost.Open();

                LogUtility.WriteLog("CreateHyperVManagementService::AddServiceEndpoint done for the mexVirtualDisk");
            }
			catch (Exception e)
			{
                ex = e;
				LogUtility.WriteLog("CreateHyperVManagementService thrown an exception Reason:- "+ ex.Message);
				res = new SDResult(ex);
			}
			finally
			{
                LogUtility.WriteLog( "CreateHyperVManagementService method returned successfully");
            }

            return res;

        }

        /// <summary>
        /// Creates and opens the WCF service host for the LUN provisioning service.
        /// </summary>
        /// <returns>The result of the operation.</returns>
        private  SDResult CreateLunProvisioningService()
        {
            SDResult res = null;
            LUNProvisioningService obj = null;
            IEnumerator<ServiceBehaviorAttribute> behaviors = null;
            ServiceBehaviorAttribute behavior = null;
            Exception ex = null;

            res = new SDResult();
            res._errorCode = 0;
            res._message = "";

            try
            {
                
                LogUtility.WriteLog("CreateLunProvisioningService method called");
                // This is the LUN provisioning service object, used only for its type. The method
                // is private, so only CreateInstance reaches it.
                obj = LUNProvisioningService.GetAnInstance();
                baseaddress = new Uri( string.Format(SCbaseAddress, szportNo) );
                // The LUN provisioning host shares the common base address.
                lunprovisioningserviceHost = new ServiceHost(obj.GetType(), new Uri[] { baseaddress });
                behaviors = lunprovisioningserviceHost.Description.Behaviors.FindAll<ServiceBehaviorAttribute>().GetEnumerator();
                using (behaviors)
                {
                    while (behaviors.MoveNext())
                    {
                        behavior = behaviors.Current;
                        LogUtility.WriteLog("Changeing the InstanceContextMode  to PerSession");
                        // The LUN provisioning host uses per-session instancing.
                        behavior.InstanceContextMode = InstanceContextMode.PerSession;
                    }
                }
                // This is the second host opened by CreateInstance, right after the SdMgmtSvc
                // host.
                lunprovisioningserviceHost.Open();
                
                LogUtility.WriteLog("CreateLunProvisioningService::AddServiceEndpoint done for the mexVirtualDisk");
            }
			catch (Exception e)
			{
                ex = e;
				LogUtility.WriteLog("CreateLunProvisioningService thrown an exception Reason:- %s"+ ex.Message);
				res = new SDResult(ex);
			}
			finally
			{
                LogUtility.WriteLog("CreateLunProvisioningService::CreateLunProvisioningService method returned successfully");
            }

            return res;

        }

        /// <summary>
        /// Creates and opens all WCF service hosts.
        /// </summary>
        /// <returns>The result of the operation.</returns>
	    public virtual SDResult CreateInstance()
	    {
            // CreateInstance runs the creators in the order listed and passes each result to
            // SDResult.CheckSDResult. If that check throws for a result, the remaining creators
            // are not called, and the exception becomes this method's result. Hosts already opened
            // stay open until ReleaseInstance.
            Exception ex = null;

            SDResult res = null;
            // The result starts as a default SDResult and is replaced only if something in the try
            // block throws.
            res = new SDResult();
            try
            {
                LogUtility.WriteLog("CreateInstance method called");
                SDResult.CheckSDResult(CreateSdMgmtSvcService());
                SDResult.CheckSDResult(CreateLunProvisioningService());
                SDResult.CheckSDResult(CreateSnapShotService());
                SDResult.CheckSDResult(CreateSnapVaultService());
                SDResult.CheckSDResult(CreateiGroupManagementService());
                SDResult.CheckSDResult(CreateiSCSIManagementService());
                SDResult.CheckSDResult(CreateFCPManagementService());
                SDResult.CheckSDResult(CreatePathManagementService());
                SDResult.CheckSDResult(CreateTransportProtocolService());
                // The Hyper-V and LUN provisioning creators are private, so this sequence is the
                // only way their hosts get opened.
                SDResult.CheckSDResult(CreateHyperVManagementService());
                // Config management comes last, and it is opened only if every earlier step passed
                // its check.
                SDResult.CheckSDResult(CreateConfigManagementService());

                LogUtility.WriteLog("CreateInstance method finished");
            }
			catch (Exception e)
			{
                ex = e;
				LogUtility.WriteLog("CreateInstance thrown an exception Reason: %s" + ex.Message);
				res = new SDResult(ex);
			}
			finally
			{
                LogUtility.WriteLog("CreateInstance method returned");
            }

            return res;

        }

        /// <summary>
        /// Creates and opens the WCF service host for the path management service.
        /// </summary>
        /// <returns>The result of the operation.</returns>
        private SDResult CreatePathManagementService()
        {
            SDResult res = null;
            PathManagementService obj = null;
            IEnumerator<ServiceBehaviorAttribute> behaviors = null;
            ServiceBehaviorAttribute behavior = null;
            Exception ex = null;

            res = new SDResult();
            res._errorCode = 0;
            res._message = "";

            try
            {

                LogUtility.WriteLog("CreatePathManagementService method called");
                // This is the path management service object, used only for its type. The method
                // is private and is called only from CreateInstance.
                obj = PathManagementService.GetAnInstance();
                baseaddress = new Uri(string.Format(SCbaseAddress, szportNo));
                // The path management host shares the common base address.
                pathManagementserviceHost = new ServiceHost(obj.GetType(), new Uri[] { baseaddress });
                behaviors = pathManagementserviceHost.Description.Behaviors.FindAll<ServiceBehaviorAttribute>().GetEnumerator();

                using (behaviors)
                {
                    while (behaviors.MoveNext())
                    {
                        behavior = behaviors.Current;
                        LogUtility.WriteLog("pathManagementserviceHost Changeing the InstanceContextMode  to PerSession");
                        // The path management host uses per-session instancing.
                        behavior.InstanceContextMode = InstanceContextMode.PerSession;
                    }
                }
                // This host is opened eighth in CreateInstance, after the FCP host.
                pathManagementserviceHost.Open();

                LogUtility.WriteLog("CreatePathManagementService::pathManagementserviceHost.Open done for the PathManagementService");
            }
            catch (Exception e)
            {
                ex = e;
                LogUtility.WriteLog("CreatePathManagementService thrown an exception Reason:- %s" + ex.Message);
                res = new SDResult(ex);
            }
            finally
            {
                LogUtility.WriteLog("CreatePathManagementService method returned successfully");
            }

            return res;

        }

        /// <summary>
        /// Closes all opened WCF service hosts.
        /// </summary>
        /// <returns>The result of the operation.</returns>
        public virtual SDResult ReleaseInstance()
        {
            // ReleaseInstance closes hosts in a fixed order that differs from the order
            // CreateInstance opened them. A host that was never created (null) or that is in any
            // state other than Opened is skipped.
            Exception ex = null; ;
            SDResult res;
            res = new SDResult();

            LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance method called");
            // All closes share one try block. If any Close throws, the hosts after it in this list
            // are left open, and the exception is returned as the result.
            try
            {
                // Both the null check and the Opened check are needed. A host whose Open threw is
                // non-null but not Opened, so it is skipped here.
                if ((lunprovisioningserviceHost != null) && (lunprovisioningserviceHost.State == CommunicationState.Opened))
                {
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing lunprovisioningserviceHost");
                    // Close blocks while the host shuts down its listeners, then moves the host to
                    // the Closed state. A second ReleaseInstance call therefore skips this host.
                    lunprovisioningserviceHost.Close();
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing lunprovisioningserviceHost Done");
                }
                if ((iGroupManagementServiceHost != null) && (iGroupManagementServiceHost.State == CommunicationState.Opened))
                {
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing iGroupManagementServiceHost");
                    iGroupManagementServiceHost.Close();
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing iGroupManagementServiceHost Done");
                }
                if ((snapshotserviceHost != null) && (snapshotserviceHost.State == CommunicationState.Opened))
                {
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing snapshotserviceHost ");
                    snapshotserviceHost.Close();
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing snapshotserviceHost Done");
                }
                if ((iSCSIServiceHost != null) && (iSCSIServiceHost.State == CommunicationState.Opened))
                {
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing iSCSIServiceHost ");
                    iSCSIServiceHost.Close();
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing iSCSIServiceHost Done");
                }
                if ((FCPServiceHost != null) && (FCPServiceHost.State == CommunicationState.Opened))
                {
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing FCPServiceHost ");
                    FCPServiceHost.Close();
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing FCPServiceHost Done");
                }
                if ((snapvaultserviceHost != null) && (snapvaultserviceHost.State == CommunicationState.Opened))
                {
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing snapvaultserviceHost ");
                    snapvaultserviceHost.Close();
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing snapvaultserviceHost Done");
                }

                if ((pathManagementserviceHost != null) && (pathManagementserviceHost.State == CommunicationState.Opened))
                {
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing pathManagementserviceHost ");
                    pathManagementserviceHost.Close();
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing pathManagementserviceHost Done");
                }
                if ((transportProtocolServiceHost != null) && (transportProtocolServiceHost.State == CommunicationState.Opened))
                {
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing transportProtocolServiceHost ");
                    transportProtocolServiceHost.Close();
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing transportProtocolServiceHost Done");
                }
                // The SdMgmtSvc host was opened first but is closed ninth, after the transport
                // protocol host.
                if ((sdMgmtSvcServiceHost != null) && (sdMgmtSvcServiceHost.State == CommunicationState.Opened))
                {
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing sDMgmtSVCServiceHost ");
                    sdMgmtSvcServiceHost.Close();
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing sDMgmtSVCServiceHost Done");
                }

                if ((hyperVManagementServiceHost != null) && (hyperVManagementServiceHost.State == CommunicationState.Opened))
                {
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing hyperVManagementServiceHost ");
                    hyperVManagementServiceHost.Close();
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing hyperVManagementServiceHost Done");
                }
                // The config management host is closed last; it was also the last host
                // CreateInstance opened.
                if ((configManagementServiceHost != null) && (configManagementServiceHost.State == CommunicationState.Opened))
                {
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing configManagementServiceHost ");
                    configManagementServiceHost.Close();
                    LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance Closing configManagementServiceHost Done");
                }
            }
            catch (Exception e)
            {
                ex = e;
                LogUtility.WriteLog("ReleaseInstance thrown an exception Reason:- %s" + ex.Message);
                // The exception from the failing Close is wrapped into the returned result, so the
                // caller gets a value rather than an exception.
                res = new SDResult(ex);
            }
            finally
            {
                LogUtility.WriteLog("SDWCFSCServiceFactory::ReleaseInstance method returned successfully");
            }

            // On success this is the default SDResult created at the start of the method.
            return res;

        }

        #endregion

    }

}
