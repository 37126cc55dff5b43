// Stand-in for the native storage service: the host queries answered as on a plain host where no licence was ever
// installed (every module reports "not licensed": no key, no evaluation) and no multipath driver (DSM) is present.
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
    }
}
