using System;
using System.IO;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    /// <summary>Captions of the snap-in's message boxes.</summary>
    public static class GlobalConstants
    {
        public const string SnapDriveCaption = "SnapDrive";
        public const string DiskCaption = "Disks";
        public const string SnapshotCaption = "Snapshots";
        public const string iSCSICaption = "iSCSI Management";
        public const string InitiatorsCaption = "Initiators Management";
    }

    /// <summary>The help file beside the snap-in and its topics.</summary>
    public static class HelpConstants
    {
        public const string IDS_MAIN_TOPIC = "main.htm";
        public const string IDS_VLD_BASE_TOPIC = "disks.htm";
        public const string IDS_CREATE_VLD_TOPIC = "create_disk.htm";
        public const string IDS_SNAPSHOT_BASE_TOPIC = "snapshots.htm";
        public const string IDS_ISCSI_BASE_TOPIC = "iscsi.htm";
        public const string IDS_MANAGE_ISCSI_TOPIC = "manage_iscsi.htm";
        public const string IDS_MULTI_SNAPDRIVES_TOPIC = "multiple_instances.htm";
        public const string IDS_NOTIFICATION_VLD_TOPIC = "notification.htm";
        public const string IDS_STORAGE_SYSTEM_MGMT = "storage_systems.htm";

        public static string GetHelpPathName()
        {
            return Path.Combine(Path.GetDirectoryName(typeof(HelpConstants).Assembly.Location), "SnapDrive.chm");
        }
    }

    /// <summary>Row labels of the disk details grid and the disk view's status texts.</summary>
    public static class VirtualDiskConstants
    {
        public const string FilerName = "Storage System";
        public const string FilerDiskPath = "Storage System Path";
        public const string DiskSize = "Disk Size";
        public const string DiskType = "Disk Type";
        public const string DiskSerialNo = "Disk Serial Number";
        public const string BackedBySnapPath = "Backed by Snapshot";
        public const string SnapMirrorStatus = "SnapMirror Status";
        public const string RestoreStatus = "Restore Status";
        public const string PartitionType = "Partition Type";
        public const string VolumeMountPoint = "Volume Mount Points";
        public const string LunDescription = "LUN Description";
        public const string LastModifiedTimeString = "Last refreshed:";
        public const string RefreshString = "Refreshing...";
    }

    /// <summary>Column names of the snapshot grids.</summary>
    public static class SnapShotConstants
    {
        public const string DiskSnapShotName = "Name";
        public const string Created = "Created";
        public const string PercentageUsed = "% Used";
        public const string PercentageTotal = "% Total";
        public const string SnapshotStatus = "Status";
    }

    /// <summary>Indexes into the console's small image strip for the iSCSI nodes and actions.</summary>
    public enum ImageResourcesIndex
    {
        IMG_ISCSI_CONN_MGMT = 68,
        IMG_ISCSI_ES_SMALL = 71
    }

    public static class DiskPartitionType
    {
        public static string ToString(M_ELUNPartitionStyle style)
        {
            switch (style)
            {
                case M_ELUNPartitionStyle.eMBRPartitionStyle: return "MBR";
                case M_ELUNPartitionStyle.eGPTPartitionStyle: return "GPT";
                case M_ELUNPartitionStyle.eRawPartitionStyle: return "RAW";
                default: return "Unknown";
            }
        }
    }
}

namespace SnapDriveSnapIn
{
    /// <summary>
    /// How many progress messages each disk or snapshot operation sends at most; an operation
    /// whose count reaches it is complete.
    /// </summary>
    public static class OperationCountMaximum
    {
        public const int MAX_OPERATIONS_FOR_CREATE = 6;
        public const int MAX_OPERATIONS_FOR_CONNECT = 5;
        public const int MAX_OPERATIONS_FOR_DELETE = 3;
        public const int MAX_OPERATIONS_FOR_DISCONNECT = 3;
        public const int MAX_OPERATIONS_FOR_FORCE_DISCONNECT = 3;
        public const int MAX_OPERATIONS_FOR_SNAP_CREATE = 2;
        public const int MAX_OPERATIONS_FOR_SNAP_RESTORE = 3;
    }

    /// <summary>The bits of SDConnectedISCITarget.info_specified_flags.</summary>
    [Flags]
    public enum SD_TARGET_INFO_SPECIFIED
    {
        SDTarget_INFO_SPECIFIED_SESSION_COUNT = 1,
        SDTarget_INFO_SPECIFIED_NODENAME = 2,
        SDTarget_INFO_SPECIFIED_PORTAL_TAGS = 4
    }

    /// <summary>The bits of an iSCSI session's info_specified_flags.</summary>
    [Flags]
    public enum SD_SESSION_INFO_SPECIFIED
    {
        SDSession_INFO_SPECIFIED_CONNECTIONS = 1
    }

    /// <summary>The bits of an iSCSI connection's info_specified_flags.</summary>
    [Flags]
    public enum SD_CONNECTION_INFO_SPECIFIED
    {
        SDConn_INFO_SPECIFIED_TARGET_PORTAL = 1
    }

    /// <summary>The text the snapshot grids show for a snapshot's consistency.</summary>
    public static class SnapShotStatus
    {
        public static string GetSnapShotStatus(SDManagedInterfaces.M_ESnapShotType type)
        {
            switch (type)
            {
                case SDManagedInterfaces.M_ESnapShotType.eConsistentSnapShot:
                case SDManagedInterfaces.M_ESnapShotType.eVLDConvertedConsistentSnapShot:
                    return "Consistent";
                case SDManagedInterfaces.M_ESnapShotType.eInconsistentSnapShot:
                case SDManagedInterfaces.M_ESnapShotType.eVLDConvertedInconsistentSnapShot:
                    return "Inconsistent";
                case SDManagedInterfaces.M_ESnapShotType.eDiskInSnapShotDoesNotExist:
                    return "Disk not in snapshot";
                default:
                    return "Inappropriate disk in snapshot";
            }
        }
    }
}

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Icon types of a disk beside 012's DiskIconTypeEnum. 012's VDInfo.GetIconType() has no type
    /// for a VSM disk, so no disk reports VSM_DISK; only the placeholder row (no VDInfo) is
    /// treated as one.
    /// </summary>
    public static class DiskImageType
    {
        public const int VSM_DISK = -1;
    }
}
