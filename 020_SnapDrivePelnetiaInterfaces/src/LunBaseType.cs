using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// LUN fields shared by Lun and copied by its conversion constructor.
    /// </summary>
    public class LunBaseType
    {
        /// <summary>
        /// Full path of the target storage (e.g., filer system) whereon the LUN exists.
        /// </summary>
        public string FilerName { get; set; }

        /// <summary>
        /// List of IP addresses for the target filer
        /// </summary>
        public IList<string> IpAddresses { get; set; }

        /// <summary>
        /// The LUN path.
        /// </summary>
        public string LunPath { get; set; }

        /// <summary>
        /// The name of the initiator group to which the LUN has been mapped.
        /// </summary>
        public string IGroupName { get; set; }

        /// <summary>
        /// The type of initiator group to which the LUN has been mapped (FCP or iSCSI).
        /// </summary>
        public string IGroupType { get; set; }

        /// <summary>
        /// The operating system of the host (e.g., windows_2008) to which the LUN is mapped.
        /// </summary>
        public string LunOsType { get; set; }

        /// <summary>
        /// Online status of the LUN (LUN online state: 0 – unknown, 1 – online, 2 – offline).
        /// </summary>
        public LunStatus Status { get; set; }

        /// <summary>
        /// The hard disk serial number of the LUN.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// The size of the LUN (in bytes).
        /// </summary>
        public ulong Size { get; set; }

        /// <summary>
        /// Lower-case name kept as is; it is copied across in the Lun constructor.
        /// </summary>
        public string uuid { get; set; }
    }
}
