// Stand-in for the native storage service: virtual disks (LUNs on the storage systems, connected to this host as
// drives and mount points), their igroup mappings and the iSCSI sessions connecting them. Each storage-system volume
// holds VolumeSize bytes; its free space is what its disks leave.
using System;
using System.Collections.Generic;
using System.Linq;
using SDManagedInterfaces;

namespace SDStorageService
{
    public partial class StorageService
    {
        class Disk
        {
            public VDInfo Info;
            public bool Connected;
            public readonly List<string> IGroups = new List<string>();
        }

        readonly List<Disk> disks = new List<Disk>();
        int nextDiskId = 1;

        /// <summary>The iSCSI node name of this host's initiator.</summary>
        public string InitiatorName => "iqn.1991-05.com.microsoft:" + HostName.ToLowerInvariant();

        /// <summary>"/vol/vol1/lun1" lies in volume "/vol/vol1"; anything else is not a LUN path.</summary>
        static string VolumeOf(string filerpath)
        {
            string[] parts = (filerpath ?? "").Split('/');
            if (parts.Length < 4 || parts[0] != "" || parts[1] != "vol" || parts.Skip(2).Any(string.IsNullOrEmpty))
                throw Fail(E_INVALIDARG, "'" + filerpath + "' is not a LUN path (/vol/<volume>/<lun>)");
            return "/vol/" + parts[2];
        }

        Disk FindDisk(string filername, string filerpath)
        {
            Disk disk = disks.FirstOrDefault(d => string.Equals(d.Info.szFilerName, filername, StringComparison.OrdinalIgnoreCase) && d.Info.szFilerDiskPath == filerpath);
            if (disk == null)
                throw Fail(E_NOTFOUND, "There is no virtual disk " + filername + ":" + filerpath);
            return disk;
        }

        Disk FindMounted(string mountPoint)
        {
            Disk disk = disks.FirstOrDefault(d => d.Connected && d.Info.MountInfoBuffer.Any(m => MountKey(m.szMountPoint) == MountKey(mountPoint)));
            if (disk == null)
                throw Fail(E_NOTFOUND, "No virtual disk is connected at " + mountPoint);
            return disk;
        }

        /// <summary>"E", "E:" and "e:\" name one drive.</summary>
        static string MountKey(string mountPoint)
        {
            return (mountPoint ?? "").TrimEnd('\\', ':').ToUpperInvariant();
        }

        void RequireFree(string drive)
        {
            if (disks.Any(d => d.Connected && d.Info.MountInfoBuffer.Any(m => MountKey(m.szMountPoint) == MountKey(drive))))
                throw Fail(E_INVALIDARG, "The drive " + drive + " is in use");
        }

        void Mount(Disk disk, string drive)
        {
            if (string.IsNullOrEmpty(drive))
                throw Fail(E_INVALIDARG, "No drive letter or mount point given");
            RequireFree(drive);
            disk.Info.MountInfoBuffer = new List<MountInfo> { new MountInfo { szMountPoint = drive } };
            disk.Info.szMountPoints = drive;
            disk.Info.szVolumeName = @"\\?\Volume{" + Guid.NewGuid() + @"}\";   // the host's volume name, one of its own
            disk.Connected = true;
            EnsureSession(disk.Info.szFilerName);
        }

        /// <summary>Maps the disk to the igroups given, or (automatic igroup management) to this host's own igroup.</summary>
        void Map(Disk disk, bool manual, List<IGroupInformation> igroups)
        {
            string filer = disk.Info.szFilerName;
            if (!manual || igroups == null || igroups.Count == 0)
            {
                string name = "viaRPC." + InitiatorName;
                if (!IGroupsOf(filer).Any(g => g.szName == name))
                    IGroupsOf(filer).Add(new IGroupInformation
                    {
                        szName = name, szMSCSNodeName = HostName, eOsType = M_EOSType.eOSTypeWindows,
                        eIGroupType = M_EInitiatorGroupType.eInitiatorGroupTypeISCSI,
                        initiatorsArr = new List<InitiatorInformation> { new InitiatorInformation { szName = InitiatorName } }
                    });
                igroups = new List<IGroupInformation> { new IGroupInformation { szName = name } };
            }
            foreach (IGroupInformation igroup in igroups)
            {
                if (!IGroupsOf(filer).Any(g => g.szName == igroup.szName))
                    throw Fail(E_NOTFOUND, "There is no igroup " + igroup.szName + " on " + filer);
                if (!disk.IGroups.Contains(igroup.szName))
                    disk.IGroups.Add(igroup.szName);
            }
        }

        public void EnumVirtualDisks(out List<VDInfo> pBuffer)
        {
            lock (this) pBuffer = disks.Where(d => d.Connected).Select(d => d.Info).ToList();
        }

