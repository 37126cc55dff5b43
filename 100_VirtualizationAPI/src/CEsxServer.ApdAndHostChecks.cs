namespace VirtualizationAPI
{
    using System;
    using System.Diagnostics;
    using System.Management;
    using Microsoft.Win32;
    using VimApi;

    /// <summary>Port states written into v_hba_PortAttributes.nPortState (HBA API values).</summary>
    public enum EnumNPIVPortStatesFlag
    {
        FC_PORTSTA_UNKNOWN = 1,
        FC_PORTSTA_ONLINE = 2,
        FC_PORTSTA_OFFLINE = 3,
        FC_PORTSTA_UNKNOWN_TARGET = 7,
    }

    // The piece of CEsxServer that the tree lacks: the members the other pieces call (the
    // reconnect counter, the all-paths-down option around a rescan, the BIOS id) and the
    // interface members that no other piece implements.
    public partial class CEsxServer : CAbstractServer, IVirtualServer
    {
        private int m_Disconnect_counter = 0;

        // A member of an Exchange database availability group runs the failover cluster service.
        private const string REG_CLUSTERSERVICE = @"SYSTEM\CurrentControlSet\Services\ClusSvc";

        /// <summary>
        /// The SMBIOS UUID of this machine (WMI Win32_ComputerSystemProduct), which a VM's
        /// config.uuid carries; false when WMI gives none.
        /// </summary>
        private bool GetBIOSId(out string strBIOSId)
        {
            strBIOSId = null;
            ManagementObjectSearcher mos = new ManagementObjectSearcher("root\\CIMV2", "SELECT UUID FROM Win32_ComputerSystemProduct");
            foreach (ManagementObject mo in mos.Get())
            {
                if (null == strBIOSId)
                    strBIOSId = (string)mo["UUID"];
            }
            return !string.IsNullOrEmpty(strBIOSId);
        }

        /// <summary>
        /// Turns VMFS3.FailVolumeOpenIfAPD on (1) or off (0) on the host for the time of a rescan;
        /// only hosts of API 4.0.0 from build U3 and 4.1.0 from build U1 have the option.
        /// </summary>
        private void SetAPDFlag(long value)
        {
            try
            {
                if (null == m_HostSystemMoRef)
                    return;
                ObjectContent[] ocs = GetObjectProperties(m_HostSystemMoRef, new string[] { CESXStringConstants.ESX_CONFIG_PRODUCT, CESXStringConstants.ESX_CONFIGMANGER_ADVOPTION });
                AboutInfo product = null;
                foreach (DynamicProperty prop in ocs[0].propSet)
                {
                    if (prop.name == CESXStringConstants.ESX_CONFIG_PRODUCT)
                        product = (AboutInfo)prop.val;
                    else if (prop.name == CESXStringConstants.ESX_CONFIGMANGER_ADVOPTION)
                        m_HostAdvanceOption = (ManagedObjectReference)prop.val;
                }
                if (null == product || null == m_HostAdvanceOption)
                    return;
                int build;
                int.TryParse(product.build, out build);
                bool bHasOption = (product.apiVersion == CESXStringConstants.ESX4_0_APIVERSION && build >= int.Parse(CESXStringConstants.ESX_BUILD_VERSION_U3))
                    || (product.apiVersion == CESXStringConstants.ESX4_1_APIVERSION && build >= int.Parse(CESXStringConstants.ESX_BUILD_VERSION_U1));
                if (!bHasOption)
                    return;
                OptionValue option = new OptionValue();
                option.key = CESXStringConstants.VMFS3_FAILOPENIFAPD;
                option.value = value;
                m_VimService.UpdateOptions(m_HostAdvanceOption, new OptionValue[] { option });
                m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::SetAPDFlag() - {0} = {1}", option.key, value);
            }
            catch (Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::SetAPDFlag() - {0}", e.Message);
            }
        }

        private void EnableAPDFlag()
        {
            SetAPDFlag(1);
        }

        private void DisableAPDFlag()
        {
            SetAPDFlag(0);
        }

        /// <summary>The name of the datastore that holds this VM (read at connect time).</summary>
        public VIR_API_STATUS GetVMDataStore(out string strDataStore)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::GetVMDataStore()");
            WaitForReInitialize();
            strDataStore = null;
            VIR_API_STATUS ret = VIR_API_STATUS.eError;
            if (m_bConnection && null != m_strDataStoreName)
            {
                strDataStore = m_strDataStoreName;
                ret = VIR_API_STATUS.eSuccess;
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::GetVMDataStore(): {0}", strDataStore);
            return ret;
        }

        /// <summary>Whether this machine is a member of a database availability group (cluster service installed).</summary>
        public VIR_API_STATUS IsDAGEnable(out bool bDAGEnable)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::IsDAGEnable()");
            VIR_API_STATUS ret = VIR_API_STATUS.eSuccess;
            bDAGEnable = false;
            try
            {
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(REG_CLUSTERSERVICE);
                if (null != regKey)
                {
                    bDAGEnable = true;
                    regKey.Close();
                }
            }
            catch (Exception ex)
            {
                ret = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::IsDAGEnable() - {0}", ex.Message);
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::IsDAGEnable(): {0}", bDAGEnable);
            return ret;
        }

        /// <summary>
        /// Whether the LUN with this serial number backs a VMFS 3 datastore of the host: the LUN's
        /// uuid holds the serial in hex (as GetLunInformation matches it), and a VMFS volume of
        /// version "3." has an extent on the LUN's disk.
        /// </summary>
        public VIR_API_STATUS isLunExistsOnVMFS3DS(string strLunSerialNo, out bool bIsExitsOnVMFS3)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::isLunExistsOnVMFS3DS()");
            WaitForReInitialize();
            bIsExitsOnVMFS3 = false;
            VIR_API_STATUS ret = VIR_API_STATUS.eSuccess;
            try
            {
                string strHexSerialNo = "";
                foreach (char c in strLunSerialNo)
                    strHexSerialNo += String.Format("{0:x}", System.Convert.ToInt32(c));

                string strDiskName = null;
                HostStorageDeviceInfo info = GetHostStorageDeviceInfo();
                if (null != info && null != info.scsiLun)
                {
                    foreach (ScsiLun lun in info.scsiLun)
                    {
                        if (null != lun.uuid && lun.uuid.Length >= START_POS_SERIAL_NO + LENGHT_OF_SERIAL_NO
                            && lun.uuid.Substring(START_POS_SERIAL_NO, LENGHT_OF_SERIAL_NO) == strHexSerialNo)
                            strDiskName = lun.canonicalName;
                    }
                }

                if (null != strDiskName)
                {
                    ObjectContent[] ocs = GetObjectProperties(m_HostSystemMoRef, new string[] { "config.fileSystemVolume" });
                    HostFileSystemVolumeInfo volumes = (HostFileSystemVolumeInfo)ocs[0].propSet[0].val;
                    foreach (HostFileSystemMountInfo mount in volumes.mountInfo ?? new HostFileSystemMountInfo[0])
                    {
                        HostVmfsVolume vmfs = mount.volume as HostVmfsVolume;
                        if (null == vmfs || null == vmfs.version || !vmfs.version.StartsWith(CESXStringConstants.VMFS_DS_VERSION_THREE))
                            continue;
                        foreach (HostScsiDiskPartition extent in vmfs.extent ?? new HostScsiDiskPartition[0])
                        {
                            if (extent.diskName == strDiskName)
                                bIsExitsOnVMFS3 = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ret = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::isLunExistsOnVMFS3DS() - {0}", ex.Message);
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::isLunExistsOnVMFS3DS(): {0}", bIsExitsOnVMFS3);
            return ret;
        }
    }
}
