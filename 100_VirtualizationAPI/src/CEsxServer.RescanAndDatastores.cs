/*
 * Keeps an ESX host's storage view current and answers storage questions about it for the rest of
 * CEsxServer. Rescans go through ExecuteVIMAPI, either for every adapter on the current host or
 * for host and adapter pairs read from the registry. RefreshAdapterInformation rebuilds the shared
 * Fibre Channel and iSCSI adapter tables that GetInitiator later searches, so a refresh must run
 * before an initiator lookup can find anything. Datastore queries resolve a host reference, then
 * read its "datastore" property and each datastore's "summary". A per-VM host reference cache is
 * shared by the two datastore methods. LUN lookups hex-encode the serial number and use it as the
 * key into the RDM tables.
 */
using System;
using System.Web.Services.Protocols;
using System.Collections;
using Microsoft.Win32;
using VimApi;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.IO;
using System.Management;

namespace VirtualizationAPI
{
    public partial class CEsxServer : CAbstractServer, IVirtualServer
     {

        /// <summary>
        /// Reads two semicolon-separated registry values that form parallel lists, so entry i of
        /// the host list goes with entry i of the adapter list. For example, hosts "a;b" and
        /// adapters "h1;h2" pair a with h1 and b with h2. A mismatch in counts, or either value
        /// being absent, gives eError.
        /// </summary>
        private VIR_API_STATUS ReadHostIPAndHbaNameFromRegistry(out string[] strHostIPs, out string[] strHbas)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_ECHO, "Start CEsxServer::ReadHostIPAndHbaNameFromRegistry()");
            VIR_API_STATUS vir_API_Status = VIR_API_STATUS.eSuccess;
            // Both out arrays must be assigned on every path, including the exception path, so
            // they start as null here.
            strHostIPs = null;
            strHbas = null;

            RegistryKey registryKey = null;
            
