/*
 * Collects licensing data for several storage systems together with an overall outcome. The
 * constructor starts the list empty and the message fresh.
 */
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class StorageLicenseInfo
    {
        public List<StorageSystemLicensingInfo> StorageSystemLicensingInfoList { get; set; }
        public SDMessage Result { get; set; }
       
        public StorageLicenseInfo()
        {
            StorageSystemLicensingInfoList = new List<StorageSystemLicensingInfo>();
            Result = new SDMessage();
        }
    }
}
