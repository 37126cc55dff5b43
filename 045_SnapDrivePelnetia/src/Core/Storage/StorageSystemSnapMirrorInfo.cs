/*
 * Holds one storage system's SnapMirror relationships and answers which of them involve given
 * volumes, matching them by volume name. GetStorageSystemSnapMirrorInfoList creates these records,
 * and both lookups only read the list and never change it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core.Storage
{
    public class StorageSystemSnapMirrorInfo
    {
        public SDStorageSystemId StorageSystemId { get; set; }
        public List<SnapMirrorInfo> SnapMirrorList { get; set; }

        /// <summary>
        /// The parameterless form starts with an empty list, so a lookup can iterate it without it
        /// being null.
        /// </summary>
        public StorageSystemSnapMirrorInfo()
        {
            SnapMirrorList = new List<SnapMirrorInfo>();
        }

        /// <summary>
        /// Stores the given list by reference, null included, so later changes to that list show up
        /// here as well.
        /// </summary>
        public StorageSystemSnapMirrorInfo(SDStorageSystemId sdStorageSystemId, List<SnapMirrorInfo> snapMirrorList)
        {
            this.StorageSystemId = sdStorageSystemId;
            this.SnapMirrorList = snapMirrorList;
        }

        /// <summary>
        /// Returns the relationships whose source volume (when bSourceVolume is true) or
        /// destination volume equals the volume's name. The == test is exact and case-sensitive, so
        /// "vol1" does not match "VOL1". A null volume, an empty name or an empty list gives an
        /// empty list, never null.
        /// </summary>
        public List<SnapMirrorInfo> GetSnapMirrorVolume(StorageVolume volume, bool bSourceVolume)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                List<SnapMirrorInfo> lstSnapMirror = new List<SnapMirrorInfo>();

                if (volume == null || string.IsNullOrEmpty(volume.StorageVolumeName) || 
                    SnapMirrorList == null || SnapMirrorList.Count <= 0)
                {
                    return lstSnapMirror;
                }

                foreach (var snapMirror in SnapMirrorList)
                {
                    if (snapMirror == null)
                    {
                        continue;
                    }
                    if (bSourceVolume)
                    {
                        if (snapMirror.SourceVolume == volume.StorageVolumeName)
                        {
                            lstSnapMirror.Add(snapMirror);
                        }
                    }
                    else
                    {
                        if (snapMirror.DestinationVolume == volume.StorageVolumeName)
                        {
                            lstSnapMirror.Add(snapMirror);
                        }
                    }                    
                }

                return lstSnapMirror;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Collects the relationships whose source volume matches any of the given volumes. Volumes
        /// are matched one at a time, so a volume listed twice adds its relationships twice. Each
        /// volume element and SnapMirrorList itself must be non-null, as neither is tested here. A
        /// null or empty volumes list gives an empty list.
        /// </summary>
        public List<SnapMirrorInfo> GetSnapMirror(List<StorageVolume> volumes)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                List<SnapMirrorInfo> lstSnapMirror = new List<SnapMirrorInfo>();

                if (volumes == null || volumes.Count <= 0)
                {
                    return lstSnapMirror;
                }

                foreach (var volume in volumes)
                {
                    foreach (var snapMirror in SnapMirrorList)
                    {
                        if (snapMirror == null )
                        {
                            continue;
                        }
                        if (snapMirror.SourceVolume == volume.StorageVolumeName)
                        {
                            lstSnapMirror.Add(snapMirror);
                        }
                    }
                }

                return lstSnapMirror;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
