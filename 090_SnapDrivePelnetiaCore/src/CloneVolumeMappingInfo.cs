/*
 * Keeps, for one storage system, a single planned clone per source volume name and the response of
 * each volume's clone request. AddVolume runs while the task is being set up, so the first
 * resource seen on a volume fixes that volume's clone. Later, the lookup and the success check
 * read these maps while clone and resource work runs in parallel.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;

using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;

namespace SnapDrive.Pelnetia.Core
{
    public class CloneVolumeMappingInfo
    {
        /// <summary>
        /// A plain Dictionary, filled by AddVolume during setup and then only read by the parallel
        /// clone step.
        /// </summary>
        public Dictionary<string, CloneVolumeInfo> VolumeMap { get; set; }
        /// <summary>
        /// Concurrent because parallel clone tasks each store their own volume's response here.
        /// </summary>
        public ConcurrentDictionary<string, CreateVolumeCloneResponse> VolumeCloneResults { get; set; }

        public CloneVolumeMappingInfo()
        {
            this.VolumeMap = new Dictionary<string, CloneVolumeInfo>();
            this.VolumeCloneResults = new ConcurrentDictionary<string, CreateVolumeCloneResponse>();
        }

        public void AddVolume(ISDStorageSystemResource storageResource, SnapshotLocator snapLocator, string cloneNamePrefix)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // A null resource, a null volume or an empty volume name is logged and ignored, so
                // no clone is planned for it.
                if ((storageResource == null) 
                    || (storageResource.Volume == null) 
                    || string.IsNullOrEmpty(storageResource.Volume.Name))
                {
                    PelnetiaLogger.LogError("AddVolume-Invalid input !");
                    return;
                }

                PelnetiaLogger.LogTrace(string.Format("Volume: {0}", storageResource.Volume.Name));
                CloneVolumeInfo cloneVolumeInfo = null;
                bool found = this.VolumeMap.TryGetValue(storageResource.Volume.Name, out cloneVolumeInfo);
                // An existing entry is kept: a second resource on the same volume reuses the first
                // clone, and its own locator and prefix are not used.
                if ((found == false) || (cloneVolumeInfo == null))
                {
                    PelnetiaLogger.LogTrace(string.Format("Adding volume: {0}", storageResource.Volume.Name));
                    cloneVolumeInfo = new CloneVolumeInfo(storageResource, snapLocator, cloneNamePrefix);
                    this.VolumeMap.Add(storageResource.Volume.Name, cloneVolumeInfo);
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        public CloneVolumeInfo GetCloneVolumeInfo(string volume)
        {
            // Returns null for an empty name or for a volume that was never added.
            if (string.IsNullOrEmpty(volume))
            {
                return null;
            }

            CloneVolumeInfo cloneVolumeInfo = null;
            this.VolumeMap.TryGetValue(volume, out cloneVolumeInfo);
            return cloneVolumeInfo;
        }

        public bool IsFlexCloneSuccessFul(string volume, out CreateVolumeCloneResponse response)
        {
            // response receives whatever was stored even when the clone failed, so callers can
            // read the storage error message. A missing entry, a null response or a null result
            // all count as failure.
            response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                if (string.IsNullOrEmpty(volume))
                {
                    PelnetiaLogger.LogError("IsFlexCloneSuccessFul-Invalid volume name !");
                    return false;
                }

                PelnetiaLogger.LogTrace(string.Format("Volume: {0}", volume));
                bool success = false;
                bool found = this.VolumeCloneResults.TryGetValue(volume, out response);
                if ((found == false) 
                    || (response == null) 
                    || (response.Result == null) 
                    || (response.Result.SDError != SDError.SUCCESS))
                {
                    PelnetiaLogger.LogError(string.Format("Flexclone - Failed [Volume: {0}]", volume));
                    success = false;
                }
                else
                {
                    success = true;
                    PelnetiaLogger.LogTrace(string.Format("Flexclone - successful [Volume: {0}]", volume));
                }
                return success;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
