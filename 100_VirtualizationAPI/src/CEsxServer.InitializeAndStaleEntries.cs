/*
 * Manages the lifecycle and upkeep of a connection to an ESX host from inside the CEsxServer
 * class. Initialize builds fresh lookup tables and creates the shared named mutexes. It then
 * connects, loads adapter and controller data and reads the host API version, and finally starts
 * the VM migration monitor thread. Uninitialize reverses this: it stops the thread, disconnects,
 * stops the keep-alive timer and releases the mutexes. ConnectionKeepAlive is a timer callback
 * that reconnects or pings the host. DeleteStaleEntry first clears orphaned "-rdmp.vmdk" files
 * through DeleteStaleRDMPFiles, then detaches RDM disks whose LUN serials are absent from the
 * caller's list.
 */
using System;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Management;
using System.Threading;
using System.Runtime.Remoting;

using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

namespace VirtualizationAPI
{
    /// <summary>
	/// This class implements all the API's for IVirtualServer
	/// everything related to ESX Server at Host level is done here.
	/// </summary>
	public partial class CEsxServer : CAbstractServer, IVirtualServer
	{
		#region Private_Methodss
		/// <summary>
		/// Blocks while m_VMMigrationInProgress is set, for at most five WAITING_TIME sleeps. It
		/// then returns normally whether or not the flag has cleared, so a caller cannot tell a
		/// finished migration from a timeout.
		/// </summary>
		private void isVMMigrationInProgress()
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)CEVENTID.VIRAPI_VERBOSE, "Start CEsxServer::isVMMigrationInProgress()");

            try
            {
                // Counts down from 5, so the loop never sleeps more than five times even if the
                // migration thread never clears the flag.
                int iWaitCount = 5;
                while (m_VMMigrationInProgress
                       && iWaitCount > 0)
                {
                    Thread.Sleep(WAITING_TIME);
                    --iWaitCount;
                }
            }
            catch (System.Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ERROR), "CEsxServer::isVMMigrationInProgress(): {0}", e.Message);
                throw e;
            }

            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)CEVENTID.VIRAPI_VERBOSE, "Finish CEsxServer::isVMMigrationInProgress()");
        }

		/// <summary>
		/// Initialize all the member variables 
		/// Create a Thread for monitoring VM migrations.
		/// </summary>
		/// <returns> VIR_API_STATUS  </returns>
		/// <remarks> For Internal Use Only </remarks>
		public VIR_API_STATUS Initialize()
        {
            // Initialize must run before the other host operations, because it creates the tables,
            // mutexes and connection they use. It returns eSuccess only when the connection is up.
            // A failed connection without an exception yields eError and no migration thread.
            m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ENTRY), "Start CEsxServer::Initialize()");

            VIR_API_STATUS retStatus = VIR_API_STATUS.eError;

			// Waits for any pending re-initialization first, so the tables below are not replaced
			// while it still uses them.
			WaitForReInitialize();

            try
            {
                // Each call replaces every table with an empty one, so data from an earlier
                // session does not survive a second Initialize.
                m_FcpAdapterList = new Hashtable();
                m_iSCSIAdapterList = new Hashtable();
                m_LSIList = new Hashtable();
                m_VdiskList = new Hashtable();
				m_RDMList = new Hashtable();
				//rdmInitiator->milinked pair.
				m_RDMInitiatorList = new Hashtable();
				m_HostMofRef = new Hashtable();
                m_ControllerList = new ControllerList();

                //Initialize lock.
                if (null == mxExecuteVIMAPI)
                {
                    m_Log.TraceEvent(TraceEventType.Information, (int)(CEVENTID.VIRAPI_INFO), "Creating Execute VIMAPI Mutex.");
                    // A named mutex is visible across processes by name, so every instance using
                    // this name shares one lock. Passing false means this thread does not own it
                    // on creation.
                    mxExecuteVIMAPI = new System.Threading.Mutex(false, "VirtualizationAPIExecuteVIMAPIMutex");
                }

                if (null == mxVMMigrationThread)
                {
                    m_Log.TraceEvent(TraceEventType.Information, (int)(CEVENTID.VIRAPI_INFO), "Creating VM Migration Mutex.");
                    mxVMMigrationThread = new System.Threading.Mutex(false, "VirtualizationAPIVMMigrationThreadMutex");
                }

				m_bGuestOS = IsGuestOSInternal();

				ReadUserCredentialsFromRegistry();

				// Cleared before connecting so that the check below reflects only this attempt,
				// not a flag left over from a previous session.
				m_bConnection = false;
				ConnectToEsxServer();
				if (m_bConnection)
				{
					RefreshAdapterInformation();

					InitializeLSILogicAdapters();

					CreateControllerKeyUnitNumberTable();

					// Reads the host API version through the host summary
					// (summary.config.product.apiVersion) and keeps it in m_strHostApiVersion.
					// This runs after the adapter and controller tables are built.
					VimApi.HostListSummary hostSummary = GetHostSummaryInfo(m_HostSystemMoRef);
					VimApi.HostConfigSummary configSummary = hostSummary.config;
					VimApi.AboutInfo aboutInfo = configSummary.product;
                    m_strHostApiVersion = aboutInfo.apiVersion;
                    m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ENTRY), "host api version:"+aboutInfo.apiVersion);

					// The migration thread is started last, only after every earlier step
					// succeeded. Below-normal priority keeps the background monitoring from
					// competing with API callers.
					m_thVMMigration = new Thread(new ThreadStart(VMMigrationThreadProc));
					m_thVMMigration.Priority = ThreadPriority.BelowNormal;
					m_thVMMigration.Start();

					retStatus = VIR_API_STATUS.eSuccess;
				}
			} 
			catch (System.Exception e)
			{
				//If the virtual center is unable to connect to ESX Host because 
				//of invalid ip address, we should give eVmNotFound error.
                if (e.Message.Contains(string.Format(CESXStringErrors.ESX_INVALIDIP, Environment.MachineName, GetHostNameFromUrl(m_url))))
				{
					retStatus = VIR_API_STATUS.eVmNotFound;
					// Logs out only if a user session exists, so an invalid-IP failure that
					// happened before login does not issue a logout call.
					if (null != m_userSession) {
						m_VimService.Logout(m_ServiceContent.sessionManager);
						m_bConnection = false;
					}
				}
				else
				{
					retStatus = VIR_API_STATUS.eError;
					m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ERROR), "CEsxServer::Initialize() - Failed to Initialize the ESXServerProxy: {0}", e.Message);
                    throw e;
				}
			}

            m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ENTRY), "Finish CEsxServer::Initialize()");
			return retStatus;
        }

		/// <summary>
		/// Uninitialize all the member variables.
		/// Terminate the session by loggin out of ESX Server.
		/// </summary>
		/// <returns> VIR_API_STATUS  </returns>
		/// <remarks> For Internal Use Only </remarks>
		public VIR_API_STATUS Uninitialize()
		{
            // Shuts down the connection in a fixed order. The migration thread is stopped before
            // the service objects it uses are discarded, and the mutexes are closed last.
            m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ENTRY), "Start CEsxServer::Uninitialize()");

            VIR_API_STATUS retStatus = VIR_API_STATUS.eError;

            WaitForReInitialize();

			try
			{
				// The stop flag is set first so the migration thread sees it once it wakes.
				m_StopVMMig_Thread = true;
				if (null != m_thVMMigration)
				{
					// If the migration thread is blocked waiting for property updates, cancelling
					// that wait lets it return and check the stop flag. Without this, Join could
					// run until its timeout.
					if (m_VMMigrationWaitForUpdate)
					{
						m_VimService.CancelWaitForUpdates(m_ServiceContent.propertyCollector);
					}
				
					// Join is bounded by SOCKET_TIME_OUT, so Uninitialize continues even if the
					// thread has not ended by then.
					m_thVMMigration.Join(SOCKET_TIME_OUT);
				}

                // Only the reference to the re-initialization thread is dropped here; that thread
                // is neither joined nor signalled.
                if( null != m_thReInitialize)
                {
                    m_thReInitialize = null;
                }

				Disconnect();

                if (null != m_ConnectionKeepAliveTimer)
                {
                    // The timer is changed to Infinite before disposal so it schedules no further
                    // ConnectionKeepAlive callbacks, then disposed and cleared.
                    m_ConnectionKeepAliveTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    m_ConnectionKeepAliveTimer.Dispose();
                    m_ConnectionKeepAliveTimer = null;
                }

				//discard the service instances
				m_VimService = null;
				m_ServiceContent = null;

                // Closing and nulling each mutex lets a later Initialize create it again.
                if (null != mxExecuteVIMAPI)
                {
                    mxExecuteVIMAPI.Close();
                    mxExecuteVIMAPI = null;
                }

                if( null != mxVMMigrationThread )
                {
                    mxVMMigrationThread.Close();
                    mxVMMigrationThread = null;
                }
				m_bConnection = false;

                retStatus = VIR_API_STATUS.eSuccess;
            }
			catch (System.Exception e)
			{
				retStatus = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ERROR), "CEsxServer::Uninitialize() - Failed to Uninitialize the ESXServer: {0}", e.Message);
                throw e;
			}

            m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ENTRY), "Finish CEsxServer::Uninitialize()");
            return retStatus;
		}

        /// <summary>
        /// This method is being called at time interval configured in timer instance m_ConnectionKeepAliveTimer to ensure that 
        /// connection with ESX Server is always valid
        /// </summary>
        /// <param name="state"></param>
        private void ConnectionKeepAlive(Object state)
        {
            // Runs on the keep-alive timer. If the service content is missing or the connection
            // flag is false, it reconnects. Otherwise it makes a cheap host-system lookup so the
            // session does not sit idle.
            m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "Start CEsxServer::ConnectionKeepAlive()");

            try
            {
                // Either condition means there is no usable session, so a full reconnect is
                // attempted instead of a ping.
                if (m_ServiceContent == null || !m_bConnection)
                {
                    m_Log.TraceEvent(TraceEventType.Information, (int)(CEVENTID.VIRAPI_INFO), "CEsxServer::ConnectionKeepAlive(): m_ServiceContent is null  or m_bConnection is false ....Connecting to ESX server again ...");
                    ConnectToEsxServer();
				}
				else
				{
					//simple API invocation to keep connection alive.
					VimApi.ManagedObjectReference moRef = null;

					// Fetches the host system reference for m_VirtualServerIP through
					// ExecuteVIMAPI. The result is only logged, because the call itself is what
					// keeps the session active.
					moRef = ExecuteVIMAPI(VIMSDKAPI.eGetHostSystemMoRef, null, m_VirtualServerIP, false) as VimApi.ManagedObjectReference;
					if (null != moRef)
						m_Log.TraceEvent(TraceEventType.Information, (int)(CEVENTID.VIRAPI_INFO), "CEsxServer::ConnectionKeepAlive():{0}", moRef.Value );

                }
            }
            catch (SoapException sEx)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ERROR), "CEsxServer::ConnectionKeepAlive() - Caught SoapException:\n\tMessage: {0}\n\tDetail: {1}\n\tActor: {2}\n\tCode: {3}\n\tXML Detail: {4}", sEx.Message, sEx.Detail, sEx.Actor, sEx.Code, sEx.Detail != null ? sEx.Detail.OuterXml : null);
            }
            catch (System.Exception ex)
            {
                //Something bad happened.
                m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ERROR), "CEsxServer::ConnectionKeepAlive() - Caught Exception:\n\tName: {0}\n]tMessage: {1}\n]tTrace: {2}", ex.GetType().Name, ex.Message, ex.StackTrace);
            }
            m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "Finish CEsxServer::ConnectionKeepAlive()");
        }

       
        /// <summary>
        /// If there is any stale entry delete those entry
        /// </summary>
        /// <param name="strDiskSerialNos"></param>
       
        public VIR_API_STATUS DeleteStaleEntry(string[] strDiskSerialNos)
        {
            // Returns eSuccess early unless the VM has more RDM disks than the caller passed
            // serial numbers. Otherwise each VM LUN with no matching serial is deleted through
            // DeleteRawDeviceMapping, and the result reflects the last deletion attempted. Errors
            // while reading VM data are logged and rethrown.
            m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ENTRY), "Start CEsxServer::DeleteStaleEntry()");
            m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ENTRY), "Lun seen by Snap Drive -'{0}'",strDiskSerialNos.Length);
            VIR_API_STATUS retStatus = VIR_API_STATUS.eSuccess;
            WaitForReInitialize();
            // Holds the LUN UUIDs of the VM's raw-device-mapped disks, up to 60. iNoOfStaleEntry
            // counts the filled slots.
            string[] szRDMP_file = new string[60];
            int iNoOfStaleEntry = 0;
            VimApi.HostStorageDeviceInfo storageDeviceInfo = null;
            VimApi.VirtualMachineConfigInfo vmConfigInfo = null;
            VimApi.VirtualHardware virtualHardware = null;
            VimApi.VirtualDevice[] virtualDevices = null;
            try
            {
                // Orphaned rdmp files are cleared first. Its boolean result is ignored, and it
                // never throws because it catches everything itself.
                DeleteStaleRDMPFiles();
                storageDeviceInfo = GetHostStorageDeviceInfo();
                vmConfigInfo = GetVirtualMachineConfigInfo(m_CurrentVMMoRef);
                virtualHardware = vmConfigInfo.hardware;
                virtualDevices = virtualHardware.device;
                if (virtualDevices != null)
                {
                    // Get the number of disk configured .
                    for (int index = 0; index < virtualDevices.Length; ++index)
                    {
                        // Device kinds are told apart by the runtime type name of each device, and
                        // then of its backing. Only disks with raw disk mapping backing contribute
                        // a LUN UUID.
                        if (virtualDevices[index].GetType().Name.IndexOf("VirtualDisk") >= 0)
                        {

                            VimApi.VirtualDisk virtualDisk = (VimApi.VirtualDisk)virtualDevices[index];
                            if (virtualDisk.backing.GetType().Name.IndexOf("VirtualDiskRawDiskMappingVer1BackingInfo") >= 0)
                            {
                                string strLunUuid = ((VimApi.VirtualDiskRawDiskMappingVer1BackingInfo)virtualDisk.backing).lunUuid;
                                m_Log.TraceEvent(TraceEventType.Information, (int)(CEVENTID.VIRAPI_INFO), "CEsxServer::DeleteStaleEntry() -for LUN '{0}'", strLunUuid);
                                szRDMP_file[iNoOfStaleEntry++] = strLunUuid;
                            }
                        }
                    }
                }
                else
                {
                    // With no device list, the count stays 0, so the comparison below takes the
                    // no-stale-entry path and returns eSuccess.
                    m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.FATAL_MODE), "CEsxServer::DeleteStaleEntry() - Unable to get VM configuration information.");
                }
            }
            catch (System.Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.FATAL_MODE), "CEsxServer::DeleteStaleEntry() - Failed to get disk from VM - {0}", e.Message);
                throw e;
            }
            m_Log.TraceEvent(TraceEventType.Information, (int)(CEVENTID.VIRAPI_INFO), "CEsxServer::DeleteStaleEntry()- No of Luns seen by snap drive-{0}", strDiskSerialNos.Length);
            m_Log.TraceEvent(TraceEventType.Information, (int)(CEVENTID.VIRAPI_INFO), "CEsxServer::DeleteStaleEntry()- No of Luns seen by VM-{0}",iNoOfStaleEntry);

            // Compare the numbe of luns seen by VM and luns actually present in filer mappings
            if (iNoOfStaleEntry > strDiskSerialNos.Length)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.FATAL_MODE), "CEsxServer::DeleteStaleEntry()- There is stale entry- compare and delete it");
            }
            else
            {
                m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleEntry()- There is No stale entry- return");
                return retStatus;
            }
            // Sized for the worst case, in which every VM LUN is stale. iCountOfStaleEntries
            // tracks how many slots are used.
            string[] szStaleEntries = new string[iNoOfStaleEntry];
            int iCountOfStaleEntries = 0;
            try
            {
            for (int index = 0; index < iNoOfStaleEntry; index++)
            {
                bool bMatchFound = false;
                for (int count = 0; count < strDiskSerialNos.Length; count++)
                {
                    string strsnapdriveGuid = strDiskSerialNos[count];
                    string strhex="";

                        // convert snap drive entry Lun UUID to hex decimal entry
                        for (int iVal = 0; iVal < strsnapdriveGuid.Length; iVal++)
                        {
                            int iChrVal = Convert.ToInt32(strsnapdriveGuid[iVal]);
                            string hex = String.Format("{0:x}", iChrVal);
                            strhex += hex;
                        }

                        // Existing lun Uuid which is seen by VM convert it to hexdecimal
                        string strOrigSerialNo = szRDMP_file[index].Substring(START_POS_SERIAL_NO, LENGHT_OF_SERIAL_NO);

                        m_Log.TraceEvent(TraceEventType.Information, (int)(CEVENTID.VIRAPI_INFO), "CEsxServer::DeleteStaleEntry()-The Hex Lun Serial No at snapdrive-{0} : at VM-{1}", strhex, strOrigSerialNo);
                        
                        // An exact string match marks this VM LUN as known and stops the inner
                        // scan. A LUN that matches no caller serial is recorded as stale.
                        if (0 == strOrigSerialNo.CompareTo(strhex))
                        {
                            bMatchFound = true;
                            break;
                        }

                    
                }
                if (! bMatchFound)
                {
                    szStaleEntries[iCountOfStaleEntries++] = szRDMP_file[index];
                }
            }
            m_Log.TraceEvent(TraceEventType.Information, (int)(CEVENTID.VIRAPI_INFO), "CEsxServer::DeleteStaleEntry()-No of Stale Entry:{0}", iCountOfStaleEntries);
            // Delete stale Entries
            for (int index = 0; index < iCountOfStaleEntries; index++)
            {
                // Uses the storage device list read before any deletion, so the loop sees the same
                // LUN list for every stale entry.
                VimApi.ScsiLun[] arraySCSILunDisk = storageDeviceInfo.scsiLun;

                int lenFcpList = arraySCSILunDisk.Length;

                // Scans the host LUNs from last to first and compares full UUIDs. Every host LUN
                // whose UUID equals the stale entry gets a deletion attempt, not just the first
                // match.
                for (int listIndex = (lenFcpList - 1); listIndex >= 0; listIndex--)
                {
                    VimApi.ScsiLun scsiLun = arraySCSILunDisk[listIndex];
                    if (scsiLun.uuid == szStaleEntries[index])
                    {
                        string szScsidevicename = scsiLun.deviceName;

                        //If we find the current scsi disk
                        if (DeleteRawDeviceMapping(szScsidevicename,szStaleEntries[index],true,true))
                        {
                            m_Log.TraceEvent(TraceEventType.Information, (int)(CEVENTID.VIRAPI_INFO), "CEsxServer::DeleteStaleEntry()-Delete Stale entry successfully");
                            // retStatus is overwritten on each attempt, so a failure followed by a
                            // success still returns eSuccess.
                            retStatus = VIR_API_STATUS.eSuccess;
                        }
                        else
                        {
                            m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.FATAL_MODE), "CEsxServer::DeleteStaleEntry()-Delete Stale entry Failed");
                            retStatus = VIR_API_STATUS.eError;
                        }
                    }
                }    
            }
            }
            catch (System.Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.FATAL_MODE), "CEsxServer::DeleteStaleEntry() - Failed to get disk from VM - {0}", e.Message);
                throw e;
            }
            m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ENTRY), "CEsxServer::DeleteStaleEntry()-Finish");
            return retStatus;
        }

        /// <summary>
        /// Searches for Datastore MoRef object.
        /// Searches for Esx Server specific disks.
        /// Delete Stale rdmp files. 
        /// </summary>
       
        private bool DeleteStaleRDMPFiles()
        {
            // Returns true if at least one orphaned file was deleted. All exceptions are logged
            // and swallowed, so a failure returns false or a partial result.
            m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "Start CEsxServer::DeleteStaleRDMPFiles()");
            bool bSuccess = false;
            try
            {
                VimApi.DatastoreInfo datastoreInfo = GetDatastoreInfo(m_DatastoreMoRef);
                string strVMName = GetCurrentVMName(m_CurrentVMMoRef);
                m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles() - Current VM Name:{0}", strVMName);
                m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles() - Datastore Name:{0}", datastoreInfo.name); 
                // The datastore path takes the form "[datastore] vmName". Both searches below
                // cover this VM folder and its subfolders.
                string strPath = "[" + datastoreInfo.name + "] " + strVMName;
                m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles() - Datastore Path:{0}", strPath); 
                
                VimApi.ManagedObjectReference hostDatastoreBrowserTaskMoRef;

                VimApi.HostDatastoreBrowserSearchSpec spec = new VimApi.HostDatastoreBrowserSearchSpec();
                // The first search finds every file ending in "rdmp.vmdk" under the VM folder.
                spec.matchPattern = new string[1] { "*rdmp.vmdk" };

                hostDatastoreBrowserTaskMoRef = ExecuteVIMAPI(VIMSDKAPI.eSearchDatastoreSubFolders_Task, m_HostDatastoreBrowserMoRef, strPath, spec) as VimApi.ManagedObjectReference;

                // Starting at 5, the post-decrement test "retryCount-- > 0" allows six polls in
                // all, one WAITING_TIME sleep apart. A task still running after the sixth poll
                // ends the loop with nothing deleted.
                int retryCount = 5;
                do { 
                VimApi.TaskInfo taskInfo = GetTaskInfo(hostDatastoreBrowserTaskMoRef);

                if (VimApi.TaskInfoState.success == taskInfo.state)
                {

                    VimApi.HostDatastoreBrowserSearchResults[] results = (VimApi.HostDatastoreBrowserSearchResults[])taskInfo.result;
                    // Each result is one folder. Folders without files are skipped through the
                    // continue below, and every folder is processed within a single successful
                    // poll.
                    foreach (VimApi.HostDatastoreBrowserSearchResults result in results)
                    {


                    if (result.file != null)
                    {
                        for (int index = 0; index < result.file.Length; ++index)
                        {
                            m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles()- rdmp file name:{0}", result.file[index].path);
                            // Derives the name of the base disk the rdmp file belongs to. For
                            // example "disk1-rdmp.vmdk" becomes "disk1.vmdk".
                            string strreplace = result.file[index].path.Replace("-rdmp.vmdk", ".vmdk");
                            m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles()- vmdk search string after replace:{0}", strreplace);

                            VimApi.HostDatastoreBrowserSearchSpec vmdkSpec = new VimApi.HostDatastoreBrowserSearchSpec();
                            vmdkSpec.matchPattern = new string[1] { strreplace };
                            
                            VimApi.ManagedObjectReference LDatastoreBrowserTaskMoRef;

                            // Searches the whole VM path for the derived name, so a base disk in
                            // any subfolder counts as present.
                            LDatastoreBrowserTaskMoRef = ExecuteVIMAPI(VIMSDKAPI.eSearchDatastoreSubFolders_Task, m_HostDatastoreBrowserMoRef, strPath, vmdkSpec) as VimApi.ManagedObjectReference;
                            int lretryCount = 5;
                            do
                            {
                                m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles()- vmdk search retry count:{0}", lretryCount);
                                VimApi.TaskInfo LtaskInfo = GetTaskInfo(LDatastoreBrowserTaskMoRef);
                                if (VimApi.TaskInfoState.success == LtaskInfo.state)
                                {
                                    VimApi.HostDatastoreBrowserSearchResults[] Lresults = (VimApi.HostDatastoreBrowserSearchResults[])LtaskInfo.result;
                                    // Finding the base disk in any result folder keeps the rdmp
                                    // file. Only when no folder returned files is the rdmp file
                                    // treated as orphaned.
                                    if(Array.Exists(Lresults, delegate(VimApi.HostDatastoreBrowserSearchResults Lresult) { return null != Lresult.file; }))
                                    {
                                    m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles()- vmdk file found");
                                    }
                                    else
                                    {
                                    m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles()- Deleting file:{0}", result.folderPath.TrimEnd('/')+"/"+result.file[index].path);
                                    // Rebuilds the full path from the folder and file name.
                                    // Trimming the trailing slash first keeps the separator to
                                    // exactly one "/".
                                    m_VimService.DeleteFile(m_HostDatastoreBrowserMoRef, result.folderPath.TrimEnd('/')+"/"+result.file[index].path);
                                    bSuccess = true;
                                    }
                                    // A completed search, whether or not it led to a delete, ends
                                    // the polling for this file and moves on to the next rdmp
                                    // file.
                                    break;
                                }
                                else if(VimApi.TaskInfoState.error == LtaskInfo.state)
                                {
                                    m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles() - We couldn't delete anyting so coming out of the inner loop");
                                    break;
                                }
                                
                                m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles() - Task State:{0}", LtaskInfo.state);
                                m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles() - Sleeping for 5 seconds");
                                // While the search task is still queued or running, waits one
                                // WAITING_TIME and polls again, for up to six polls as in the
                                // outer loop.
                                Thread.Sleep(WAITING_TIME);

                            } while (lretryCount-- > 0);
                        }
                    }
                    else
                    {
                        m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles() - no rdmp files in this folder, next folder");
                        continue;
                    }
                    }
                    m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles() - Breaking out of the outer while loop");
                       // Once the results of a successful search have been handled, the outer
                       // polling loop ends. There is no second pass.
                       break;
                }
                else if (VimApi.TaskInfoState.error == taskInfo.state)
                {
                    // A failed rdmp search ends the method with bSuccess still false.
                    m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles() - We couldn't delete anyting so coming out of the outer loop");
                    break;
                }
                m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles() - Task State:{0}", taskInfo.state);
                m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "CEsxServer::DeleteStaleRDMPFiles() - Sleeping for 5 seconds");
                // Sleeps one WAITING_TIME before the next poll, while the first search task has
                // neither succeeded nor failed.
                Thread.Sleep(WAITING_TIME);
                } while (retryCount-- > 0);
            }
            catch (System.Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)(CEVENTID.VIRAPI_ERROR), "CEsxServer::DeleteStaleRDMPFiles() - Caught Exception:\n Name : " + e.GetType().Name + " Message : " + e.Message + " Trace : " + e.StackTrace);
            }

            m_Log.TraceEvent(TraceEventType.Verbose, (int)(CEVENTID.VIRAPI_VERBOSE), "Finish CEsxServer::DeleteStaleRDMPFiles()");
            return bSuccess;
        }
        #endregion
    }
}