        public void CanCreateVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, ref VDCreateInfo pCreateInfo)
        {
            lock (this)
            {
                RequireStorageSystem(filername);
                string volume = VolumeOf(filerpath);
                if (disks.Any(d => string.Equals(d.Info.szFilerName, filername, StringComparison.OrdinalIgnoreCase) && d.Info.szFilerDiskPath == filerpath))
                    throw Fail(E_INVALIDARG, "The virtual disk " + filername + ":" + filerpath + " exists");
                ulong free = FreeSpace(filername, volume);
                pCreateInfo = new VDCreateInfo { szVolName = volume, uiMinDiskSize = MinDiskSize, uiMaxSnapDiskSize = free, uiMaxNoSnapDiskSize = free, bIsGPTPartitionSupported = true, bSpaceReserved = true };
            }
        }

        const ulong MinDiskSize = 32UL << 20;
        const ulong VolumeSize = 64UL << 30;

        /// <summary>What the disks in a storage-system volume leave of its VolumeSize bytes.</summary>
        ulong FreeSpace(string filername, string volume)
        {
            return VolumeSize - (ulong)disks.Where(d => string.Equals(d.Info.szFilerName, filername, StringComparison.OrdinalIgnoreCase) && VolumeOf(d.Info.szFilerDiskPath) == volume).Sum(d => (decimal)d.Info.uiDiskSize);
        }

        public void CreateVirtualDisk(VDCreateParam pCreateParam, out VDInfo vdInfo)
        {
            lock (this)
            {
                VDCreateInfo createInfo = null;
                CanCreateVirtualDiskUsingFilerNameAndPath(pCreateParam.filername, pCreateParam.filerpath, ref createInfo);
                if (pCreateParam.uiDskSize < MinDiskSize)
                    throw Fail(E_INVALIDARG, "A virtual disk needs at least " + MinDiskSize + " bytes");
                if (pCreateParam.uiDskSize > createInfo.uiMaxNoSnapDiskSize)
                    throw Fail(E_INVALIDARG, "The volume " + createInfo.szVolName + " has " + createInfo.uiMaxNoSnapDiskSize + " bytes free");
                Disk disk = new Disk
                {
                    Info = new VDInfo
                    {
                        eVirtualDiskType = M_EVirtualDiskType.eVirtualDiskType_LUN, szFilerName = pCreateParam.filername,
                        szFilerDiskPath = pCreateParam.filerpath,
                        szDiskSerialNum = Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant(),
                        uiDiskSize = pCreateParam.uiDskSize, bShared = pCreateParam.bShared, DiskID = nextDiskId++,
                        szLunDescription = pCreateParam.szLunDescription, bSpaceReservation = pCreateParam.bSpaceReservation,
                        MountInfoBuffer = new List<MountInfo>(), IpAddressBuffer = new List<FilerIPAddress>(), bInitialized = true
                    }
                };
                Map(disk, pCreateParam.bManualIGroupMgmt, pCreateParam.pIGroupsArr);
                Mount(disk, pCreateParam.szDrvLet);
                disks.Add(disk);
                vdInfo = disk.Info;
            }
        }

