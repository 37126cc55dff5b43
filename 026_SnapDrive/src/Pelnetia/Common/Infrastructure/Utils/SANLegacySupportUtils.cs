/*
 * Copies the disk and volume details held in a VDInfo onto two footprint objects: one method fills
 * the host-side SDFilesystem, the other the storage-system-side SDStorageSystemLUN. Both return
 * unchanged when vdInfo is null, write only into the object passed in, and log any exception
 * instead of rethrowing it, so a failure part way leaves the target partly filled.
 */
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Common.Infrastructure.Utils
{
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Pelnetia.Interfaces;
    using System;
    using System.Text.RegularExpressions;

    public static class SANLegacySupportUtils
    {
        /// <summary>
        /// Fills sanMountFilesystem in place; DiskIsShared and Shared both take the same bShared
        /// value.
        /// </summary>
        public static void SetSanStorageFootprintHostResource(SDFilesystem sanMountFilesystem, VDInfo vdInfo)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                if (vdInfo == null)
                {
                    PelnetiaLogger.LogTrace(
                        string.Format("SetSanStorageFootprintHostResource: vdInfo is null, continue...", ""));
                    return;
                }

                sanMountFilesystem.Volume = vdInfo.szVolumeName;
                sanMountFilesystem.DiskSerialNumber = vdInfo.szDiskSerialNum;
                sanMountFilesystem.DiskIsShared = vdInfo.bShared;
                sanMountFilesystem.PortNumber = vdInfo.SCSIPortNumber;
                sanMountFilesystem.BusNumber = vdInfo.BusNumber;
                sanMountFilesystem.TargetID = vdInfo.TargetId;
                sanMountFilesystem.Lun = vdInfo.Lun;
                sanMountFilesystem.DiskID = vdInfo.DiskID;
                // GaldaLorDisk is derived rather than copied: it is true whenever vdInfo carries a
                // non-empty filer name.
                sanMountFilesystem.GaldaLorDisk = !string.IsNullOrEmpty(vdInfo.szFilerName);
                sanMountFilesystem.Snapshot = vdInfo.bSnapShot;
                sanMountFilesystem.BootOrSystemDisk = vdInfo.bBootOrSystemDisk;
                // VolumeHasRWSFiles, HasNTFS and, further down, HyperVPassthrough get fixed values
                // instead of being read from vdInfo.
                sanMountFilesystem.VolumeHasRWSFiles = false;
                sanMountFilesystem.Shared = vdInfo.bShared;
                sanMountFilesystem.VolumeHasMountPoints = vdInfo.bVolumeHasMountPoints;
                sanMountFilesystem.HasNTFS = true;

                if ((vdInfo.MountInfoBuffer != null) && (vdInfo.MountInfoBuffer.Count > 0))
                {
                    List<string> mountsList = new List<string>();

                    foreach (MountInfo mountInfo in vdInfo.MountInfoBuffer)
                    {
                        string currentMount = mountInfo.szMountPoint;

                        // Single-letter mount points are expanded to drive roots, so "F" becomes
                        // "F:\", while longer paths such as "F:\mnt" are kept as they are.
                        if (currentMount.Length == 1)
                        {
                            currentMount += @":\";
                        }

                        mountsList.Add(currentMount);
                    }

                    // Mount and ResourceName are set only when the buffer holds at least one
                    // entry; otherwise they keep whatever the target already had.
                    sanMountFilesystem.Mount = mountsList.ToArray();

                    // First mount is the main mount
                    sanMountFilesystem.ResourceName = sanMountFilesystem.Mount[0];
                }

                sanMountFilesystem.CSVDisk = vdInfo.bCSVDisk;
                sanMountFilesystem.CSVReparsePoint = vdInfo.szCSVReparsePoint;
                // This check runs after the mount list, so for a CSV disk the reparse point
                // replaces the first mount as ResourceName.
                if (sanMountFilesystem.CSVDisk == true)
                {
                    sanMountFilesystem.ResourceName = sanMountFilesystem.CSVReparsePoint;
                }
                sanMountFilesystem.HyperVPassthrough = false;

                // Only the VMDK disk type sets IsVMDKBased; every other type clears it.
                if( vdInfo.virtualDiskType == SdEVirtualDiskType.VMDK )
                {
                    sanMountFilesystem.IsVMDKBased = true;
                }
                else
                {
                    sanMountFilesystem.IsVMDKBased = false;
                }
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(
                    string.Format("SetSanStorageFootprintHostResource: exception caught for vdInfo.szVolumeName '{0}'", vdInfo.szVolumeName), ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Fills sanMountOnStorageSystem in place; storageSystemMode is used only when no
        /// storageSystemId is supplied.
        /// </summary>
        public static void SetSanStorageFootprintStorageSystemResource(
            SDStorageSystemLUN sanMountOnStorageSystem, 
            VDInfo vdInfo, 
            string storageSystemMode, 
            SDStorageSystemId storageSystemId)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                if (vdInfo == null)
                {
                    PelnetiaLogger.LogTrace(
                        string.Format("SetSanStorageFootprintStorageSystemResource: vdInfo is null, continue...", ""));
                    return;
                }

                // A supplied id is attached as is; otherwise a new one is built from the filer
                // name and the given mode.
                if( storageSystemId != null)
                {
                    PelnetiaLogger.LogTrace(string.Format("SDStorageSystemId: {0}", storageSystemId));
                    sanMountOnStorageSystem.StorageSystemId = storageSystemId;
                }
                else 
                {
                    PelnetiaLogger.LogTrace("Creating SDStorageSystemId object");
                    sanMountOnStorageSystem.StorageSystemId = new SDStorageSystemId();
                    sanMountOnStorageSystem.StorageSystemId.Name = vdInfo.szFilerName;
                    sanMountOnStorageSystem.StorageSystemId.Mode = storageSystemMode;
                }

                // A new SDStorageVolume replaces any volume already on the target, so values held
                // by the old one are dropped.
                sanMountOnStorageSystem.Volume = new SDStorageVolume();

                // Extract volume name from till the end of /vol/{...}/...
                // eg: "/vol/vol1112/lun1" will become "vol1112"
                Regex regex = new Regex(@"^/vol/(.*?)/", RegexOptions.IgnoreCase);
                // The lazy group stops at the first slash after /vol/, so "/vol/v1/q1/lun1" gives
                // "v1"; a path with no slash after the volume, such as "/vol/v1", does not match
                // and Volume.Name stays unset.
                Match match = regex.Match(vdInfo.szFilerDiskPath);

                if (match.Success)
                {
                    string volumeName = match.Groups[1].Value;

                    PelnetiaLogger.LogTrace(
                        string.Format("SetSanStorageFootprintStorageSystemResource: volumeName = '{0}'", volumeName));
                    sanMountOnStorageSystem.Volume.Name = volumeName;
                }

                sanMountOnStorageSystem.Volume.Vserver = vdInfo.szFilerName;

                // Filer name and LUN path are joined with a colon, e.g. "f1" and "/vol/v1/lun1"
                // give "f1:/vol/v1/lun1", used for both the volume and the LUN.
                string storageResourceName = vdInfo.szFilerName + ":" + vdInfo.szFilerDiskPath;
                sanMountOnStorageSystem.Volume.FullPath = storageResourceName;
                sanMountOnStorageSystem.Volume.ResourceName = storageResourceName;

                sanMountOnStorageSystem.Volume.SnapMirrorSource = vdInfo.bSnapMirSrc;
                sanMountOnStorageSystem.Volume.SnapVaultPrimary = vdInfo.bSnapVaultPrimary;

                sanMountOnStorageSystem.LunPath = vdInfo.szFilerDiskPath;
                sanMountOnStorageSystem.ResourceName = storageResourceName;
                // When a level is present, any value above zero marks a FlexClone, e.g. level 2
                // gives true and level 0 false; when absent both fields are left alone.
                if (vdInfo.FlexCloneLevel != null)
                {
                    sanMountOnStorageSystem.Volume.FlexCloneLevel = vdInfo.FlexCloneLevel;
                    sanMountOnStorageSystem.Volume.IsFlexClone = vdInfo.FlexCloneLevel > 0;
                }
                // IsLeaf is touched only when bCanDeleteClone has a value.
                if (vdInfo.bCanDeleteClone.HasValue)
                {
                    sanMountOnStorageSystem.Volume.IsLeaf = vdInfo.bCanDeleteClone.Value;
                }
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(string.Format(@"SetSanStorageFootprintStorageSystemResource: exception caught for vdInfo.szVolumeName '{0}'", vdInfo.szVolumeName), ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
