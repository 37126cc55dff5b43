/*
 * Describes one planned volume clone: the source volume and snapshot, the clone's name, junction
 * path and vserver, and the clone outcome. When built from a resource, the names come from the
 * source plus a fresh random suffix, so each such instance gets distinct clone names.
 */
using System;

using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    public class CloneVolumeInfo
    {
        public string Volume { get; set; }
        public string JunctionPath { get; set; }
        public string CloneVolume { get; set; }
        public string CloneVolumeJunctionPath { get; set; }
        public string CloneVserver { get; set; }
        public string Snapshot { get; set; }
        public string Suffix { get; set; }
        public string Prefix { get; set; }
        public SDMessage FlexCloneResult { get; set; }

        public CloneVolumeInfo()
        {
            // FlexCloneResult starts as PARTIAL_RESOURCE_FAILURE, so an info whose result is never
            // replaced reads as failed.
            this.FlexCloneResult = new SDMessage();
            this.FlexCloneResult.SDError = SDError.PARTIAL_RESOURCE_FAILURE;
        }

        public CloneVolumeInfo(ISDStorageSystemResource storageResource, SnapshotLocator snapLocator, string cloneNamePrefix)
        {
            this.Volume = storageResource.Volume.Name;
            this.JunctionPath = storageResource.Volume.JunctionPath;
            this.Suffix = GetClonePostfix();
            this.Prefix = cloneNamePrefix;
            // The clone name and junction path are the source values with the suffix appended,
            // e.g. vol1 becomes vol1 followed by "SiClone" and the GUID digits.
            this.CloneVolume = storageResource.Volume.Name + this.Suffix;
            this.CloneVolumeJunctionPath = storageResource.Volume.JunctionPath + this.Suffix;
            this.CloneVserver = storageResource.StorageSystemId.Identity;
            // A null snapLocator leaves Snapshot null.
            this.Snapshot = (snapLocator != null) ? snapLocator.SnapshotName : null;

            // When the locator names both a storage system and a volume, those replace the
            // resource's volume and vserver, and both junction paths become "/" plus the suffix.
            if ((snapLocator != null) 
                && !string.IsNullOrEmpty(snapLocator.StorageSystemName) 
                && !string.IsNullOrEmpty(snapLocator.StorageVolumeName))
            {
                this.Volume = snapLocator.StorageVolumeName;
                this.JunctionPath = "/" + this.Suffix;
                this.CloneVserver = snapLocator.StorageSystemName;
                this.CloneVolume = snapLocator.StorageVolumeName + this.Suffix;
                this.CloneVolumeJunctionPath = "/" + this.Suffix;
            }

            this.FlexCloneResult = new SDMessage();
            this.FlexCloneResult.SDError = SDError.PARTIAL_RESOURCE_FAILURE;
        }

        public static string GetClonePostfix()
        {
            // Hyphens in the new GUID become underscores and "SiClone" is put in front, giving a
            // suffix such as SiClone1b4e28ba_2fa1_11d2_883f_0016d3cca427.
            string guid = Guid.NewGuid().ToString().TrimStart('{');
            string postfix = guid.TrimEnd('}').Replace('-', '_');
            postfix = "SiClone" + postfix;
            return postfix;
        }
    }
}
