/*
 * Plain data holder for an array of storage volumes plus Mode and Filter strings; it has no logic.
 */
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    public class  GetMirrorInputData
    {

        /// <summary>  
        ///     sds storage volume  
        /// </summary>  
        public StorageVolume[] storageVolumes { get; set; }

        public string Mode { get; set; }

        public string Filter { get; set; }

    }
}
