/*
 * Attaches a storage LUN to the current virtual machine as a raw device mapping disk, by sending
 * one "add device" change through a reconfigure task. The method first rebuilds the SCSI
 * controller slot table and stops if no slot is free. It then resolves the datastore name, finds
 * that datastore on the host and, on a directly connected ESX host, makes sure a folder named
 * after the VM exists. Under the migration-thread lock it resolves the LUN device, reserves a
 * controller slot, builds the backing and runs the reconfigure with nested retries. On success it
 * records the LUN serial's mapping file and initiator in m_RDMList and m_RDMInitiatorList.
 */
using System;
using System.Diagnostics;
using System.Threading;
using VimApi;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;

namespace VirtualizationAPI
{
    public partial class CEsxServer : CAbstractServer, IVirtualServer
    {
        #region Public Functions
        /// <summary>
        /// This function maps a LUN as a virtual device to VM
        /// </summary>
        /// <param name="strLunSerialNo"> LUN Serial number</param>
        /// <param name="nLunId"> LUN ID</param>
        /// <param name="strDataStoreName"> Datastore name</param>
        /// <param name="strFilerName"> Filer name</param>
        /// <param name="nSizeInKB"> Size of the LUN in KB</param>
        /// <param name="bRDMFileSpecified"> To know whether the RDMfile is specified or not</param>
        /// <param name="strRDMFileName"> RDM File name</param>
        /// <param name="bShared"> Indicates whether the VM is Primary(false) or Secondary(true)</param>
        /// <param name="eAdapterType">Adapter(FC or iSCSI)</param>
        /// <returns> VIR_API_STATUS</returns>
        public VIR_API_STATUS MapVirtualDisk(string strLunSerialNo, uint nLunId, string strDataStoreName, string strFilerName, ulong nSizeInKB, bool bRDMFileSpecified,
            string strRDMFileName, bool bShared, EnumAdapterType eAdapterType, string strInitiatorName, out uint nControllerKey)
        {
            m_Log.TraceEvent(TraceEventType.Critical, 1, "Start CEsxServer::MapVirtualDisk():Lun Serial No:{0},LunID:{1}, DSName:{2} bShared {3} RDMFileName {4}",
                strLunSerialNo, nLunId, strDataStoreName, bShared, strRDMFileName);
            VIR_API_STATUS nStatus = VIR_API_STATUS.eSuccess;

            // Waits when the re-initilization is in progress
            WaitForReInitialize();
            // The out parameter gets a value before any further work; it is overwritten with the
            // reserved slot's controller key once a slot is chosen.
            nControllerKey = 0;
            // file name for the lun - from vim
            string strFilenamePath = "";

            VirtualMachineConfigSpec vmCfgSpec = new VirtualMachineConfigSpec();
            // The array has a single element, so each reconfigure submits exactly one device
            // change: the new disk.
            VirtualDeviceConfigSpec[] vdCfgSpec = new VirtualDeviceConfigSpec[1];

            // device name for the lun - from vim
            string strDevicename = "";
            string strLUN = "";

            // Set only when a VM whose name equals strVmName is listed on the matched datastore;
            // while it stays false, the VM folder is created.
            bool bFound = false;
            // Together with dsMor, this decides the "datastore not found" throw after the lookup
            // block.
            bool bDataStoreFound = false;
            string dsVMPath = null;
            ObjectContent[] objectcontents = null;
            ManagedObjectReference[] _datastoreMor;
            ManagedObjectReference dsMor=null;

            // Both lists are cleared on every call, so nothing from an earlier mapping carries
            // into this one.
            m_LSIList.Clear();
            // clear vm disks
            m_VdiskList.Clear();
            // Initialize and add LSILogic adapters to the list so that we can create a controller from these adapters if needed 
            InitializeLSILogicAdapters();

            // Clear the controller list, we need to re-fetch the controller config's becoz when a VM is migrated from one ESX to other, 
            // the controller and LUN association would have changed so we need to enumerate the controllers again.
            m_ControllerList.ClearList();
            // Refills m_ControllerList after the clear above; the free-slot count checked next and
            // every later GetFreeSlot call read what this builds.
            CreateControllerKeyUnitNumberTable();

            // With no free slot, the method throws before any datastore or VIM work. nStatus is
            // set, but it is never returned on this path.
            if (0 == m_ControllerList.GetFreeSlotCount())
            {
                nStatus = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::MapVirtualDisk() - There are no available SCSI controllers.");
                COMException ex = new COMException("There are no available SCSI controllers.");
                throw ex;
            }

            // When there is no current VM reference, strVmName stays null, and concatenation
            // treats it as empty text: the folder path becomes "[ds1] " and the generated RDM name
            // starts with "_SD_".
            string strVmName = null;
            if(null !=  m_CurrentVMMoRef)
             strVmName = GetCurrentVMName(m_CurrentVMMoRef);
         
            // Every exception raised while resolving the datastore or creating the VM folder is
            // caught by the handler that follows, logged and dropped; the method then carries on
            // to the datastore check.
            try
            {             
            
            if (null == strDataStoreName)
            {
                if (bRDMFileSpecified)
                {
                    // Takes the datastore from the bracket prefix of the RDM path. For "[ds1]
                    // vm/x.vmdk", IndexOf gives 4 and Substring(1, 3) yields "ds1". Without a "]",
                    // the Substring call throws; the handler below swallows it and the name stays
                    // null.
                    int nRDMNameLength = strRDMFileName.IndexOf("]");
                    strDataStoreName = strRDMFileName.Substring(1, (nRDMNameLength - 1));

                }
            else
            {
                // When no RDM file is given, the instance's stored datastore name is used. If that
                // is null too, the search below is skipped, dsMor stays null and the backing gets
                // neither a datastore nor a file name.
                if(null != m_strDataStoreName)
                {
                strDataStoreName = m_strDataStoreName;
                m_Log.TraceEvent(TraceEventType.Verbose, 5,
                "CEsxServer::MapVirtualDisk-Store with VM :{0}",m_strDataStoreName); 
                }
               }
            }
            if (null != strDataStoreName)
            {
                m_Log.TraceEvent(TraceEventType.Verbose, 5,
                "CEsxServer::MapVirtualDisk-Store on datastore:{0}",strDataStoreName); 
                // Reads the host's "datastore" property. The first entry is preselected, so dsMor
                // is non-null whenever the list could be read.
                objectcontents =  GetObjectProperties(m_HostSystemMoRef, new String[] { "datastore" });
                _datastoreMor = (ManagedObjectReference[])objectcontents[0].propSet[0].val;
                dsMor = _datastoreMor[0];
                // The loop leaves dsMor on the matching datastore; when nothing matches the call
                // fails below, after the search.
                for (int j = 0; j < _datastoreMor.Length; j++)
                {
                    dsMor = _datastoreMor[j];
                    DatastoreInfo dsInfo = GetDatastoreInfo(dsMor); 
                  
                   m_Log.TraceEvent(TraceEventType.Verbose, 5,
                   "CEsxServer::MapVirtualDisk() : datastore name: {0}",dsInfo.name);
                    // CompareTo must return 0, so only an exact match counts; names that differ
                    // only in case do not match.
                    if (dsInfo.name.CompareTo(strDataStoreName) == 0)
                        {
                        m_Log.TraceEvent(TraceEventType.Information, 4,
                        "CEsxServer::MapVirtualDisk() - Got the datastore: {0}", strDataStoreName);
                        bDataStoreFound = true;
                        break;
                        }
                }
                   

            }
            
                // Runs only when the service reports apiType "HostAgent" with product line "esx"
                // or "embeddedEsx", which is a session opened directly on a host.
                if (m_ServiceContent.about.apiType.Equals("HostAgent") 
                && (m_ServiceContent.about.productLineId.Equals("esx") 
                    || m_ServiceContent.about.productLineId.Equals("embeddedEsx")))
                {
                m_Log.TraceEvent(TraceEventType.Verbose, 5,
                "CEsxServer::MapVirtualDisk() - Its an esx installed sdw, so we create the vm folder in the datastore manually ");
                   // Becomes true when the datastore's "vm" property cannot be read or indexed,
                   // for example when it is null or empty. In that case bFound stays false and the
                   // folder is created.
                   bool bNoVmList = false;
                   if (null != strDataStoreName)
                   {

                       ObjectContent[] datastoreObject = null;
                       ManagedObjectReference[] datastoreMor = null;
                       ManagedObjectReference dsMoref = null;
                       //Get the datastore
                       try
                       {
                          
                           m_Log.TraceEvent(TraceEventType.Verbose, 5,
                           "CEsxServer::MapVirtualDisk() - calling before getobjectproperties ");
                           // Queries the datastore that dsMor points to when the search above
                           // ends, and lists the VMs registered on it.
                           datastoreObject = GetObjectProperties(dsMor, new String[] { "vm" });
                           datastoreMor = (ManagedObjectReference[])datastoreObject[0].propSet[0].val;
                           dsMoref = datastoreMor[0];
                       }
                       catch (Exception ex)
                       {
                           m_Log.TraceEvent(TraceEventType.Verbose, 5,
                             "CEsxServer::MapVirtualDisk() - In first catch block Error:"
                             + ex.StackTrace + "Error message:  " + ex.Message);
                           bNoVmList = true;

                       }
                       if (bNoVmList == false)
                       {
                           for (int j = 0; j < datastoreMor.Length; j++)
                           {
                               dsMoref = datastoreMor[j];
                               ObjectContent[] vmPropsObj = GetObjectProperties(dsMoref, new String[] { "name" });
                               String vmPathTemp = (string)vmPropsObj[0].propSet[0].val;
                               m_Log.TraceEvent(TraceEventType.Verbose, 5,
                               "CEsxServer::MapVirtualDisk() :vmName: {0}", vmPathTemp);
                               // A VM on this datastore with the same name as the current VM sets
                               // bFound, and the MakeDirectory call is skipped.
                               if (vmPathTemp.CompareTo(
                                   strVmName) == 0)
                               {
                                   m_Log.TraceEvent(TraceEventType.Information, 4,
                                       "CEsxServer::MapVirtualDisk() - Got the vmname: {0}", vmPathTemp);
                                   bFound = true;
                                   break;
                               }
                           }
                       }
                   }
                   

                   // Datastore "ds1" and VM "web01" give "[ds1] web01". A null datastore name
                   // gives "[] web01".
                   dsVMPath = "[" + strDataStoreName + "]" + " " + strVmName;
                   if (bFound == false)
                   {
                       m_Log.TraceEvent(TraceEventType.Information, 4,
                               "CEsxServer::MapVirtualDisk() -Did not find the vm: {0}", dsVMPath);
                       // If the directory already exists or the call fails, the exception reaches
                       // the outer handler and is only logged.
                       ExecuteVIMAPI(VIMSDKAPI.MAKEDIRECTORY, new object[] { m_ServiceContent, dsVMPath, null, false, false });
                   }
                   else
                   {
                       m_Log.TraceEvent(TraceEventType.Information, 4,
                              "CEsxServer::MapVirtualDisk() - Did find the vm so do not call makedirectory: {0}", dsVMPath);
                   }
               }
            }
            catch (Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Verbose, 5,
                 "CEsxServer::MapVirtualDisk() - Error Stack Trace:  " + e.StackTrace + "Error Message:  " + e.Message);
            }
            // Throws only when a host datastore list was read but no name matched. A null dsMor,
            // from a missing name or an unreadable list, lets the mapping go ahead without a
            // datastore.
            if (null != dsMor && !bDataStoreFound)
            {
                nStatus = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::MapVirtualDisk() - Datastore {0} not found.", strDataStoreName);
                COMException ex = new COMException(string.Format("Datastore {0} not found.", strDataStoreName));
                throw ex;
            }
            // One budget of five shared by the outer-loop retries: web exceptions, power-on
            // failures and concurrent-operation failures. The pass can therefore run at most six
            // times.
            int iAddVdiskRetry = 5;
           
