// Stand-in for the guest's native disk stack that was linked into the mixed assembly (DiskConfigMgr,
// DiskConfigPolicyMgr and the volume/mount-point functions) and is gone: a device this machine lacks.
// It answers from the state it holds: the automount policy in memory, and the guest's disks, volumes and mount
// points in the guest's WMI store (the folder named by WMI_STORE that the WMI stand-in reads, class files under
// root/cimv2), so that what it mounts WMI shows. A volume names its disk by DiskIndex; a drive-letter mount point
// is a Win32_LogicalDisk joined to the disk's partition by Win32_LogicalDiskToPartition.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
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

        private static string Folder
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("WMI_STORE") ?? string.Empty, "root", "cimv2"); }
        }

        private static XDocument Load(string className)
        {
            string file = Path.Combine(Folder, className + ".xml");
            return File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("Instances"));
        }

        private static void Save(XDocument doc, string className)
        {
            Directory.CreateDirectory(Folder);
            doc.Save(Path.Combine(Folder, className + ".xml"));
        }

        /// <summary>The index of the disk with this device name (\\.\PHYSICALDRIVEn), or null.</summary>
        private static string DiskIndex(string deviceName)
        {
            XElement disk = Load("Win32_DiskDrive").Root.Elements()
                .FirstOrDefault(e => string.Equals((string)e.Attribute("DeviceID"), deviceName, StringComparison.OrdinalIgnoreCase));
            return disk == null ? null : (string)disk.Attribute("Index");
        }

        private static XElement VolumeOfDisk(XDocument volumes, string index)
        {
            return index == null ? null : volumes.Root.Elements().FirstOrDefault(e => (string)e.Attribute("DiskIndex") == index);
        }

        private static uint SCSIBusScan()
        {
            // The store is what a rescan would find: disks attached to the guest are there already.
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
                XElement volume = VolumeOfDisk(Load("Win32_Volume"), DiskIndex(deviceName));
                volumeGuid = volume == null ? null : (string)volume.Attribute("DeviceID");
                return volume == null ? 0 : 1;
            }
        }

        public static uint MBringDiskDeviceOnline(string deviceName)
        {
            LogUtility.WriteVerbose("calling DiskServicesWrapper::MBringDiskDeviceOnline({0})", deviceName);
            lock (sync)
            {
                return DiskIndex(deviceName) == null ? ERROR_FILE_NOT_FOUND : ERROR_SUCCESS;
            }
        }

        /// <summary>Mounts the disk's volume at a drive letter ("E:\") or a folder.</summary>
        public static uint MAssignMountPoint(string deviceName, string mountPoint)
        {
            LogUtility.WriteVerbose("calling DiskServicesWrapper::MAssignMountPoint({0}, {1})", deviceName, mountPoint);
            lock (sync)
            {
                string index = DiskIndex(deviceName);
                XDocument volumes = Load("Win32_Volume");
                XElement volume = VolumeOfDisk(volumes, index);
                if (volume == null || string.IsNullOrEmpty(mountPoint))
                {
                    return ERROR_FILE_NOT_FOUND;
                }
                if (volumes.Root.Elements().Any(v => string.Equals((string)v.Attribute("Caption"), mountPoint, StringComparison.OrdinalIgnoreCase)))
                {
                    return ERROR_DIR_NOT_EMPTY;
                }
                volume.SetAttributeValue("Caption", mountPoint);
                if (mountPoint.Length <= 3 && mountPoint[1] == ':')
                {
                    string letter = mountPoint.Substring(0, 2).ToUpperInvariant();
                    volume.SetAttributeValue("DriveLetter", letter);
                    XDocument partitions = Load("Win32_DiskPartition");
                    XElement partition = partitions.Root.Elements().FirstOrDefault(e => (string)e.Attribute("DiskIndex") == index);
                    string diskPath = "Win32_LogicalDisk.DeviceID=\"" + letter + "\"";
                    XDocument logical = Load("Win32_LogicalDisk");
                    logical.Root.Add(new XElement("Instance", new XAttribute("DeviceID", letter), new XAttribute("DiskIndex", index), new XAttribute("__RELPATH", diskPath)));
                    Save(logical, "Win32_LogicalDisk");
                    if (partition != null)
                    {
                        XDocument links = Load("Win32_LogicalDiskToPartition");
                        links.Root.Add(new XElement("Instance", new XAttribute("Antecedent", (string)partition.Attribute("__RELPATH")),
                            new XAttribute("Dependent", diskPath), new XAttribute("DiskIndex", index)));
                        Save(links, "Win32_LogicalDiskToPartition");
                    }
                }
                Save(volumes, "Win32_Volume");
                return ERROR_SUCCESS;
            }
        }

        /// <summary>Removes the mount point of the disk's volume (the volume keeps its GUID path).</summary>
        public static uint MDeleteMountPoint(string deviceName, string mountPoint)
        {
            LogUtility.WriteVerbose("calling DiskServicesWrapper::MDeleteMountPoint({0}, {1})", deviceName, mountPoint);
            lock (sync)
            {
                return Unmount(deviceName, mountPoint) ? ERROR_SUCCESS : ERROR_FILE_NOT_FOUND;
            }
        }

        /// <summary>Dismounts the volume and removes the mount point: nonzero when it was dismounted.</summary>
        public static uint MDismount(string deviceName, string mountPoint)
        {
            LogUtility.WriteVerbose("calling DiskServicesWrapper::MDismount({0}, {1})", deviceName, mountPoint);
            lock (sync)
            {
                return Unmount(deviceName, mountPoint) ? 1u : 0u;
            }
        }

        private static bool Unmount(string deviceName, string mountPoint)
        {
            string index = DiskIndex(deviceName);
            XDocument volumes = Load("Win32_Volume");
            XElement volume = VolumeOfDisk(volumes, index);
            string trimmed = (mountPoint ?? string.Empty).TrimEnd('\\');
            if (volume == null || !string.Equals(((string)volume.Attribute("Caption")).TrimEnd('\\'), trimmed, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            volume.SetAttributeValue("Caption", (string)volume.Attribute("DeviceID"));
            volume.SetAttributeValue("DriveLetter", "");
            Save(volumes, "Win32_Volume");
            foreach (string className in new[] { "Win32_LogicalDisk", "Win32_LogicalDiskToPartition" })
            {
                XDocument doc = Load(className);
                doc.Root.Elements().Where(e => (string)e.Attribute("DiskIndex") == index).Remove();
                Save(doc, className);
            }
            return true;
        }
    }
}
