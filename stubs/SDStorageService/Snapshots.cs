// Stand-in for the native storage service: snapshots of the storage-system volumes that hold this host's disks.
// A snapshot keeps the sizes of the volume's virtual disks, which a restore puts back. A disk is named by its drive
// (mount point) or by its host volume name (VDInfo.szVolumeName, as the snap-in passes it).
using System;
using System.Collections.Generic;
using System.Linq;
using SDManagedInterfaces;

namespace SDStorageService
{
    public partial class StorageService
    {
        class Snapshot
        {
            public string Name;
            public DateTime Created;
            public Dictionary<string, ulong> DiskSizes;
        }

        /// <summary>Snapshots per storage-system volume ("filer:/vol/volume").</summary>
        readonly Dictionary<string, List<Snapshot>> snapshots = new Dictionary<string, List<Snapshot>>(StringComparer.OrdinalIgnoreCase);

        List<Snapshot> SnapshotsOf(Disk disk)
        {
            string key = disk.Info.szFilerName + ":" + VolumeOf(disk.Info.szFilerDiskPath);
            List<Snapshot> list;
            if (!snapshots.TryGetValue(key, out list))
                snapshots.Add(key, list = new List<Snapshot>());
            return list;
        }

        IEnumerable<Disk> VolumeDisks(Disk disk)
        {
            return disks.Where(d => string.Equals(d.Info.szFilerName, disk.Info.szFilerName, StringComparison.OrdinalIgnoreCase) && VolumeOf(d.Info.szFilerDiskPath) == VolumeOf(disk.Info.szFilerDiskPath));
        }

        Snapshot FindSnapshot(Disk disk, string name)
        {
            Snapshot snapshot = SnapshotsOf(disk).FirstOrDefault(s => s.Name == name);
            if (snapshot == null)
                throw Fail(E_NOTFOUND, "There is no snapshot " + name + " of " + disk.Info.szFilerName + ":" + VolumeOf(disk.Info.szFilerDiskPath));
            return snapshot;
        }

        /// <summary>The connected disk with this host volume name, else the one mounted there.</summary>
        Disk FindConnected(string drive)
        {
            return disks.FirstOrDefault(d => d.Connected && string.Equals(d.Info.szVolumeName, drive, StringComparison.OrdinalIgnoreCase)) ?? FindMounted(drive);
        }

        /// <summary>One snapshot of the volume behind each drive given; every drive must hold a connected disk.</summary>
        public void CreateSnapShot(SnapShotDriveInput pDriveInfo, string strSnapName, bool bInitiateSnapMirrorUpdate)
        {
            lock (this)
            {
                if (string.IsNullOrEmpty(strSnapName))
                    throw Fail(E_INVALIDARG, "No snapshot name given");
                List<Disk> targets = pDriveInfo.pDriveInfo.Select(d => FindConnected(d.wszVLD)).ToList();
                foreach (Disk disk in targets)
                    if (SnapshotsOf(disk).Any(s => s.Name == strSnapName))
                        throw Fail(E_INVALIDARG, "The snapshot " + strSnapName + " of " + disk.Info.szFilerName + ":" + VolumeOf(disk.Info.szFilerDiskPath) + " exists");
                foreach (Disk disk in targets.Distinct())
                {
                    if (SnapshotsOf(disk).Any(s => s.Name == strSnapName))
                        continue;
                    SnapshotsOf(disk).Add(new Snapshot
                    {
                        Name = strSnapName, Created = DateTime.Now,
                        DiskSizes = VolumeDisks(disk).ToDictionary(d => d.Info.szFilerDiskPath, d => d.Info.uiDiskSize)
                    });
                }
                foreach (SnapShotDriveInfo drive in pDriveInfo.pDriveInfo)
                    drive.bSnapshotOK = true;
            }
        }

        /// <summary>The snapshots of the volume behind a drive; blocks are 4 KiB, counted over the volume's disks.</summary>
        public void EnumSnapShot2(string strVolPathName, out List<SnapSVCStat3> Buffer, out ulong BlocksUsed, out ulong BlocksTotal, out ulong BlocksReserved)
        {
            lock (this)
            {
                Disk disk = FindConnected(strVolPathName);
                Buffer = SnapshotsOf(disk).Select(s =>
                {
                    long time = s.Created.ToFileTime();
                    return new SnapSVCStat3
                    {
                        snapName = s.Name, strDateTime = s.Created.ToString("s"), eTypeOfSnapShot = M_ESnapShotType.eConsistentSnapShot,
                        strPercentUsed = "0%", strPercentTotal = "0%",   // no block changes since (the stand-in keeps no data)
                        modTime = new M_OLD_LARGE_INTEGER { LowPart = (uint)time, HighPart = (int)(time >> 32) }
                    };
                }).ToList();
                BlocksTotal = (ulong)VolumeDisks(disk).Sum(d => (decimal)d.Info.uiDiskSize) / 4096;
                BlocksUsed = BlocksTotal;
                BlocksReserved = 0;
            }
        }

        /// <summary>No vault here: no volume holds SnapVault secondary snapshots, so the list is empty.</summary>
        public void EnumSnapvaultSecondarySnapShot(string strVolPathName, out List<SnapSVCStat3> pSnapList, out ulong BlocksUsed, out ulong BlocksTotal, out ulong BlocksReserved)
        {
            pSnapList = new List<SnapSVCStat3>();
            BlocksUsed = BlocksTotal = BlocksReserved = 0;
        }

        public void DeleteSnapShot(string strVolPathName, string strSnapName, out bool bIsQueued)
        {
            lock (this)
            {
                Disk disk = FindConnected(strVolPathName);
                SnapshotsOf(disk).Remove(FindSnapshot(disk, strSnapName));
                bIsQueued = false;
            }
        }

        public void RenameSnapShot(string strVolPathName, string strOldSnapName, string strNewSnapName)
        {
            lock (this)
            {
                Disk disk = FindConnected(strVolPathName);
                Snapshot snapshot = FindSnapshot(disk, strOldSnapName);
                if (SnapshotsOf(disk).Any(s => s.Name == strNewSnapName))
                    throw Fail(E_INVALIDARG, "The snapshot " + strNewSnapName + " exists");
                snapshot.Name = strNewSnapName;
            }
        }

        /// <summary>Puts back the sizes the volume's disks had when the snapshot was made.</summary>
        public void RestoreSnapShot(string strVolPathName, string strSnapName, M_ERESTORETYPE eRestoreType)
        {
            lock (this)
            {
                Disk disk = FindConnected(strVolPathName);
                Snapshot snapshot = FindSnapshot(disk, strSnapName);
                foreach (Disk d in VolumeDisks(disk))
                {
                    ulong size;
                    if (snapshot.DiskSizes.TryGetValue(d.Info.szFilerDiskPath, out size))
                        d.Info.uiDiskSize = size;
                }
            }
        }
    }
}