            // Left through the break at the bottom after a pass that throws nothing, or through a
            // rethrow once retries run out.
            while (true)
            {	
			
				try
				{
					// Reset on every pass. The value finally returned is the one
					// GetVirServerVersionInfo writes in the last pass, because every error path
					// throws rather than returning.
					nStatus = VIR_API_STATUS.eSuccess;

                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::MapVirtualDisk::Waiting for mxVMMigrationThread mutex");
                    

                    // Taken at the start of every pass. The finally block releases it on break,
                    // continue and throw alike, so each retry takes it again.
                    WaitForVMMigrationThreadLock();
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::MapVirtualDisk::Got mxVMMigrationThread lock");

                    // here we Cancel the waitforupdate. The waitforupdate can be resumed after the Reconfig
                    m_VimService.CancelWaitForUpdates(m_ServiceContent.propertyCollector);
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::MapVirtualDisk::Cancel WaitForUpdate issued");


					// The device spec is rebuilt from scratch on each outer pass, so a retry never
					// keeps a half-filled spec from a failed pass.
					vdCfgSpec[0] = new VirtualDeviceConfigSpec();
					vdCfgSpec[0].operation = VirtualDeviceConfigSpecOperation.add;
					vdCfgSpec[0].operationSpecified = true;

					// A new mapping file is created only when the caller gave none. With an
					// existing file, the spec just adds a device that points at it.
					if (!bRDMFileSpecified)
					{
						vdCfgSpec[0].fileOperation = VirtualDeviceConfigSpecFileOperation.create;
						vdCfgSpec[0].fileOperationSpecified = true;
					}

					m_Log.TraceEvent(TraceEventType.Information, 4, "Data store name:{0}", strDataStoreName);
					m_Log.TraceEvent(TraceEventType.Information, 4, "filername:{0}", strFilerName);

					// Fills strDevicename and strLUN by reference. A false result throws a plain
					// Exception, which the general catch handles: it attempts the RDM cleanup and
					// rethrows.
					if (!GetLunInformation(strLunSerialNo, nLunId, ref strDevicename, ref strLUN, eAdapterType, strInitiatorName))
					{
						m_Log.TraceEvent(TraceEventType.Critical, 1,
							"CEsxServer::MapVirtualDisk() - GetLunInformation returned invalid entries:Lun Serial No:{0},LunID:{1}",
                        strLunSerialNo, nLunId);

						Exception ex = new Exception("Error Adding Raw Device Mapping -GetLunInformation returned false-" + strLunSerialNo + nLunId.ToString());
						throw ex;
					}

					m_Log.TraceEvent(TraceEventType.Information, 4,
						"The Device name is {0}+ LUN uuid {1}",
						strDevicename,
						strLUN);

					// An empty device name is only logged; the spec is still built and submitted.
					if (strDevicename == "")
					{
						m_Log.TraceEvent(TraceEventType.Information, 4,
							"CEsxServer::MapVirtualDisk() - The Device name is NULL");
					}

					VirtualDisk disk = new VirtualDisk();
					// In the default unchecked context, a size above long.MaxValue wraps to a
					// negative capacity.
					disk.capacityInKB = (long)nSizeInKB;

					vdCfgSpec[0].device = disk;

					VirtualDiskRawDiskMappingVer1BackingInfo backingInfo = new VirtualDiskRawDiskMappingVer1BackingInfo();
					backingInfo.compatibilityMode = CESXStringConstants.PHYSICALMODE;

                    string strVersion;

                        // The status returned here is stored in nStatus and is not otherwise
                        // checked.
                        nStatus = this.GetVirServerVersionInfo(out strVersion);

                        string sVersion4 = "5.5";
                        // Only the first three characters are parsed. "5.5.0" gives 5.5 and
                        // "6.7.0" gives 6.7, both at or above 5.5; a version string shorter than
                        // three characters makes Substring throw.
                        double dVersion = Convert.ToDouble(strVersion.Substring(0,3));
                        double dVersion4 = Convert.ToDouble(sVersion4);

					m_Log.TraceEvent(TraceEventType.Information, 4,
						"CEsxServer::MapVirtualDisk::bRDMFileSpecified: {0} eAdapterType {1} bShared {2}", bRDMFileSpecified, eAdapterType, bShared);

					// The raw device name is set when a new file is created, or when an existing
					// file is mapped on an unshared iSCSI LUN with a host version of at least 5.5.
					// Otherwise the backing carries only the file name.
					if (!bRDMFileSpecified)
					{
						backingInfo.deviceName = strDevicename;
					}
					else if (!bShared && eAdapterType == EnumAdapterType.eISCSI &&  dVersion >= dVersion4 )
					{
						backingInfo.deviceName = strDevicename;
					}

					m_Log.TraceEvent(TraceEventType.Information, 4,
						"CEsxServer::MapVirtualDisk() - The DeviceName is {0}", backingInfo.deviceName);

					if (null != strDataStoreName)
					{m_Log.TraceEvent(TraceEventType.Verbose, 5,
                "CEsxServer::MapVirtualDisk-Store on datastore:{0}",strDataStoreName); 
                        // Folder path with a trailing slash, such as "[ds1] web01/", so the file
                        // name can be appended directly.
                        dsVMPath = "[" + strDataStoreName + "] " + strVmName + "/"; ;
                       
                        m_Log.TraceEvent(TraceEventType.Information, 4,
                        "CEsxServer::MapVirtualDisk::VMName: {0}+ Datastore path {1}",strVmName,dsVMPath);
						// VM "web01", filer "f1", serial "abc" and LUN id 3 give
						// "web01_SD_f1_abc_3.vmdk". Any '/' or '$' from the parts is then replaced
						// with '_'.
						string strRDMName = strVmName + "_SD_" + strFilerName + "_" + strLunSerialNo + "_" + nLunId.ToString() + ".vmdk";
						strRDMName = strRDMName.Replace("/", "_");

						strRDMName = strRDMName.Replace("$", "_");
						m_Log.TraceEvent(TraceEventType.Information, 4,
						"strRDMName:{0}",strRDMName);
						// Trimming removes characters from the front, so the LUN id and the
						// ".vmdk" suffix survive. With a hypothetical limit of 64 and a
						// 70-character name, Remove(0, 6) drops the first six characters.
						if (strRDMName.Length > MAX_RDMNAME_LENGTH)
						{
							strRDMName = strRDMName.Remove(0, strRDMName.Length - MAX_RDMNAME_LENGTH);
							m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::MapVirtualDisk::trim the strRDMName: {0}", strRDMName);
						}

						//Data store path pattern [data store] VM path
						strFilenamePath = dsVMPath + strRDMName;
						m_Log.TraceEvent(TraceEventType.Information, 4,
						"CEsxServer::MapVirtualDisk::FileName: {0}",strFilenamePath);
						// dsMor is the datastore the search loop matched by name, or null when the
						// host's datastore list could not be read.
						backingInfo.datastore = dsMor;
						// The generated path is still kept in strFilenamePath, which is logged and
						// used for the RDM table when no file was given.
						if(bRDMFileSpecified)
						{
								backingInfo.fileName = strRDMFileName;
						}
						else
						{
						backingInfo.fileName = strFilenamePath;
						}
					}

					backingInfo.diskMode = "";

					m_Log.TraceEvent(TraceEventType.Information, 4,
						"backingInfo.compatibilityMode: {0}+ backingInfo.deviceName {1}+ backingInfo.fileName {2}",
						backingInfo.compatibilityMode,
						backingInfo.deviceName,
						backingInfo.fileName);

					vdCfgSpec[0].device.backing = backingInfo;
					// The disk is connected now and at power-on, and the guest cannot disconnect
					// it.
					vdCfgSpec[0].device.connectable = new VirtualDeviceConnectInfo();
					vdCfgSpec[0].device.connectable.allowGuestControl = false;
					vdCfgSpec[0].device.connectable.connected = true;
					vdCfgSpec[0].device.connectable.startConnected = true;

					ControllerInfo tmpCntrlr = null;

					m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::MapVirtualDisk() - Use queue slot");
					// Shared mappings and mappings of an existing file request a slot with true,
					// all others with false; this flag is the only difference between the two
					// calls.
					if (bShared || bRDMFileSpecified)
					{
						tmpCntrlr = m_ControllerList.GetFreeSlot(true);
					}
					else
					{
						tmpCntrlr = m_ControllerList.GetFreeSlot(false);
					}

					if (null == tmpCntrlr)
					{
						nStatus = VIR_API_STATUS.eError;
						m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::MapVirtualDisk() - There are no compatible SCSI controllers.");
						COMException ex = new COMException(CESXStringConstants.LSISCSI_NOT_COMPATIBLE);
						throw ex;
					}

					// Block the controller, so that no other thread can use this controller now
					m_ControllerList.UpdateControllerInfo(tmpCntrlr.nControllerKey, tmpCntrlr.nUnitNumber, true);

					m_Log.TraceEvent(TraceEventType.Critical, 1,
						"CEsxServer::MapVirtualDisk() - The length of _controllerAvailableQueue is -- {0}", m_ControllerList.GetCount());

					m_Log.TraceEvent(TraceEventType.Critical, 1,
						"CEsxServer::MapVirtualDisk() - Adding Virtual disk with controller key {0} unit number {1}", tmpCntrlr.nControllerKey.ToString(), tmpCntrlr.nUnitNumber.ToString());

					// Uses the slot just reserved; its controller key is also what the caller
					// receives through nControllerKey.
					vdCfgSpec[0].device.controllerKey = tmpCntrlr.nControllerKey;
					nControllerKey = (uint)tmpCntrlr.nControllerKey;
					vdCfgSpec[0].device.controllerKeySpecified = true;
					// A negative key marks a device that does not exist yet in a vSphere device
					// change; the server assigns the real key.
					vdCfgSpec[0].device.key = -1;
					vdCfgSpec[0].device.unitNumber = tmpCntrlr.nUnitNumber;

					m_Log.TraceEvent(TraceEventType.Information, 4,
						"CEsxServer::MapVirtualDisk() - The unit number is{0}", tmpCntrlr.nUnitNumber);

					vdCfgSpec[0].device.unitNumberSpecified = true;

					m_Log.TraceEvent(TraceEventType.Information, 4,
						"VMCONFIG-vdCfgSpec[0].device.controllerKey {0}+ vdCfgSpec[0].device.controllerKeySpecified {1}+ vdCfgSpec[0].device.key {2}+ vdCfgSpec[0].device.unitNumber {3}+ vdCfgSpec[0].device.unitNumberSpecified {4}",
						vdCfgSpec[0].device.controllerKey,
						"true",
						vdCfgSpec[0].device.key,
						vdCfgSpec[0].device.unitNumber,
						"true");

					vmCfgSpec.deviceChange = vdCfgSpec;
					// The post-decrement runs the body five times, and the logged "attempt" shows
					// the remaining count: 4, 3, 2, 1, 0.
					int iRetryMax = 5;
					while (iRetryMax-- > 0)
					{
						m_Log.TraceEvent(TraceEventType.Information, 4,
							"CEsxServer::MapVirtualDisk() - Attempt #{0}", iRetryMax);
						ManagedObjectReference result = null;
                         // changeVersion is read again on every attempt, so the reconfigure is
                         // checked against the VM's current configuration and not a stale one.
                         VirtualMachineConfigInfo vmConfigInfo = GetVirtualMachineConfigInfo(m_CurrentVMMoRef);
                         string changeVersion = vmConfigInfo.changeVersion;
                         vmCfgSpec.changeVersion = changeVersion;
						m_Log.TraceEvent(TraceEventType.Information, 4,
							"CEsxServer::MapVirtualDisk() - Before reconfig VM -Change Version '{0}'", changeVersion);
						
						result = (ManagedObjectReference)ExecuteVIMAPI(VIMSDKAPI.RECONFIGVM, new object[] { m_CurrentVMMoRef, vmCfgSpec });

						if (null != result)
						{
							m_Log.TraceEvent(TraceEventType.Information, 4,
								"CEsxServer::MapVirtualDisk() - Got Valid Task Reference for ReconfigVM_Task -- MapVirtualDisk");
							// Waits until info.state is success or error. The values come back in
							// the order requested: state at index 0 and fault at index 1.
							object[] resultTask = WaitForValues(result,
								new string[] { "info.state", "info.error" },
								new string[] { "state" },
								new object[][] { new object[] { TaskInfoState.success, TaskInfoState.error } });
                            m_Log.TraceEvent(TraceEventType.Information, 4,
								"CEsxServer::MapVirtualDisk() - Returned from Waitforvalues");
							m_Log.TraceEvent(TraceEventType.Information, 4,
								"CEsxServer::MapVirtualDisk() - Task Status:{0}", resultTask.Length > 0 && resultTask[0] != null ? resultTask[0].ToString() : "result length is zero");

							if (null != resultTask[0])
							{   m_Log.TraceEvent(TraceEventType.Information, 4,"CEsxServer::MapVirtualDisk() - restul[0] is not null");

								// Success leaves the inner loop with iRetryMax at zero or more,
								// which skips the exhaustion throw; the outer loop then ends at
								// its break.
								if (resultTask[0].Equals(TaskInfoState.success))
								{

									m_Log.TraceEvent(TraceEventType.Critical, 1,
										"CEsxServer::MapVirtualDisk() - Controller '{0}' for LUN Serial No'{1}and LUN Name {2}'", nControllerKey, strLunSerialNo, strDevicename);
									//Task Info Result Information
									m_Log.TraceEvent(TraceEventType.Critical, 1,
											"CEsxServer::MapVirtualDisk() - Successfullly mapped LUN for VM");
								
									break;

								}
								else if (resultTask[0].Equals(TaskInfoState.error))
								{

									// In the error state, the second returned value holds the
									// task's fault.
									LocalizedMethodFault fault = (LocalizedMethodFault)resultTask[1];
									m_Log.TraceEvent(TraceEventType.Warning, 3,
										"CEsxServer::MapVirtualDisk() - fault type:{0}", fault.fault.ToString());
									m_Log.TraceEvent(TraceEventType.Warning, 3,
										"CEsxServer::MapVirtualDisk() - {0}", fault.localizedMessage);

									// Connection and permission faults do not fail the call at once:
									// after the sleep and an optional reconnect the reconfigure is
									// attempted again while retries remain.
									if (fault.fault is HostNotConnected
											|| fault.fault is HostNotReachable
											|| fault.fault is HostCommunication
											|| fault.fault is NoPermission)
									{
										m_Log.TraceEvent(TraceEventType.Warning, 3,
										"CEsxServer::MapVirtualDisk() - Controller '{0}' for LUN Serial No'{1}and LUN Name {2}'",
										nControllerKey, strLunSerialNo, strDevicename);
								
										m_Log.TraceEvent(TraceEventType.Warning, 3,
										"CEsxServer::MapVirtualDisk() - Type Name:{0}", fault.fault.GetType().Name);
										m_Log.TraceEvent(TraceEventType.Warning, 3,
										"CEsxServer::MapVirtualDisk() - Type:{0}", fault.fault.GetType());

										//Have to wait hopefully till the primary comes
										m_Log.TraceEvent(TraceEventType.Warning, 3,
											"CEsxServer::MapVirtualDisk() - Connection lost, we will reconnect again after 120 seconds of sleep");
										// The migration-thread lock stays held during the sleep
										// and the reconnect.
										Thread.Sleep(WAITING_TIME);
										m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::MapVirtualDisk() - out of sleep");
										m_Log.TraceEvent(TraceEventType.Warning, 4,
										"CEsxServer::MapVirtualDisk() - Started Reconnect");
										// Reconnects only when the current session is no longer
										// alive.
										if (!IsSessionAlive())
											   ConnectToEsxServer();
										m_Log.TraceEvent(TraceEventType.Warning, 3,
										"CEsxServer::MapVirtualDisk() - Reconnected");
										m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::MapVirtualDisk() - Retry the waitforupdates");

                                        m_Log.TraceEvent(TraceEventType.Warning, 3,
										"CEsxServer::MapVirtualDisk() - backing filename:{0}", backingInfo.fileName);

										// Delete RDM files in data store which are not in RDM table.
										DeleteStaleRDMPFiles();
										// Goes to the next inner attempt with the same spec and
										// the same reserved slot, using up one of the five
										// attempts.
										continue;
									}
									else
									{
										m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::MapVirtualDisk() - Fault:{0}", fault.fault.ToString());
										// Any other fault becomes a plain Exception carrying the
										// fault's message. The general catch may still retry it
										// when the message matches the power-on or
										// concurrent-operation text.
										Exception ex = new Exception(fault.localizedMessage);
										throw ex;
									}
								}
							}
							else
							{   m_Log.TraceEvent(TraceEventType.Information, 4,"CEsxServer::MapVirtualDisk() - result[0] is null");
								m_Log.TraceEvent(TraceEventType.Warning, 3,
										"CEsxServer::MapVirtualDisk() - Controller '{0}' for LUN Serial No'{1}and LUN Name {2}'", nControllerKey, strLunSerialNo, strDevicename);
								m_Log.TraceEvent(TraceEventType.Warning, 3,
										"CEsxServer::MapVirtualDisk() - Connection lost, we will reconnect again after 120 seconds of sleep");
								// A null task state is handled like a lost connection: sleep,
								// reconnect if needed, clean up stale files, and try again.
								Thread.Sleep(WAITING_TIME);
								m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::MapVirtualDisk() - out of sleep");
								m_Log.TraceEvent(TraceEventType.Warning, 3,
									 "CEsxServer::MapVirtualDisk() - Started Reconnect");
								if (!IsSessionAlive())
									ConnectToEsxServer();
								m_Log.TraceEvent(TraceEventType.Information, 4,
									 "CEsxServer::MapVirtualDisk() - Reconnected");
								m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::MapVirtualDisk() - Retry the waitforupdates");
								m_Log.TraceEvent(TraceEventType.Warning, 3,
										"CEsxServer::MapVirtualDisk() - backing filename:{0}", backingInfo.fileName);
									
								// Delete RDM files in data store which are not in RDM table.
								DeleteStaleRDMPFiles();
								continue;
							}
						}
						else
						{   m_Log.TraceEvent(TraceEventType.Error, 2,"CEsxServer::MapVirtualDisk() - Failed to add disk to VM: Task object is null");
						}
                    }

                    // The inner loop only leaves with iRetryMax at -1 when no attempt succeeded;
                    // a success exits through break with iRetryMax at zero or more, so this check
                    // fires only after five failed attempts, and it frees the reserved slot
                    // before throwing.
                    if (iRetryMax < 0)
					{
                        m_ControllerList.UpdateControllerInfo(tmpCntrlr.nControllerKey, tmpCntrlr.nUnitNumber, false);
						m_Log.TraceEvent(TraceEventType.Critical, 1,
										"CEsxServer::MapVirtualDisk() - No more retries left so throw the exception");
						// Thrown inside the try, so it goes through the general catch below,
						// including the LUN cleanup, before it leaves the method.
						Exception ex = new Exception(CESXStringConstants.ADDDISKFAILED);
						throw ex;
					}
				}
				catch (System.Net.WebException e)
				{
					if (iAddVdiskRetry > 0)
					{
						m_Log.TraceEvent(TraceEventType.Critical, 1,
							"CEsxServer::MapVirtualDisk(): ***Web Exception***: {0}", e.Message);
						// The slot is read back from the spec rather than tmpCntrlr, which is out
						// of scope here; a slot is released only once one has been assigned to
						// the spec.
						if (null != vdCfgSpec[0] && null != vdCfgSpec[0].device && vdCfgSpec[0].device.controllerKeySpecified)
							m_ControllerList.UpdateControllerInfo(vdCfgSpec[0].device.controllerKey, vdCfgSpec[0].device.unitNumber, false);
						// Each web exception uses up one shared retry; after five, the exception
						// is rethrown out of the method.
						iAddVdiskRetry--;
						m_Log.TraceEvent(TraceEventType.Critical, 1,
							"CEsxServer::MapVirtualDisk(): go for retry: {0}", iAddVdiskRetry);
						continue;
					}
					else
						throw e;
				}
				catch (Exception e5)
				{
					// Set for completeness; every path out of this handler either continues the
					// loop or rethrows, so this value is not returned.
					nStatus = VIR_API_STATUS.eError;
					m_Log.TraceEvent(TraceEventType.Critical, 1,
						"CEsxServer::MapVirtualDisk() -  Name : " + e5.GetType().Name + " Message : " + e5.Message + " Trace : " + e5.StackTrace + "Datastore :" + strDataStoreName);


					// Retries are chosen by matching substrings of the exception message. Both
					// retryable cases release the spec's slot first, because the next pass
					// reserves a new one.
					if (e5.Message.Contains(CESXStringConstants.FAILEDPOWERON) && iAddVdiskRetry > 0)
					{
						m_Log.TraceEvent(TraceEventType.Warning, 3,
							"CEsxServer::MapVirtualDisk(): ***GenericVmConfigFault***: {0}", e5.Message);
						m_ControllerList.UpdateControllerInfo(vdCfgSpec[0].device.controllerKey, vdCfgSpec[0].device.unitNumber, false);
						iAddVdiskRetry--;
						continue;
					}
					else if (e5.Message.Contains(CESXStringConstants.OPFAILEDCONCURRENT) && iAddVdiskRetry > 0)
					{
						m_Log.TraceEvent(TraceEventType.Warning, 3,
							"CEsxServer::MapVirtualDisk(): ***Concurrent Access - RETRY***: {0}", e5.Message);
						m_ControllerList.UpdateControllerInfo(vdCfgSpec[0].device.controllerKey, vdCfgSpec[0].device.unitNumber, false);
						iAddVdiskRetry--;
						continue;
					}

					ScsiLun scsiLun = null;

					HostStorageDeviceInfo storDevInfo = GetHostStorageDeviceInfo();
					ScsiLun[] Luns = storDevInfo.scsiLun;

					int Numluns = Luns.Length;

					// Scans the host's SCSI LUNs from last to first for the uuid found earlier.
					// Any RDM that already exists for that LUN is deleted before the exception
					// goes on.
					for (int lunNum = Numluns - 1; lunNum >= 0; lunNum--)
					{
						if (strLUN.CompareTo(Luns[lunNum].uuid) == 0)
						{
							// found the lun
							scsiLun = Luns[lunNum];
							//CheckRDMExistsForLun
							if (CheckRDMExistsForLUN(ref scsiLun))
							{
								m_Log.TraceEvent(TraceEventType.Error, 2,
									"CEsxServer::MapVirtualDisk:caught exception so deleting created RDM");
								DeleteRawDeviceMapping(strDevicename, strLUN, true, true);
							}
						}
					}

					// Rethrown after the cleanup; the finally block still releases the
					// migration-thread lock.
					throw e5;
				}
				finally
				{
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::MapVirtualDisk() - Released mxVMMigrationThread mutex");
                    ReleaseVMMigrationThreadLock();
				}
				// Reached only when a whole pass completes without an exception.
				break;
			} //for the while loop

