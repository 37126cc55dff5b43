/*
 * Wraps one virtual machine as IVirtualMachine. It exposes configuration, guest, runtime and
 * storage fields tagged with property paths, and caches performance data per counter for 20
 * seconds. It also builds the VM's snapshot list once, sizing each snapshot from the file layout.
 * Performance reads go through an EntityPerfCounterGuest created in the constructor. Each counter
 * family keeps a value dictionary and a timestamp dictionary, locked on the value dictionary.
 * Snapshot building walks the snapshot tree into a list ordered by id, then matches disk backings
 * and snapshot layouts against layoutEx file entries to fill sizes and file names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using VimApi;
using EvteTo.PerformanceCounters;
using AssetClasses = EvteTo.AssetClasses;
using log4net;

namespace EvteTo
{
    /// <summary>
    /// Class virtualMachine
    /// </summary>
    internal class VirtualMachine : BaseManagedObject, IVirtualMachine
    {
       //
        // PROPERTIES
        //

        #region properties
        #region generals

        //
        // General Properties

        [EsxProperty("name")]
        protected string _name;
        [EsxProperty("overallStatus")]
        protected Status _overallStatus;
        [EsxProperty("config.changeVersion")]
        private string _changeVersion;
        [EsxProperty("config.guestFullName")]
        private string _guestFullName;
        [EsxProperty("config.template")]
        private bool _IsTemplate;
        [EsxProperty("config.version")]
        private string _version;
        [EsxProperty("config.cpuAllocation.shares.shares")]
        private int _cpushares;
        [EsxProperty("config.cpuAllocation.reservation")]
        private long _cpureservation;
        [EsxProperty("config.cpuAllocation.limit")]
        private long _cpulimit;
        /// <summary>
        /// Memory size in megabytes, taken from the summary rather than the config.
        /// </summary>
        [EsxProperty("summary.config.memorySizeMB")]
        private int _memorySize;
        [EsxProperty("config.memoryAllocation.limit")]
        private long _memoryLimit;
        [EsxProperty("config.memoryAllocation.shares.shares")]
        private int _memoryShares;
        [EsxProperty("config.memoryAllocation.reservation")]
        private long _memoryReservation;
        [EsxProperty("summary.config.numCpu")]
        private int _numCpu;
        [EsxProperty("summary.config.numEthernetCards")]
        private int _numEthernetCards;
        [EsxProperty("summary.config.numVirtualDisks")]
        private int _numVirtualDisks;
        [EsxProperty("summary.config.vmPathName")]
        private string _vmPathName;
        [EsxProperty("summary.config.annotation")]
        private string _annotation;
        [EsxProperty("guestHeartbeatStatus")]
        private Status _heartbeatStatus;
        [EsxProperty("guest.guestState")]
        private string _guestState;
        /// <summary>
        /// Uses a dedicated attribute that yields IGuestNicInfo objects; it stays null when nothing
        /// is assigned, which NicMacs checks before looping.
        /// </summary>
        [EsxPropertyNicInfo("guest.net")]
        private IGuestNicInfo[] _guestNicInfo = null;
        [EsxPropertyDiskInfo("guest.disk")]
        private IGuestDiskInfo[] _guestDiskInfo = null;
        [EsxProperty("guest.ipAddress")]
        private string _ipAddress;
        [EsxProperty("guest.hostName")]
        private string _hostName;
        [EsxProperty("guest.toolsRunningStatus")]
        private string _toolsRunningStatus;
        [EsxProperty("guest.toolsVersionStatus")]
        private string _toolsVersionStatus;
        [EsxProperty("config.instanceUuid")]
        private string _instanceUuid;
        [EsxProperty("config.uuid")]
        private string _Uuid;
        [EsxProperty("summary.storage.committed")]
        private long _committed;
        [EsxProperty("summary.storage.uncommitted")]
        private long _uncommitted;
        /// <summary>
        /// The configured device list; GuestDiskShares reads it and returns 0 when it is null.
        /// </summary>
        [EsxProperty("config.hardware.device")]
        private VirtualDevice[] _virtualDevices;

        /// <summary>
        /// Runtime block read by Host, ConnectionState and PowerState; the last two fall back to
        /// fixed strings when reading it throws.
        /// </summary>
        [EsxProperty("runtime")]
        private VirtualMachineRuntimeInfo _runtimeInfo;

        [EsxPropertyGuestPerDatastore("storage.perDatastoreUsage")]
        private IGuestPerDatastore[] _guestPerDatastores;

        /// <summary>
        /// File layout whose file entries supply every size and file name that SetSnapshotFiles
        /// assigns; without it snapshots keep zero sizes.
        /// </summary>
        [EsxProperty("layoutEx")]
        private VirtualMachineFileLayoutEx _layoutEx;

        /// <summary>
        /// Root of the snapshot tree; null means GetSnapshots returns an empty array.
        /// </summary>
        [EsxProperty("snapshot")]
        private VirtualMachineSnapshotInfo _snapshotInfo;

        private ManagedObjectReference[] _snapshots;

        #endregion generals
        private HostSystem _Host =null;
        /// <summary>
        /// Stays null until the first GetSnapshots call builds it; it is read and written only
        /// while holding _SnapshotsLock.
        /// </summary>
        private List<ISnapshot> _Snapshots;
        /// <summary>
        /// Source of all performance data; the Get*Performance methods only add a 20-second cache
        /// in front of it.
        /// </summary>
        private EntityPerformanceCounter _perfCountersManager;
        private object _SnapshotsLock = new object();
        #endregion properties

        public VirtualMachine(ServiceInstance server, ManagedObjectReference vmMor)
            : base(server, vmMor)
        {
            // The manager receives this instance as well as the server and reference, so it is
            // created before any performance method can run.
            _perfCountersManager = new EntityPerfCounterGuest(server, vmMor, this);
            // Decodes URL escapes in the name, so a stored name like "web%2f01" becomes "web/01"
            // and '+' becomes a space.
            _name = HttpUtility.UrlDecode(_name);
        }

        public override string Name
        {
            get
            {
                return _name;
            }
            // The setter stores the value as given, without the URL decoding the constructor
            // applies.
            set
            {
                _name = value;
            }
        }

        public IHostSystem Host
        {
            get
            {
                // Looks the host up through the server on every read from the runtime host
                // reference; the result is not kept.
                return _Server.GetHost(_runtimeInfo.host);
            }
        }
        public IGuestPerDatastore[] GuestPerDatastore
        {
            get { return _guestPerDatastores; }
        }

        public Status OverallStatus
        {
            get { return _overallStatus; }
        }

        public string ConnectionState
        {
            get
            {
                // Any exception while reading the runtime state, including a missing runtime
                // block, gives "inaccessible" instead.
                try
                {
                    return _runtimeInfo.connectionState.ToString();
                }
                catch
                {
                }
                return "inaccessible";
            }
        }


        public string PowerState
        {
            get
            {
                // Same fallback as ConnectionState, here yielding "unknown".
                try
                {
                    return _runtimeInfo.powerState.ToString();
                }
                catch
                {
                }
                return "unknown";
            }
        }

        public bool IsOrphaned
        {
            get
            {
                // Compares strings, so when ConnectionState falls back to "inaccessible" the VM
                // counts as not orphaned.
                return (ConnectionState == VirtualMachineConnectionState.orphaned.ToString());
            }
        }

        public string InstanceUuid
        {
            get { return _instanceUuid; }
        }

        public string Uuid
        {
            get { return _Uuid; }
        }
        /// <summary>
        /// 'Provisioned Space' is defined as the 'Committed space + Uncommitted space'
        /// </summary>
        public long ProvisionedSpace
        {
            // For example, 10 GB committed plus 5 GB uncommitted gives 15 GB provisioned.
            get { return _committed + _uncommitted; }
        }

        public int CpuShares { get { return _cpushares; } }
        public long CpuReservation { get { return _cpureservation; } }
        public long CpuLimit { get { return _cpulimit; } }

        /// <summary>
        /// 'Used Space' is defined as the 'Committed Space' from underlying ESX device
        /// </summary>
        public long UsedSpace
        {
            get { return _committed; }
        }

        public Status GuestHeartbeatStatus
        {
            get { return _heartbeatStatus; }
        }

        public string GuestState
        {
            get { return _guestState; }
        }

        public string ToolsRunningStatus
        {
            get { return _toolsRunningStatus; }
        }

        public string ToolsInstallStatus
        {
            get { return _toolsVersionStatus; }
        }

        public string ChangeVersion
        {
            get { return _changeVersion; }
        }

        public string GuestOS
        {
            get { return _guestFullName; }
        }

        public bool IsTemplate
        {
            get { return _IsTemplate; }
        }

        public string Version
        {
            get { return _version; }
        }

        public int MemorySizeMB
        {
            get { return _memorySize; }
        }

        public long MemoryLimit { get { return _memoryLimit; } }
        public long MemoryReservation { get { return _memoryReservation; } }
        public int MemoryShares { get { return _memoryShares; } }

        public int NumCpu
        {
            get { return _numCpu; }
        }

        public int NumEthernetCards
        {
            get { return _numEthernetCards; }
        }

        public int NumVirtualDisks
        {
            get { return _numVirtualDisks; }
        }

        public string VmPathName
        {
            get { return _vmPathName; }
        }

        public string Annotation
        {
            get { return _annotation; }
        }

        /// <summary>
        /// Returns the same field as GuestHeartbeatStatus.
        /// </summary>
        public Status HeartbeatStatus
        {
            get { return _heartbeatStatus; }
        }

        public IDataStore[] GetDataStores()
        {
            return null;
        }

        public string IpAddress
        {
            get { return _ipAddress; }
        }

        public string HostName
        {
            get { return _hostName; }
        }

        /// <summary>
        /// Gets Virtual machine NIC MAC address.
        /// </summary>
        /// <remarks>
        /// Can return more than one mac address which are comma delimited. 
        /// </remarks>
        public string NicMacs
        {
            get
            {
                // Two NICs with MACs "aa" and "bb" build "aa,bb," and the trailing comma is cut to
                // "aa,bb"; a null or empty NIC array returns "".
                string sResult = "";

                if (_guestNicInfo != null)
                {
                    StringBuilder sb = new StringBuilder();

                    foreach (IGuestNicInfo ni in _guestNicInfo)
                    {
                        sb.Append(ni.MacAddress);
                        sb.Append(",");
                    }

                    sResult = sb.ToString();

                    if (sResult.Length > 0)
                        sResult = sResult.Substring(0, sResult.Length - 1);
                }

                return sResult;
            }
        }


        public IGuestDiskInfo[] GuestDiskInfo
        {
            get { return _guestDiskInfo; }
        }

        /// <summary>
        /// Returns config.uuid, the same value as Uuid, not InstanceUuid.
        /// </summary>
        public override string UUID
        {
            get { return _Uuid; }
        }


        /// <summary>
        /// Per-counter cache of the last fetched data; the matching timestamp dictionary records
        /// when each entry was fetched.
        /// </summary>
        private Dictionary<EnumPerfCpu, PerformanceData[]> m_CpuPerformance = new Dictionary<EnumPerfCpu, PerformanceData[]>();
        private Dictionary<EnumPerfCpu, DateTime> m_CpuPerformanceDate = new Dictionary<EnumPerfCpu, DateTime>();
        public PerformanceData[] GetCpuPerformance(EnumPerfCpu cpuPerf, int NrMinutesBack, int retries)
        {
            // Locking the value dictionary makes concurrent callers wait while one of them
            // fetches, so a slow fetch delays every CPU counter read.
            lock (m_CpuPerformance)
            {
                //this updates guest vm performance every 20sec
                if (m_CpuPerformance.ContainsKey(cpuPerf))
                {
                    if (m_CpuPerformanceDate.ContainsKey(cpuPerf))
                    {
                        // Refreshes only when the entry is at least 20 seconds old. Within that
                        // window the cached array is returned even if NrMinutesBack or retries
                        // differ from the call that filled it.
                        if ((DateTime.Now - m_CpuPerformanceDate[cpuPerf]) >= TimeSpan.FromSeconds(20))
                        {
                            m_CpuPerformance[cpuPerf] = _perfCountersManager.GetCpuPerformance(cpuPerf, NrMinutesBack, retries);
                            m_CpuPerformanceDate[cpuPerf] = DateTime.Now;
                        }

                    }
                    else
                    {
                        // Covers a value with no timestamp: it is fetched again and a timestamp is
                        // added.
                        m_CpuPerformance[cpuPerf] = _perfCountersManager.GetCpuPerformance(cpuPerf, NrMinutesBack, retries);
                        m_CpuPerformanceDate.Add(cpuPerf, DateTime.Now);
                    }

                }
                else
                {
                    // First request for this counter: fetch, store and stamp it.
                    m_CpuPerformance.Add(cpuPerf, _perfCountersManager.GetCpuPerformance(cpuPerf, NrMinutesBack, retries));
                    m_CpuPerformanceDate.Add(cpuPerf, DateTime.Now);

                }
                return m_CpuPerformance[cpuPerf];
            }
        }


        private Dictionary<EnumPerfMemory, PerformanceData[]> m_MemoryPerformance = new Dictionary<EnumPerfMemory, PerformanceData[]>();
        private Dictionary<EnumPerfMemory, DateTime> m_MemoryPerformanceDate = new Dictionary<EnumPerfMemory, DateTime>();
        public PerformanceData[] GetMemoryPerformance(EnumPerfMemory memPerf, int NrMinutesBack, int retries)
        {
            // Same 20-second caching scheme as GetCpuPerformance, keyed by memory counter.
            lock (m_MemoryPerformance)
            {
                //this updates guest vm performance every 20sec
                if (m_MemoryPerformance.ContainsKey(memPerf))
                {
                    if (m_MemoryPerformanceDate.ContainsKey(memPerf))
                    {
                        if ((DateTime.Now - m_MemoryPerformanceDate[memPerf]) >= TimeSpan.FromSeconds(20))
                        {
                            m_MemoryPerformance[memPerf] = _perfCountersManager.GetMemoryPerformance(memPerf, NrMinutesBack, retries);
                            m_MemoryPerformanceDate[memPerf] = DateTime.Now;
                        }

                    }
                    else
                    {
                        m_MemoryPerformance[memPerf] = _perfCountersManager.GetMemoryPerformance(memPerf, NrMinutesBack, retries);
                        m_MemoryPerformanceDate.Add(memPerf, DateTime.Now);
                    }

                }
                else
                {
                    m_MemoryPerformance.Add(memPerf, _perfCountersManager.GetMemoryPerformance(memPerf, NrMinutesBack, retries));
                    m_MemoryPerformanceDate.Add(memPerf, DateTime.Now);
                }
                return m_MemoryPerformance[memPerf];
            }
        }
        private Dictionary<EnumPerfDisk, Dictionary<string, PerformanceData[]>> m_DiskPerformance = new Dictionary<EnumPerfDisk, Dictionary<string, PerformanceData[]>>();
        private Dictionary<EnumPerfDisk, DateTime> m_DiskPerformanceDate = new Dictionary<EnumPerfDisk, DateTime>();
        public Dictionary<string, PerformanceData[]> GetDiskPerformance(EnumPerfDisk diskPerf, int NrMinutesBack, int retries)
        {
            // Same caching scheme, but each cached entry is a whole dictionary of arrays as
            // returned by the manager for that counter.
            lock (m_DiskPerformance)
            {
                //this updates guest vm performance every 20sec
                if (m_DiskPerformance.ContainsKey(diskPerf))
                {
                    if (m_DiskPerformanceDate.ContainsKey(diskPerf))
                    {
                        if ((DateTime.Now - m_DiskPerformanceDate[diskPerf]) >= TimeSpan.FromSeconds(20))
                        {
                            m_DiskPerformance[diskPerf] = _perfCountersManager.GetDiskPerformance(diskPerf, NrMinutesBack, retries);
                            m_DiskPerformanceDate[diskPerf] = DateTime.Now;
                        }
                    }
                    else
                    {
                        m_DiskPerformance[diskPerf] = _perfCountersManager.GetDiskPerformance(diskPerf, NrMinutesBack, retries);
                        m_DiskPerformanceDate.Add(diskPerf, DateTime.Now);
                    }
                }
                else
                {
                    m_DiskPerformance.Add(diskPerf, _perfCountersManager.GetDiskPerformance(diskPerf, NrMinutesBack, retries));
                    m_DiskPerformanceDate.Add(diskPerf, DateTime.Now);
                }
                return m_DiskPerformance[diskPerf];
            }
        }

        private Dictionary<EnumPerfPower, PerformanceData[]> m_PowerPerformance = new Dictionary<EnumPerfPower, PerformanceData[]>();
        private Dictionary<EnumPerfPower, DateTime> m_PowerPerformanceDate = new Dictionary<EnumPerfPower, DateTime>();
        public PerformanceData[] GetPowerPerformance(EnumPerfPower powerPerf, int NrMinutesBack, int retries)
        {
            // Same 20-second caching scheme, keyed by power counter.
            lock (m_PowerPerformance)
            {
                //this updates guest vm performance every 20sec
                if (m_PowerPerformance.ContainsKey(powerPerf))
                {
                    if (m_PowerPerformanceDate.ContainsKey(powerPerf))
                    {
                        if ((DateTime.Now - m_PowerPerformanceDate[powerPerf]) >= TimeSpan.FromSeconds(20))
                        {
                            m_PowerPerformance[powerPerf] = _perfCountersManager.GetPowerPerformance(powerPerf, NrMinutesBack, retries);
                            m_PowerPerformanceDate[powerPerf] = DateTime.Now;
                        }

                    }
                    else
                    {
                        m_PowerPerformance[powerPerf] = _perfCountersManager.GetPowerPerformance(powerPerf, NrMinutesBack, retries);
                        m_PowerPerformanceDate.Add(powerPerf, DateTime.Now);
                    }
                }
                else
                {
                    m_PowerPerformance.Add(powerPerf, _perfCountersManager.GetPowerPerformance(powerPerf, NrMinutesBack, retries));
                    m_PowerPerformanceDate.Add(powerPerf, DateTime.Now);
                }
                return m_PowerPerformance[powerPerf];
            }
        }
        private Dictionary<EnumPerfNetwork, Dictionary<String, PerformanceData[]>> m_NICPerformance = new Dictionary<EnumPerfNetwork, Dictionary<string, PerformanceData[]>>();
        private Dictionary<EnumPerfNetwork, DateTime> m_NICPerformanceDate = new Dictionary<EnumPerfNetwork, DateTime>();

        public Dictionary<string, PerformanceData[]> GetNetworkPerformance(EnumPerfNetwork perfNwk, int NrMinutesBack, string nicID, int retries)
        {
            // A new result dictionary is built on each call and filled from the cache at the end.
            Dictionary<string, PerformanceData[]> ret = new Dictionary<string, PerformanceData[]>();
            Dictionary<string, PerformanceData[]> updateValues = null;
            PerformanceData[] perfData;

            // Unlike the other counters, a null result from the manager is never stored. The
            // previous cached dictionary and its timestamp stay in place, so the next call tries
            // again.
            lock (m_NICPerformance)
            {
                //this updates guest vm performance every 20sec
                if (m_NICPerformance.ContainsKey(perfNwk))
                {
                    if (m_NICPerformanceDate.ContainsKey(perfNwk))
                    {
                        if ((DateTime.Now - m_NICPerformanceDate[perfNwk]) >= TimeSpan.FromSeconds(20))
                        {
                            updateValues = _perfCountersManager.GetNetworkPerformance(perfNwk, NrMinutesBack, retries);
                            if (updateValues != null)
                            {
                                m_NICPerformance[perfNwk] = updateValues;
                                m_NICPerformanceDate[perfNwk] = DateTime.Now;
                            }
                            
                        }

                    }
                    else
                    {
                        updateValues = _perfCountersManager.GetNetworkPerformance(perfNwk, NrMinutesBack, retries);
                        if (updateValues != null)
                        {
                            m_NICPerformance[perfNwk] = updateValues;
                            m_NICPerformanceDate.Add(perfNwk, DateTime.Now);
                        }
                        
                    }
                }
                else
                {
                    // If the very first fetch returns null, nothing is cached and the method
                    // returns an empty dictionary.
                    updateValues = _perfCountersManager.GetNetworkPerformance(perfNwk, NrMinutesBack, retries);
                    if (updateValues != null)
                    {
                        m_NICPerformance.Add(perfNwk, updateValues);
                        m_NICPerformanceDate.Add(perfNwk, DateTime.Now);
                    }
                    
                }
            // Builds a new dictionary so callers cannot change the cache through the result.
            if (m_NICPerformance.Count > 0 && m_NICPerformance.ContainsKey(perfNwk))
            {
                // The arrays placed in the result are the same array instances held in the cache;
                // only the outer dictionary is new.
                foreach (string key in m_NICPerformance[perfNwk].Keys)
                {
                    //This is special in a way that it loops throug all nicID instances values
                    if (String.IsNullOrEmpty(nicID) || key == nicID)
                    {
                        perfData = m_NICPerformance[perfNwk][key];
                        ret.Add(key, perfData);
                    }
                }
            }
            }
            return ret;
        }

        /// <summary>
        /// Inserts the suffix before ".vmdk" and returns the size of the first layout file whose
        /// name ends with the result. For example, "vm-000001.vmdk" with "-delta" looks for
        /// "vm-000001-delta.vmdk". It returns 0 when no file matches.
        /// </summary>
        private long getVirtualDiskFileSize(string fileName, string sub, VirtualMachineFileLayoutEx fileLayoutEx)
        {
            fileName = fileName.Replace(".vmdk", sub + ".vmdk");

            foreach (VirtualMachineFileLayoutExFileInfo fileInfo in fileLayoutEx.file)
            {
                if (fileInfo.name.EndsWith(fileName))
                    return fileInfo.size;
            }

            return 0;
        }

        /// <summary>
        /// Average shares over all virtual disks of the guest.
        /// </summary>
        public int GuestDiskShares
        {
            get
            {
                // Only devices whose exact runtime type is VirtualDisk are counted. A disk with no
                // shares still adds to the divisor: disks with 1000, 2000 and no shares give 3000
                // / 3 = 1000. The integer division truncates.
                if (_virtualDevices == null)
                    return 0;

                int totalShares = 0;
                int diskCount = 0;
                int averageShares = 0;

                foreach (VirtualDevice device in _virtualDevices)
                {
                    if (device.GetType() == typeof(VirtualDisk))
                    {
                        VirtualDisk disk = (VirtualDisk)device;
                        if (disk.shares != null)
                            totalShares += disk.shares.shares;
                        diskCount++;
                    }
                }

                if (diskCount > 0)
                    averageShares = totalShares / diskCount;

                return averageShares;
            }
        }

        /// <summary>
        /// The VM's snapshots, read once: each one's disk files (delta disks) and sizes, its state file
        /// (.vmsn), its base disks' size as RootSnapshotSize, and the datastore of its first disk.
        /// </summary>
        public ISnapshot[] GetSnapshots()
        {
            // The list is built once under the lock; later calls return a new array over the same
            // Snapshot objects, so snapshot changes after the first call are not seen.
            lock (_SnapshotsLock)
            {
                if (_Snapshots == null)
                {
                    // Keyed by snapshot tree id, so the resulting list is ordered by id rather
                    // than by tree position.
                    SortedList<int, Snapshot> snapshots = new SortedList<int, Snapshot>();
                    if (_snapshotInfo != null)
                        TraverseSnapshotTree(snapshots, _snapshotInfo.rootSnapshotList);
                    _Snapshots = new List<ISnapshot>();
                    foreach (Snapshot snapshot in snapshots.Values)
                    {
                        SetSnapshotFiles(snapshot);
                        _Snapshots.Add(snapshot);
                    }
                }
                // ToArray gives each caller its own array, so callers cannot alter the cached
                // list.
                return _Snapshots.ToArray();
            }
        }

        private void SetSnapshotFiles(Snapshot snapshot)
        {
            // Without a layout and its file list no sizes can be matched, so the snapshot keeps
            // its zero sizes and null file names.
            if (_layoutEx == null || _layoutEx.file == null)
                return;
            foreach (VirtualDevice device in snapshot.Devices ?? new VirtualDevice[0])
            {
                // Only virtual disks with flat version-2 backings that name a file contribute
                // sizes; every other device is skipped.
                VirtualDiskFlatVer2BackingInfo backing = device is VirtualDisk ? device.backing as VirtualDiskFlatVer2BackingInfo : null;
                if (backing == null || backing.fileName == null)
                    continue;
                // The first disk whose file name starts with a bracket sets the datastore: "[ds1]
                // vm/vm.vmdk" gives "ds1".
                if (snapshot.DatastoreName == null && backing.fileName.StartsWith("["))
                    snapshot.DatastoreName = backing.fileName.Substring(1, backing.fileName.IndexOf(']') - 1);
                // Each disk's delta file size is recorded under its backing file name and added to
                // the snapshot's disk total.
                long size = getVirtualDiskFileSize(backing.fileName, "-delta", _layoutEx);
                snapshot.VirtualDiskFiles[backing.fileName] = size;
                snapshot.VirtualDiskSize += size;
                // Follows the parent chain to the base disk and adds the size of its "-flat" file,
                // so RootSnapshotSize sums the base disks of all matched devices.
                VirtualDiskFlatVer2BackingInfo root = backing;
                while (root.parent != null)
                    root = root.parent;
                snapshot.RootSnapshotSize += getVirtualDiskFileSize(root.fileName, "-flat", _layoutEx);
            }
            // The snapshot layout whose key value equals this snapshot's reference value points,
            // through its dataKey, at the file taken as the state file. If several files match,
            // the last one wins.
            foreach (VirtualMachineFileLayoutExSnapshotLayout layout in _layoutEx.snapshot ?? new VirtualMachineFileLayoutExSnapshotLayout[0])
            {
                if (layout.key == null || layout.key.Value != snapshot.SnapshotMOR.Value)
                    continue;
                foreach (VirtualMachineFileLayoutExFileInfo fileInfo in _layoutEx.file)
                {
                    if (fileInfo.key == layout.dataKey)
                    {
                        snapshot.MemoryStateFile = fileInfo.name;
                        snapshot.MemoryStateSize = fileInfo.size;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the tree depth first, adding each node before its children; nodes sharing an id
        /// overwrite earlier entries in the sorted list.
        /// </summary>
        private void TraverseSnapshotTree(SortedList<int, Snapshot> snapshots, VirtualMachineSnapshotTree[] treeArray)
        {
            if (treeArray == null)
                return;

            Snapshot snapshot;
            foreach (VirtualMachineSnapshotTree tree in treeArray)
            {
                snapshot = new Snapshot(_Server, tree.snapshot, tree.id);
                snapshot.DateCreated = tree.createTime;
                snapshot.Name = tree.name;
                // A null or empty description is stored as "".
                snapshot.Description = String.IsNullOrEmpty(tree.description) ? "" : tree.description;
                snapshots[tree.id] = snapshot;
                TraverseSnapshotTree(snapshots, tree.childSnapshotList);
            }
        }

        /// <summary>
        /// Snapshot data holder. Its config, hardware and devices fields carry property-path
        /// attributes, while its sizes, datastore and file names are assigned from outside by
        /// SetSnapshotFiles and TraverseSnapshotTree.
        /// </summary>
        private class Snapshot : BaseManagedObject, ISnapshot
        {
            private long _sizeVmdk;
            private long _sizeVmsn;
            private long _sizeRoot;
            private string _name;
            private string _description;
            private DateTime _dateCreated;
            private string _dsName;
            private Dictionary<string, long> _fNamesAndSizes;
            private string _memFile;
            private int _id;

            [EsxProperty("config")]
            protected VirtualMachineConfigInfo _config;
            [EsxProperty("config.hardware")]
            protected VirtualHardware _hardware;
            [EsxProperty("config.hardware.device")]
            protected VirtualDevice[] _devices;

            public Snapshot(ServiceInstance server, ManagedObjectReference snapshotMOR, int id)
                : base(server, snapshotMOR)
            {
                _id = id;
                // Created here so SetSnapshotFiles can add entries without a null check.
                _fNamesAndSizes = new Dictionary<string, long>();
            }

            public int Id
            {
                get { return _id; }
            }

            public long VirtualDiskSize
            {
                get { return _sizeVmdk; }
                set { _sizeVmdk = value; }
            }

            public long MemoryStateSize
            {
                get { return _sizeVmsn; }
                set { _sizeVmsn = value; }
            }

            public long RootSnapshotSize
            {
                get { return _sizeRoot; }
                set { _sizeRoot = value; }
            }

            public override string Name
            {
                get { return _name; }
                // Unlike the outer VirtualMachine.Name setter, this one URL-decodes the value it
                // is given.
                set { _name = HttpUtility.UrlDecode(value); }
            }

            public string Description
            {
                get { return _description; }
                set { _description = value; }
            }

            public DateTime DateCreated
            {
                get { return _dateCreated; }
                set { _dateCreated = value; }
            }

            public string DatastoreName
            {
                get { return _dsName; }
                set { _dsName = value; }
            }

            public Dictionary<string, long> VirtualDiskFiles
            {
                get { return _fNamesAndSizes; }
                set { _fNamesAndSizes = value; }
            }

            public string MemoryStateFile
            {
                get { return _memFile; }
                set { _memFile = value; }
            }

            public VirtualMachineConfigInfo Config
            {
                get { return _config; }
                set { _config = value; }
            }

            public string GuestName
            {
                get { return _config.name; }
            }

            public VirtualHardware Hardware
            {
                get { return _hardware; }
            }

            public VirtualDevice[] Devices
            {
                get { return _devices; }
            }

            public long TotalSize
            {
                // For example, a 2 GB state file, 3 GB of delta disks and a 40 GB base disk give
                // 45 GB.
                get { return _sizeVmsn + _sizeVmdk + _sizeRoot; }
            }

            public ManagedObjectReference SnapshotMOR
            {
                // Backed by the base class's _MOR; SetSnapshotFiles compares its Value against
                // each snapshot layout key.
                get { return _MOR; }
                set { _MOR = value; }
            }
        }
    }
}
