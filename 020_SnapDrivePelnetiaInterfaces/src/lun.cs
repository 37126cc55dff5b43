/*
 * Extends the base LUN description with volume, qtree and snapshot location, system revision,
 * serial and model, stream sizes, HA partner state, and iSCSI and FCP target details.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class Lun : LunBaseType
    {
        //The volume in which the LUN exists.
        public string Volume { get; set; }
        public string QTree { get; set; }
        public string Snapshot { get; set; }

        public string OntapRevision { get; set; }
        public string SystemSerial { get; set; }
        public string SystemModel { get; set; }

        /// <summary>
        /// The three stream sizes are signed 64-bit values, unlike the base Size, which is
        /// unsigned.
        /// </summary>
        public long MainStreamSize { get; set; }
        public long PrefixStreamSize { get; set; }
        public long SuffixStreamSize { get; set; }

        public bool HaEnabled { get; set; }
        public bool HaIcConnected { get; set; }
        public string PartnerName { get; set; }

        public int IscsiTargetPortalGroupTag { get; set; }
        public int IscsiTargetPort { get; set; }
        public string IscsiTargetIp { get; set; }
        public string IscsiTargetNodeName { get; set; }
        public string IscsiTargetAdapter { get; set; }

        public string FcpTargetNodeName { get; set; }
        public string FcpTargetPortName { get; set; }
        public string FcpTargetAdapter { get; set; }
        public string FcpTargetAdapterDescription { get; set; }
        public int FcpTargetQueueDepth { get; set; }

     
        public Lun()
        { }

        /// <summary>
        /// Copies every base field one by one, so a Lun can be built from a plain LunBaseType; the
        /// added fields stay at their defaults. IpAddresses is assigned by reference, so both
        /// objects share one list. A null argument throws NullReferenceException.
        /// </summary>
        public Lun(LunBaseType lunBase)
        {
            FilerName = lunBase.FilerName;
            IpAddresses = lunBase.IpAddresses;
            LunPath = lunBase.LunPath;
            IGroupName = lunBase.IGroupName;
            IGroupType = lunBase.IGroupType;
            LunOsType = lunBase.LunOsType;
            Status = lunBase.Status;
            SerialNumber = lunBase.SerialNumber;
            Size = lunBase.Size;
            uuid = lunBase.uuid;
        }
    }
}
