/*
 * Public static int fields that give icon indices for disk kinds: dedicated and clustered LUN and
 * VLD disks, their mirrored forms, disks in snapshots, and the SAN-boot and pass-through local
 * disks.
 */
namespace SDManagedInterfaces
{
    public class DiskIconConstants
    {
        /// <summary>
        /// The hex values 0x24 and 0x25 equal 36 and 37, which sit just below the mirrored LUN
        /// values 38 and 39. The 0x3e further down equals 62.
        /// </summary>
        public static int ICON_DEDICATED_LUN_DISK = 0x24;
        public static int ICON_DEDICATED_VLD_DISK = 2;
        public static int ICON_CLUSTERED_LUN_DISK = 0x25;
        public static int ICON_CLUSTERED_VLD_DISK = 9;
        //Mirror 
        public static int ICON_MIRRORED_DEDICATED_LUN_DISK = 38;
        public static int ICON_MIRRORED_DEDICATED_VLD_DISK = 12;
        public static int ICON_MIRRORED_CLUSTERED_LUN_DISK = 39;
        public static int ICON_MIRRORED_CLUSTERED_VLD_DISK = 14;
        //SnapShot
        public static int ICON_READ_WRITE_LUN_DISK_IN_SNAPSHOT = 40;
        public static int ICON_READ_WRITE_VLD_DISK_IN_SNAPSHOT = 16;
        public static int ICON_READ_ONLY_VLD_DISK_IN_SNAPSHOT = 18;
        public static int ICON_DISK_IN_SNAPSHOT = 41;
        //Local Disk
        public static int ICON_SAN_BOOT_DISK = 60;
        public static int ICON_PASS_THROUGH_DISK = 0x3e;
    }
}
