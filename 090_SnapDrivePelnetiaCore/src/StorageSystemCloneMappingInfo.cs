/*
 * Maps each storage-system key from the resource graph to that system's clone mapping state for
 * one snap-connect run.
 */
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Core
{
    public class StorageSystemCloneMappingInfo
    {
        public Dictionary<string, CloneMappingInfo> StorageSystemCloneMap { get; set; }

        public StorageSystemCloneMappingInfo()
        {
            this.StorageSystemCloneMap = new Dictionary<string, CloneMappingInfo>();
        }
    }
}
