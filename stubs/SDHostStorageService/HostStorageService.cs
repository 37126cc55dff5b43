// Plain stand-in for the host's native disk and transport-protocol service (COM IVirtualDisk8 / ITransportProtocol2,
// a device this machine lacks). It answers from the state it holds: two disks, each a LUN of the storage controller
// (vserver svm1 of the cluster stand-in, stubs/NetAppCluster) with its Windows volume and mount points, and the
// transport-protocol (storage connection) settings of the legacy service: its default entry and one for svm1.
// Every call gets new objects built from that state.
using System;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Interfaces;

namespace SDHostStorageService
{
    public static class HostStorageService
    {
        static IEnumerable<VDInfo> Disks()
        {
            yield return Disk(1, "svm1", "/vol/vol_data/lun0", @"\\?\Volume{6a1c5e7e-0001-4c1e-9d3a-000000000001}\", 200UL << 30, @"E:\");
            yield return Disk(2, "svm1", "/vol/vol_logs/lun1", @"\\?\Volume{6a1c5e7e-0002-4c1e-9d3a-000000000002}\", 100UL << 30, @"F:\", @"E:\mnt\logs\");
        }

        static VDInfo Disk(int id, string filer, string lunPath, string volume, ulong size, params string[] mountPoints) => new VDInfo
        {
            virtualDiskType = SdEVirtualDiskType.eVirtualDiskType_LUN,
            DiskID = id,
            szFilerName = filer,
            szFilerDiskPath = lunPath,
            szUNCDiskPath = @"\\" + filer + lunPath.Replace('/', '\\'),
            szVolumeName = volume,
            szDeviceName = @"\\.\PHYSICALDRIVE" + id,
            szDiskSerialNum = "D0cPL" + id.ToString("D7"),
            Lun = (ushort)(id - 1),
            uiDiskSize = size,
            bSnapShot = false,
            bShared = false,
            bReadOnly = false,
            bSpaceReservation = true,
            bVolumeHasMountPoints = mountPoints.Length > 1,
            MountInfoBuffer = mountPoints.Select(m => new MountInfo { szMountPoint = m }).ToList(),
            IPAddressBuffer = new List<FilerIPAddress> { new FilerIPAddress { szIPAddress = "127.0.0.1" } },
        };

        /// <summary>The disks of the host (the state plays any host); FlexCloneLevel is filled when asked for.</summary>
        public static List<VDInfo> GetDisks(string host, bool withFlexCloneLevel)
        {
            return Disks().Select(disk =>
            {
                disk.FlexCloneLevel = withFlexCloneLevel ? 0 : (int?)null;
                return disk;
            }).ToList();
        }

        /// <summary>The storage connection settings of the legacy service, default entry first.</summary>
        public static List<SDConfigurationStorageConnectionSetting> GetTransportProtocols() => new List<SDConfigurationStorageConnectionSetting>
        {
            new SDConfigurationStorageConnectionSetting { DefaultSetting = true, UserName = "", Password = "" },
            new SDConfigurationStorageConnectionSetting { NetworkResourceId = new SDNetworkResourceId("svm1"), UserName = "admin", Password = "secret" },
        };
    }
}
