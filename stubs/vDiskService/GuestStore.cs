// Stand-in for the storage vendor's vDisk v1 service (see Program.cs): the guest side of attaching a disk.
// When a clone is attached to or detached from the guest, the guest's WMI store (the folder the WMI stand-in
// reads, class files under root/cimv2) gains or loses the disk, its partition and its volume, as a bus rescan
// in the guest would show them. Every instance of the disk carries its index (DiskIndex), which is how they
// are found again.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace vDiskService
{
    public class GuestStore
    {
        private readonly string folder;

        public GuestStore(string wmiStore)
        {
            folder = Path.Combine(wmiStore, "root", "cimv2");
        }

        public void AddDisk(int index, string scsiAddress, string serialNumber, Guid volume)
        {
            string[] scsi = scsiAddress.Split(':');
            string drive = @"\\.\PHYSICALDRIVE" + index;
            string partition = "Disk #" + index + ", Partition #0";
            string volumeId = @"\\?\Volume{" + volume + @"}\";
            string drivePath = RelPath("Win32_DiskDrive", drive);
            string partitionPath = RelPath("Win32_DiskPartition", partition);
            Add("Win32_DiskDrive", new XAttribute("DeviceID", drive), new XAttribute("Index", index),
                new XAttribute("SCSIPort", scsi[0]), new XAttribute("SCSITargetId", scsi[1]), new XAttribute("SCSIBus", scsi[2]),
                new XAttribute("SCSILogicalUnit", scsi[3]), new XAttribute("SerialNumber", serialNumber.Replace("-", "")),
                new XAttribute("DiskIndex", index), new XAttribute("__RELPATH", drivePath));
            Add("Win32_DiskPartition", new XAttribute("DeviceID", partition), new XAttribute("DiskIndex", index),
                new XAttribute("Index", 0), new XAttribute("__RELPATH", partitionPath));
            Add("Win32_DiskDriveToDiskPartition", new XAttribute("Antecedent", drivePath), new XAttribute("Dependent", partitionPath),
                new XAttribute("DiskIndex", index));
            Add("Win32_Volume", new XAttribute("DeviceID", volumeId), new XAttribute("Caption", volumeId), new XAttribute("DriveLetter", ""),
                new XAttribute("DiskIndex", index), new XAttribute("__RELPATH", RelPath("Win32_Volume", volumeId)));
        }

        /// <summary>Removes every instance that belongs to the disk with this index.</summary>
        public void RemoveDisk(int index)
        {
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                XDocument doc = XDocument.Load(file);
                var gone = doc.Root.Elements().Where(e => (string)e.Attribute("DiskIndex") == index.ToString()).ToList();
                if (gone.Count > 0)
                {
                    gone.ForEach(e => e.Remove());
                    Save(doc, file);
                }
            }
        }

        private static string RelPath(string className, string key)
        {
            return className + ".DeviceID=\"" + key.Replace(@"\", @"\\") + "\"";
        }

        private void Add(string className, params object[] attributes)
        {
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, className + ".xml");
            XDocument doc = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("Instances"));
            doc.Root.Add(new XElement("Instance", attributes));
            Save(doc, file);
        }

        private static void Save(XDocument doc, string file)
        {
            string temp = file + ".tmp";
            doc.Save(temp);
            File.Copy(temp, file, true);
            File.Delete(temp);
        }
    }
}
