/*
 * Carries the inputs for cloning a storage volume from a snapshot of a parent volume. One
 * constructor fills the common fields, and ToString formats them for messages.
 */
using System;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class CreateVolumeCloneRequest
    {
        public string CloneVolume { get; set; }
        public string ParentVolume { get; set; }
        public string ParentSnapshot { get; set; }
        public string SpaceReserve { get; set; }
        public string JunctionPath { get; set; }
        /// <summary>
        /// Nullable, so a request built with the parameterless constructor leaves this null rather
        /// than false.
        /// </summary>
        public bool? JunctionActive { get; set; }
        public string StorageSystem { get; set; }
        public bool? UseSnaprestoreLicense { get; set; }

        public CreateVolumeCloneRequest()
        {
            
        }

        /// <summary>
        /// SpaceReserve is not set here and stays null. JunctionActive is always set to true,
        /// whatever the arguments are.
        /// </summary>
        public CreateVolumeCloneRequest(String cloneVol, String parentVol, String snapshot, String storageSystem, String junctionPath, Boolean useSnaprestoreLicense)
        {
            this.CloneVolume = cloneVol;
            this.ParentVolume = parentVol;
            this.ParentSnapshot = snapshot;
            this.StorageSystem = storageSystem;
            this.JunctionPath = junctionPath;
            this.UseSnaprestoreLicense = useSnaprestoreLicense;
            this.JunctionActive = true;
        }

        public override string ToString()
        {
            // Null and empty values both print as empty text. For example, a request with only
            // ParentVolume "vol1" gives "Parent Volume: vol1, Clone Volume: , Snapshot: , Storage
            // System: , Junction Path: ". SpaceReserve, JunctionActive and UseSnaprestoreLicense
            // are left out.
            string cloneVol = (string.IsNullOrEmpty(CloneVolume) ? string.Empty : CloneVolume);
            string parentVol = (string.IsNullOrEmpty(ParentVolume) ? string.Empty : ParentVolume);
            string snapshot = (string.IsNullOrEmpty(ParentSnapshot) ? string.Empty : ParentSnapshot);
            string storageSystem = (string.IsNullOrEmpty(StorageSystem) ? string.Empty : StorageSystem);
            string jPath = (string.IsNullOrEmpty(JunctionPath) ? string.Empty : JunctionPath);
            string retVal = String.Format(
                "Parent Volume: {0}, Clone Volume: {1}, Snapshot: {2}, Storage System: {3}, Junction Path: {4}",
                parentVol, cloneVol, snapshot, storageSystem, jPath);
            return retVal;
        }
    }
}
