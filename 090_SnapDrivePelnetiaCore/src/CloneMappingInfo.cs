/*
 * Holds one storage system's snap-connect state: per-resource clone details in CloneMap and, in
 * VolumeMappingInfo, one planned clone per source volume with its result.
 */
using System.Collections.Concurrent;

using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    public class CloneMappingInfo
    {
        public ConcurrentDictionary<SDStorageResource, ResourceCloneInfo> CloneMap { get; set; }
        public CloneVolumeMappingInfo VolumeMappingInfo { get; set; }

        public CloneMappingInfo()
        {
            this.CloneMap = new ConcurrentDictionary<SDStorageResource, ResourceCloneInfo>();
            this.VolumeMappingInfo = new CloneVolumeMappingInfo();
        }
    }
}
