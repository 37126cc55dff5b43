// Stand-in for the guest's native disk stack that was linked into the mixed assembly (DiskConfigMgr,
// DiskConfigPolicyMgr and the volume/mount-point functions) and is gone: a device this machine lacks.
// It answers from the state it holds: the automount policy, the volume of each disk device, and the
// mount points assigned to each volume. A disk's volume is known once a bus rescan has found it
// (AddDisk, called by whoever attaches the disk) or once the caller sets it.
using System;
using System.Collections.Generic;
using System.Linq;
using GaldaLor.SnapManager;

namespace Managed2Unmanaged
{
    public partial class DiskServicesWrapper
    {
        private const uint ERROR_SUCCESS = 0;
        private const uint ERROR_FILE_NOT_FOUND = 2;
        private const uint ERROR_DIR_NOT_EMPTY = 145;

        private static readonly object sync = new object();
        private static bool autoMount = true;
        private static readonly Dictionary<string, string> volumeOfDevice = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, List<string>> mountPointsOfVolume = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private static readonly HashSet<string> onlineDevices = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private static int rescans;

        /// <summary>Makes a disk device with one volume known to the disk stack (a disk attached to the guest).</summary>
        public static void AddDisk(string deviceName, string volumeGuid)
        {
            lock (sync)
            {
                volumeOfDevice[deviceName] = volumeGuid;
                if (!mountPointsOfVolume.ContainsKey(volumeGuid))
                {
                    mountPointsOfVolume[volumeGuid] = new List<string>();
                }
            }
        }

        /// <summary>Mount points now assigned to the volume of a disk device (empty when none or unknown).</summary>
        public static string[] GetMountPoints(string deviceName)
        {
            lock (sync)
            {
                string volume;
                return volumeOfDevice.TryGetValue(deviceName, out volume) ? mountPointsOfVolume[volume].ToArray() : new string[0];
            }
        }

        /// <summary>Number of SCSI bus rescans asked for so far.</summary>
        public static int Rescans
        {
            get { lock (sync) { return rescans; } }
        }

        private static uint SCSIBusScan()
        {
            lock (sync)
            {
                rescans++;
            }
            return ERROR_SUCCESS;
        }

        private static bool isAutomountEnabled()
        {
            lock (sync)
            {
                return autoMount;
            }
        }

        private static uint SetAutoMount(bool bEnabled)
        {
            lock (sync)
            {
                autoMount = bEnabled;
            }
            return ERROR_SUCCESS;
        }

        /// <summary>The volume GUID path of the disk's volume; returns nonzero when found, 0 when not.</summary>
        public static int MFindVolumeFromDevicePath(string deviceName, out string volumeGuid)
        {
            LogUtility.WriteVerbose("calling DiskServicesWrapper::MFindVolumeFromDevicePath({0})", deviceName);
            lock (sync)
            {
                return volumeOfDevice.TryGetValue(deviceName ?? string.Empty, out volumeGuid) ? 1 : 0;
            }
        }

        public static uint MBringDiskDeviceOnline(string deviceName)
        {
            LogUtility.WriteVerbose("calling DiskServicesWrapper::MBringDiskDeviceOnline({0})", deviceName);
            lock (sync)
            {
                if (!volumeOfDevice.ContainsKey(deviceName ?? string.Empty))
                {
                    return ERROR_FILE_NOT_FOUND;
                }
                onlineDevices.Add(deviceName);
                return ERROR_SUCCESS;
            }
        }

        public static uint MAssignMountPoint(string deviceName, string mountPoint)
        {
            LogUtility.WriteVerbose("calling DiskServicesWrapper::MAssignMountPoint({0}, {1})", deviceName, mountPoint);
            lock (sync)
            {
                string volume;
                if (mountPoint == null || !volumeOfDevice.TryGetValue(deviceName ?? string.Empty, out volume))
                {
                    return ERROR_FILE_NOT_FOUND;
                }
                // A mount point names one volume at a time.
                if (mountPointsOfVolume.Values.Any(points => points.Contains(mountPoint, StringComparer.OrdinalIgnoreCase)))
                {
                    return ERROR_DIR_NOT_EMPTY;
                }
                mountPointsOfVolume[volume].Add(mountPoint);
                return ERROR_SUCCESS;
            }
        }

        public static uint MDeleteMountPoint(string deviceName, string mountPoint)
        {
            LogUtility.WriteVerbose("calling DiskServicesWrapper::MDeleteMountPoint({0}, {1})", deviceName, mountPoint);
            lock (sync)
            {
                string volume;
                if (!volumeOfDevice.TryGetValue(deviceName ?? string.Empty, out volume)
                    || mountPointsOfVolume[volume].RemoveAll(p => string.Equals(p, mountPoint, StringComparison.OrdinalIgnoreCase)) == 0)
                {
                    return ERROR_FILE_NOT_FOUND;
                }
                return ERROR_SUCCESS;
            }
        }

        /// <summary>Dismounts the volume and removes the mount point: nonzero when it was dismounted.</summary>
        public static uint MDismount(string deviceName, string mountPoint)
        {
            LogUtility.WriteVerbose("calling DiskServicesWrapper::MDismount({0}, {1})", deviceName, mountPoint);
            string trimmed = (mountPoint ?? string.Empty).TrimEnd('\\');
            lock (sync)
            {
                string volume;
                if (!volumeOfDevice.TryGetValue(deviceName ?? string.Empty, out volume)
                    || mountPointsOfVolume[volume].RemoveAll(p => string.Equals(p.TrimEnd('\\'), trimmed, StringComparison.OrdinalIgnoreCase)) == 0)
                {
                    return 0;
                }
                return 1;
            }
        }
    }
}
