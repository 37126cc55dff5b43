// Stand-in for the native storage service: the host queries answered as on a plain host where no licence was ever
// installed (every module reports "not licensed": no key, no evaluation), no multipath driver (DSM) is present, no
// space reclamation (NTFS hole punching) runs, and the one initiator is the host's iSCSI initiator (InitiatorName).
// Licences are not set here.
using System;
using System.Collections.Generic;
using SDManagedInterfaces;

namespace SDStorageService
{
    public partial class StorageService
    {
        public void GetLicenseInformation(out List<ModuleStatus> pBuffer)
        {
            pBuffer = new List<ModuleStatus>();
            foreach (M_EModuleName module in Enum.GetValues(typeof(M_EModuleName)))
                pBuffer.Add(new ModuleStatus { moduleName = module, moduleLicenseStatus = M_EModuleLicenseStatus.eModuleNotLicensed, szLicenseKey = "" });
        }

        public void GetNTAPDSMInfo(string hostName, out MPIOInfo info)
        {
            info = new MPIOInfo { MPIOPresent = false };
        }

        /// <summary>The driver entry of the host's iSCSI initiator (GetVirtualDiskSystemInfo): one adapter, no portals.</summary>
        VDDriverProp IscsiDriver()
        {
            return new VDDriverProp
            {
                driverType = M_EDriverType.eDriverType_ISCSI,
                iscsi = new IscsiSpecDriverProp
                {
                    vendorType = M_EISCSIVendor.eISCSIVendor_EVTETO,
                    msft = new IscsiMsftDriverProp
                    {
                        initiator = new VDIscsiInitiator { nodeName = InitiatorName, iscsiInitiatorType = M_EInitiatorSubType.eIscsiInitiatorTypeMS },
                        adapters = new List<SDMsftIscsiAdapter> { new SDMsftIscsiAdapter { id = 1, name = "Microsoft iSCSI Initiator", description = "Microsoft iSCSI Initiator", portals = new List<IscsiPortal>() } }
                    }
                }
            };
        }

        public void GetNTFSHolePunchProgress(out List<M_HolePunchDriveInfo> pBuffer)
        {
            pBuffer = new List<M_HolePunchDriveInfo>();
        }
    }
}
