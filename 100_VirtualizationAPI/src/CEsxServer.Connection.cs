/*
 * Connects to an ESX host through the VimApi SOAP service and gathers the host-side data the rest
 * of CEsxServer relies on. ReadUserCredentialsFromRegistry fills m_url, m_username and m_password,
 * and ConnectToEsxServer needs them set before it opens a session. The connection then walks from
 * the current VM to its host, storage system and datastore and caches those references in fields.
 * InitializeLSILogicAdapters reads the VM's device list into the controller, disk and RDM tables,
 * and CreateControllerKeyUnitNumberTable turns the first two into slot entries. GetLunInformation
 * rescans adapters and searches host LUNs for one whose UUID holds a given serial number.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Web.Services.Protocols;
using Microsoft.Win32;
using VimApi;

namespace VirtualizationAPI
{
    public partial class CEsxServer : CAbstractServer, IVirtualServer
    {
        /// <summary>
        /// Opens a logged-in session and caches the managed-object references used by later calls.
        /// It either returns true or throws, because m_bConnection is set to true just before the
        /// only return. Credentials must already be loaded, usually by
        /// ReadUserCredentialsFromRegistry. The RetrieveServiceContent step is tried twice before
        /// the method gives up.
        /// </summary>
        public bool ConnectToEsxServer()
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)EnumLogCategory.CAT_FENTRY_EXIT, "Start CEsxServer::ConnectToEsxServer()");

            // This is a hard precondition. Missing credentials throw at once instead of failing
            // later inside the SOAP calls.
            if (null == m_url || null == m_username || null == m_password)
            {
                m_Log.TraceEvent(TraceEventType.Error, (int)EnumLogCategory.CAT_ERROR, "CEsxServer::ConnectToEsxServer() - User credentials not set");
                Exception ex = new Exception("ConnectToEsxServer - User credentials not set");
                throw ex;
            }

            m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::ConnectToEsxServer - User credentials being used: Username: {0} url: {1}", m_username, m_url);
            /* Ensure that the ServicePoint will never expire */
            ServicePointManager.MaxServicePointIdleTime = -1;
            /* Turn off Nagle's Algorithm */
            ServicePointManager.Expect100Continue = false;
            // ServicePointManager settings are static and apply to every HTTP request in the
            // process, not only this connection. The callback lets TLS handshakes succeed only
            // when the certificate has no policy errors.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ESXCertificateValidation);

            try
            {
                /* Create VimService and set URL */
                m_VimService = new VimService();
                m_VimService.Url = m_url;
                /* Enable Cookies */
                m_VimService.CookieContainer = new CookieContainer();
                // The timeout is in milliseconds and applies to each SOAP call. The cookie
                // container holds the session cookie the server returns on Login, so later calls
                // on m_VimService run inside that session.
                m_VimService.Timeout = SOCKET_TIME_OUT;

                /* Create and connect to the ServiceInstance */
                m_ServiceInstanceRef = new ManagedObjectReference();
                m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::ConnectToEsxServer(): Created the Service Managed Object Reference");

                /* Set ServiceInstanceRef */
                m_ServiceInstanceRef.type = "ServiceInstance";
                // "ServiceInstance" is the fixed root object of the vSphere API. Every other
                // reference is reached from the content it returns.
                m_ServiceInstanceRef.Value = "ServiceInstance";

                // The post-decrement means the loop makes at most two attempts. The first pass
                // tests 2 and leaves 1. If it fails, 1 is not <= 0, so the code sleeps
                // WAITING_TIME and tries again. The second pass tests 1 and leaves 0, and a second
                // failure is rethrown.
                int iConnectCount = 2;
                while (iConnectCount-- > 0)
                {
                    try
                    {
                        m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::ConnectToEsxServer(): RetrieveServiceContent");
                        m_ServiceContent = m_VimService.RetrieveServiceContent(m_ServiceInstanceRef);
                        m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::ConnectToEsxServer(): RetrieveServiceContent successful");
                    }
                    catch (Exception e)
                    {
                        m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::ConnectToEsxServer() - Failed to connect to ESX server the exception is - {0}", e.Message);
                        // The rethrow leaves the loop and is caught by the outer handlers below,
                        // which log it again and rethrow it to the caller.
                        if (iConnectCount <= 0)
                        {
                            throw e;
                        }

                        m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::ConnectToEsxServer() - Caught Exception:Connection lost, we will reconnect again after 120 seconds of sleep");
                        Thread.Sleep(WAITING_TIME);
                        m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::ConnectToEsxServer() - Caught Exception:out of sleep");
                        m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::ConnectToEsxServer() - Caught Exception:Started Reconnect");
                        continue;
                    }

                    // The loop only runs again after a failure, so a successful retrieval leaves
                    // it here.
                    break;
                }

                // Login needs the sessionManager from m_ServiceContent, so it can only run after
                // the retrieval loop has succeeded. The null argument leaves the locale to the
                // server.
                m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::ConnectToEsxServer() - start Login to esx server");
                /* Login */
                m_userSession = m_VimService.Login(m_ServiceContent.sessionManager, m_username, m_password, null);
                m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::ConnectToEsxServer(): Login successful");

                // These lookups form a chain: VM, then host, then the host's storage system and
                // datastore, then the datastore browser and name. Each step uses the reference
                // from the step before, so the order cannot change. Any failure aborts the connect
                // with m_bConnection unchanged.
                m_CurrentVMMoRef = GetCurrentVMMoRef();
                m_HostSystemMoRef = GetHostSystemMoRef(m_CurrentVMMoRef);
                m_HostStorageSystemMoRef = GetHostStorageSystemMoRef(m_HostSystemMoRef);
                m_DatastoreMoRef = GetDatastoreMoRef(m_HostSystemMoRef);
                m_HostDatastoreBrowserMoRef = GetHostDatastoreBrowserMoRef(m_DatastoreMoRef);
                DatastoreInfo datastoreInfo = GetDatastoreInfo(m_DatastoreMoRef);
                m_strDataStoreName = datastoreInfo.name;

                // The connected flag is set only after every lookup has succeeded. The filter
                // counter restarts at zero for the new session.
                m_bConnection = true;
                m_bCreatedFiltersCount = 0;
            }
            catch (SoapException e)
            {
                // SOAP faults are logged with their detail, actor and code before being rethrown,
                // since Message alone often hides the server's reason.
                m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::ConnectToEsxServer() - Caught SoapException:\n\tMessage: {0}\n\tDetail: {1}\n\tActor: {2}\n\tCode: {3}\n\tXML Detail: {4}",
                        e.Message, e.Detail, e.Actor, e.Code, e.Detail.OuterXml);
                throw e;
            }
            catch (System.Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::ConnectToEsxServer() - Failed to connect to ESX server the exception is - {0}", e.Message);
                throw e;
            }

            m_Log.TraceEvent(TraceEventType.Verbose, (int)EnumLogCategory.CAT_FENTRY_EXIT, "Finish CEsxServer::ConnectToEsxServer()");

            return m_bConnection;
        }


        /// <summary>
        /// Rebuilds the device tables of the current VM from its hardware configuration.
        /// m_VdiskList and m_LSIList are keyed by running counters starting at 0. m_RDMList maps a
        /// LUN serial to its mapping file, and m_RDMInitiatorList maps a serial to an initiator
        /// name. CreateControllerKeyUnitNumberTable depends on the keys being consecutive from 0.
        /// </summary>
        private void InitializeLSILogicAdapters()
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)EnumLogCategory.CAT_FENTRY_EXIT, "Start CEsxServer::InitializeLSILogicAdapters()");

            try
            {
                // Retrieve the virtual machine configuration
                VirtualMachineConfigInfo vmConfigInfo = null;
                VirtualHardware vmhardware = null;
                VirtualDevice[] vdevice = null;

                // Needs m_CurrentVMMoRef, so it only works after ConnectToEsxServer has succeeded.
                vmConfigInfo = GetVirtualMachineConfigInfo(m_CurrentVMMoRef);
                vmhardware = vmConfigInfo.hardware;
                vdevice = vmhardware.device;


                int iNumVd = 0;
                int iNumLSI = 0;
                
                // int VirtualDisk Controller number
                int vControllerKey = 0;                
                int vUnitNumber = 0;

                // If the VM reports no devices, the tables are not cleared and keep their earlier
                // contents. Only an error is logged.
                if (vdevice != null)
                {
                    // All four tables are rebuilt from scratch, so a second call does not pile up
                    // duplicate or stale entries.
                    m_LSIList.Clear();
                    m_VdiskList.Clear();
                    m_RDMList.Clear();
                    m_RDMInitiatorList.Clear();

                    iNumVd = 0;
                    iNumLSI = 0;
                    m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::InitializeLSILogicAdapters() - VD length {0}", vdevice.Length);
                    for (int i = 0; i < vdevice.Length; i++)
                    {
                        m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::InitializeLSILogicAdapters() - In loop for i= {0}", i);

                        //
                        // Collect VirtualDisk information
                        //
                        if (vdevice[i].GetType().Name.IndexOf("VirtualDisk") >= 0)
                        {
                            // The key is the disk's position among disks only, not among all
                            // devices. For example, with devices [controller, disk, disk] the
                            // disks get keys 0 and 1.
                            VirtualDisk vvd = (VirtualDisk)vdevice[i];
                            m_VdiskList.Add(iNumVd, vvd);

                            vControllerKey = vvd.controllerKey;
                            vUnitNumber = vvd.unitNumber;
                            m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::InitializeLSILogicAdapters() - Adding Virtual disk with controller key {0} unit number {1}", vControllerKey.ToString(), vUnitNumber.ToString());
                            iNumVd++;

                            // Get the RDM lun information from the VirtualDisk, you need to match the SerialNo (GUID) to later matching
                            if (vvd.backing.GetType().Name.IndexOf("VirtualDiskRawDiskMappingVer1BackingInfo") >= 0)
                            {
                                // Only raw-disk-mapping backings carry a LUN UUID. Plain
                                // file-backed disks stop after being added to m_VdiskList.
                                String lunUuid = ((VirtualDiskRawDiskMappingVer1BackingInfo)(vvd.backing)).lunUuid;
                                String fileName = ((VirtualDiskRawDiskMappingVer1BackingInfo)(vvd.backing)).fileName;
                                String strDeviceName = ((VirtualDiskRawDiskMappingVer1BackingInfo)(vvd.backing)).deviceName;
                                String strLunCompatibilityMode = ((VirtualDiskRawDiskMappingVer1BackingInfo)(vvd.backing)).compatibilityMode;

                                // Virtual-compatibility mappings are skipped with continue. The
                                // disk stays in m_VdiskList but gets no RDM or initiator entry.
                                if (strLunCompatibilityMode.Equals("virtual"))
                                    continue;

                                // If lunUuid is empty, the text after the first dot of the device
                                // name is used instead. For example, "x.y" yields "y". A name with
                                // no dot is used whole, because IndexOf returns -1.
                                if (lunUuid == null && null != strDeviceName)
                                {
                                    //for ESX 3.5
                                    int dotPos = strDeviceName.IndexOf(".");
                                    lunUuid = strDeviceName.Substring(dotPos + 1);
                                }
                              
                                // hit: XXXXXXXXXXXXXXXXXXXXXXXrY , like naa.6090a07840ab02607bd311e3e0001012
                                if (lunUuid != null && lunUuid.Length >= 42 && fileName != null)
                                {
                                    // Extract lun serial number
                                    String serialNo = lunUuid.Substring(START_POS_SERIAL_NO, LENGHT_OF_SERIAL_NO);
                                    // The serial comes from the same substring positions that
                                    // GetLunInformation uses on host UUIDs, so keys here have the
                                    // same form as the serials compared there. If several disks
                                    // map the same LUN, the first file name is kept.
                                    if (!m_RDMList.Contains(serialNo))
                                    {
                                        m_RDMList.Add(serialNo, fileName);
                                        m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::InitializeLSILogicAdapters() - Filename '{0}' for LUN '{1}'", fileName, lunUuid);

                                    }
                                    // Get the Initiator INformation

                                    if (!m_RDMInitiatorList.Contains(serialNo))
                                    {
                                        String strInitiatorName = null;
                                        // An initiator is stored only when GetInitiator yields a
                                        // non-null name. A serial left without one is looked up
                                        // again when another disk maps the same LUN.
                                        GetInitiator(serialNo, out strInitiatorName);
                                        if (strInitiatorName != null)
                                        {
                                            m_RDMInitiatorList.Add(serialNo, strInitiatorName);
                                            m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::InitializeLSILogicAdapters() - LUN '{0}' for Initiator '{1}'", serialNo, strInitiatorName);
                                        }

                                    }


                                }
                            }
                        }

                        //
                        // Collect VirtualSCSIController information
                        //
                        if ((vdevice[i].GetType().Name.IndexOf("VirtualSCSIController") >= 0) ||
                            (vdevice[i].GetType().Name.IndexOf("VirtualLsiLogicController") >=0) ||
                                (vdevice[i].GetType().Name.IndexOf("VirtualLsiLogicSASController") >=0))
                        {
                            // The substring test also accepts any class whose name merely contains
                            // one of the three names. The cast assumes every such class derives
                            // from VirtualSCSIController.
                            VirtualSCSIController vscsi = (VirtualSCSIController)vdevice[i];

                            HBA_LsiLogicAttributes HBA_LsiLogicAttrs = new HBA_LsiLogicAttributes();
                            HBA_LsiLogicAttrs.nBus = (uint) vscsi.busNumber;
                            HBA_LsiLogicAttrs.nKey = (uint) vscsi.key;
                            HBA_LsiLogicAttrs.nUnitNumber = (uint) vscsi.unitNumber;
                            // Type is decided by exact name. A plain VirtualSCSIController counts
                            // as SAS. A class that only matched the substring test is still added,
                            // but with LSILOGIC_INVALID_CONTROLLER.
                            if ( (vdevice[i].GetType().Name.Equals("VirtualLsiLogicController")) ) {
                                HBA_LsiLogicAttrs.enumSCSIControllerType = SCSIControllerType.LSILOGIC_PARALLEL_SCSI_CNTROLLER;
                            }
                            else if ((vdevice[i].GetType().Name.Equals("VirtualLsiLogicSASController")) ||
                                     (vdevice[i].GetType().Name.Equals("VirtualSCSIController")))
                            {
                                HBA_LsiLogicAttrs.enumSCSIControllerType = SCSIControllerType.LSILOGIC_SAS_CONTROLLER;
                            }
                            else 
                            {
                                HBA_LsiLogicAttrs.enumSCSIControllerType = SCSIControllerType.LSILOGIC_INVALID_CONTROLLER;
                            }

                            m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::InitializeLSILogicAdapters() - Adding VirtualSCSIController with bus {0} unit number {1}", HBA_LsiLogicAttrs.nBus.ToString(), HBA_LsiLogicAttrs.nUnitNumber.ToString());
                            // The key is the controller's position among controllers, starting at
                            // 0, which is how CreateControllerKeyUnitNumberTable indexes
                            // m_LSIList.
                            m_LSIList.Add(iNumLSI, HBA_LsiLogicAttrs);
                            iNumLSI++;
                        }
                    }
                }
                else
                    m_Log.TraceEvent(TraceEventType.Error, (int)EnumLogCategory.CAT_ERROR, "CEsxServer::InitializeLSILogicAdapters() - Unable to get VM configuration information.");
            }
            catch (Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::InitializeLSILogicAdapters() - Failed to Initialize Lsi Logic Adapter- exception is - {0}", e.Message);
                throw e;
            }

            m_Log.TraceEvent(TraceEventType.Verbose, (int)EnumLogCategory.CAT_FENTRY_EXIT, "Finish CEsxServer::InitializeLSILogicAdapters()");
        }

        /// <summary>
        /// Adds one ControllerInfo to m_ControllerList for every controller and unit slot, marking
        /// whether a disk already sits there. It reads the tables filled by
        /// InitializeLSILogicAdapters, so it gives meaningful results only after that method has
        /// run. Entries are appended, and nothing here clears m_ControllerList first.
        /// </summary>
        private void CreateControllerKeyUnitNumberTable()
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)EnumLogCategory.CAT_FENTRY_EXIT, "Start CEsxServer::CreateControllerKeyUnitNumberTable()");

            try
            {
                //
                // Check all possible controller key, unit numbers and populate 'vController' array
                //
                for (int i = 0; i < m_LSIList.Count; i++)
                {
                    // Indexing by 0..Count-1 relies on the consecutive integer keys that
                    // InitializeLSILogicAdapters assigns.
                    HBA_LsiLogicAttributes hba = (HBA_LsiLogicAttributes)m_LSIList[i];
                    uint vControllerKey = hba.nKey;
                    SCSIControllerType controllerType = hba.enumSCSIControllerType;
                    uint busNumber = hba.nBus;
                    uint unitNumber;
 
                    // Unit numbers 0 to 15 are scanned and m_nReservedUnitNumber is skipped. When
                    // that number lies in the range, each controller yields 15 entries.
                    for (unitNumber = 0; unitNumber <= 15; unitNumber++)
                    {
                        bool bExist = false;

                        // Unit number 7 is reserved
                        if (unitNumber == m_nReservedUnitNumber)
                            continue;

                        // In case of there is no virtual disks existing in current controller key and unit number.
                        for (int j = 0; j < m_VdiskList.Count; j++)
                        {
                            // A slot is occupied when a disk has the same controller key and unit
                            // number. The disk's controllerKey is the device key of its
                            // controller, which is stored in nKey.
                            VirtualDisk vd = (VirtualDisk)m_VdiskList[j];
                            if (vd.controllerKey == vControllerKey && vd.unitNumber == unitNumber)
                                bExist = true;
                        }

                        // in case of unit number <> 7, adding ControllerInfo into m_ControllerList
                        if (unitNumber != m_nReservedUnitNumber)
                        {
                            // Default for all controllers except bus = 1 of parallel or SAS controller:
                            bool bSCSIAdapterShared = false;
                            // For example, a SAS controller on bus 1 is marked shared, while the
                            // same type on bus 0, or a controller of the invalid type on any bus,
                            // is not.
                            if ((controllerType == SCSIControllerType.LSILOGIC_PARALLEL_SCSI_CNTROLLER || controllerType == SCSIControllerType.LSILOGIC_SAS_CONTROLLER) && busNumber != 0)
                            {                                
                                // Parallel and SAS controllers on bus != 0 are for shared scsi controllers
                                bSCSIAdapterShared = true;
                            }

                            // Every non-reserved slot is recorded, free or used. The bExist flag
                            // tells callers which slots are already taken.
                            m_ControllerList.AddController(new ControllerInfo((int)vControllerKey, (int)unitNumber, controllerType, bSCSIAdapterShared, bExist));
                        }

                    }
                }
            }
            catch (Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::CreateControllerKeyUnitNumberTable() - Failed to CreateControllerKeyUnitNumberTable- exception is - {0}", e.Message);
                throw e;
            }

            m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::CreateControllerKeyUnitNumberTable() - the length of _controllerAvailableQueue is -- {0}", m_ControllerList.GetCount().ToString());
            m_Log.TraceEvent(TraceEventType.Verbose, (int)EnumLogCategory.CAT_FENTRY_EXIT, "Finish CEsxServer::CreateControllerKeyUnitNumberTable()");
        }

        /// <summary>
        /// Loads the server address, user name and password from HKLM and builds m_url from the
        /// address. It returns eError, and does not throw, when the key is missing or any step
        /// fails, including password decryption. m_VirtualServerIP keeps the bare address, and
        /// m_url gets the full service URL.
        /// </summary>
        private VIR_API_STATUS ReadUserCredentialsFromRegistry()
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)EnumLogCategory.CAT_FENTRY_EXIT, "Start CEsxServer::ReadRegistry()");

            VIR_API_STATUS eRetVal = VIR_API_STATUS.eSuccess;
            RegistryKey rk = null;

            try
            {
                // Opens the key read-only under HKEY_LOCAL_MACHINE. A null result means the key
                // does not exist.
                rk = Registry.LocalMachine.OpenSubKey(CESXStringConstants.REG_VMWAREESX);

                if (rk != null)
                {
                    // Values are cast straight to string, so a missing value leaves the field null
                    // and the later ConnectToEsxServer check rejects it.
                    m_VirtualServerIP = m_url = (string)rk.GetValue(CESXStringConstants.REG_URL);
                    m_username = (string)rk.GetValue(CESXStringConstants.REG_USERNAME);
                    m_password = (string)rk.GetValue(CESXStringConstants.REG_PASSWORD);

                    if (IsIPV6Address(m_VirtualServerIP))
                    {
                       // ipv6 address - enclose the URL in square brackets '[ ]'
                        m_url = CESXStringConstants.URL_START + "[" + m_url + "]";
                        m_url += CESXStringConstants.URL_END;
                    }
                    else
                    {
                       // ipv4 address - no changes
                        m_url = CESXStringConstants.URL_START + m_url;
                        m_url += CESXStringConstants.URL_END;
                    }
                    if (null != m_password)
                    {
                        // The registry holds the password in encrypted form. After this line
                        // m_password holds the decrypted text used for Login.
                        m_password = DecryptPassword(m_password);
                    }

                }
                else
                {
                    eRetVal = VIR_API_STATUS.eError;
                    m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::ReadRegistry() - Could not read the user credentials from the registry ");
                }

            }
            catch(System.Exception e )
            {              
                // Any exception, including one rethrown by DecryptPassword, becomes an eError
                // status here, and fields set before the failure keep their values.
                eRetVal = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::ReadRegistry() - Could not read the user credentials from the registry {0}",e.Message);
            }
            finally
            {
                if (rk != null)
                {
                    // The finally block closes the key on every path, including failures after the
                    // key was opened.
                    rk.Close();
                }
            }
            m_Log.TraceEvent(TraceEventType.Verbose, (int)EnumLogCategory.CAT_FENTRY_EXIT, "Finish CEsxServer::ReadRegistry()");
            return eRetVal;
        }


        /// <summary>
        /// Ends the session only if one is open, so repeated calls do nothing after the first.
        /// m_Disconnect_counter is decremented but never goes below zero.
        /// </summary>
        private void Disconnect()
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)EnumLogCategory.CAT_FENTRY_EXIT, "Start CEsxServer::Disconnect()");

            try
            {
                 if(m_bConnection){
                            if  (m_Disconnect_counter >0)
                                m_Disconnect_counter--;
                            // The flag is cleared only after Logout returns. If Logout throws,
                            // m_bConnection stays true and the exception goes to the caller.
                            m_VimService.Logout(m_ServiceContent.sessionManager);
                            m_bConnection = false;
                }
            }
            catch (Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::Disconnect() - Failed to disconnect to ESX server the exception is - {0}", e.Message);
                throw e;
            }

            m_Log.TraceEvent(TraceEventType.Verbose, (int)EnumLogCategory.CAT_FENTRY_EXIT, "Finish CEsxServer::Disconnect()");
        }

        /// <summary>
        /// Registered process-wide in ConnectToEsxServer. It accepts a server certificate only when
        /// the TLS stack reported no policy errors, such as a name mismatch or an untrusted chain.
        /// </summary>
        private static bool ESXCertificateValidation(System.Object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors Errors)
        {
            return Errors == SslPolicyErrors.None;
        }

        /// <summary>
        /// This routine is solely used for decrypting the cipher text passed to it,  and returns the plain text to sender
        /// </summary>
        /// <param name="strPassword"></param>
        /// <returns></returns>
        private string DecryptPassword(string strPassword)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)EnumLogCategory.CAT_FENTRY_EXIT, "Start CEsxServer::DecryptPassword()");
            string strDecryptPassword = null;

            try
            {
                // A null input is rejected with ESX_INVALIDARG. The catch below logs it and
                // rethrows, so callers see an exception, not a null result.
                if (null == strPassword)
                {
                    Exception e1 = new Exception(CESXStringErrors.ESX_INVALIDARG);
                    throw e1;
                }

                // The result comes from CUtility.Decrypt. Any failure there is logged and
                // propagated by the catch below.
                strDecryptPassword = CUtility.Decrypt(strPassword);
                
            }
            catch (System.Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Error, (int)EnumLogCategory.CAT_ERROR, "CEsxServer::DecryptPassword() - Decrypt Failed {0}", e.Message);
                throw e;
            }
            m_Log.TraceEvent(TraceEventType.Verbose, (int)EnumLogCategory.CAT_FENTRY_EXIT, "Finish CEsxServer::DecryptPassword()");
            return strDecryptPassword;
        }

        /// <summary>
        /// Finds the host LUN whose UUID embeds the given serial number, and returns its device
        /// name and UUID through the ref parameters. Each of up to RETRY_COUNT passes rescans
        /// adapters, reloads host storage info, checks LUN and path limits, and searches supported
        /// LUNs. nLunId is only logged. It returns false if no pass finds a match, and throws if a
        /// limit is exceeded.
        /// </summary>
        private Boolean GetLunInformation(string strLunSerialNo, uint nLunId, ref string strDeviceName, ref string strLUNuuid,EnumAdapterType eAdapterType, String strInitiatorName)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)EnumLogCategory.CAT_FENTRY_EXIT, "Start CEsxServer::GetLunInformation()");
            m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::GetLunInformation() -The incoming Lun Serial No {0}, LunID:{1}", strLunSerialNo, nLunId.ToString());
            try
            {
                
                // First convert the Serial no to Hex
                String strHexSerialNo=  "";
                // Each character becomes its code point in lowercase hex with no padding. For
                // example, "AB" becomes "4142". That is the form in which the serial appears
                // inside the host's UUID.
                for (int i =0; i < strLunSerialNo.Length; i++)
                {
                    int lNoDecimal = System.Convert.ToInt32(strLunSerialNo[i]);
                    String strHex = String.Format("{0:x}", lNoDecimal);
                    strHexSerialNo += strHex;
                }
                m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::GetLunInformation()-The Hex Lun Serial No {0}", strHexSerialNo);

                // Each pass rescans the adapter before reading storage info, so a LUN presented
                // since the last pass can show up. Unsuccessful passes are separated by
                // WAITING_TIME.
                for (int k = 0; k < RETRY_COUNT; k++)
                {
                    FindAndRescanHBA(eAdapterType, strInitiatorName);

                    HostStorageDeviceInfo info = GetHostStorageDeviceInfo();
                  
                    ScsiLun[] scsiLun = info.scsiLun;
                    HostHostBusAdapter[] hba = info.hostBusAdapter;

                    int nLunCount = scsiLun.Length;

                    // The limits are checked on every pass. Reaching 256 LUNs, more than 32 paths
                    // on one LUN, or more than 1023 paths in total throws COMException. The catch
                    // below logs and rethrows it, ending the search.
                    if (nLunCount >= 256) // 256 LUNS  max on esx
                    {
                        COMException ex = new COMException(String.Format("The ESX cannot have more than 256 LUNs"));
                        throw ex;
                    }

                    // find all LUNPATHs
                    HostMultipathInfo hostMultipathInfo = info.multipathInfo;
                    int nPathCount = 0;
                    HostMultipathInfoLogicalUnit[] lun = hostMultipathInfo.lun;
                    int nLunPathCount = lun.Length;

                    // Sums the path counts of all multipath logical units for the total-path check
                    // below.
                    for (int i = nLunPathCount - 1; i >= 0; --i)
                    {
                        HostMultipathInfoPath[] path = lun[i].path;
                        if (path.Length > 32) // 32 Paths per LUN on esx
                        {
                            COMException ex = new COMException(String.Format("The LUN cannot have more than 32 Paths"));
                            throw ex;
                        }

                        nPathCount += path.Length;
                    }

                    // there are no more than 1024 LUNPATHs
                    m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::GetLunInformation()- No of Lun '{0}' and No of LunPath '{1}'", nLunCount, nPathCount);
                    if (nPathCount > 1023) // 1024 paths on esx
                    {
                        COMException ex = new COMException(String.Format("The ESX cannot have more than 1024 paths"));
                        throw ex;
                    }
                    

                    // find LUN SerialNo
                    for (int i = nLunCount - 1; i >= 0; --i)
                    {
                        // LUNs are searched from last to first. The first supported LUN whose UUID
                        // serial matches ends the method.
                        ScsiLun lunInfo = scsiLun[i];
                        m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::GetLunInformation()- This Devices verndor '{0}' and luntype '{1}'", lunInfo.vendor, lunInfo.lunType); 
                        // Only supported device should enter.
                        if (lunInfo.vendor.CompareTo(CESXStringConstants.VENDOR_NETAPP)==0 && 0 == lunInfo.lunType.CompareTo(CESXStringConstants.LUN_DISK))
                           m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::GetLunInformation()- This is supported Device {0}", lunInfo.canonicalName);
                        else if (lunInfo.vendor.CompareTo(CESXStringConstants.VENDOR_IBM) == 0 && 0 == lunInfo.lunType.CompareTo(CESXStringConstants.LUN_DISK))
                        {
                            //reading from the registry
                            Microsoft.Win32.RegistryKey rk = Registry.LocalMachine.OpenSubKey(CESXStringConstants.REG_PARAMETERS);

                            // If the parameters key is absent, an LUN with the VENDOR_IBM vendor
                            // is not filtered out and goes on to the serial comparison.
                            if (rk != null)
                            {
                                // The model check is a substring test on the registry value, so a
                                // model name found anywhere in that text counts as supported.
                                String supportedIBMPid = (string)rk.GetValue(CESXStringConstants.SUPPORTED_IBM_PID);

                                rk.Close();
                                m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::GetLunInformation()- Supported IBM Product {0}", supportedIBMPid);
                                // This is consistent with msdsm podmanin for IBM device
                                if (supportedIBMPid.Contains(lunInfo.model))
                                    m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::GetLunInformation()- This is supported Device {0}", lunInfo.canonicalName);
                                else
                                {
                                    m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::GetLunInformation()-The Lun is not Supported Lun or disk {0} + {1}", lunInfo.canonicalName, lunInfo.uuid);
                                    continue;
                                }
                            }


                        }
                        else 
                        {
                           m_Log.TraceEvent(TraceEventType.Information, (int)EnumLogCategory.CAT_DEBUG, "CEsxServer::GetLunInformation()-The Lun is not Supported Lun or disk {0} + {1}", lunInfo.canonicalName, lunInfo.uuid);
                           continue;
                        }

                        String strTmpDeviceName = lunInfo.canonicalName;
                        //     "uuid": "naa.6090a07840ab02607bd311e3e0001012 <-- sn="4zr4tXCrAmB7" 
                        String strTmpLUNuuid = lunInfo.uuid; // uuid is a 54 char string
                        m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "UUID from ESX {0} name {1}", strTmpLUNuuid, strTmpDeviceName);
                        String strSerialNoFromUUID = "";
                        // A serial is taken only from UUIDs of exactly MAX_LEN_OF_ESX_UUID
                        // characters, at the same positions InitializeLSILogicAdapters uses. For
                        // other lengths nothing is extracted, so such a LUN cannot match a
                        // non-empty serial.
                        if (null != strTmpLUNuuid && strTmpLUNuuid.Length == MAX_LEN_OF_ESX_UUID)
                        {
                            strSerialNoFromUUID = strTmpLUNuuid.Substring(START_POS_SERIAL_NO, LENGHT_OF_SERIAL_NO);
                        }
                        m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "Comparing the GetLUNINformation for lun {0} UUID {1} Serial No {2} Serial No In UUID {3}", strTmpDeviceName, strTmpLUNuuid,strHexSerialNo, strSerialNoFromUUID);
                        // and this strHexSerialNo is a 24 char string
                        if (0 == strSerialNoFromUUID.CompareTo(strHexSerialNo))
                        {
                            m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::GetLunInformation()- Found the New Lun");
                            // The ref output gets deviceName, not canonicalName, even though the
                            // log line below calls it the canonical name.
                            strDeviceName = lunInfo.deviceName;
                            m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::GetLunInformation()-return true: The cannonical name is {0}, LunUUID:{1}", strDeviceName, strHexSerialNo);
                            strLUNuuid = lunInfo.uuid;
                            return true;
                        }
                        else
                        {
                            // A mismatch only logs and moves to the next LUN. The sleep and the
                            // next rescan happen only after the whole list has been checked.
                            m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::GetLunInformation() It is not the New Lun- RETRY");
                            m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "Comparing the GetLUNINformation for lun {0}", lunInfo.canonicalName);
                        }
                    }

                    //sleep before retry again
                    Thread.Sleep(WAITING_TIME);
                   
                }

            }
            catch (Exception e)
            {
                // The type name and stack trace are logged with the message before rethrowing,
                // because the caller may only see the message.
                m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "CEsxServer::GetLunInformation()  Name : " + e.GetType().Name + " Message : " + e.Message + " Trace : " + e.StackTrace);
                throw e;
            }

            // Reached only after all RETRY_COUNT passes fail to match, each followed by a
            // WAITING_TIME sleep, the last pass included.
            m_Log.TraceEvent(TraceEventType.Critical, (int)EnumLogCategory.CAT_CRITICAL, "Finish CEsxServer::GetLunInformation() returned False");
            return false;
        }
    }
}
