/*
 * Reports which file system backs the ESX datastore and answers host bus adapter queries for Fibre
 * Channel and iSCSI adapters. The answers come from shared state on CEsxServer: the datastore
 * reference m_DatastoreMoRef, the index-keyed maps m_FcpAdapterList and m_iSCSIAdapterList, and
 * the counter m_nAdaptersListVersion. Every public method except SendScsiInquiry first calls
 * WaitForReInitialize. Most then call isVMMigrationInProgress before reading the adapter maps. The
 * datastore query swallows exceptions and returns an error status. The adapter queries log an
 * exception and rethrow it, either unchanged or wrapped in a COMException, so their callers get
 * the exception instead of a status.
 */
using System;
using System.Web.Services.Protocols;
using System.Web.Services;
using System.Management;

using VimApi;

using System.Runtime.InteropServices;
using System.Diagnostics;

namespace VirtualizationAPI
{
    /// <summary>
    /// ESX Server implementation
    /// </summary>
    /// 

    public partial class CEsxServer : CAbstractServer, IVirtualServer
    {
        /// <summary>
        /// Fetches the datastore's "summary" property from the server and maps its type string to
        /// VM_FILESYSTEM_TYPE. The method returns eSuccess only for "VMFS" or "NFS". Any other
        /// type, or any exception while fetching, leaves the out value at VM_FILESYSTEM_UNKNOWN and
        /// returns eError.
        /// </summary>
        public VIR_API_STATUS GetVMFileSystemType(out VM_FILESYSTEM_TYPE eVM_FileSystemType)
        {

            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "CEsxServer::GetVMFileSystemType()");
            VIR_API_STATUS eVirAPIStatus = VIR_API_STATUS.eSuccess;
            // This call sits outside the try block, so any exception it raises goes straight to
            // the caller instead of being turned into eError below.
            WaitForReInitialize();
            // The out parameter gets its default before the try, so the catch block and every
            // unmatched branch can return it without another assignment.
            eVM_FileSystemType = VM_FILESYSTEM_TYPE.VM_FILESYSTEM_UNKNOWN;
            ObjectContent[] dsObjectContent;

            DatastoreSummary dsLocalDataStoreSummary = null;