			m_Log.TraceEvent(TraceEventType.Verbose, 5,
				"CEsxServer::MapVirtualDisk():Add RDM to table:Lun:{0}", strLUN);
            // The LUN serial is cut from the uuid at fixed offsets. This code runs outside any
            // try, so a uuid that is too short makes Substring throw out of the method after the
            // disk was already added.
            string strLunSerialNumber = strLUN.Substring(START_POS_SERIAL_NO, LENGHT_OF_SERIAL_NO);


            // Keyed by LUN serial. An existing entry is kept unchanged, so mapping the same LUN
            // again does not overwrite the recorded path.
            if (!(m_RDMList.Contains(strLunSerialNumber)))    
            {
            if(bRDMFileSpecified)
            {
            // The caller's file is stored when one was given; the log line below still prints the
            // generated path.
            m_RDMList.Add(strLunSerialNumber, strRDMFileName);
            }
            else
             {
                m_RDMList.Add(strLunSerialNumber, strFilenamePath);
            }
                        
            m_Log.TraceEvent(TraceEventType.Verbose, 5,
                "CEsxServer::MapVirtualDisk():Add RDM to table:{0} : {1}" ,
                    strLunSerialNumber , strFilenamePath);
                
            }

            // A null initiator is not stored, so the lookup runs again the next time this LUN is
            // mapped.
            if (!m_RDMInitiatorList.Contains(strLunSerialNumber))
            {
                string strInitiator = null;
                GetInitiator(strLunSerialNumber,out strInitiator);
                if ( null != strInitiator)
                {
                    m_RDMInitiatorList.Add(strLunSerialNumber, strInitiator);
                }

                m_Log.TraceEvent(TraceEventType.Verbose, 5,
                    "CEsxServer::MapVirtualDisk():LUN:{0} :Initiator: {1}", strLunSerialNumber, strInitiator);
            }

				m_Log.TraceEvent(TraceEventType.Verbose, 5,
								"Finish CEsxServer::MapVirtualDisk()");
				return nStatus;

		} //MapVirtualDisk
        #endregion

        }
}
