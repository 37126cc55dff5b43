/*
 * Removes raw device mappings, reports cached LSI Logic adapter data, the host version and the
 * connection state, and rescans host bus adapters on an ESX host. Most public methods log a start
 * and finish entry, call WaitForReInitialize first, read cached lists such as m_RDMList, m_LSIList
 * and the adapter lists, and on failure log and rethrow, sometimes as a COMException. Rescans go
 * through ExecuteVIMAPI. ExecuteVIMAPI takes the migration-thread lock and then the
 * mxExecuteVIMAPI mutex, so only one VIM call runs at a time. It tries each call up to five times,
 * sleeping and checking the session between attempts through IsSessionAlive and
 * ConnectToEsxServer. FindAndRescanHBA turns an initiator name into an adapter device name and
 * rescans that adapter, or rescans all adapters when none matches.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using VirtualizationAPI;
using VimApi;
using System.Management;
using System.Web.Services.Protocols;

using System.Diagnostics;

namespace VirtualizationAPI
{
    /// <summary>
    /// Esx Server class
    /// </summary>
    public partial class CEsxServer : CAbstractServer, IVirtualServer
    {
        /// <summary>
        /// This method is used to delete RDM mapping to Initiator and able to fetch from the
        /// server
        /// </summary>
        public VIR_API_STATUS UnmapVirtualDisk(string strLunSerialNo, bool bOwner, bool bEsxIscsi)
        {
            // Looks up the device name and UUID for the serial number, deletes the mapping, then
            // drops the derived serial from both cached RDM lists. Each failure is thrown, caught
            // below and rethrown, so a caller gets either eSuccess or an exception.
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::UnmapVirtualDisk() with bOwner {0} & bEsxIscsi {1}", bOwner, bEsxIscsi);
            VIR_API_STATUS returnValue = VIR_API_STATUS.eSuccess;
            // Called before any cached state is read, as in the other public methods here apart
            // from IsSessionAlive and ExecuteVIMAPI.
            WaitForReInitialize();
            string strDeviceName = "";
            string strLunUuid = "";
            try
            {
                // GetDeleteLunInformation fills strDeviceName and strLunUuid through ref
                // parameters; a false result means the mapping could not be found.
                bool status = GetDeleteLunInformation(strLunSerialNo, ref strDeviceName, ref strLunUuid);

                if (status == false)
                {
                    returnValue = VIR_API_STATUS.eError;
                    m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::UnmapVirtualDisk() - GetDeleteLunInformation returned invalid entries ");
                    throw new System.Exception("Error Deleting Raw Device Mapping - could not find the Raw Device mapping on ESX Server");
                }

                // A true status with an empty UUID is still a failure, because the UUID is needed
                // both for the delete and for the serial substring below.
                if (strLunUuid == "")
                {
                    m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::UnmapVirtualDisk() - Unable to find LUN on server()");
                    throw new System.Exception("Unable to find LUN on server");
                }

                m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::UnmapVirtualDisk() - Lun info is device name {0} + lun uuid {1} + LUN Serial No {2}", strDeviceName, strLunUuid, strLunSerialNo);

                // bOwner and bEsxIscsi are passed through unchanged; this method does not
                // interpret them.
                status = DeleteRawDeviceMapping(strDeviceName, strLunUuid, bOwner, bEsxIscsi);
                if (status == false)
                {
                    returnValue = VIR_API_STATUS.eError;
                    m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::UnmapVirtualDisk() - DeleteRawDeviceMapping failed.");
                    throw new System.Exception("Error Deleting Raw Device Mapping - could not delete the Raw Device mapping on ESX Server");
                }

                //Now remove from RDM List..!
                string strSerialNo = strLunUuid.Substring(START_POS_SERIAL_NO, LENGHT_OF_SERIAL_NO);
                // The cached lists are keyed by the serial cut out of the LUN UUID, starting at
                // START_POS_SERIAL_NO and taking LENGHT_OF_SERIAL_NO characters, not by
                // strLunSerialNo. If the UUID is shorter than that range, Substring throws and
                // control goes to the catch, after the mapping has already been deleted.
                if (m_RDMList.Contains(strSerialNo))
                {
                    m_RDMList.Remove(strSerialNo);
                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::UnmapVirtualDisk():Remove RDM from table:{0}", strLunUuid);
                }

                //Remove from RDMInitiatorList too
                if (m_RDMInitiatorList.Contains(strSerialNo))
                {
                    // The initiator list is keyed by the same derived serial, so both caches lose
                    // the entry together.
                    m_RDMInitiatorList.Remove(strSerialNo);
                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::UnmapVirtualDisk():Remove RDM Initiator from table:{0}", strLunUuid);
                }
            }
            catch (System.Exception e)
            {
                returnValue = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::UnmapVirtualDisk() - Failed to delete the virtual disk ", e.Message);
                // The same exception object is rethrown, so callers still see the original
                // exception type.
                throw e;
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::UnmapVirtualDisk()");
            return returnValue;
        }

        /// <summary>
        /// This function gets the number of LSI Logic adapters
        /// </summary>
        public VIR_API_STATUS GetNumberOfLsiLogicAdapters(out UInt32 nLsiLogicAdapters)
        {
            // Reports the size of the cached m_LSIList; no call is made to the server.
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::GetNumberOfLsiLogicAdapters()");
            VIR_API_STATUS returnValue = VIR_API_STATUS.eSuccess;
            WaitForReInitialize();
            try
            {
                nLsiLogicAdapters = (uint)m_LSIList.Count;
            }
            catch (System.Exception e)
            {
                returnValue = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::GetNumberOfLsiLogicAdapters() - Failed to get Number of Lsi Logic Adapter ", e.Message);
                throw e;
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::GetNumberOfLsiLogicAdapters()");
            return returnValue;
        }

        /// <summary>
        /// This function gets attribute for LSI Logic adapter
        /// </summary>
        public V_HBA_STATUS GetLSILogicAttributes(uint nAdapterIndex, out HBA_LsiLogicAttributes hbaattributes)
        {
            // Failures are reported in two ways: an unknown index returns
            // V_HBA_STATUS_ERROR_ILLEGAL_INDEX without throwing, while any exception is turned
            // into a COMException that carries the original message.
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::GetLSILogicAttributes()");
            V_HBA_STATUS returnValue = V_HBA_STATUS.V_HBA_STATUS_OK;
            WaitForReInitialize();
            try
            {
                HBA_LsiLogicAttributes localHbaattributes = new HBA_LsiLogicAttributes(); ;
                // The index is cast to int both for the Contains check and for the indexer. For
                // example, if index 2 is not present, the method returns ILLEGAL_INDEX and
                // hbaattributes is a newly constructed HBA_LsiLogicAttributes that has not been
                // filled in.
                if (m_LSIList.Contains((int)nAdapterIndex))
                {
                    HBA_LsiLogicAttributes attributesLocal = (HBA_LsiLogicAttributes)m_LSIList[(int)nAdapterIndex];
                    // Only nBus, nKey and nUnitNumber are copied into the new object; no other
                    // field of the cached entry is carried over.
                    localHbaattributes.nBus = attributesLocal.nBus;
                    localHbaattributes.nKey = attributesLocal.nKey;
                    localHbaattributes.nUnitNumber = attributesLocal.nUnitNumber;
                    returnValue = V_HBA_STATUS.V_HBA_STATUS_OK;
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::GetLSILogicAttributes() - Got LsiLogic Attributes");
                }
                else
                {
                    returnValue = V_HBA_STATUS.V_HBA_STATUS_ERROR_ILLEGAL_INDEX;
                    m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::GetLSILogicAttributes() - Illegal Index Error");
                }
                // Assigned after both branches, so the out parameter is set on the success path
                // and on the illegal-index path.
                hbaattributes = localHbaattributes;
            }
            catch (System.Exception e)
            {
                returnValue = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::GetLSILogicAttributes() - Failed: {0}", e.Message);
                COMException exception = new COMException(string.Format("Failed to get LSILogicAttributes- {0}", e.Message));
                throw exception;
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::GetLSILogicAttributes()");
            return returnValue;
        }
        /// <summary>
        /// This method fetch version information
        /// </summary>
        public VIR_API_STATUS GetVirServerVersionInfo(out string strVersionInfo)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::GetVirServerVersionInfo()");
            VIR_API_STATUS returnValue = VIR_API_STATUS.eSuccess;
            WaitForReInitialize();
            try
            {
                // Walks summary, then config, then product, then version for the host in
                // m_HostSystemMoRef. A null at any step throws and ends in the catch.
                VimApi.HostListSummary hostlistsummary = GetHostSummaryInfo(m_HostSystemMoRef);
                VimApi.HostConfigSummary hostconfigsummary = hostlistsummary.config;
                VimApi.AboutInfo aboutinfo1 = hostconfigsummary.product;
                strVersionInfo = aboutinfo1.version;
            }
            catch (System.Exception e)
            {
                returnValue = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::GetVirServerVersionInfo()- Failed to get the version Info:Exception message: {0}", e.Message);
                throw e;
            }
            // strVersionInfo is definitely assigned here, because the catch always rethrows.
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::GetVirServerVersionInfo():{0}", strVersionInfo);
            return returnValue;
        }

        /// <summary>
        /// This method used to find the connected server ..
        /// </summary>
        public VIR_API_STATUS IsConnected(out bool bConnected)
        {
            // The method can change state: when m_bConnection is false, it calls
            // ConnectToEsxServer and reports that call's result instead of the cached flag.
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::IsConnected()");
            VIR_API_STATUS returnValue = VIR_API_STATUS.eSuccess;
            WaitForReInitialize();
            try
            {
                bConnected = m_bConnection;
                if (m_bConnection == true)
                {
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::IsConnected() - Connected to ESX server");
                }
                else
                {
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::IsConnected() - Not connected to ESX server ...Connecting to Esx server ...");
                    // bConnected first holds the cached false and is then overwritten with the
                    // outcome of the connection attempt.
                    bConnected = ConnectToEsxServer();
                }
            }
            catch (System.Exception e)
            {
                returnValue = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::IsConnected( - Is Connected Failed: {0}", e.Message);
                COMException exception = new COMException(string.Format("Failed to Connect - {0}", e.Message));
                throw exception;
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::IsConnected()");
            return returnValue;
        }

        /// <summary>
        /// Asks the session manager whether the session named by m_userSession's key and user name
        /// is active. The answer is stored in the b_sessionactive field and returned. Unlike the
        /// other public methods, it does not call WaitForReInitialize. ExecuteVIMAPI also calls it
        /// between retries while that method still holds both locks.
        /// </summary>
        public bool IsSessionAlive()
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::IsSessionAlive()");

            m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::IsSessionAlive()  m_sessionid {0} ", m_userSession.key);

           
            try
            {
                // Only a SoapException is caught here; any other exception propagates to the
                // caller unchanged.
                b_sessionactive = m_VimService.SessionIsActive(m_ServiceContent.sessionManager, m_userSession.key, m_userSession.userName);
                m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::IsSessionAlive() - b_sessionactive {0}", b_sessionactive);

            }
            catch (SoapException ex)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::IsSessionAlive Failed: {0}", ex.Message);
                // The fault kind is read from the local name of the first child of the SOAP detail
                // element.
                if (ex != null && ex.Detail != null && ex.Detail.FirstChild != null && !String.IsNullOrEmpty(ex.Detail.FirstChild.LocalName))
                {
                    if (ex.Detail.FirstChild.LocalName.Equals("NotAuthenticatedFault"))
                    {
                        // On NotAuthenticatedFault the session is rebuilt and true is returned
                        // without asking the server again whether the new session is active.
                        ConnectToEsxServer();
                        return true;
                       
                    }
                    else
                    {
                        // Any other named fault is reported as a COMException with the SOAP
                        // message.
                        COMException exception = new COMException(string.Format("Failed to Connect - {0}", ex.Message));
                        throw exception;
                             
                    }
                    
                }
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::IsSessionAlive()");
            // If the SoapException had no detail name, execution reaches this line and returns
            // whatever b_sessionactive held before the call.
            return b_sessionactive;
        }
       
        /// <summary>
        /// This function execute the given api.
        /// </summary>
        public object ExecuteVIMAPI(VIMSDKAPI vimAPI, params object[] Parameters)
        {
            // Maps a VIMSDKAPI code to the matching VimService call and returns that call's
            // result. Positions in Parameters depend on the code. Several cases ignore
            // Parameters[0] and use cached references such as m_CurrentVMMoRef or
            // m_HostDatastoreBrowserMoRef instead.
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::ExecuteVIMAPI()");
            
            V_HBA_STATUS result = V_HBA_STATUS.V_HBA_STATUS_OK;
            // A boxed V_HBA_STATUS_OK is the result for calls that return nothing (rescans,
            // DeleteFile, MakeDirectory, DestroyPropertyFilter) and for a code with no matching
            // case.
            object returnResult = result;

            bool bRetry = false;

            try
            {
                {
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::ExecuteVIMAPI::Waiting for mxVMMigrationThread mutex");
                    // The migration-thread lock is taken before mxExecuteVIMAPI, and the finally
                    // block releases them in reverse order.
                    WaitForVMMigrationThreadLock();
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::ExecuteVIMAPI::Got mxVMMigrationThread lock");

                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::Waiting for mxExecuteVIMAPI mutex");
                    mxExecuteVIMAPI.WaitOne();
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::Got mxExecuteVIMAPI lock");

                    // The check i-- > 0 gives five attempts, with i equal to 4, 3, 2, 1 and 0
                    // inside the body. On the last attempt i is 0, and each failure path below
                    // rethrows instead of retrying.
                    int i = 5;
                    while (i-- > 0)
                    {
                        m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::ExecuteVIMAPI() - retrying the command:{0}", i);

                        try
                        {
                            switch (vimAPI)
                            {
                                case VIMSDKAPI.RESCANALLHBA:
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::ExecuteVIMAPI()-RESCANALL HBA:Wait for rescan");
                                    // waitUntilRescanFinishes is called before RescanAllHba is
                                    // issued. The Parameters array is not read here; the storage
                                    // system reference comes from m_HostStorageSystemMoRef.
                                    waitUntilRescanFinishes();
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::ExecuteVIMAPI()-RESCANALL HBA");
                                    m_VimService.RescanAllHba(m_HostStorageSystemMoRef);
                                    break;
                                case VIMSDKAPI.RESCANHBA:
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::ExecuteVIMAPI()-RESCAN HBA");
                                    // Parameters[0] is the storage system reference and
                                    // Parameters[1] is the adapter device name, which is how
                                    // RescanHBA and FindAndRescanHBA pass them.
                                    m_VimService.RescanHba((ManagedObjectReference)Parameters[0], (String)Parameters[1]);
                                    break;
                                case VIMSDKAPI.RECONFIGVM_TASK:
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::ExecuteVIMAPI()-RECONFIGVM_TASK");
                                    // Parameters[1] must be a VirtualMachineConfigSpec. The target
                                    // VM is always m_CurrentVMMoRef, and Parameters[0] is not
                                    // read.
                                    returnResult = m_VimService.ReconfigVM_Task(m_CurrentVMMoRef, (VirtualMachineConfigSpec)Parameters[1]);

                                    break;
                                case VIMSDKAPI.FINDBYIP:
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::ExecuteVIMAPI()-FIND BY IP");
                                    returnResult = m_VimService.FindByIp(m_ServiceContent.searchIndex, (ManagedObjectReference)Parameters[0], (string)Parameters[1], (bool)Parameters[2]);
                                    break;
                                case VIMSDKAPI.RETRIEVEPROPERTIES:
                                    // Parameters[0] must be a PropertyFilterSpec array; that same
                                    // array is what RetrieveProperties receives.
                                    int size = ((PropertyFilterSpec[])Parameters[0]).Length;
                                    PropertyFilterSpec[] lPropFilterSpec = new PropertyFilterSpec[size];
                                    lPropFilterSpec = (PropertyFilterSpec[])Parameters[0];
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::ExecuteVIMAPI()-RETRIEVE PROPERTIES");
                                    returnResult = m_VimService.RetrieveProperties(m_ServiceContent.propertyCollector, lPropFilterSpec);
                                    break;
                                case VIMSDKAPI.CREATEFILTER:
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::ExecuteVIMAPI()-CREATE FILTER:{0}", m_bCreatedFiltersCount);

                                    // m_bCreatedFiltersCount increases only after CreateFilter
                                    // returns, so a failed creation is not counted.
                                    returnResult = m_VimService.CreateFilter(m_ServiceContent.propertyCollector, (PropertyFilterSpec)(Parameters[0]), (bool)(Parameters[1]));
                                    m_bCreatedFiltersCount++;
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::ExecuteVIMAPI()-CREATE FILTER:{0}", m_bCreatedFiltersCount);
                                    break;
                                case VIMSDKAPI.DESTORYPROPERTYFILTER:
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::ExecuteVIMAPI()-DESTROY FILTER:{0}", m_bCreatedFiltersCount);
                                    // When the count is 0, the destroy call is skipped and the
                                    // method returns OK. For example, a count of 1 leads to one
                                    // DestroyPropertyFilter call and a count of 0.
                                    if (m_bCreatedFiltersCount > 0)
                                    {
                                        m_VimService.DestroyPropertyFilter((ManagedObjectReference)(Parameters[0]));
                                        m_bCreatedFiltersCount--;
                                    }
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::ExecuteVIMAPI()-DESTROY FILTER:{0}", m_bCreatedFiltersCount);
                                    break;
                                case VIMSDKAPI.SEARCHDATASTORE_TASK:
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::ExecuteVIMAPI()-SearchDatastore Task");
                                    // Both datastore searches use the cached browser reference,
                                    // with Parameters[1] as the path and Parameters[2] as the
                                    // search spec.
                                    returnResult = m_VimService.SearchDatastore_Task(m_HostDatastoreBrowserMoRef, (string)(Parameters[1]), (HostDatastoreBrowserSearchSpec)(Parameters[2]));
                                    break;
                                case VIMSDKAPI.SEARCHDATASTORESUBFOLDERS_TASK:
                                    returnResult = m_VimService.SearchDatastoreSubFolders_Task(m_HostDatastoreBrowserMoRef, (string)(Parameters[1]), (HostDatastoreBrowserSearchSpec)(Parameters[2]));
                                    break;
                                case VIMSDKAPI.DELETEFILE:
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::ExecuteVIMAPI()-Delete file");
                                    m_VimService.DeleteFile(m_HostDatastoreBrowserMoRef, (String)Parameters[1]);
                                    break;
                                case VIMSDKAPI.MAKEDIRECTORY:
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::MapVirtualDisk() - Make directory ");
                                    // Parameters[1] is the name, Parameters[2] is a managed object
                                    // reference, and Parameters[3] and Parameters[4] are the two
                                    // boolean arguments.
                                    m_VimService.MakeDirectory(m_ServiceContent.fileManager, (String)Parameters[1], (ManagedObjectReference)Parameters[2], (Boolean)Parameters[3], (Boolean)Parameters[4]);
                                    break;
                                case VIMSDKAPI.FINDBYDNS:
                                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::ExecuteVIMAPI()-FIND BY DNS");
                                    returnResult = m_VimService.FindByDnsName(m_ServiceContent.searchIndex, (ManagedObjectReference)Parameters[0], (string)Parameters[1], (bool)Parameters[2]);
                                    break;
                            }
                        }
                        catch (SoapException ex)
                        {
                            // A SOAP failure marks the attempt for retry. A FileAlreadyExistsFault
                            // or InvalidDatastorePathFault in the detail is rethrown at once on
                            // any attempt.
                            bRetry = true;
                            m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::ExecuteVIMAPI() - Caught SoapException:\n\tMessage: {0}\n\tDetail: {1}\n\tActor: {2}\n\tCode: {3}\n\tXML Detail: {4}", ex.Message, ex.Detail, ex.Actor, ex.Code, ex.Detail != null ? ex.Detail.OuterXml : null);
                            if (ex != null && ex.Detail != null && ex.Detail.FirstChild != null && !String.IsNullOrEmpty(ex.Detail.FirstChild.LocalName))
                            {
                                if (ex.Detail.FirstChild.LocalName.Equals("FileAlreadyExistsFault") || ex.Detail.FirstChild.LocalName.Equals("InvalidDatastorePathFault"))
                                {
                                    m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::ExecuteVIMAPI(): **{0}** {1}", ex.Detail.FirstChild.LocalName, ex.Message);

                                    throw ex;
                                }
                            }

                            // On the last attempt the fault is rethrown; on earlier attempts
                            // control falls through to the sleep and reconnect block.
                            if (i == 0)
                            {
                                throw ex;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Other exceptions are sorted by message text against
                            // CESXStringConstants values; a message that matches none of them is
                            // retried like a SOAP failure.
                            bRetry = true;
                            m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::ExecuteVIMAPI() - Name: {0}\n]tMessage: {1}\n]tTrace: {2}", ex.GetType().Name, ex.Message, ex.StackTrace);
                            // Timeouts are matched by message text rather than by exception type.
                            // The continue skips the sleep and reconnect block below, so a
                            // timed-out call is retried immediately. bRetry is cleared before the
                            // next attempt.
                            if (ex.Message.Contains(CESXStringConstants.OPERATIONTIMEDOUT))
                            {
                                m_Log.TraceEvent(TraceEventType.Warning, 3, "CEsxServer::ExecuteVIMAPI(): ***Operation Timed Out***: {0}", ex.Message);
                                // On the last attempt i is 0, so the timeout is rethrown.
                                if (i == 0)
                                {
                                    throw ex;
                                }
                                bRetry = false;
                                continue;
                            }
                            else if (ex.Message.Contains(CESXStringConstants.OBJNOLONGEREXISTS))
                            {
                                // Object-gone and object-not-found messages are rethrown at once
                                // on any attempt.
                                m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::ExecuteVIMAPI(): ***Object No Longer Exists***: {0}", ex.Message);
                                throw ex;
                            }
                            else if (ex.Message.Contains(CESXStringConstants.OBJNOTFOUND))
                            {
                                m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::ExecuteVIMAPI(): ***Object not found***: {0}", ex.Message);
                                throw ex;
                            }
                            else
                            {
                                // An unrecognised error is retried until the last attempt, where
                                // it is rethrown.
                                if (i == 0)
                                {
                                    throw ex;
                                }
                            }
                        }

                        // Control reaches this point either after a successful call, where bRetry
                        // is false and the loop breaks, or after a retryable failure with i above
                        // 0. Both locks stay held during the sleep, so other callers of
                        // ExecuteVIMAPI wait as well.
                        if ((i > 0) && bRetry)
                        {
                            bRetry = false;
                            // Some error occured during calling the Vim API. This can be from Operation Time Out or from socket exception.
                            // Wait for the time out period and reconnect to the server.
                            m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::ExecuteVIMAPI() - Caught Exception:Connection lost, we will reconnect again after 120 seconds of sleep");
                            System.Threading.Thread.Sleep(WAITING_TIME);
                            m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::ExecuteVIMAPI() - Caught Exception:out of sleep");
                            m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::ExecuteVIMAPI() - Caught Exception:Started Reconnect");
                            // IsSessionAlive may itself reconnect and return true, so
                            // ConnectToEsxServer runs here only when the session reports inactive.
                            // A COMException from IsSessionAlive ends the retries through the
                            // outer catch.
                            if (IsSessionAlive() == false)
                                ConnectToEsxServer();
                            m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::ExecuteVIMAPI() - Caught Exception:Reconnected");

                        }
                        else
                        {
                            // Every failure on the last attempt has already thrown, so reaching
                            // this break always means the call succeeded.
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::ExecuteVIMAPI() in outer catch block - Caught Exception:\n\tName: {0}\n]tMessage: {1}\n]tTrace: {2}", ex.GetType().Name, ex.Message, ex.StackTrace);
                throw ex;
            }

            finally
            {
                // Runs on every exit, including rethrows, so both locks are released in reverse
                // order of acquisition.
                mxExecuteVIMAPI.ReleaseMutex();
                m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::ExecuteVIMAPI() - Released mxExecuteVIMAPI mutex");
                ReleaseVMMigrationThreadLock();
                m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::ExecuteVIMAPI() - Released mxVMMigrationThread mutex");
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::ExecuteVIMAPI()");
            return returnResult;
        }

        /// <summary>
        /// Thich function rescan the given fc/iscsi adapter
        /// </summary>
        public V_HBA_STATUS RescanHBA(String strHbaName)
        {
            // Surrounds a single adapter rescan with EnableAPDFlag and DisableAPDFlag. The catch
            // also calls DisableAPDFlag, so the flag is cleared on failure before the exception is
            // rethrown.
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::RescanHBA()");

            V_HBA_STATUS result = V_HBA_STATUS.V_HBA_STATUS_OK;
            WaitForReInitialize();
            System.String hbaDevice = strHbaName;

            try
            {
                EnableAPDFlag();
                // The arguments follow the order expected by the RESCANHBA case: the storage
                // system reference first, then the device name.
                ExecuteVIMAPI(VIMSDKAPI.RESCANHBA, m_HostStorageSystemMoRef, hbaDevice);
                DisableAPDFlag();
            }
            catch (System.Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "Flag value is True : Disable it from exception ");
                DisableAPDFlag();
                result = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::RescanHBA() - Caught Exception:\n\tName: {0}\n]tMessage: {1}\n]tTrace: {2}", e.GetType().Name, e.Message, e.StackTrace);
                throw e;
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::RescanHBA()");
            return result;
        }
       
        /// <summary>
        /// This method find Hba adapter to rescan the bus. The discover option may be different for FC and iSCSI
        /// So two different list are maintained under a common base structure.
        /// </summary>
        public V_HBA_STATUS FindAndRescanHBA(EnumAdapterType eAdapterType, string strInitiatorName)
        {
            // Locates an adapter by initiator name and rescans it. Unlike RescanHBA, it does not
            // toggle the APD flag around the rescan.
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::FindAndRescanHBA()");

            V_HBA_STATUS result = V_HBA_STATUS.V_HBA_STATUS_OK;
            WaitForReInitialize();
            try
            {

                String strHBAName = "";
                // eFCP searches Fibre Channel adapters; every other adapter type searches the
                // iSCSI list.
                if (eAdapterType == EnumAdapterType.eFCP)
                {
                    m_Log.TraceEvent(TraceEventType.Information, 1, "CEsxServer::FindAndRescanHBA()- Inside if (eAdapterType == EnumAdapterType.eFCP) ");
                    for (int indexFcp = 0; indexFcp < m_FcpAdapterList.Count; indexFcp++)
                    {
                        VimApi.HostFibreChannelHba hbaFcp = (VimApi.HostFibreChannelHba)m_FcpAdapterList[indexFcp];
                        // The initiator name is compared with the port WWN as formatted by
                        // FormatWWN. String.CompareTo is case-sensitive and uses the current
                        // culture, and the first matching adapter wins.
                        if (0 == strInitiatorName.CompareTo(FormatWWN(hbaFcp.portWorldWideName)))
                        {
                            strHBAName = hbaFcp.device;
                            break;
                        }
                    }
                }
                else
                {
                    m_Log.TraceEvent(TraceEventType.Information, 1, "CEsxServer::FindAndRescanHBA()- Inside else EnumAdapterType.eISCSI) ");
                    for (int indexiSCSI = 0; indexiSCSI < m_iSCSIAdapterList.Count; indexiSCSI++)
                    {
                        VimApi.HostInternetScsiHba hbaiSCSI = (VimApi.HostInternetScsiHba)m_iSCSIAdapterList[indexiSCSI];
                        m_Log.TraceEvent(TraceEventType.Information, 1, "CEsxServer::FindAndRescanHBA()- hba.key: '{0}' hba.iScsiName:'{1}'", hbaiSCSI.key, hbaiSCSI.iScsiName);
                        // For iSCSI, the initiator name is compared directly with each adapter's
                        // iScsiName.
                        if (0 == strInitiatorName.CompareTo(hbaiSCSI.iScsiName))
                        {
                            m_Log.TraceEvent(TraceEventType.Information, 1, "CEsxServer::FindAndRescanHBA()- hba.device: '{0}' ", hbaiSCSI.device);
                            strHBAName = hbaiSCSI.device;
                            break;
                        }
                    }
                }

                // An empty name means no adapter matched or the list was empty. For example, an
                // iSCSI name missing from m_iSCSIAdapterList leads to RESCANALLHBA rather than an
                // error.
                if (strHBAName.Length > 0)
                {
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::FindAndRescanHBA()- strHBAName '{0}'", strHBAName);
                    ExecuteVIMAPI(VIMSDKAPI.RESCANHBA, m_HostStorageSystemMoRef, strHBAName);
                }
                else
                {
                    // The RESCANALLHBA case does not read the reference passed here; it uses
                    // m_HostStorageSystemMoRef directly.
                    ExecuteVIMAPI(VIMSDKAPI.RESCANALLHBA, m_HostStorageSystemMoRef);
                }


            }
            catch (System.Exception e)
            {
                result = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::FindAndRescanHBA() - Caught Exception:\n\tName: {0}\n]tMessage: {1}\n]tTrace: {2}", e.GetType().Name, e.Message, e.StackTrace);
                throw e;
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::FindAndRescanHBA()");
            return result;
        }
    }
}