            try
            {
                ManagedObjectReference datastoreMoRef = m_DatastoreMoRef;
                // Only the "summary" property is requested. The next line therefore reads the
                // first object's first property and casts it to DatastoreSummary. An empty result
                // or a different value type throws, and the catch below turns that into eError.
                dsObjectContent = GetObjectProperties(datastoreMoRef, new string[] { "summary" });
                dsLocalDataStoreSummary = (DatastoreSummary)dsObjectContent[0].propSet[0].val;


                m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "CEsxServer::GetVMFileSystemType() : Datastore Name: {0}", dsLocalDataStoreSummary.name);
                //We need to compare the eVM_FileSystemType with the Datastore name to confirm the Datastore type
                if (dsLocalDataStoreSummary != null)
                {
                    m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "CEsxServer::GetVMFileSystemType() : m_strDataStoreName DS: {0}", m_strDataStoreName);
                    // CompareTo returns 0 only on an equal string. So the type must read exactly
                    // "VMFS" or "NFS" to be recognised, and any other datastore type falls through
                    // to the unknown branch.
                    if (0 == dsLocalDataStoreSummary.type.CompareTo("VMFS"))
                    {
                        eVM_FileSystemType = VM_FILESYSTEM_TYPE.VM_FILESYSTEM_VMFS;
                        m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "CEsxServer::GetVMFileSystemType() : m_strDataStoreName DS: VMFS");
                    }
                    else if (0 == dsLocalDataStoreSummary.type.CompareTo("NFS"))
                    {
                        eVM_FileSystemType = VM_FILESYSTEM_TYPE.VM_FILESYSTEM_NFS;
                        m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "CEsxServer::GetVMFileSystemType() : m_strDataStoreName DS: NFS");
                    }
                    else
                    {
                        eVM_FileSystemType = VM_FILESYSTEM_TYPE.VM_FILESYSTEM_UNKNOWN;
                        m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "CEsxServer::GetVMFileSystemType() : m_strDataStoreName DS: UNKNOWN");
                        // An unrecognised type still returns a valid out value,
                        // VM_FILESYSTEM_UNKNOWN, but the status is eError, so callers can tell it
                        // apart from a successful lookup.
                        eVirAPIStatus = VIR_API_STATUS.eError;
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike the adapter methods below, this handler does not rethrow. Callers only
                // ever see eError and the UNKNOWN file system type.
                m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetVMFileSystemTypes(): {0}", e.Message);
                eVM_FileSystemType = VM_FILESYSTEM_TYPE.VM_FILESYSTEM_UNKNOWN;
                eVirAPIStatus = VIR_API_STATUS.eError;
            }
            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "CEsxServer::GetVMFileSystemTypes() : Finished");
            return eVirAPIStatus;
            
            
        }

        /// <summary>
        /// Returns how many entries the adapter map for the requested type holds: m_FcpAdapterList
        /// for eFCP, m_iSCSIAdapterList for eISCSI. Any other type sets the count to 0 and returns
        /// V_HBA_STATUS_ERROR_ARG.
        /// </summary>
        public V_HBA_STATUS GetNumberOfAdapters(EnumAdapterType eAdapterType, out uint uiAdapters)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Start CEsxServer::GetNumberOfAdapters()");
            V_HBA_STATUS eRetStatus = V_HBA_STATUS.V_HBA_STATUS_OK;

            WaitForReInitialize();

            try
             {
                // This call is inside the try block, so any exception it throws is logged by the
                // handlers below and then rethrown to the caller.
                isVMMigrationInProgress();

                if (EnumAdapterType.eFCP == eAdapterType)
                {
                    // The count is the number of map entries, cast from int to uint. An empty map
                    // yields 0 with status OK.
                    uiAdapters = (uint)m_FcpAdapterList.Count;
                }
                else if (EnumAdapterType.eISCSI == eAdapterType)
                {
                    uiAdapters = (uint)m_iSCSIAdapterList.Count;
                }
                else
                {
                    uiAdapters = 0;
                    // The out count was already set to 0 on the line above, so callers that ignore
                    // the status still read an empty adapter list.
                    eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR_ARG;
                }
            }
            catch (SoapException soapEx)
            {
                eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetNumberOfAdapters() - Caught SoapException:\n\tMessage: {0}\n\tDetail: {1}\n\tActor: {2}\n\tCode: {3}\n\tXML Detail: {4}",
                                    soapEx.Message,
                                    soapEx.Detail,
                                    soapEx.Actor,
                                    soapEx.Code,
                                    soapEx.Detail.OuterXml);
                // Rethrowing means the V_HBA_STATUS_ERROR set in this handler is never returned.
                // The caller receives the SOAP exception itself.
                throw soapEx;
            }
            catch (Exception e)
            {
                eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetNumberOfAdapters() - Caught Exception:\n\tName: {0}\n]tMessage: {1}\n]tTrace: {2}",
                                    e.GetType().Name,
                                    e.Message,
                                    e.StackTrace);
                // As with the SOAP handler, the caller receives the exception and not the status
                // assigned here.
                throw e;
            }

            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Finish CEsxServer::GetNumberOfAdapters()");
            return eRetStatus;
        }

        /// <summary>
        /// Reports m_nAdaptersListVersion as the adapter list version. A caller can compare two
        /// readings to see whether the adapter lists have changed between calls.
        /// </summary>
        public V_HBA_STATUS GetAdaptersListVersion(EnumAdapterType eAdapterType, out uint uiAdaptersVer)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Start CEsxServer::GetAdaptersListVersion()");
            V_HBA_STATUS eRetStatus = V_HBA_STATUS.V_HBA_STATUS_OK;
            WaitForReInitialize();
            
            try
            {
                isVMMigrationInProgress();
                if (EnumAdapterType.eFCP == eAdapterType)
                {
                    // The FCP and iSCSI branches return the same counter, so one version covers
                    // both adapter maps. Any other adapter type returns 0 and
                    // V_HBA_STATUS_ERROR_ARG.
                    uiAdaptersVer = (uint)(m_nAdaptersListVersion);
                }
                else if (EnumAdapterType.eISCSI == eAdapterType)
                {
                    uiAdaptersVer = (uint)(m_nAdaptersListVersion);
                }
                else
                {
                    uiAdaptersVer = 0;
                    eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR_ARG;
                }
                // The version is logged on both the success and the bad-argument paths, because
                // the out value is assigned in every branch above.
                m_Log.TraceEvent(TraceEventType.Information, TRACE_LOG_PRINT_LEVEL.eVariables, "CEsxServer::GetAdaptersListVersion(): {0}", uiAdaptersVer);
            }
            catch (SoapException soapEx)
            {
                eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetAdaptersListVersion() - Caught SoapException:\n\tMessage: {0}\n\tDetail: {1}\n\tActor: {2}\n\tCode: {3}\n\tXML Detail: {4}",
                                    soapEx.Message,
                                    soapEx.Detail,
                                    soapEx.Actor,
                                    soapEx.Code,
                                    soapEx.Detail.OuterXml);
                throw soapEx;
            }
            catch (Exception e)
            {
                eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetAdaptersListVersion() - Caught Exception:\n\tName: {0}\n]tMessage: {1}\n]tTrace: {2}",
                                    e.GetType().Name,
                                    e.Message,
                                    e.StackTrace);
                throw e;
            }

            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Finish CEsxServer::GetAdaptersListVersion()");
            return eRetStatus;
        }

        /// <summary>
        /// Looks up the adapter at nAdapterIndex in the map for the given type and returns its
        /// name. For FCP the name is the HBA key; for iSCSI it is the iSCSI name. An index not in
        /// the map returns V_HBA_STATUS_ERROR_ILLEGAL_INDEX. An adapter type matching neither
        /// branch returns V_HBA_STATUS_OK with an empty name.
        /// </summary>
        public V_HBA_STATUS GetAdapterName(EnumAdapterType eAdapterType, uint nAdapterIndex, out string strAdapterName)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Start CEsxServer::GetAdapterName()");
            V_HBA_STATUS eRetStatus = V_HBA_STATUS.V_HBA_STATUS_OK;
            WaitForReInitialize();
            
            // The name is pre-set to empty so the not-found and unknown-type paths still return a
            // defined string.
            strAdapterName = "";
            try
            {
                isVMMigrationInProgress();

                if (EnumAdapterType.eFCP == eAdapterType)
                {
                    // The uint index is cast to Int32 to match the map's keys. In the default
                    // unchecked context a value such as 4294967295 becomes -1, which is then
                    // looked up as key -1.
                    if (m_FcpAdapterList.ContainsKey((Int32)nAdapterIndex))
                    {
                        if (m_FcpAdapterList[(Int32)nAdapterIndex] == null)
                        {
                            m_Log.TraceEvent(TraceEventType.Information, TRACE_LOG_PRINT_LEVEL.eVariables, "CEsxServer::GetAdapterName() - null adapter found at index {0}", nAdapterIndex);
                            eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                        }
                        m_Log.TraceEvent(TraceEventType.Information, TRACE_LOG_PRINT_LEVEL.eVariables, "CEsxServer::GetAdapterName() - Found adapter {0} at index {1}",
                                        ((HostFibreChannelHba)(m_FcpAdapterList[(Int32)nAdapterIndex])).key, nAdapterIndex);
                        
                        // For Fibre Channel adapters the key field of HostFibreChannelHba serves
                        // as the adapter name.
                        strAdapterName = ((HostFibreChannelHba)(m_FcpAdapterList[(Int32)nAdapterIndex])).key;

                        eRetStatus = V_HBA_STATUS.V_HBA_STATUS_OK;
                        
                    }
                    else
                    {
                        m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetAdapterName() - Didn't find adapter at index {0}", nAdapterIndex);
                        eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR_ILLEGAL_INDEX;
                    }
                }
                else if (EnumAdapterType.eISCSI == eAdapterType)
                {
                    
                    if (m_iSCSIAdapterList.ContainsKey((Int32)nAdapterIndex))
                    {
                        if (m_iSCSIAdapterList[(Int32)nAdapterIndex] == null)
                        {
                            m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CESXiSCSI::GetAdapterName() - null adapter found at index {0}", nAdapterIndex);
                            eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                        }
                        m_Log.TraceEvent(TraceEventType.Information, TRACE_LOG_PRINT_LEVEL.eVariables, "CESXiSCSI::GetAdapterName() - Found adapter {0} at index {1}",
                                ((HostInternetScsiHba)(m_iSCSIAdapterList[(Int32)nAdapterIndex])).iScsiName, nAdapterIndex);
                        
                        // For iSCSI adapters the iScsiName field is returned as the adapter name,
                        // not the key that the FCP branch uses.
                        strAdapterName = ((HostInternetScsiHba)(m_iSCSIAdapterList[(Int32)nAdapterIndex])).iScsiName;
                        eRetStatus = V_HBA_STATUS.V_HBA_STATUS_OK;
                    }

                    else
                    {
                        m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CESXiSCSI::GetAdapterName() - Didn't find adapter at index {0}", nAdapterIndex);
                        eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR_ILLEGAL_INDEX;
                    }

                }
            }
            catch (Exception e)
            {
                eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetAdapterName() - Caught Exception:\n\tMessage: {0}", e.Message);
                // Any exception is replaced by a COMException that carries only the original
                // message. The original exception type and stack trace are not passed on to the
                // caller.
                COMException COMEx = new COMException(String.Format("{0}", e.Message));
                throw COMEx;
            }

            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Finish CEsxServer::GetAdapterName()");
            return eRetStatus;
        }

        /// <summary>
        /// Fills v_hba_AdapterAttributes for the adapter at nAdapterIndex. Only the driver, model
        /// and node WWN come from the HBA; every other field keeps the default set below. The
        /// lookup uses m_FcpAdapterList whatever eAdapterType says.
        /// </summary>
        public V_HBA_STATUS GetAdapterAttributes(EnumAdapterType eAdapterType, uint nAdapterIndex, out v_hba_AdapterAttributes hbaAttributes)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Start CEsxServer::GetAdapterAttributes()");
            V_HBA_STATUS eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
            WaitForReInitialize();

            try
            {
                isVMMigrationInProgress();
                // Every field is given an empty or zero default first, so an ILLEGAL_INDEX result
                // still returns a fully populated structure.
                hbaAttributes = new v_hba_AdapterAttributes();
                hbaAttributes.strDriverName = "";
                hbaAttributes.strModel = "";
                hbaAttributes.NodeWWN.strwwn = "";
                hbaAttributes.strDriverVersion = "";
                hbaAttributes.strFirmwareVersion = "";
                hbaAttributes.strHardwareVersion = "";
                hbaAttributes.strManufacturer = "";
                hbaAttributes.strModelDescription = "";
                hbaAttributes.strNodeSymbolicName = "";
                // The port count is fixed at 1 and is not read from the HBA.
                hbaAttributes.nNumberOfPorts = 1;
                hbaAttributes.strSerialNumber = "";
                hbaAttributes.nVendorSpecificID = 0;
                hbaAttributes.strNodeSymbolicName = "";
                hbaAttributes.strOptionROMVersion = "";

                // Only the FCP map is checked here, so an index that exists only in the iSCSI map
                // returns V_HBA_STATUS_ERROR_ILLEGAL_INDEX.
                if (m_FcpAdapterList.Contains((Int32)nAdapterIndex))
                {
                    HostFibreChannelHba hostFibreChannelHBA = (HostFibreChannelHba)(m_FcpAdapterList[(Int32)nAdapterIndex]);
                    hbaAttributes.strDriverName = hostFibreChannelHBA.driver;
                    hbaAttributes.strModel = hostFibreChannelHBA.model;
                    // The node WWN comes from the HBA's numeric nodeWorldWideName, converted to
                    // text by FormatWWN, the same conversion used by the port queries below.
                    hbaAttributes.NodeWWN.strwwn = FormatWWN(hostFibreChannelHBA.nodeWorldWideName);
                    eRetStatus = V_HBA_STATUS.V_HBA_STATUS_OK;
                    m_Log.TraceEvent(TraceEventType.Information, TRACE_LOG_PRINT_LEVEL.eVariables, "CEsxServer::GetAdapterAttributes() - Found adapter at index {0}", nAdapterIndex);
                }
                else
                {
                    eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR_ILLEGAL_INDEX;
                    m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetAdapterAttributes() - Didn't find adapter at index {0}", nAdapterIndex); 
                }
                    
            }
            catch (Exception e)
            {
                eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetAdapterAttributes() - Caught Exception:\n\tMessage: {0}", e.Message);
                throw e;
            }

            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Finish CEsxServer::GetAdapterAttributes()");
            return eRetStatus;
        }

        /// <summary>
        /// Copies the fields of the iSCSI HBA at nAdapterIndex in m_iSCSIAdapterList into
        /// V_ISCSI_HBA_INFO. An index not in the map returns V_HBA_STATUS_ERROR_ILLEGAL_INDEX
        /// together with the all-default structure.
        /// </summary>
        public V_HBA_STATUS GetISCSIAdapterAttributes(uint nAdapterIndex, out V_ISCSI_HBA_INFO hbaAttributes)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Start CEsxServer::GetISCSIAdapterAttributes()");
            V_HBA_STATUS eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
            WaitForReInitialize();
            
            try
            {
                isVMMigrationInProgress();
                hbaAttributes = new V_ISCSI_HBA_INFO();
                hbaAttributes.device = "";
                hbaAttributes.driver = "";
                hbaAttributes.Id = 0;
                hbaAttributes.ipAddress = "";
                hbaAttributes.iScsiAlias = "";
                hbaAttributes.iScsiName = "";
                hbaAttributes.isSoftwareBased = false;
                hbaAttributes.key = "";
                hbaAttributes.model = "";
                hbaAttributes.pci = "";
                // Neither discovery flag is copied from the HBA in the found branch, so both stay
                // false on every path.
                hbaAttributes.sendTargetsDiscoveryEnabled = false;
                hbaAttributes.staticTargetDiscoveryEnabled = false;

                if (m_iSCSIAdapterList.Contains((Int32)nAdapterIndex))
                {
                    HostInternetScsiHba iscsihba = (HostInternetScsiHba)(m_iSCSIAdapterList[(Int32)nAdapterIndex]);
                    hbaAttributes.device = iscsihba.device;
                    hbaAttributes.driver = iscsihba.driver;
                    // Id holds the caller's map index, not any identifier read from the HBA.
                    hbaAttributes.Id = nAdapterIndex;
                    // The IP address is read from the HBA's ipProperties, so this line throws if
                    // ipProperties is absent. The catch below logs that exception and rethrows it.
                    hbaAttributes.ipAddress = iscsihba.ipProperties.address;
                    hbaAttributes.iScsiAlias = iscsihba.iScsiAlias;
                    hbaAttributes.iScsiName = iscsihba.iScsiName;
                    hbaAttributes.isSoftwareBased = iscsihba.isSoftwareBased;
                    hbaAttributes.key = iscsihba.key;
                    hbaAttributes.model = iscsihba.model;
                    hbaAttributes.pci = iscsihba.pci;
                    eRetStatus = V_HBA_STATUS.V_HBA_STATUS_OK;
                    m_Log.TraceEvent(TraceEventType.Information, TRACE_LOG_PRINT_LEVEL.eVariables, "CEsxServer::GetISCSIAdapterAttributes() - Found adapter at index {0}", nAdapterIndex);
                }
                else
                {
                    eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR_ILLEGAL_INDEX;
                    m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetISCSIAdapterAttributes() - Didn't find adapter at index {0}", nAdapterIndex);
                }
            }
            catch (Exception e)
            {
                eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetISCSIAdapterAttributes() - Caught Exception:\n\tMessage: {0}", e.Message);
                throw e;
            }

            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Finish CEsxServer::GetISCSIAdapterAttributes()");
            return eRetStatus;
        }

        /// <summary>
        /// Builds FC port attributes for the single port of the FCP adapter at nAdapterIndex.
        /// nPortindex and eAdapterType are not consulted; the lookup always uses m_FcpAdapterList.
        /// Fields not set from the HBA keep the zero or empty defaults assigned first.
        /// </summary>
        public V_HBA_STATUS GetAdapterPortAttributes(EnumAdapterType eAdapterType, uint nAdapterIndex, uint nPortindex, out v_hba_PortAttributes portAttributes)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Start CEsxServer::GetAdapterPortAttributes()");
            V_HBA_STATUS eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;

            WaitForReInitialize();

            try
            {
                isVMMigrationInProgress();
                // The defaults make an ILLEGAL_INDEX result return a complete structure. Both FC-4
                // type bit arrays are left null on every path.
                portAttributes = new v_hba_PortAttributes();
                portAttributes.NodeWWN.strwwn = "";
                portAttributes.PortWWN.strwwn = "";
                portAttributes.nPortFcId = 0;
                portAttributes.nPortType = 0;
                portAttributes.nPortState = 0;
                portAttributes.nPortSupportedClassofService = 0;
                portAttributes.PortSupportedFc4Types.bits = null;
                portAttributes.PortActiveFc4Types.bits = null;
                portAttributes.strPortSymbolicName = "";
                portAttributes.strOSDeviceName = "";
                portAttributes.nPortSupportedSpeed = 0;
                portAttributes.nPortSpeed = 0;
                portAttributes.nPortMaxFrameSize = 0;
                portAttributes.FabricName.strwwn = "";
                portAttributes.nNumberofDiscoveredPorts = 0;

                if (m_FcpAdapterList.Contains((Int32)nAdapterIndex))
                {
                    HostFibreChannelHba hostFibreChannelHBA = (HostFibreChannelHba)(m_FcpAdapterList[(Int32)nAdapterIndex]);

                    portAttributes.NodeWWN.strwwn = FormatWWN(hostFibreChannelHBA.nodeWorldWideName);
                    portAttributes.PortWWN.strwwn = FormatWWN(hostFibreChannelHBA.portWorldWideName);
                    // The fabric name is not read from the HBA. It is filled with whatever
                    // FormatWWN produces for zero.
                    portAttributes.FabricName.strwwn = FormatWWN(0);

                    // The port FC id is taken from the text after the last '.' in the HBA's pci
                    // string. For example, "05:00.1" splits into "05:00" and "1", giving nPortFcId
                    // 1. If the last piece is not a decimal number, Convert.ToUInt32 throws, and
                    // the catch below rethrows that exception.
                    String[] vals = hostFibreChannelHBA.pci.Split('.');
                    if (vals.Length > 0)
                    {
                        portAttributes.nPortFcId = Convert.ToUInt32(vals[vals.Length - 1]);
                    }

                    // The HBA's portType enum is stored as its underlying numeric value.
                    portAttributes.nPortType = (UInt32)hostFibreChannelHBA.portType;

                    // Maps the HBA status text to a port state: "online" and "offline" map
                    // directly, and "fault" becomes FC_PORTSTA_UNKNOWN_TARGET. Any other text,
                    // including null, gives FC_PORTSTA_UNKNOWN. The comparisons are exact and
                    // case-sensitive.
                    if (hostFibreChannelHBA.status == "online")
                        portAttributes.nPortState = (uint)EnumNPIVPortStatesFlag.FC_PORTSTA_ONLINE;
                    else if (hostFibreChannelHBA.status == "offline")
                        portAttributes.nPortState = (uint)EnumNPIVPortStatesFlag.FC_PORTSTA_OFFLINE;
                    else if (hostFibreChannelHBA.status == "fault")
                        portAttributes.nPortState = (uint)EnumNPIVPortStatesFlag.FC_PORTSTA_UNKNOWN_TARGET;
                    else
                        portAttributes.nPortState = (uint)EnumNPIVPortStatesFlag.FC_PORTSTA_UNKNOWN;

                    // In this method the HBA key is used as the port symbolic name.
                    // GetPortAttributesByWWN uses the pci string for the same field.
                    portAttributes.strPortSymbolicName = hostFibreChannelHBA.key;
                    portAttributes.strOSDeviceName = hostFibreChannelHBA.device;
                    // The HBA speed is cast to UInt32 as it stands; the supported speed and
                    // maximum frame size keep their zero defaults.
                    portAttributes.nPortSpeed = (UInt32)hostFibreChannelHBA.speed;
                    portAttributes.nNumberofDiscoveredPorts = 0;

                    eRetStatus = V_HBA_STATUS.V_HBA_STATUS_OK;
                    m_Log.TraceEvent(TraceEventType.Information, TRACE_LOG_PRINT_LEVEL.eVariables, "CEsxServer::GetAdapterPortAttributes() - Found adapter at index {0}", nAdapterIndex);
                }
                else
                {
                    eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR_ILLEGAL_INDEX;

                    m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetAdapterPortAttributes() - Didn't find adapter at index {0}", nAdapterIndex);
                }
            }
            catch (Exception e)
            {
                eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetAdapterPortAttributes() - Caught Exception:\n\tMessage: {0}", e.Message);
                throw e;
            }

            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Finish CEsxServer::GetAdapterPortAttributes()");
            return eRetStatus;
        }

        /// <summary>
        /// Always returns V_HBA_STATUS_ERROR_NOT_SUPPORTED with a newly constructed, empty mapping.
        /// Unlike the other adapter queries it does not call isVMMigrationInProgress.
        /// </summary>
        public V_HBA_STATUS GetFcpTargetMapping(EnumAdapterType eAdapterType, uint nAdapterIndex, out v_hba_FCPTargetMapping mapping)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Start CEsxServer::GetFcpTargetMapping()");
            V_HBA_STATUS eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR_NOT_SUPPORTED;
            WaitForReInitialize();

            try
            {
                // The out parameter must be assigned before the method returns, so an empty
                // mapping is created even though nothing is filled in.
                mapping = new v_hba_FCPTargetMapping();
            }
            catch (Exception e)
            {
                eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetFcpTargetMapping()- Caught Exception:\n\tMessage: {0}", e.Message);
                COMException COMEx = new COMException(String.Format("{0}", e.Message)); 
                throw COMEx;
            }
            
            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Finish CEsxServer::GetFcpTargetMapping()");
            return eRetStatus;
        }

        /// <summary>
        /// Returns port attributes for the FCP adapter at nAdapterIndex only when strPortWWN equals
        /// that adapter's formatted port WWN. A missing index returns ILLEGAL_INDEX and a WWN
        /// mismatch returns ILLEGAL_WWN; in both cases the structure keeps its defaults.
        /// </summary>
        public V_HBA_STATUS GetPortAttributesByWWN(uint nAdapterIndex, string strPortWWN, out v_hba_PortAttributes portAttributes)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Start CEsxServer::GetPortAttributesByWWN()");
            V_HBA_STATUS eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
            WaitForReInitialize();
            try
            {
                isVMMigrationInProgress();
                portAttributes = new v_hba_PortAttributes();
                portAttributes.NodeWWN.strwwn = "";
                portAttributes.PortWWN.strwwn = "";
                portAttributes.nPortFcId = 0;
                portAttributes.nPortType = 0;
                portAttributes.nPortState = 0;
                portAttributes.nPortSupportedClassofService = 0;
                portAttributes.PortSupportedFc4Types.bits = null;
                portAttributes.PortActiveFc4Types.bits = null;
                portAttributes.strPortSymbolicName = "";
                portAttributes.strOSDeviceName = "";
                portAttributes.nPortSupportedSpeed = 0;
                portAttributes.nPortSpeed = 0;
                portAttributes.nPortMaxFrameSize = 0;
                portAttributes.FabricName.strwwn = "";
                portAttributes.nNumberofDiscoveredPorts = 0;


                if (m_FcpAdapterList.Contains((Int32)nAdapterIndex))
                {
                    HostFibreChannelHba hostFibreChannelHBA = (HostFibreChannelHba)(m_FcpAdapterList[(Int32)nAdapterIndex]);
                    // The HBA's numeric port WWN is formatted with FormatWWN and compared with the
                    // caller's string by ordinal string equality. The caller must therefore pass
                    // exactly the same text format and letter case for the match to succeed.
                    string portWWN = FormatWWN(hostFibreChannelHBA.portWorldWideName);

                    if (strPortWWN == portWWN)
                    {
                        portAttributes.PortWWN.strwwn = portWWN;
                        portAttributes.NodeWWN.strwwn = FormatWWN(hostFibreChannelHBA.nodeWorldWideName);
                        // The FC id is derived from the pci string exactly as in
                        // GetAdapterPortAttributes: the decimal after the last '.'.
                        String[] vals = hostFibreChannelHBA.pci.Split('.');
                        if (vals.Length > 0)
                        {
                            portAttributes.nPortFcId = Convert.ToUInt32(vals[vals.Length - 1]);
                        }
                        portAttributes.nPortType = (UInt32)hostFibreChannelHBA.portType;

                        if (hostFibreChannelHBA.status == "online")
                            portAttributes.nPortState = (uint)EnumNPIVPortStatesFlag.FC_PORTSTA_ONLINE;
                        else if (hostFibreChannelHBA.status == "offline")
                            portAttributes.nPortState = (uint)EnumNPIVPortStatesFlag.FC_PORTSTA_OFFLINE;
                        else if (hostFibreChannelHBA.status == "fault")
                            portAttributes.nPortState = (uint)EnumNPIVPortStatesFlag.FC_PORTSTA_UNKNOWN_TARGET;
                        else
                            portAttributes.nPortState = (uint)EnumNPIVPortStatesFlag.FC_PORTSTA_UNKNOWN;

                        // Here the pci string, not the HBA key, becomes the port symbolic name, so
                        // the two port queries can report different symbolic names for the same
                        // adapter.
                        portAttributes.strPortSymbolicName = hostFibreChannelHBA.pci;
                        portAttributes.strOSDeviceName = hostFibreChannelHBA.device;
                        portAttributes.nPortSpeed = (UInt32)hostFibreChannelHBA.speed;
                        portAttributes.nNumberofDiscoveredPorts = 0;

                        eRetStatus = V_HBA_STATUS.V_HBA_STATUS_OK;
                    }
                    else
                    {
                        // The adapter exists but its port WWN differs, so only PortWWN and the
                        // other fields stay at their empty or zero defaults.
                        eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR_ILLEGAL_WWN;

                        m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetPortAttributesByWWN() - Not a valid Port WWN {0}", strPortWWN);
                    }
                    
                }
                else
                {
                    eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR_ILLEGAL_INDEX;
                    // A missing index is logged at Error level with a warning print level, not the
                    // Critical level that the other lookups use.
                    m_Log.TraceEvent(TraceEventType.Error, TRACE_LOG_PRINT_LEVEL.eBriefWarning, "CEsxServer::GetPortAttributesByWWN() - Didn't find adapter at index {0}", nAdapterIndex); 
                }                
            }
            catch (Exception e)
            {
                eRetStatus = V_HBA_STATUS.V_HBA_STATUS_ERROR;
                m_Log.TraceEvent(TraceEventType.Critical, TRACE_LOG_PRINT_LEVEL.eBriefError, "CEsxServer::GetPortAttributesByWWN()- Caught Exception:\n\tMessage: {0}", e.Message);
                throw e;
            }
            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Finish CEsxServer::GetPortAttributesByWWN()");
            return eRetStatus;
        }

        /// <summary>
        /// Always throws a COMException after logging entry. No out parameter is assigned, which
        /// compiles because the method can leave only by throwing.
        /// </summary>
        public V_HBA_STATUS SendScsiInquiry(uint nAdapterIndex, String strPortWWN, UInt64 fcLUN, Byte byteEVPD, uint nPageCode, out  byte[] rspBuffer, out uint nRspBufferSize, out byte[] senseBuffer, out uint nSenseBufferSize)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, TRACE_LOG_PRINT_LEVEL.eEnterALL, "Start CEsxServer::SendScsiInquiry()");
            COMException exc= new COMException("This method is not implemented !!");
            throw exc;
        }//SendScsiInquiry


    }//CEsxServer
}