        public void CanConnectVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, ref VDConnectInfo pConnectInfo)
        {
            lock (this)
            {
                Disk disk = FindDisk(filername, filerpath);
                if (disk.Connected)
                    throw Fail(E_INVALIDARG, "The virtual disk " + filername + ":" + filerpath + " is connected");
                pConnectInfo = new VDConnectInfo { uiDskSize = disk.Info.uiDiskSize, szVolName = VolumeOf(disk.Info.szFilerDiskPath), bReserved = disk.Info.bSpaceReservation };
            }
        }

        public void ConnectVirtualDisk(VDConnectParam pConnectParam, out VDInfo vdInfo)
        {
            lock (this)
            {
                Disk disk = FindDisk(pConnectParam.filername, pConnectParam.filerpath);
                if (disk.Connected)
                    throw Fail(E_INVALIDARG, "The virtual disk " + pConnectParam.filername + ":" + pConnectParam.filerpath + " is connected");
                Map(disk, pConnectParam.bManualIGroupMgmt, pConnectParam.pIGroupsArr);
                Mount(disk, pConnectParam.szDrvLet);
                vdInfo = disk.Info;
            }
        }

        public void ConnectVirtualDisk(VDConnectParam pConnectParam, bool bIgnoreCloneLicense, bool bFlrMount, out VDInfo vdInfo)
        {
            ConnectVirtualDisk(pConnectParam, out vdInfo);
        }

        public void DeleteConnectionToVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, bool manageConnections)
        {
            lock (this)
            {
                Disk disk = FindDisk(filername, filerpath);
                if (!disk.Connected)
                    throw Fail(E_INVALIDARG, "The virtual disk " + filername + ":" + filerpath + " is not connected");
                disk.Connected = false;
                disk.Info.MountInfoBuffer = new List<MountInfo>();
                disk.Info.szMountPoints = null;
            }
        }

        public void ForceDeleteConnectionToVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, bool manageConnections)
        {
            DeleteConnectionToVirtualDiskUsingFilerNameAndPath(filername, filerpath, manageConnections);
        }

        public void DeleteVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, bool manageConnections)
        {
            lock (this) disks.Remove(FindDisk(filername, filerpath));
        }

        public void CanExpandVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, out VDExpandInfo pExpandInfo)
        {
            lock (this)
            {
                Disk disk = FindDisk(filername, filerpath);
                ulong free = FreeSpace(filername, VolumeOf(filerpath));
                pExpandInfo = new VDExpandInfo { uiDiskSize = disk.Info.uiDiskSize, bShared = disk.Info.bShared, bSpaceReserved = disk.Info.bSpaceReservation, uiMinExpSize = MinExpandSize, uiMaxSnapExpSize = free, uiMaxNoSnapExpSize = free };
            }
        }

        const ulong MinExpandSize = 1UL << 20;

        /// <summary>Grows a connected disk by uiDskExpSize bytes, at most its volume's free space.</summary>
        public void ExpandVirtualDisk(VDExpandParam pExpandParam, out VDInfo pVDInfo)
        {
            lock (this)
            {
                Disk disk = FindDisk(pExpandParam.filername, pExpandParam.filerpath);
                if (!disk.Connected)
                    throw Fail(E_INVALIDARG, "The virtual disk " + pExpandParam.filername + ":" + pExpandParam.filerpath + " is not connected");
                if (pExpandParam.uiDskExpSize == 0)
                    throw Fail(E_INVALIDARG, "The expansion size is 0");
                ulong free = FreeSpace(pExpandParam.filername, VolumeOf(pExpandParam.filerpath));
                if (pExpandParam.uiDskExpSize > free)
                    throw Fail(E_INVALIDARG, "The volume " + VolumeOf(pExpandParam.filerpath) + " has " + free + " bytes free");
                disk.Info.uiDiskSize += pExpandParam.uiDskExpSize;
                pVDInfo = disk.Info;
            }
        }

        /// <summary>
        /// Gives a connected disk (by its host volume name) a mount point: a drive letter replaces the volume's drive
        /// letter (a volume has one; it comes first), a folder path is added. A drive or path that a disk holds is in use.
        /// </summary>
        public void AddVolumeMountPoint(string szVolumeName, string szNewMountPoint, bool bCreateFolder)
        {
            lock (this)
            {
                Disk disk = FindConnected(szVolumeName);
                if (string.IsNullOrEmpty(szNewMountPoint))
                    throw Fail(E_INVALIDARG, "No drive letter or mount point given");
                RequireFree(szNewMountPoint);
                bool letter = MountKey(szNewMountPoint).Length == 1;
                List<MountInfo> mounts = disk.Info.MountInfoBuffer;
                mounts.RemoveAll(m => letter && MountKey(m.szMountPoint).Length == 1);
                mounts.Insert(letter ? 0 : mounts.Count, new MountInfo { szMountPoint = szNewMountPoint });
            }
        }

        public void RemoveVolumeMountPoint(string szVolumeName, string szVolumeMountPoint)
        {
            lock (this)
            {
                Disk disk = FindConnected(szVolumeName);
                if (disk.Info.MountInfoBuffer.RemoveAll(m => MountKey(m.szMountPoint) == MountKey(szVolumeMountPoint)) == 0)
                    throw Fail(E_NOTFOUND, szVolumeMountPoint + " is no mount point of " + szVolumeName);
            }
        }

        public void GetLunDescription(string szFilerName, string szFilerPath, out string szDescription)
        {
            lock (this) szDescription = FindDisk(szFilerName, szFilerPath).Info.szLunDescription;
        }

        public void SetLunDescription(string szFilerName, string szFilerPath, ref string szDescription)
        {
            lock (this) FindDisk(szFilerName, szFilerPath).Info.szLunDescription = szDescription;
        }

        public void GetVirtualDiskSystemInfo(bool bInternalCall, out VDSysInfoBuffer pBuffer)
        {
            lock (this)
                pBuffer = new VDSysInfoBuffer
                {
                    ulNumNodes = 1, szHostName = HostName, szDomainName = "", szVersionString = ServiceVersion.ToString(),
                    Buffer = new List<VDSysInfo> { new VDSysInfo { szNodeName = HostName, dwDrives = (uint)disks.Count(d => d.Connected), DriverPropBuffer = new List<VDDriverProp> { IscsiDriver() } } },
                    ClusterGroupInfoBuffer = new List<ClusterGroup>()
                };
        }

        public void GetVirtualDiskSystemInfo3(bool bInternalCall, out VDSysInfoBuffer pBuffer)
        {
            GetVirtualDiskSystemInfo(bInternalCall, out pBuffer);
        }

        public static readonly Version ServiceVersion = typeof(StorageService).Assembly.GetName().Version;

        public void GetSnapDriveServiceVersion(out uint nver)
        {
            nver = (uint)ServiceVersion.Major;
        }
    }
}
