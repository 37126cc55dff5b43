/*
 * Holds licensing data for one storage system: its features plus its own outcome message, both
 * created by the constructor.
 */
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class StorageSystemLicensingInfo
    {
        public string StorageSystemId { get; set; }
        public List<SDLicenseInfo> FeatureInfo { get; set; }
        public SDMessage Result { get; set; }
        
        public StorageSystemLicensingInfo()
        {
            FeatureInfo = new List<SDLicenseInfo>();
            Result = new SDMessage();
        }
    }
}
