/*
 * Keeps the connection, session and cache state for one managed host connection, plus private
 * helpers that query and change that host through the VimApi property collector and task calls.
 * Most helpers build a property request, send it through ExecuteVIMAPI or GetObjectProperties, and
 * cast the first returned property to the expected type; they log and rethrow any exception. The
 * exceptions are getRunningTaskInfoForTask and waitUntilRescanFinishes, which log and swallow it.
 * Several helpers share m_CurrentVMMoRef as the virtual machine they inspect or reconfigure, and
 * getRunningTasksByName reads m_ServiceContent, so both must already be set when these helpers
 * run. Two mutexes and the reinitialize thread let callers order migration work and
 * reinitialization against other calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Security.Cryptography.X509Certificates;

using VimApi;                           // referencing the EvteTo Infrastructure API Reference Client Library

using System.IO;

using System.Management;

using System.Diagnostics;

namespace VirtualizationAPI
{
    public partial class CEsxServer : CAbstractServer, IVirtualServer
    {
        private const int SOCKET_TIME_OUT       = 1200000;    // 20 minutes
        private const int CONNECTION_TIMER_INTERVAL = 1500000;// 25 minutes
        private const int WAITING_TIME          = 5000;       // 5 seconds
        private const int MAX_RDMNAME_LENGTH     = 120;
        private const int RETRY_COUNT = 3;

      
        #region MemberVariables
        #region PrivateMemberVariables

        //Object for acquiring the lock on VIMAPI calls
        public Mutex mxExecuteVIMAPI;

        //Object for ACQUIRE the lock on VIMAPI Vmotion,Vstorage and Vdisk calls
        public Mutex mxVMMigrationThread;

        private const int START_POS_SERIAL_NO   = 18;
        private const int LENGHT_OF_SERIAL_NO   = 24;

        /// <summary>
        /// Untyped Hashtable caches, so every reader must cast an entry back to whatever type was
        /// stored under its key.
        /// </summary>
        private ControllerList m_ControllerList;
        private Hashtable m_VdiskList;
        private Hashtable m_HostMofRef;
        private Hashtable m_RDMList;
        private Hashtable m_RDMInitiatorList;
        private Hashtable m_LSIList;
	
	    /// <summary>
	    /// Returns the live table, not a copy, so a caller that adds or removes entries changes
	    /// this instance's cache; it is null until m_LSIList is assigned.
	    /// </summary>
	    public Hashtable LSIList
        {
            get
            {
               
                return m_LSIList;
            }
        }

        /// <summary>
        /// Proxy and service content for the session; getRunningTasksByName reads
        /// m_ServiceContent.taskManager directly and throws NullReferenceException if the content
        /// is still null.
        /// </summary>
        private VimApi.VimService m_VimService = null;
        private VimApi.ServiceContent m_ServiceContent = null;

        private VimApi.ManagedObjectReference m_ServiceInstanceRef = null;
        /// <summary>
        /// The virtual machine that isRDMFilePresent and GetDatastoreMoRef read the configuration
        /// of, and that reAddVirtualDisk reconfigures.
        /// </summary>
        private VimApi.ManagedObjectReference m_CurrentVMMoRef = null;
        private VimApi.ManagedObjectReference m_HostSystemMoRef = null;
        private VimApi.ManagedObjectReference m_HostStorageSystemMoRef = null;
        private VimApi.ManagedObjectReference m_DatastoreMoRef = null;
        private VimApi.ManagedObjectReference m_HostDatastoreBrowserMoRef = null;
        private VimApi.ManagedObjectReference m_HostAdvanceOption = null;

        private VimApi.UserSession m_userSession = null;

        private const int MAX_LEN_OF_ESX_UUID = 54;       //Max Length for the Esx UUID's:Format:564d0cfe:1a926fc8-473449e6ee2cff2d

        private const int MAX_UNITS_PER_CONTROLLER = 15;
        private const int m_nReservedUnitNumber = 7;

        //Required for VM Migratrion and Iniitator cache update for VM.
        private Thread m_thVMMigration = null;
      
        private bool m_StopVMMig_Thread = false;
        private bool m_VMMigrationInProgress = false;
        private bool m_VMMigrationWaitForUpdate = false;

        private bool m_bConnection = false;
        private bool m_bGuestOS = false;
        /// <summary>
        /// Set to true by WaitForVMMigrationThreadLock; ReleaseVMMigrationThreadLock does not reset
        /// it.
        /// </summary>
        private bool m_bVMMigrationThreadLocked = false;
        private int m_bCreatedFiltersCount = 0;

        private string m_strDataStoreName = null;
        private string m_strHostApiVersion = null;
        /// <summary>
        /// Joined by WaitForReInitialize, which matches this thread against the caller by Name.
        /// </summary>
        private Thread m_thReInitialize;

        private string m_url = null;
        private string m_username = null;
        private string m_password = null;

        private bool b_sessionactive = false;

        //timer to keep the http connection alive
        private System.Threading.Timer m_ConnectionKeepAliveTimer = null;

        private bool bDeleteStaleEntryCall = false;
        
        #endregion 

        #region ProtectedMemberVariables

        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Gets the shared log first so that the constructor's own trace calls have a target, then
        /// creates both mutexes and resets the adapter list version to 0.
        /// </summary>
        public CEsxServer()
        {
            m_Log = Log.GetLog();
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::CEsxServer()");
            // Passing false means the constructing thread does not own either mutex, so the first
            // WaitOne from any thread returns at once.
            mxExecuteVIMAPI = new Mutex(false);
            mxVMMigrationThread = new Mutex(false);

            m_nAdaptersListVersion = 0;
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::CEsxServer()");

        }

        ~CEsxServer()
        {
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Blocks until this thread owns mxVMMigrationThread. A Mutex belongs to one thread, so the
        /// matching ReleaseVMMigrationThreadLock must run on the same thread. The owning thread may
        /// wait again without blocking, but it must then release once for each wait.
        /// </summary>
        private void WaitForVMMigrationThreadLock()
        {
            mxVMMigrationThread.WaitOne();
            m_bVMMigrationThreadLocked = true;
        }

       

        /// <summary>
        /// ReleaseMutex throws ApplicationException if the calling thread does not own the mutex,
        /// so this must pair with an earlier WaitForVMMigrationThreadLock on the same thread.
        /// </summary>
        private void ReleaseVMMigrationThreadLock()
        {
            mxVMMigrationThread.ReleaseMutex();
        }

        /// <summary>
        /// Blocks the caller until the reinitialize thread ends. If that thread has already
        /// finished, Join returns at once. No wait happens when there is no such thread or when it
        /// has no name.
        /// </summary>
        private void WaitForReInitialize()
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::WaitForReInitialize()");

            // The name check stops the reinitialize thread from joining itself, which would never
            // return. A caller with a null name differs from a named thread, so it waits.
            if ((null != m_thReInitialize) && (null != m_thReInitialize.Name) && System.Threading.Thread.CurrentThread.Name != m_thReInitialize.Name)
            {
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::WaitForReInitialize() - Thread Name: {0}", m_thReInitialize.Name);
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::WaitForReInitialize() - Waiting...");
                m_thReInitialize.Join();

            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::WaitForReInitialize()");
        }

        private string GetHostNameFromUrl(string strUrl)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::GetHostNameFromUrl ", strUrl);
            string strHostName;

            /**
              * Get the actual IP by removing,
              * http://
              * https://
              * :port/sdk
              * /sdk
              *  remove "/sdk"  
              *         ":port/sdk"
              *         
              *  remove "http://" or "https://"
            */
            strHostName = strUrl.Substring(strUrl.IndexOf("//") + 2);

            // Only port 443 is removed. In "host:8443/sdk" the text ":443/sdk" does not occur, so
            // the "/sdk" branch runs and "host:8443" keeps its port. The test uses > 0, so a match
            // at position 0, which would leave an empty host, is left alone.
            if (strHostName.IndexOf(":443/sdk") > 0) // == "IP:port/sdk"
            {
                strHostName = strHostName.Substring(0, strHostName.IndexOf(":443/sdk"));
            }
            else if (strHostName.IndexOf("/sdk") > 0) // == "IP/sdk"
            {
                strHostName = strHostName.Substring(0, strHostName.IndexOf("/sdk"));	
            }

            // For a bracketed IPv6 host, the port has already been cut off when it was 443.
            // Keeping the text between "[" and "]" removes the brackets and any other ":port" that
            // follows.
            if (strHostName.Contains("["))       //Ipv6 address
            {
                strHostName = strHostName.Substring(strHostName.IndexOf("[") + 1);
                
                if (strHostName.Contains("]"))
                    strHostName = strHostName.Substring(0, strHostName.IndexOf("]"));
            }

            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::GetHostNameFromUrl ", strHostName);
            return strHostName;
        }

        /// <summary>
        /// Reads the hardware device list of m_CurrentVMMoRef, not of a VM looked up by vmName. It
        /// returns true if any virtual disk has raw-disk-mapping backing whose fileName equals
        /// rdmFileName. The loop keeps going after a match. If the device list is null, it logs an
        /// error and returns false; exceptions are logged and rethrown.
        /// </summary>
        private bool isRDMFilePresent(string vmName, string rdmFileName)
        {
            bool bVmRDMExists = false;
            try
            {
                VirtualMachineConfigInfo vmConfigInfo = null;
                VirtualHardware vmHardware = null;
                VirtualDevice[] pVirtDevices = null;

                vmConfigInfo = GetVirtualMachineConfigInfo(m_CurrentVMMoRef);
                vmHardware = vmConfigInfo.hardware;
                pVirtDevices = vmHardware.device;

                if (null != pVirtDevices)
                {
                    for (int iIndex = 0; iIndex < pVirtDevices.Length; iIndex++)
                    {
                        // Devices and backings are told apart by a substring of their runtime type
                        // name, not by a type test. The cast on the following line relies on that
                        // name check.
                        if (pVirtDevices[iIndex].GetType().Name.IndexOf("VirtualDisk") >= 0)
                        {
                            //This is a virtual disk, lets get the info.
                            VirtualDisk virtualDisk = (VirtualDisk)pVirtDevices[iIndex];

                            //Check the disk type.
                            //  At present we support RDM disk.
                            if (virtualDisk.backing.GetType().Name.IndexOf("VirtualDiskRawDiskMappingVer1BackingInfo") >= 0)
                            {  // Even for vVols we are checking with just the name. should be fine
                                string backingDeviceFile;

                                backingDeviceFile = ((VirtualDiskRawDiskMappingVer1BackingInfo)(virtualDisk.backing)).fileName;

                                // String.CompareTo is case-sensitive and uses the current culture,
                                // so the datastore path must match exactly, including its
                                // bracketed datastore prefix. A null fileName throws here, and the
                                // catch rethrows it.
                                if (backingDeviceFile.CompareTo(rdmFileName) == 0)
                                {
                                    bVmRDMExists = true;
                                }

                            }

                        }

                    }
                }
                else
                {
                    m_Log.TraceEvent(System.Diagnostics.TraceEventType.Error, 2, "CEsxServer::isRDMFilePresent - Unable to get VM configuration information.");
                }
            }
            catch (Exception e)
            {
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "CEsxServer::isRDMFilePresent - Catch Exception- {0}", e.Message);
                throw;
            }
            return bVmRDMExists;
        }

        /// <summary>
        /// Looks for a SCSI LUN on the host whose canonicalName equals deviceName, scanning from
        /// the end of the array. There is no break, so each matching LUN logs a line. A null
        /// scsiLun array or null deviceName throws NullReferenceException, which is logged and
        /// rethrown.
        /// </summary>
        private bool isRDMDevicePresent(string deviceName)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::isRDMDevicePresent()- start");

            bool bDeviceExists = false;

            try
            {
                
                HostStorageDeviceInfo hostStorageDeviceInfo = GetHostStorageDeviceInfo();

                ScsiLun[] p_lunArr = hostStorageDeviceInfo.scsiLun;

                int nLen = p_lunArr.Length;

                for (int iIndex = nLen - 1; iIndex >= 0; iIndex--)
                {

                    if (deviceName.CompareTo(p_lunArr[iIndex].canonicalName) == 0)
                    {
                        bDeviceExists = true;
                        m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::isRDMDevicePresent():RDM Device Exists");
                    }

                }        
                    
            }//try
            catch (Exception e)
            {
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "CEsxServer::isRDMDevicePresent() - Caught Exception:\n Name : "
                                                          + e.GetType().Name + " Message : " + e.Message + " Trace : " + e.StackTrace);
                
                throw;

            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::isRDMDevicePresent()- Finish");
            return bDeviceExists;
        }

        /// <summary>
        /// Fetches the "info" property of one task object and returns that TaskInfo only when its
        /// name matches taskName ignoring case and its state is running or queued; otherwise it
        /// returns null. Any exception, including a null task name, is logged and turned into a
        /// null result, so callers cannot tell a failure from "not running".
        /// </summary>
        private TaskInfo getRunningTaskInfoForTask(VimApi.ManagedObjectReference taskMor, string taskName)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Started CEsxServer::getRunningTaskInfoForTask()");

            TaskInfo taskAttrib = null;
            try
            {
                //Get the recent tasks from the VMOMI
                PropertyFilterSpec[] propFilterSpecArrayTask = null;
                PropertyFilterSpec propertyFilterSpecTask;
                PropertySpec p_RecentTaskSpec;
                ObjectSpec p_ObjSpec;

                propertyFilterSpecTask = new PropertyFilterSpec();

                p_RecentTaskSpec = new PropertySpec
                {
                    all = false
                };
                p_RecentTaskSpec.pathSet = new string[] { "info" };
                p_RecentTaskSpec.type = "Task";

                p_ObjSpec = new ObjectSpec();
                p_ObjSpec.obj = taskMor;
                propertyFilterSpecTask.propSet = new PropertySpec[] { p_RecentTaskSpec };

                propertyFilterSpecTask.objectSet = new ObjectSpec[] { p_ObjSpec };

                propFilterSpecArrayTask = new PropertyFilterSpec[] { propertyFilterSpecTask };

                // The "as" cast yields null, and so a null result, if ExecuteVIMAPI returns
                // anything other than an ObjectContent array.
                ObjectContent[] p_ObjectContentArrayTaskResponse = ExecuteVIMAPI(VIMSDKAPI.RetrievePropertiesEx, propFilterSpecArrayTask, propFilterSpecArrayTask.Length) as ObjectContent[];
                if (p_ObjectContentArrayTaskResponse != null)
                {
                    foreach (ObjectContent objectContentTask in p_ObjectContentArrayTaskResponse)
                    {
                        DynamicProperty[] dynamicPropertyArrayTask = objectContentTask.propSet;
                        if (dynamicPropertyArrayTask != null)
                        {
                            foreach (DynamicProperty dynamicPropertyTask in dynamicPropertyArrayTask)
                            {

                                TaskInfo taskinfo = (TaskInfo)dynamicPropertyTask.val;
                                // Both sides are lowered with the current culture, so
                                // "RescanAllHba" matches a task named "rescanallhba".
                                if (taskinfo.name.ToLower() == taskName.ToLower())
                                {
                                    if (taskinfo.state == TaskInfoState.running || taskinfo.state == TaskInfoState.queued)
                                    {
                                        taskAttrib = (TaskInfo)dynamicPropertyTask.val;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "CEsxServer::getRunningTaskInfoForTask: Exception - {0}", e.Message);

            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::getRunningTaskInfoForTask()");
            return taskAttrib;
        }

        /// <summary>
        /// Reads TaskManager.recentTask, then calls getRunningTaskInfoForTask for each task
        /// reference, which makes one more server round trip per task. It collects the references
        /// that are still running or queued under taskName. Exceptions from ExecuteVIMAPI or the
        /// casts are not caught here and reach the caller.
        /// </summary>
        private ManagedObjectReference[] getRunningTasksByName(string taskName)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Started CEsxServer::getRunningTasksByName()");

            //Task Object Moref
            ManagedObjectReference[] tasksMoRef = new ManagedObjectReference[1];
            System.Collections.Generic.List<ManagedObjectReference> taksMorList = new System.Collections.Generic.List<ManagedObjectReference>(2);

            ManagedObjectReference taskManager = m_ServiceContent.taskManager;

            PropertyFilterSpec propertyFilterSpecTask = new PropertyFilterSpec();
            PropertySpec p_RecentTaskSpec = new PropertySpec
            {
                all = false
            };
            p_RecentTaskSpec.pathSet = new string[] { "recentTask" };
            p_RecentTaskSpec.type = "TaskManager";

            ObjectSpec p_ObjSpec = new ObjectSpec();
            p_ObjSpec.obj = taskManager;

            propertyFilterSpecTask.propSet = new PropertySpec[] {p_RecentTaskSpec};
            propertyFilterSpecTask.objectSet = new ObjectSpec[] { p_ObjSpec };

            PropertyFilterSpec[] propertyFilterSpecArray = new PropertyFilterSpec[] { propertyFilterSpecTask };
            ObjectContent[] p_ObjectContArrayResponse = ExecuteVIMAPI(VIMSDKAPI.RetrievePropertiesEx, propertyFilterSpecArray, propertyFilterSpecArray.Length) as ObjectContent[];
            
            if (p_ObjectContArrayResponse != null)
            {
                foreach (ObjectContent objectContent in p_ObjectContArrayResponse)
                {
                    DynamicProperty[] dynamicPropertyArray = objectContent.propSet;
                    if (dynamicPropertyArray != null)
                    {

                        foreach (DynamicProperty dynamicProperty in dynamicPropertyArray)
                        {
                            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "getRunningTasksByName: {0} : {1}", dynamicProperty.name, dynamicProperty.val);

                            // The recentTask value is cast straight to a reference array. Any
                            // other value type throws InvalidCastException out of this method.
                            ManagedObjectReference[] tasksMoRefLst = (ManagedObjectReference[])dynamicProperty.val;
                            if (tasksMoRefLst != null)
                            {
                                foreach (ManagedObjectReference tasksMoRefCur in tasksMoRefLst)
                                {
                                    TaskInfo taskAttrib = getRunningTaskInfoForTask(tasksMoRefCur, taskName);
                                    if (null != taskAttrib)
                                    {
                                            taksMorList.Add(tasksMoRefCur);
                                    }
                                }

                            }
                        }
                    }
                }
            }

            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::getRunningTasksByName() - Running Tasks count:{0}", taksMorList.Count);

            // Returns null rather than an empty array when nothing matches, so every caller must
            // null-check, as waitUntilRescanFinishes does. The one-element array created at the
            // start is replaced in both branches.
            if (taksMorList.Count != 0)
            {
                tasksMoRef = taksMorList.ToArray();

            }
            else
            {
                tasksMoRef = null;
            }

            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::getRunningTasksByName()");
            return tasksMoRef;
        }

        /// <summary>
        /// Delays the caller until every RescanAllHba task that was running or queued at lookup
        /// time reaches success or error, waiting on one task at a time in array order. Task
        /// outcomes are ignored. Any exception is logged and swallowed, so a failed lookup returns
        /// at once, as if no rescan were running.
        /// </summary>
        private void waitUntilRescanFinishes()
        {

            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Started CEsxServer::waitUntilRescanFinishes()");
            try
            {
                ManagedObjectReference[] tasksMoRef = getRunningTasksByName("RescanAllHba");
                if (tasksMoRef != null)
                {

                    foreach (ManagedObjectReference tasksMoRef2 in tasksMoRef)
                    {
                        m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::waitUntilRescanFinishes(): got running rescan");
                        if (tasksMoRef2 != null)
                        {
                            // Three properties are watched, but only "state" is tested against the
                            // stop values success and error. info.error and info.progress just
                            // come back in the result array, which is discarded.
                            object[] result = WaitForValues(tasksMoRef2, new string[] { "info.state", "info.error", "info.progress" }, new string[] { "state" },
                                            new object[][] { new object[] { TaskInfoState.success, TaskInfoState.error } });
                        }
                    } // foreach ends
                } //tasksMoRef! == null ends

                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::waitUntilRescanFinishes");
            }
            catch (Exception e)
            {
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "CEsxServer::waitUntilRescanFinishes: Exception - {0}", e.Message);

            }
        }

        /// <summary>
        /// Builds a config spec with one add operation: a VirtualDisk with raw-disk-mapping backing
        /// for strFileName, persistent mode, connected now and at power-on, placed at the given
        /// controller key and unit number. It then starts ReconfigVMTask on m_CurrentVMMoRef and
        /// waits for it. Returns true only on task success, and false when the task fails or no
        /// task reference comes back. Exceptions from the calls propagate.
        /// </summary>
        private Boolean reAddVirtualDisk(String strFileName, int controllerKey, int unitNumber, long capacityInKB)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::reADDVirtualDisk() - start");
          
            VirtualMachineConfigSpec vmConfigSpec = new VirtualMachineConfigSpec();
            VirtualDeviceConfigSpec[] deviceConfigArr = new VirtualDeviceConfigSpec[1];

            deviceConfigArr[0] = new VirtualDeviceConfigSpec();
            deviceConfigArr[0].operation = VirtualDeviceConfigSpecOperation.add;
            // The proxy's XML serializer leaves out value-type fields whose matching "Specified"
            // flag is false. Without operationSpecified, controllerKeySpecified and
            // unitNumberSpecified, the server would not receive the operation, controller or unit.
            deviceConfigArr[0].operationSpecified = true;

            VirtualDisk virtualDisk = new VirtualDisk();
            virtualDisk.capacityInKB = capacityInKB;
            deviceConfigArr[0].device = virtualDisk;

            VirtualDiskRawDiskMappingVer1BackingInfo backingInfo = new VirtualDiskRawDiskMappingVer1BackingInfo();

            backingInfo.compatibilityMode = "";
            backingInfo.fileName = strFileName;
            backingInfo.diskMode = "persistent";

            deviceConfigArr[0].device.backing = backingInfo;

            deviceConfigArr[0].device.connectable = new VirtualDeviceConnectInfo();
            deviceConfigArr[0].device.connectable.allowGuestControl = false;
            deviceConfigArr[0].device.connectable.connected = true;
            deviceConfigArr[0].device.connectable.startConnected = true;
            deviceConfigArr[0].device.controllerKey = controllerKey;
            deviceConfigArr[0].device.controllerKeySpecified = true;

            // A negative key marks this as a new device in the spec rather than a reference to an
            // existing one.
            deviceConfigArr[0].device.key = -1;
            deviceConfigArr[0].device.unitNumber = unitNumber;
            deviceConfigArr[0].device.unitNumberSpecified = true;

            vmConfigSpec.deviceChange = deviceConfigArr;

            ManagedObjectReference taskMoRef = null;

           
            taskMoRef = (ManagedObjectReference)ExecuteVIMAPI(VIMSDKAPI.ReconfigVMTask, m_CurrentVMMoRef, vmConfigSpec);
            if (taskMoRef != null)
            {
                object[] result = WaitForValues(taskMoRef, new string[] { "info.state", "info.error" }, new string[] { "state" },
                                   new object[][] { new object[] { TaskInfoState.success, TaskInfoState.error } });
                // The code treats result[0] as the final info.state and result[1] as the
                // info.error, in the order the properties were requested. On anything but success,
                // result[1] is cast to LocalizedMethodFault for the log.
                if (result[0].Equals(TaskInfoState.success))
                {
                    m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::reADDVirtualDisk() - Successfullly reMapped LUN to VM after hot removal fails due to concurrent access");
                    return true;
                }
                else
                {
                    LocalizedMethodFault fault = (LocalizedMethodFault)result[1];
                    m_Log.TraceEvent(System.Diagnostics.TraceEventType.Error, 2, "CEsxServer::reADDVirtualDisk() - Failed to reMap LUN to VM: {0}", fault.localizedMessage);
                    return false;
                }
            }
            else
                return false;
        
        }

        /// <summary>
        /// Finds which of the host's datastores holds the current VM's configuration file. It
        /// parses the datastore name from vmPathName, then fetches each datastore's info in turn,
        /// one call per datastore, until a name matches. If nothing matches, the last datastore
        /// examined is returned, not null; only the log records the miss. An empty datastore list
        /// returns null.
        /// </summary>
        private ManagedObjectReference GetDatastoreMoRef(ManagedObjectReference hostMoRef)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::GetDatastoreMoRef()");

            ManagedObjectReference datastoreMoRef = null;
            try
            {
                VirtualMachineConfigInfo VMConfigInfo = GetVirtualMachineConfigInfo(m_CurrentVMMoRef);
                VirtualMachineFileInfo VMFileInfo = VMConfigInfo.files;
                string VMfilePath = VMFileInfo.vmPathName;

                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "CEsxServer::GetDatastoreMoRef() : VM File Path: {0}", VMfilePath);

                int startIndex = VMfilePath.IndexOf("]");
                // For a path such as "[datastore1] vm/vm.vmx", "]" is at index 11, so Substring(1,
                // 10) gives "datastore1". A path without "]" makes the length negative, which
                // throws ArgumentOutOfRangeException, and the catch rethrows it.
                string strVMStorageName = VMfilePath.Substring(1, startIndex - 1);

                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::GetDatastoreMoRef() : DS name in VM File Path: {0}", strVMStorageName);

                ObjectContent[] ocs = GetObjectProperties(hostMoRef, new string[] { "datastore" });
                // Assumes the host returned one object with the "datastore" property first. A
                // missing entry throws, and the exception is logged and rethrown.
                ManagedObjectReference[] dsMorArr = (ManagedObjectReference[])ocs[0].propSet[0].val;

                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::GetDatastoreMoRef() : no of datastores : {0}", dsMorArr.Length);

                bool bDataStoreFound = false;

                for (int iCount = 0; ((iCount < dsMorArr.Length) && !(bDataStoreFound)); iCount++)
                {
                    datastoreMoRef = dsMorArr[iCount];

                    DatastoreInfo infoDS = GetDatastoreInfo(datastoreMoRef);

                    m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::GetDatastoreMoRef() : datastore name: {0}", infoDS.name);

                    // Ordinal comparison is not used. CompareTo is case-sensitive under the
                    // current culture, so names that differ only in case do not match.
                    if (0 == strVMStorageName.CompareTo(infoDS.name))
                    {
                        bDataStoreFound = true;
                        break;
                    }

                }

                if (bDataStoreFound)
                {
                    m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::GetDatastoreMoRef(): Found the VM Datastore");
                }
                else
                {
                    m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::GetDatastoreMoRef(): Couldn't find the VM Datastore");
                }
            
            }//try
            catch (Exception e)
            {
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "CEsxServer::GetDatastoreMoRef() - Caught Exception:\n Name : "
                                                          + e.GetType().Name + " Message : " + e.Message + " Trace : " + e.StackTrace);
                throw;
            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::GetDatastoreMoRef()");
            return datastoreMoRef;
        }

        /// <summary>
        /// Reads a datastore's "info" property and casts it to DatastoreInfo. It assumes at least
        /// one object and one property in the reply. An empty reply throws, and the exception is
        /// logged and rethrown like any other.
        /// </summary>
        private DatastoreInfo GetDatastoreInfo(ManagedObjectReference datastoreMoRef)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::GetDatastoreInfo()");

            DatastoreInfo datastoreInfo = null;

            try
            {
                ObjectContent[] ocs = GetObjectProperties(datastoreMoRef, new string[] { "info" });
                datastoreInfo = (DatastoreInfo)ocs[0].propSet[0].val;

                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "CEsxServer::GetDatastoreInfo():"+datastoreInfo.name);
            
            }//try
            catch (Exception e)
            {
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "CEsxServer::GetDatastoreInfo() - Caught Exception:\n Name : "
                                                          + e.GetType().Name + " Message : " + e.Message + " Trace : " + e.StackTrace);
               
                throw;

            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::GetDatastoreInfo()");
            return datastoreInfo;
        }

        /// <summary>
        /// Same single-property pattern as GetDatastoreInfo, reading the datastore's "browser"
        /// property as a managed object reference.
        /// </summary>
        private ManagedObjectReference GetHostDatastoreBrowserMoRef(ManagedObjectReference datastoreMoRef)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::GetHostDatastoreBrowserMoRef()");

            ManagedObjectReference hostDatastoreBrowserMoRef = null;

            try
            {
                ObjectContent[] ocs = GetObjectProperties(datastoreMoRef, new string[] { "browser" });
                hostDatastoreBrowserMoRef = (ManagedObjectReference)ocs[0].propSet[0].val;
            
            }//try
            catch (Exception e)
            {
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "CEsxServer::GetHostDatastoreBrowserMoRef() - Caught Exception:\n Name : "
                                                          + e.GetType().Name + " Message : " + e.Message + " Trace : " + e.StackTrace);
               
                throw;

            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::GetHostDatastoreBrowserMoRef()");
            return hostDatastoreBrowserMoRef;
        }

        /// <summary>
        /// Reads the task's current "info" once, with no waiting. It returns whatever state the
        /// task is in at that moment, so polling callers must repeat the call themselves.
        /// </summary>
        private TaskInfo GetTaskInfo(ManagedObjectReference taskMoRef)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::GetTaskInfo()");

            TaskInfo taskInfo = null;

            try
            {
                ObjectContent[] ocs = GetObjectProperties(taskMoRef, new string[] { "info" });
                taskInfo = (TaskInfo)ocs[0].propSet[0].val;
            
            }//try
            catch (Exception e)
            {
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "CEsxServer::GetTaskInfo() - Caught Exception:\n Name : "
                                                          + e.GetType().Name + " Message : " + e.Message + " Trace : " + e.StackTrace);
               
                throw;

            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::GetTaskInfo()");
            return taskInfo;
        }

        /// <summary>
        /// Takes the host from the VM's runtime info. A null host raises an exception inside the
        /// try. The catch logs it and rethrows it, so the caller sees "Failed to get current Host
        /// System" and never gets a null return.
        /// </summary>
        private ManagedObjectReference GetHostSystemMoRef(ManagedObjectReference vmMoRef)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::GetHostSystemMoRef()");

            ManagedObjectReference hostMoRef = null;

            try
            {
                VirtualMachineRuntimeInfo vmRuntimeInfo = GetVirtualMachineRuntimeInfo(vmMoRef);
                hostMoRef = vmRuntimeInfo.host;

                if (null == hostMoRef)
                {
                    m_Log.TraceEvent(System.Diagnostics.TraceEventType.Error, 2, "CEsxServer::GetHostSystemMoRef() failed :Host System not Found");
                    Exception ex = new Exception(String.Format("Failed to get current Host System"));
                    throw ex;
                }
            }//try
            catch (Exception e)
            {
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "CEsxServer::GetHostSystemMoRef() - Caught Exception:\n Name : "
                                                          + e.GetType().Name + " Message : " + e.Message + " Trace : " + e.StackTrace);
               
                throw;

            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::GetHostSystemMoRef()");
            return hostMoRef;
        }

        private ManagedObjectReference GetHostStorageSystemMoRef(ManagedObjectReference hostSystemMoRef)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::GetHostStorageSystemMoRef()");

            ManagedObjectReference hostStorageMoRef = null;

            try
            {
                // The nested path "configManager.storageSystem" lets the server walk from the host
                // to its storage system in one request, so the first returned property is already
                // the storage system reference.
                ObjectContent[] ocs = GetObjectProperties(hostSystemMoRef, new string[] { "configManager.storageSystem" });
                hostStorageMoRef = (ManagedObjectReference)ocs[0].propSet[0].val;
            }//try
            catch (Exception e)
            {
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "CEsxServer::GetHostStorageSystemMoRef() - Caught Exception:\n Name : "
                                                          + e.GetType().Name + " Message : " + e.Message + " Trace : " + e.StackTrace);
               
                throw;

            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::GetHostStorageSystemMoRef()");
            return hostStorageMoRef;
        }
        
        #endregion
    }
}