            try
            {
                // If the key itself is absent, nothing below runs: the status stays eSuccess and
                // both arrays stay null.
                registryKey = Registry.LocalMachine.OpenSubKey(CESXStringConstants.REG_VMWAREESX);
                if (registryKey != null)
                {
                    string strHostIPList = (string)registryKey.GetValue(CESXStringConstants.REG_HOSTIPs);
                    string strHbaList = (string)registryKey.GetValue(CESXStringConstants.REG_HBAs);
                    if (strHostIPList != null && strHbaList != null)
                    {
                        // Split keeps empty entries, so a trailing separator such as "a;b;" yields
                        // three elements, the last one empty, and that entry takes part in the
                        // count check.
                        strHostIPs = strHostIPList.Split(';');
                        strHbas = strHbaList.Split(';');
                        if (strHostIPs.Length != strHbas.Length)
                        {
                            vir_API_Status = VIR_API_STATUS.eError;
                        }
                       
                    }
                    else
                    {
                        vir_API_Status = VIR_API_STATUS.eError;
                    }
                }
            }
            catch (Exception ex)
            {
                vir_API_Status = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Critical, 1,
                                 "CEsxServer::ReadHostIPAndHbaNameFromRegistry() - Could not read the user credentials from the registry {0}", ex.Message);
            }
            finally
            {
                // The key is closed in finally so the handle is released even when reading or
                // casting a value throws.
                if (registryKey != null)
                {
                    registryKey.Close();
                }
            }
            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_ECHO, "Finish CEsxServer::ReadHostIPAndHbaNameFromRegistry()");

            return vir_API_Status;
        }

        /// <summary>
        /// Rescans one named adapter on each host listed in the registry. Hosts that cannot be
        /// resolved, or that have no storage system reference, are skipped without changing the
        /// result. A failure in any call ends the loop and turns the result into eError.
        /// </summary>
        public VIR_API_STATUS RemoteHostRescanHBAFromRegistry()
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_ECHO, "Start CEsxServer::RemoteHostRescanHBAfromRegistry()");
            
            VIR_API_STATUS result = VIR_API_STATUS.eError;
            // Blocks until any pending reinitialization of the connection finishes, so the VIM
            // calls below do not run on a half-built session.
            WaitForReInitialize();

            string[] strHostIPs = null;
            string[] strHbas = null;

            try
            {
                result = ReadHostIPAndHbaNameFromRegistry(out strHostIPs, out strHbas);
                if (result == VIR_API_STATUS.eSuccess)
                {
                    // The count check in ReadHostIPAndHbaNameFromRegistry lets strHbas[i] be read
                    // safely for every i that indexes strHostIPs.
                    for (int i = 0; i < strHostIPs.Length; i++)
                    {
                        ManagedObjectReference hostSystem = null;
                        // Resolves the host by the registry string; a null result means the host
                        // is unknown, and only that pair is skipped.
                        hostSystem = ExecuteVIMAPI(VIMSDKAPI.eGetMORForESXHost, null, strHostIPs[i], false) as ManagedObjectReference;
                        if (null != hostSystem)
                        {
                            m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS, "CEsxServer::RemoteHostRescanHBAfromRegistry():{0}", hostSystem.Value);
                            ManagedObjectReference moRefHostStorageSystem = null;
                            moRefHostStorageSystem = GetHostStorageSystemMoRef(hostSystem);
                            if (null != moRefHostStorageSystem)
                            {
                                // The rescan acts on the host's storage system object, so the
                                // adapter name from the same registry position is passed with it.
                                ExecuteVIMAPI(VIMSDKAPI.eRescanHBA, moRefHostStorageSystem, strHbas[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised partway through the loop, ends the method
                // with eError; hosts already rescanned stay rescanned.
                result = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Critical, (int)LogMessageId.EXCEPTION_ERROR,
                                 "CEsxServer::RemoteHostRescanHBAfromRegistry() - Caught Exception:\n\tName: {0}\n]tMessage: {1}\n]tTrace: {2}",
                                 ex.GetType().Name, ex.Message, ex.StackTrace);
            }
            
            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_ECHO, "Finish CEsxServer::RemoteHostRescanHBAfromRegistry()");

            return result;
        }

        /// <summary>
        /// Rescans every adapter on the connected host through the storage system reference held by
        /// the class. Failures are logged and then rethrown, so a caller never receives
        /// V_HBA_STATUS_ERROR as a return value.
        /// </summary>
        public V_HBA_STATUS RescanAllHBA()
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_ECHO, "Start CEsxServer::RescanAllHBA()");
            V_HBA_STATUS status = V_HBA_STATUS.V_HBA_STATUS_OK;

            WaitForReInitialize();

            try
            {
                // The APD flag is raised only around the rescan call and is lowered again on both
                // the normal and the exception path.
                EnableAPDFlag();
                ExecuteVIMAPI(VIMSDKAPI.eRescanAllHBA, m_HostStorageSystemMoRef);
                DisableAPDFlag();
            }
            catch (Exception ex)
            {
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Critical, (int)LogMessageId.CRITICAL_ERROR,
                           " RescanAllHBA : Flag value is True : Disable it from exception ");
                // Lowering the flag here keeps a failed rescan from leaving it set for later
                // operations.
                DisableAPDFlag();
                
                status = V_HBA_STATUS.V_HBA_STATUS_ERROR;

                m_Log.TraceEvent(TraceEventType.Critical, (int)LogMessageId.EXCEPTION_ERROR,
                                 "CEsxServer::RescanAllHBA() - Caught Exception:\n\tName: {0}\n]tMessage: {1}\n]tTrace: {2}",
                                 ex.GetType().Name, ex.Message, ex.StackTrace);
                throw ex;
            }
           
            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_ECHO, "Finish CEsxServer::RescanAllHBA()");

            return status;
        }

        /// <summary>
        /// Rebuilds the two adapter tables from the host's current storage device info. Each table
        /// is keyed by a dense 0-based int in discovery order, which GetInitiator depends on when
        /// it walks keys 0..Count-1. For example, adapters reported as FC, iSCSI, FC are stored as
        /// FCP[0], iSCSI[0] and FCP[1]. On failure the stored credentials are deleted and the
        /// exception is rethrown.
        /// </summary>
        public V_HBA_STATUS RefreshAdapterInformation()
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_ECHO, "Start CEsxServer::RefreshAdapterInformation()");
            
            V_HBA_STATUS status = V_HBA_STATUS.V_HBA_STATUS_OK;
            WaitForReInitialize();

            try
            {
                // Old entries are cleared first so that the index keys restart at 0 and stale
                // adapters from an earlier refresh do not remain.
                if (m_FcpAdapterList.Count > 0)
                    m_FcpAdapterList.Clear();

                if (m_iSCSIAdapterList.Count > 0)
                    m_iSCSIAdapterList.Clear();

                // hostBusAdapter is the array of all adapters the host reports, with each
                // element's runtime type telling its kind.
                HostHostBusAdapter[] hostHBA = GetHostStorageDeviceInfo().hostBusAdapter;

                // A host with no adapters at all is treated as an error, and the message names the
                // host taken from the connection URL.
                if (null == hostHBA)
                {
                    m_Log.TraceEvent(TraceEventType.Critical, (int)LogMessageId.EXCEPTION_ERROR,
                                        "CEsxServer::RefreshAdapterInforation() failed does not have initiator");

                    COMException ex = new COMException(string.Format(CESXStringErrors.ESX_INVALID_INITIATOR, GetHostNameFromUrl(m_url)));
                    throw ex;
                }

                // Separate counters give each table its own contiguous key sequence, independent
                // of where the adapter sits in the host array.
                int indxFCP = 0, indxiSCSI =0;

                for (int indxhba = 0; indxhba < hostHBA.Length; indxhba++)
                {
                    // The kind is chosen by matching the runtime type name, so any type whose name
                    // contains this text is stored as Fibre Channel.
                    if (hostHBA[indxhba].GetType().Name.IndexOf("HostFibreChannelHba") >= 0)
                    {
                        if (null == m_FcpAdapterList)
                        {
                            m_FcpAdapterList = new Hashtable();
                        }

                        HostFibreChannelHba fcpAdapter = new HostFibreChannelHba();
                        fcpAdapter = (HostFibreChannelHba)hostHBA[indxhba];
                        // Hashtable.Add throws on a duplicate key, which cannot happen here
                        // because the table was cleared and the counter only grows.
                        m_FcpAdapterList.Add(indxFCP, fcpAdapter);
                        m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS, 
                                         "CEsxServer::RefreshAdapterInformation() - Added FCP HBA ({0}) to adapter list at index [{1}]",
                                        ((HostHostBusAdapter)m_FcpAdapterList[indxFCP]).key, indxFCP);
                        indxFCP++;
                    }
                    else if (hostHBA[indxhba].GetType().Name.IndexOf("HostInternetScsiHba") >= 0)
                    {
                        if (null == m_iSCSIAdapterList)
                        {
                            m_iSCSIAdapterList = new Hashtable();
                        }

                        // iSCSI adapters are stored the same way, and GetInitiator later reads
                        // their iScsiName.
                        HostInternetScsiHba iscsiAdapter = (HostInternetScsiHba)hostHBA[indxhba];
                        m_iSCSIAdapterList.Add(indxiSCSI, iscsiAdapter);
                        m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS,
                                         "CEsxServer::RefreshAdapterInformation() - Added iSCSI HBA ({0}) to adapter list at index [{1}]",
                                        ((HostHostBusAdapter)m_iSCSIAdapterList[indxiSCSI]).key, indxiSCSI);
                        indxiSCSI++;
                    }
                    else
                    {
                        // Adapters that are neither Fibre Channel nor iSCSI are logged and left
                        // out of both tables.
                        m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS,
                                            "CEsxServer::RefreshAdapterInformation() - ignore the HBA");
                    }
                }
            }
            catch (Exception ex)
            {
                status = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, (int)LogMessageId.EXCEPTION_ERROR,
                                 "CEsxServer::RefreshAdapterInformation() - Caught Exception:\n\tName: {0}\n]tMessage: {1}\n]tTrace: {2}",
                                 ex.GetType().Name, ex.Message, ex.StackTrace);

                // Any failure while refreshing removes the saved credentials before the exception
                // goes back to the caller.
                DeleteVSCredentials();

                throw ex;
            }

            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_ECHO, "Finish CEsxServer::RefreshAdapterInformation()");

            return status;
        }

        /// <summary>
        /// Counts the datastores visible to a host. A null VMName means the connected host;
        /// otherwise it is the host the named VM runs on. The count is written only on success and
        /// stays 0 otherwise. GetVSDataStores uses the same host choice, so its index is meant to
        /// lie in 0..count-1.
        /// </summary>
        public VIR_API_STATUS GetNumberOfVmfsDataStores(string VMName,out uint nVmfsDataStores)
        {
            VIR_API_STATUS retstatus = VIR_API_STATUS.eError;
            nVmfsDataStores = 0;

            try
            {
                ObjectContent[] objContent;
                // A null name selects the host reference held by the class and bypasses the per-VM
                // cache.
                if (null == VMName)
                {
                    objContent = GetObjectProperties(m_HostSystemMoRef, new[] { "datastore" });
                }
                else
                {
                    ManagedObjectReference MoRef = null; //vm moref
                    ManagedObjectReference HostMoRef = null; //host moref
                    // m_HostMofRef caches, per VM name, the host reference found for that VM, so
                    // repeat calls skip the VM and host lookups.
                    if (!m_HostMofRef.Contains(VMName))
                    {
                        MoRef = GetRemoteVMMoRef(VMName);
                        HostMoRef = GetHostSystemMoRef(MoRef);
                        m_HostMofRef.Add(VMName, HostMoRef);
                    }
                    else
                    {
                        // The cached value is found by walking the table and comparing keys with
                        // Equals.
                        IDictionaryEnumerator enumerator;
                        enumerator = m_HostMofRef.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            if (enumerator.Key.Equals(VMName))
                            {
                                HostMoRef = (ManagedObjectReference)enumerator.Value;
                                break;
                            }
                        }
                        // A cached null host reference is dropped and resolved again, so one
                        // failed lookup is not kept forever.
                        if (null == HostMoRef)
                        {
                            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_ECHO, 
                                "CEsxServer::GetNumberOfVmfsDataStores() : RemoteHostSystemMoRef NULL");
                            m_HostMofRef.Remove(VMName);
                            MoRef = GetRemoteVMMoRef(VMName);
                            HostMoRef = GetHostSystemMoRef(MoRef);
                            m_HostMofRef.Add(VMName, HostMoRef);

                        }
                    }
                    objContent = GetObjectProperties(HostMoRef, new[] { "datastore" });
                }
                // The properties are requested for a single object with a single property, so the
                // first ObjectContent and its first property hold the datastore reference array.
                ManagedObjectReference[] m_RemoteDataStoreMoRefs = (ManagedObjectReference[])objContent[0].propSet[0].val;
                if (m_RemoteDataStoreMoRefs != null)
                {
                    // The array length is the count; for example, a host with three datastores
                    // yields 3 and eSuccess. A null array leaves the count at 0 and returns
                    // eError.
                    nVmfsDataStores = (UInt32)m_RemoteDataStoreMoRefs.Length;
                    m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)LogMessageId.VERBOSE_METHOD,
                       "CEsxServer::GetNumberOfVmfsDataStores() : No of Data stores : {0}", nVmfsDataStores);                   
                    return VIR_API_STATUS.eSuccess;
                }
            }
            catch (Exception ex)
            {
                m_Log.TraceEvent(TraceEventType.Critical,(int)LogMessageId.ERROR,
                               "CEsxServer::GetNumberOfVmfsDataStores(): ",ex.Message);
                retstatus = VIR_API_STATUS.eError;
            }
            return retstatus;
        }
        /// <summary>
        /// Returns the name, URL, free space, capacity, shared flag and file system type of the
        /// datastore at position index in the chosen host's datastore list. The host is chosen as
        /// in GetNumberOfVmfsDataStores. Any exception yields an empty v_vs_DataStores and eError,
        /// so vmfsDataStore is always assigned.
        /// </summary>
        public VIR_API_STATUS GetVSDataStores(int index,out v_vs_DataStores vmfsDataStore, string VMName)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)LogMessageId.VERBOSE_METHOD,
               "CEsxServer::GetVSDataStores() : for index : {0}", index);

            WaitForReInitialize();
            VIR_API_STATUS retstatus = VIR_API_STATUS.eError;

            try
            {
                ObjectContent[] objContent;
                // A non-null VM name resolves that VM's host through the same m_HostMofRef cache,
                // including the reload of a cached null entry.
                if (null != VMName)
                {
                    ManagedObjectReference MoRef = null; //vm moref
                    ManagedObjectReference HostMoRef = null; //host moref
                    if (!m_HostMofRef.Contains(VMName))
                    {
                        MoRef = GetRemoteVMMoRef(VMName);
                        HostMoRef = GetHostSystemMoRef(MoRef);
                        m_HostMofRef.Add(VMName, HostMoRef);
                    }
                    else
                    {
                        IDictionaryEnumerator enumerator;
                        enumerator = m_HostMofRef.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            if (enumerator.Key.Equals(VMName))
                            {
                                HostMoRef = (ManagedObjectReference)enumerator.Value;
                                break;
                            }
                        }
                        if (null == HostMoRef)
                        {
                            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_ECHO,
                                "CEsxServer::GetVSDataStores() : RemoteHostSystemMoRef NULL");
                            m_HostMofRef.Remove(VMName);
                            MoRef = GetRemoteVMMoRef(VMName);
                            HostMoRef = GetHostSystemMoRef(MoRef);
                            m_HostMofRef.Add(VMName, HostMoRef);

                        }
                    }
                    objContent = GetObjectProperties(HostMoRef, new[] { "datastore"});
                }
                else
                {
                    objContent = GetObjectProperties(m_HostSystemMoRef, new[] { "datastore" });
                }
                // The datastore references come back in the host's own order, and index selects
                // from that order.
                ManagedObjectReference[] m_RemoteDataStoreMoRefs = (ManagedObjectReference[])objContent[0].propSet[0].val;
                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)LogMessageId.VERBOSE_METHOD,
                    "CEsxServer::GetVSDataStores() : No of Data Stores : {0}", m_RemoteDataStoreMoRefs.Length);

                v_vs_DataStores vmfsDataStores = new v_vs_DataStores();
                ManagedObjectReference datastoreMoRef = null;
                // An index outside the array throws IndexOutOfRangeException, which the catch
                // below turns into eError with an empty result.
                if (m_RemoteDataStoreMoRefs != null)
                    datastoreMoRef = m_RemoteDataStoreMoRefs[index];

                // The summary is read in a second property request made on the selected datastore
                // reference.
                ObjectContent[] objContents = GetObjectProperties(datastoreMoRef, new []{"summary"});
                DatastoreSummary summary = (DatastoreSummary)objContents[0].propSet[0].val;

                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)LogMessageId.VERBOSE_METHOD,
                    "CEsxServer::GetVSDataStores() : Datastore Name: {0}", summary.name);
                if (summary != null)
                {
                    vmfsDataStores.strDsName = summary.name;
                    vmfsDataStores.strDsUrl = summary.url;
                    m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_METHOD,
                  "CEsxServer::GetVSDataStores() : Datastore Path: {0}", vmfsDataStores.strDsUrl);
                    vmfsDataStores.nFreeSpace = summary.freeSpace;
                    vmfsDataStores.nTotalCapacity = summary.capacity;
                    // multipleHostAccess reports whether more than one host can reach the
                    // datastore, and it is copied as the shared flag.
                    vmfsDataStores.bTypeShared = summary.multipleHostAccess;
                    // The type text is compared exactly; "VMFS" and "NFS" map to their own values
                    // and any other text maps to VM_FILESYSTEM_UNKNOWN.
                    if (0 == summary.type.CompareTo("VMFS"))
                    {
                        vmfsDataStores.eVMFileSystemType = VM_FILESYSTEM_TYPE.VM_FILESYSTEM_VMFS;
                    }
                    else if (0 == summary.type.CompareTo("NFS"))
                    {
                        vmfsDataStores.eVMFileSystemType = VM_FILESYSTEM_TYPE.VM_FILESYSTEM_NFS;
                    }
                    else
                    {
                        vmfsDataStores.eVMFileSystemType = VM_FILESYSTEM_TYPE.VM_FILESYSTEM_UNKNOWN;
                    }
                    retstatus = VIR_API_STATUS.eSuccess;
                }
                else
                {
                    retstatus = VIR_API_STATUS.eError;
                }
                // The struct is assigned here so that the out parameter is set on the success path
                // as well as in the catch.
                vmfsDataStore = vmfsDataStores;
            }
            catch (Exception ex)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)LogMessageId.ERROR,
                               "CEsxServer::GetVSDataStores(): ", ex.Message);
                vmfsDataStore = new v_vs_DataStores();
                retstatus = VIR_API_STATUS.eError;
            }
            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_METHOD,
               "CEsxServer::GetVSDataStores() : Finished");

            return retstatus;
        }

        /// <summary>
        /// Maps a LUN serial number to the RDM file recorded for it and to the datastore holding
        /// that file. A null serial throws a COMException. A serial with no entry in m_RDMList
        /// leaves both outputs null and returns eError.
        /// </summary>
        public VIR_API_STATUS GetVmfsDataStoreName(string strLunSerialNo,out string vmfsDataStoreName,out string rdmFileName)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_METHOD,
                             "Start CEsxServer::GetVmfsDataStoreName()");

            VIR_API_STATUS result = VIR_API_STATUS.eError;
            WaitForReInitialize();

            vmfsDataStoreName = null;
            rdmFileName = null;
            string hexLunSerialNo = "";

            if (null != strLunSerialNo)
            {
                m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS,
                                 "The lun serial no is {0}", strLunSerialNo);
                
                // Each character becomes its character code in lowercase hex with no padding, and
                // the pieces are joined: "AB" gives 41 and 42, so the key is "4142". A code below
                // 16 adds only one digit.
                for (int i = 0; i < strLunSerialNo.Length; i++)
                {
                    int tmpint = Convert.ToInt32(strLunSerialNo[i]);
                    string tmpstr = string.Format("{0:x}",tmpint);
                    hexLunSerialNo += tmpstr;

                }

                m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS,
                                 "CEsxServer::GetVmfsDataStoreName()-The Hex Lun Serial No {0}", hexLunSerialNo);
            }
            else
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)LogMessageId.CRITICAL_ERROR,
                                 "CEsxServer::GetVmfsDataStoreName()-Incoming Lun is NULL");

                COMException newex = new COMException("CEsxServer::GetVmfsDataStoreName()-Incoming Lun Serial No is NULL");
                throw newex;
            }

            // m_RDMList is keyed by this hex form and holds datastore paths such as "[ds1]
            // vm/disk.vmdk".
            if (m_RDMList.Contains(hexLunSerialNo))
            {

                rdmFileName = (string)m_RDMList[hexLunSerialNo];

                m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS,
                                 "The RDM file name:{0}", rdmFileName);

                // The datastore name sits between the leading bracket and the first closing
                // bracket.
                int rindex = rdmFileName.IndexOf("]");

                // For "[ds1] vm/disk.vmdk", IndexOf gives 4 and Substring(1, 3) gives "ds1".
                vmfsDataStoreName = rdmFileName.Substring(1, rindex - 1);

                m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS,
                                 "The RDM datastore name:{0}", vmfsDataStoreName);
                
                result = VIR_API_STATUS.eSuccess;
            }
            else
            {
                m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS,
                                "CEsxServer::GetVmfsDataStoreName() - The Lun not exists:{0}", strLunSerialNo);
            }

            m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS, "Finish CEsxServer::GetVmfsDataStoreName()");

            return result;
        }

        /// <summary>
        /// Finds the disk of the current VM whose flat version 2 backing carries the given UUID,
        /// and reports its datastore, file system type, disk mode and file path. Only the first
        /// match is used. If no disk matches, the result is eError with an empty diskInfo.
        /// Exceptions come back as a COMException that carries only the original message.
        /// </summary>
        public VIR_API_STATUS GetVMDKDiskInfo(string diskUUID, out v_vs_DiskInfo diskInfo)
        {
            try
            {
                m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_METHOD,
                      "Start CEsxServer::GetVMDKDiskInfo() UUID: {0}", diskUUID);
                VIR_API_STATUS retstatus = VIR_API_STATUS.eError;               

                WaitForReInitialize();

                diskInfo = new v_vs_DiskInfo();
                VirtualMachineConfigInfo vmConfigInfo = null;
                VirtualHardware vmVirtualHardware = null;
                VirtualDevice[] aVirtualDevice = null;

                // m_CurrentVMMoRef must already refer to a VM, since its configuration supplies
                // the device list that is searched.
                vmConfigInfo = GetVirtualMachineConfigInfo(m_CurrentVMMoRef);
                vmVirtualHardware = vmConfigInfo.hardware;
                aVirtualDevice = vmVirtualHardware.device;
                if (aVirtualDevice != null)
                {
                    for (int i = 0; i < aVirtualDevice.Length; i++)
                    {
                        // Devices are chosen by type name, and only disks backed by
                        // VirtualDiskFlatVer2BackingInfo take part; other backings are passed
                        // over.
                        if (aVirtualDevice[i].GetType().Name.IndexOf("VirtualDisk") >= 0)
                        {
                            VirtualDisk DiskVirtualDevice = (VirtualDisk)aVirtualDevice[i];
                            string backingType = DiskVirtualDevice.backing.GetType().Name;
                            if (backingType == "VirtualDiskFlatVer2BackingInfo")
                            {
                                VirtualDiskFlatVer2BackingInfo diskBacking =
                                    (VirtualDiskFlatVer2BackingInfo)DiskVirtualDevice.backing;

                                m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_METHOD,
                                      "Start CEsxServer::GetVMDKDiskInfo() UUID: {0}", diskBacking.uuid);

                                // The UUID comparison is an exact, case-sensitive string match.
                                if (diskBacking.uuid != diskUUID)
                                    continue;

                                string strFileName = diskBacking.fileName;
                                diskInfo.eDiskType = DiskType.DISK_TYPE_FILE;
                                ManagedObjectReference dataStoreMor = null;
                                dataStoreMor = diskBacking.datastore;
                                ObjectContent[] objContents = GetObjectProperties(dataStoreMor, new[] { "summary" });
                                DatastoreSummary summary = (DatastoreSummary)objContents[0].propSet[0].val;

                                // The mode starts as unknown, so any mode text other than the four
                                // listed keeps DISK_MODE_UNKNOWN.
                                diskInfo.eDiskMode = DiskMode.DISK_MODE_UNKNOWN;
                                if (0 == diskBacking.diskMode.CompareTo("persistent"))
                                {
                                    diskInfo.eDiskMode = DiskMode.DISK_MODE_PERSISTENT;
                                }
                                else if (0 == diskBacking.diskMode.CompareTo("nonpersistent"))
                                {
                                    diskInfo.eDiskMode = DiskMode.DISK_MODE_NONPERSISTENT;
                                }
                                else if (0 == diskBacking.diskMode.CompareTo("independent_persistent"))
                                {
                                    diskInfo.eDiskMode = DiskMode.DISK_MODE_INDEPENDENT_PERSISTENT;
                                }
                                else if (0 == diskBacking.diskMode.CompareTo("independent_nonpersistent"))
                                {
                                    diskInfo.eDiskMode = DiskMode.DISK_MODE_INDEPENDENT_NONPERSISTENT;
                                }

                                if (summary != null)
                                {
                                    diskInfo.strDsName = summary.name;
                                    diskInfo.strStoragePath = summary.url;
                                    m_Log.TraceEvent(TraceEventType.Verbose,
                                        (int)LogMessageId.VERBOSE_METHOD, "CEsxServer::GetVMDKDiskInfo() : Datastore Name: {0}, URL {1}",
                                        summary.name, diskInfo.strStoragePath);
                                    // Type mapping matches GetVSDataStores: "VMFS", "NFS", or
                                    // unknown for anything else.
                                    if (0 == summary.type.CompareTo("VMFS"))
                                    {
                                        diskInfo.eVMFileSystemType = VM_FILESYSTEM_TYPE.VM_FILESYSTEM_VMFS;
                                    }
                                    else if (0 == summary.type.CompareTo("NFS"))
                                    {
                                        diskInfo.eVMFileSystemType = VM_FILESYSTEM_TYPE.VM_FILESYSTEM_NFS;
                                    }
                                    else
                                    {
                                        diskInfo.eVMFileSystemType = VM_FILESYSTEM_TYPE.VM_FILESYSTEM_UNKNOWN;
                                    }

                                    // The path after the last closing bracket is kept: "[ds1]
                                    // vm/vm.vmdk" gives index 4 and, after Trim, "vm/vm.vmdk". A
                                    // name with no bracket gives -1 and the whole name is kept.
                                    int index = strFileName.LastIndexOf("]");
                                    diskInfo.strVMDKFileName = strFileName.Substring(index + 1, strFileName.Length - (index + 1));
                                    diskInfo.strVMDKFileName = diskInfo.strVMDKFileName.Trim();
                                    retstatus = VIR_API_STATUS.eSuccess;
                                }
                                else
                                {
                                    retstatus = VIR_API_STATUS.eError;
                                }
                                // The search stops at the first disk with a matching UUID, whether
                                // or not its summary was found.
                                break;
                            }
                        }
                    }
                }
                return retstatus;
            }
            catch (Exception ex)
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)LogMessageId.ERROR,
                               "CEsxServer::GetVMDKDiskInfo():Exception message: {0}", ex.Message);
                // Only the message is carried over into the new COMException; the original
                // exception type is not passed on.
                COMException newex = new COMException(string.Format("{0}", ex.Message));
               
                throw newex;
            }

        }

        #region addnewinterfaces
        /// <summary>
        /// Looks up which local initiator reaches a LUN by finding the LUN in the host's multipath
        /// info and matching its first path's adapter key against the adapter tables built by
        /// RefreshAdapterInformation. Fibre Channel adapters yield a formatted port WWN, and iSCSI
        /// adapters yield their iSCSI name. Without a prior refresh both tables are empty and the
        /// name stays "".
        /// </summary>
        private VIR_API_STATUS GetInitiator(string strLunSerialNo, out string InitiatorName)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_METHOD, "Start CEsxServer::GetInitiator()");
            VIR_API_STATUS result = VIR_API_STATUS.eError;
            WaitForReInitialize();

            HostStorageDeviceInfo storageInfo = GetHostStorageDeviceInfo();
            InitiatorName = "";

            // multipathInfo.lun lists the logical units the host sees, each with an id and its
            // paths.
            HostMultipathInfo multipathinfo = storageInfo.multipathInfo;
            HostMultipathInfoLogicalUnit[] lun = multipathinfo.lun;

            int len1 = lun.Length;
            // The loop runs from the last entry down to the first and does not stop at a match, so
            // with several matching LUNs the name from the lowest-index match whose adapter is
            // found is the one returned.
            for (int i = len1 - 1; i >= 0; i--)
            {
                // The serial only needs to appear somewhere in the LUN id, because the match uses
                // Contains and not equality.
                if (lun[i].id.Contains(strLunSerialNo))
                {
                    // Only the first path's adapter is checked, so the initiator reported is the
                    // one behind path 0.
                    string adapter = lun[i].path[0].adapter;
                    bool found = false;

                    // Keys 0..Count-1 are read because RefreshAdapterInformation stores each table
                    // under dense int keys from 0.
                    for (int k = 0; k < m_FcpAdapterList.Count; k++)
                    {
                        HostFibreChannelHba fcpAdapter = (HostFibreChannelHba)m_FcpAdapterList[k];

                        if (0 == (adapter.CompareTo(fcpAdapter.key)))
                        {
                            InitiatorName = FormatWWN(fcpAdapter.portWorldWideName);
                            found = true;
                            break;
                        }
                    }
                    // The iSCSI table is searched only when no Fibre Channel adapter had the
                    // matching key.
                    if (!found)
                    {
                        for (int k = 0; k < m_iSCSIAdapterList.Count; k++)
                        {
                            HostInternetScsiHba iscsiAdapter =
                                (HostInternetScsiHba)m_iSCSIAdapterList[k];

                            if (0 == (adapter.CompareTo(iscsiAdapter.key)))
                            {
                                InitiatorName = iscsiAdapter.iScsiName;
                                found = true;
                                break;
                            }
                        }
                    }
                    // eSuccess is set once any LUN id matches, even if neither table held its
                    // adapter and the name is still "".
                    result = VIR_API_STATUS.eSuccess;
                    m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS,
                                     "CEsxServer::GetInitiator(): LUnid {0}, InitiatorName {1}", strLunSerialNo, InitiatorName);
                }
            }
            m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS, "Finish CEsxServer::GetInitiator()");

            return result;
        }

        /// <summary>
        /// Returns the initiator recorded for an RDM LUN, using the same hex key as
        /// GetVmfsDataStoreName but reading it from m_RDMInitiatorList. A null serial throws a
        /// COMException. An unknown serial leaves the name null and returns eError.
        /// </summary>
        public VIR_API_STATUS GetInitiatorForRDM(string strLunSerialNo, out string initiatorName)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, (int)LogMessageId.VERBOSE_METHOD,
                             "Start CEsxServer::GetInitiatorForRDM()");

            VIR_API_STATUS result = VIR_API_STATUS.eError;
            WaitForReInitialize();

            initiatorName = null;
            string hexLunSerialNo = "";

            if (null != strLunSerialNo)
            {
                m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS,
                                 "The lun serial no is {0}", strLunSerialNo);

                // The key is built as in GetVmfsDataStoreName: each character's code in unpadded
                // lowercase hex, so "AB" becomes "4142".
                for (int i = 0; i < strLunSerialNo.Length; i++)
                {
                    int tmpint = Convert.ToInt32(strLunSerialNo[i]);
                    string tmpstr = string.Format("{0:x}", tmpint);
                    hexLunSerialNo += tmpstr;

                }

                m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS,
                                 "CEsxServer::GetInitiatorForRDM()-The Hex Lun Serial No {0}", hexLunSerialNo);
            }
            else
            {
                m_Log.TraceEvent(TraceEventType.Critical, (int)LogMessageId.CRITICAL_ERROR,
                                 "CEsxServer::GetInitiatorForRDM()-Incoming Lun is NULL");

                COMException newex = new COMException("CEsxServer::GetInitiatorForRDM()-Incoming Lun Serial No is NULL");
                throw newex;
            }

            // Contains is checked first so that an absent key gives eError and a null name, with
            // no lookup cast.
            if (m_RDMInitiatorList.Contains(hexLunSerialNo))
            {

                initiatorName = (string)m_RDMInitiatorList[hexLunSerialNo];

                m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS,
                                 "The Initiator name:{0}", initiatorName);
                result = VIR_API_STATUS.eSuccess;
            }
            else
            {
                m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS,
                                "CEsxServer::GetInitiatorForRDM() - The Lun not exists:{0}", strLunSerialNo);
            }

            m_Log.TraceEvent(TraceEventType.Information, (int)LogMessageId.INFORM_INTERFACE_LOGS, "Finish CEsxServer::GetInitiatorForRDM()");

            return result;
        }
        #endregion

     }// CEsxServer
}// VirtualizationAPI
