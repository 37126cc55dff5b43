/*
 * Represents one ESX host as a managed object. Its configuration, hardware, network and health
 * data come from fields tagged with EsxProperty paths, and related objects such as datastores,
 * NICs, CPUs, CIM hardware items and virtual machines are built through the ServiceInstance held
 * in _Server. Storage LUNs are read from the host's storage system on first use and kept in
 * _HostLuns, then split between logical drives and other media devices. Performance queries go to
 * an EntityPerfCounterHost and are cached per counter kind for 20 seconds under per-cache locks,
 * so repeated calls within that window reuse the previous result instead of querying again.
 */
using System;
using System.Collections.Generic;
using VimApi;
using EvteTo.AssetClasses;
using EvteTo.PerformanceCounters;
using System.Web;

namespace EvteTo
{
    internal sealed class HostSystem : BaseManagedObject,
        IHostSystem, IPerfCountersProvider
    {
        /// <summary>
        /// Each EsxProperty attribute names the property path its field corresponds to. These
        /// fields are only read in this class, except _name, which the constructor decodes and the
        /// Name setter replaces.
        /// </summary>
        [EsxProperty("name")]
        protected string _name;
        [EsxProperty("overallStatus")]
        protected Status _overallStatus;
        [EsxProperty("datastore")]
        private ManagedObjectReference[] _datastores;
        [EsxProperty("runtime.powerState")]
        private PowerState _PowerState;
        [EsxProperty("runtime.healthSystemRuntime.hardwareStatusInfo.cpuStatusInfo")]
        private HostHardwareElementInfo[] _cpuStatusInfo;
        [EsxProperty("runtime.healthSystemRuntime.hardwareStatusInfo.memoryStatusInfo")]
        private HostHardwareElementInfo[] _memoryStatusInfo;
        [EsxProperty("runtime.healthSystemRuntime.systemHealthInfo.numericSensorInfo")]
        private HostNumericSensorInfo[] _numericSensorInfo;
        [EsxProperty("configManager.storageSystem")]
        private ManagedObjectReference _storageSystem;
        [EsxProperty("config.network.dnsConfig.address")]
        private string[] _DnsIps;
        [EsxProperty("config.network.dnsConfig.dhcp")]
        private bool _dhcp;
        [EsxProperty("config.network.dnsConfig.domainName")]
        private string _domainName;
        [EsxProperty("config.network.dnsConfig.hostName")]
        private string _hostName;
        [EsxProperty("config.network.ipRouteConfig.defaultGateway")]
        private string _defaultGateway;
        [EsxProperty("config.network.pnic")]
        private PhysicalNic[] _pNics;
        [EsxProperty("config.network.vnic")]
        private HostVirtualNic[] _vNics;
        [EsxProperty("hardware.biosInfo.biosVersion")]
        private string _biosVersion;
        [EsxProperty("hardware.memorySize")]
        private long _memorySize;
        [EsxProperty("hardware.cpuInfo.hz")]
        private long _cpuHz;
        [EsxProperty("hardware.cpuInfo.numCpuCores")]
        private int _numCpuCores;
        [EsxProperty("hardware.cpuInfo.numCpuPackages")]
        private int _numCpuPackages;
        [EsxProperty("hardware.systemInfo.uuid")]
        private string _uuid;
        [EsxProperty("hardware.systemInfo.otherIdentifyingInfo")]
        private HostSystemIdentificationInfo[] _idInfo;
        [EsxProperty("hardware.systemInfo.vendor")]
        private string _vendorComputer;
        [EsxProperty("hardware.systemInfo.model")]
        private string _model;
        [EsxProperty("hardware.cpuPowerManagementInfo.currentPolicy")]
        private string _powerPolicy;
        [EsxProperty("hardware.cpuPowerManagementInfo.hardwareSupport")]
        private string _powerTechnology;
        [EsxProperty("hardware.cpuPkg")]
        private HostCpuPackage[] _cpuPkg;
        [EsxProperty("config.product.fullName")]
        private string _fullName;
        [EsxProperty("config.product.vendor")]
        private string _vendor;
        [EsxProperty("config.product.osType")]
        private string _osType;
        [EsxProperty("config.product.version")]
        private string _version;
        [EsxProperty("runtime.inMaintenanceMode")]
        private bool _InMaintenance;
        /// <summary>
        /// Filled once by MakeHostLuns and then only read. It is also the lock object that guards
        /// both its population and its enumeration.
        /// </summary>
        private List<HostLun> _HostLuns = new List<HostLun>();
        /// <summary>
        /// Source of every CPU, memory, disk, network and power counter query. The
        /// Get...Performance methods call it only when their cache entry is missing or at least 20
        /// seconds old.
        /// </summary>
        private EntityPerformanceCounter _perfCountersManager;

        internal HostSystem(ServiceInstance server,
            ManagedObjectReference mor)
            : base(server, mor)
        {
            // The counter manager receives the same server and reference, plus this host instance.
            _perfCountersManager =
                new EntityPerfCounterHost(server, mor, this);
            // Decodes _name in place after the base constructor has run: "esx%2D01" becomes
            // "esx-01". A null _name stays null.
            _name = HttpUtility.UrlDecode(_name);
        }

        public string Uuid
        {
            get { return _uuid; }
        }

        public override string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string FullName
        {
            get { return _fullName; }
        }

        public Status OverallStatus
        {
            get { return _overallStatus; }
        }

        public string Vendor
        {
            get { return _vendor; }
        }

        public bool IsInMaintenance
        {
            get { return _InMaintenance; }
        }

        public string OsType
        {
            get { return _osType; }
        }

        public string Version
        {
            get { return _version; }
        }

        public string Manufacturer
        {
            get { return _vendorComputer; }
        }

        public string Model
        {
            get { return _model; }
        }

        public string PowerPolicy
        {
            get { return _powerPolicy; }
        }

        public string PowerTechnology
        {
            get { return _powerTechnology; }
        }

        /// <summary>
        /// Scans the otherIdentifyingInfo entries for the key "ServiceTag". A trimmed value
        /// starting with "-[UUID:" is rejected, and the scan moves on to the next entry. The first
        /// other match ends the scan, with "none" mapped to "unknown". For example, entries
        /// "-[UUID:x]" then "ABC123" give "ABC123". A first match of "none" gives "unknown" even if
        /// a later entry holds a real tag.
        /// </summary>
        public string GetServiceTag()
        {
            var serialNumber = "unknown";
            if (_idInfo != null && _idInfo.Length > 0)
            {
                foreach (var info in _idInfo)
                {
                    if (info.identifierType.key == "ServiceTag")
                    {
                        serialNumber = info.identifierValue.Trim();
                        if (serialNumber.StartsWith("-[UUID:"))
                        {
                            serialNumber = "unknown";
                            continue;
                        }
                        if (serialNumber == "none")
                        {
                            serialNumber = "unknown";
                        }

                        break;
                    }
                }
            }

            return serialNumber;
        }

        public string GetSerialNumber()
        {
            // Prefers the service tag. Only when that is "unknown" does it query CIM_Chassis
            // through GetChassisInfo. It keeps "unknown" if there is no chassis or its serial
            // number is null or empty.
            var serialNumber = GetServiceTag();
            if (serialNumber == "unknown")
            {
                var ci = GetChassisInfo();
                if (ci != null && !string.IsNullOrEmpty(ci.SerialNumber))
                    serialNumber = ci.SerialNumber;
            }

            return serialNumber;
        }

        public PowerState HostPowerState
        {
            get { return _PowerState; }
        }

        public string BiosVersion
        {
            get { return _biosVersion; }
        }

        public long CpuSpeedPerCore
        {
            get { return _cpuHz; }
        }

        public int NumCpuCores
        {
            get { return _numCpuCores; }
        }

        public int NumCpuPackages
        {
            get { return _numCpuPackages; }
        }

        public long MemorySize
        {
            get { return _memorySize; }
        }

        public string DnsIPAddress
        {
            get
            {
                // Only the first configured DNS server is reported. A null or empty list gives an
                // empty string rather than null.
                if (_DnsIps == null || _DnsIps.Length == 0) return "";
                return _DnsIps[0];
            }
        }

        public bool DhcpEnabled
        {
            get { return _dhcp; }
        }

        public string DomainName
        {
            get { return _domainName; }
        }

        public string HostName
        {
            get { return _hostName; }
        }

        public string DefaultGateway
        {
            get { return _defaultGateway; }
        }

        public IDataStore[] GetDataStores()
        {
            var list = new List<IDataStore>();
            // A null datastore list yields an empty array. Otherwise the server turns each
            // reference into an IDataStore, one per entry, in the same order.
            if (_datastores != null)
                foreach (var dataStore in _datastores)
                    list.Add(_Server.MakeDataStore(dataStore));

            return list.ToArray();
        }

        public IPhysicalNicInfo[] GetPhysicalNicInfo()
        {
            var list = new List<IPhysicalNicInfo>();
            foreach (var nic in _pNics)
            {
                // Each physical NIC is paired with the CIM NIC the server finds for its device
                // name, so the result keeps the order of config.network.pnic.
                var cimNic = _Server.GetCimNic(nic.device);
                list.Add(new PhysicalNicInfo(nic, cimNic));
            }
            return list.ToArray();
        }

        public INicInfo[] GetVirtualNicInfo()
        {
            var list = new List<INicInfo>();
            foreach (var nic in _vNics)
                list.Add(new VirtualNicInfo(nic));
            return list.ToArray();
        }

        public IHostCpuInfo[] GetHostCpuInfo()
        {
            // Returns null, not an empty array, when the host reports no CPU packages.
            if (_cpuPkg == null) return null;

            var list = new List<IHostCpuInfo>();

            for (var i = 0; i < _cpuPkg.Length; i++)
            {
                ICimCpu cpu = null;
                // CPU packages and CPU status entries are matched by index, and the CIM CPU is
                // then found by comparing its ElementName with that status entry's name. With two
                // packages and one status entry, the second HostCpu gets a null CIM CPU. So does
                // any package whose status name matches no CIM CPU. The CIM CPU list is requested
                // again for every package.
                if (_cpuStatusInfo != null && i < _cpuStatusInfo.Length)
                {
                    var cpus = _Server.MakeCimCpus();
                    foreach (var c in cpus)
                        if (c.ElementName == _cpuStatusInfo[i].name)
                        {
                            cpu = c;
                            break;
                        }
                }
                list.Add(new HostCpu(this, _cpuPkg[i], cpu));
            }

            return list.ToArray();
        }

        public string GetMemoryStatusInfo()
        {
            var info = "Unknown";
            // Reports only the label of the first memory status entry. A missing list, status or
            // label falls back to "Unknown".
            if (_memoryStatusInfo != null && _memoryStatusInfo.Length > 0
                && _memoryStatusInfo[0].status != null
                && _memoryStatusInfo[0].status.label != null)
                info = _memoryStatusInfo[0].status.label;
            return info;
        }

        public Dictionary<string, INumericSensorInfo>
            GetMemorySensorsNotGreen()
        {
            var numericSensorInfos = GetNumericSensorsInfo();
            var list = new Dictionary<string, INumericSensorInfo>();
            if (numericSensorInfos != null)
            {
                foreach (var nsinfo in numericSensorInfos)
                {
                    // Selects sensors whose name contains "Memory" (case-sensitive) and whose
                    // health state is anything other than "Green". Entries are keyed by sensor
                    // name, so a later sensor with the same name replaces an earlier one. With no
                    // sensors the dictionary is empty rather than null.
                    if (nsinfo.Name.Contains("Memory")
                        && nsinfo.HealthState != "Green")
                        list[nsinfo.Name] = nsinfo;
                }
            }

            return list;
        }

        public INumericSensorInfo[] GetNumericSensorsInfo()
        {
            // Returns null when the host reports no sensors. Sensors without base units are
            // dropped, so a host whose sensors all lack units gives an empty array instead of
            // null.
            if (_numericSensorInfo == null || _numericSensorInfo.Length == 0)
                return null;

            var list = new List<INumericSensorInfo>();
            foreach (var info in _numericSensorInfo)
            {
                if (!string.IsNullOrEmpty(info.baseUnits))
                {
                    list.Add(new HostNumericSensorInfoEx(info));
                }
            }

            return list.ToArray();
        }

        public IVirtualMachine[] GetVirtualMachines()
        {
            // The vm property is queried from the server on every call rather than read from a
            // field. No result gives null.
            var properties = _Server.GetProperties(_MOR, new string[] { "vm" });
            if (properties == null || properties.Count == 0) return null;

            var vmrs = (ManagedObjectReference[])properties["vm"];
            var vms = new List<IVirtualMachine>();
            foreach (var vmr in vmrs)
                vms.Add(_Server.MakeVM(vmr));
            return vms.ToArray();
        }

        public System.Collections.Generic.List<string>
            GetOrphanedGuestsNames()
        {
            var names = new List<string>();
            var guests = GetVirtualMachines();
            // Unlike GetVirtualMachines, this never returns null; with no guests the list is
            // simply empty.
            if (guests != null)
                foreach (var guest in guests)
                    if (guest.IsOrphaned)
                        names.Add(guest.Name);

            return names;
        }

        public IMemoryInfo[] GetMemoryInfo()
        {
            return _Server.MakeCimObjects<IMemoryInfo, MemoryInfo>(
                "OMC_PhysicalMemory");
        }

        public IChassis GetChassisInfo()
        {
            // Only the first chassis instance is used; none gives null.
            var chassises = _Server.MakeCimObjects<IChassis, Chassis>(
                "CIM_Chassis");
            if (chassises == null || chassises.Length == 0) return null;

            return chassises[0];
        }

        public IRaidController[] GetRaidControllers()
        {
            return _Server.MakeRaidControllers();
        }

        public IStorageVolume[] GetStorageVolumes()
        {
            return _Server.MakeStorageVolumes();
        }

        public IFan[] GetFans()
        {
            return _Server.MakeFans();
        }

        public IPowerSupply[] GetPowerSupplies()
        {
            return _Server.MakePowerSupplies();
        }

        public IDiskDrive[] GetPhysicalDrives()
        {
            return _Server.MakeDiskDrives();
        }

        public ILogicalDrive[] GetLogicalDrives()
        {
            // LUNs must be loaded before filtering. If loading could not run, the list stays empty
            // and an empty array is returned.
            MakeHostLuns();

            var list = new List<ILogicalDrive>();
            // Locks the list itself, the same object MakeHostLuns locks while filling it, so
            // enumeration does not overlap population.
            lock (_HostLuns)
                foreach (var lun in _HostLuns)
                    if (lun is LogicalDrive)
                        list.Add((LogicalDrive)lun);

            return list.ToArray();
        }

        public IMediaAccessDevice[] GetMediaAccessDevices()
        {
            MakeHostLuns();

            var list = new List<IMediaAccessDevice>();
            // The complement of GetLogicalDrives: every LUN that is not a LogicalDrive, meaning
            // those built from a scsiLun that was not a HostScsiDisk.
            lock (_HostLuns)
                foreach (var lun in _HostLuns)
                    if ((lun is LogicalDrive) == false)
                        list.Add(lun);
            return list.ToArray();
        }

        private void MakeHostLuns()
        {
            // The count is checked again after taking the lock, so two callers racing here fill
            // the list only once. A missing storage system or an empty property result returns
            // with the list still empty, so the next call tries again.
            if (_HostLuns.Count == 0)
                lock (_HostLuns)
                    if (_HostLuns.Count == 0)
                    {
                        if (_storageSystem == null) return;

                        var properties = _Server.GetProperties(_storageSystem,
                            new string[] { "storageDeviceInfo" });
                        if (properties == null || properties.Count == 0)
                            return;

                        var storageDeviceInfo =
                            (HostStorageDeviceInfo)
                            properties["storageDeviceInfo"];

                        // HostScsiDisk entries become LogicalDrive objects, and any other LUN kind
                        // becomes a plain HostLun. Both go into the same list, which the two
                        // public getters later split by type.
                        foreach (var scsiLun in storageDeviceInfo.scsiLun)
                        {
                            var scsiDisk = scsiLun as HostScsiDisk;
                            if (scsiDisk != null)
                                _HostLuns.Add(new LogicalDrive(scsiDisk));
                            else
                                _HostLuns.Add(new HostLun(scsiLun));
                        }
                    }
        }

        /// <summary>
        /// Holds a single cached CPU result and the time it was fetched, shared by every cpuPerf
        /// and NrMinutesBack value.
        /// </summary>
        private PerformanceData[] m_CpuPerformance = new PerformanceData[0];
        private DateTime m_CpuPerformanceDate = DateTime.MinValue;
        private readonly object m_CpuPerformanceLock = new object();

        public PerformanceData[] GetCpuPerformance(EnumPerfCpu cpuPerf,
            int NrMinutesBack, int retries)
        {
            // The lock is taken on a dedicated object that is never replaced, so every caller
            // locks the same object.
            lock (m_CpuPerformanceLock)
            {
                // A cached array is reused only if it is non-empty and less than 20 seconds old.
                // For example, a fetch at 10:00:00 is returned until 10:00:20, and the next call
                // after that fetches again. A null or empty result is never reused, so it is
                // fetched again on each call.
                if (m_CpuPerformance != null && m_CpuPerformance.Length > 0 &&
                    (DateTime.Now - m_CpuPerformanceDate) <
                    TimeSpan.FromSeconds(20))
                {
                    return m_CpuPerformance;
                }
                m_CpuPerformance =
                    _perfCountersManager.GetCpuPerformance(cpuPerf,
                        NrMinutesBack, retries);
                m_CpuPerformanceDate = DateTime.Now;
                return m_CpuPerformance;
            }
        }

        /// <summary>
        /// Caches memory results per counter, with the fetch time of each key kept in the parallel
        /// date dictionary.
        /// </summary>
        private Dictionary<EnumPerfMemory, PerformanceData[]>
            m_MemoryPerformance =
                new Dictionary<EnumPerfMemory, PerformanceData[]>();
        private Dictionary<EnumPerfMemory, DateTime>
            m_MemoryPerformanceDate = new Dictionary<EnumPerfMemory, DateTime>()
            ;

        public PerformanceData[] GetMemoryPerformance(EnumPerfMemory memPerf,
            int NrMinutesBack, int retries)
        {
            // The data dictionary serves as the lock for both dictionaries. There are three cases:
            // a new key is fetched and both entries are added; a key with a date is refetched only
            // once its age reaches 20 seconds; a key with data but no date is refetched and given
            // a date. NrMinutesBack and retries are not part of the key, so a result fetched with
            // other arguments is returned unchanged while it is fresh.
            lock (m_MemoryPerformance)
            {
                if (m_MemoryPerformance.ContainsKey(memPerf))
                {
                    if (m_MemoryPerformanceDate.ContainsKey(memPerf))
                    {
                        if ((DateTime.Now - m_MemoryPerformanceDate[memPerf]) >=
                            TimeSpan.FromSeconds(20))
                        {
                            m_MemoryPerformance[memPerf] =
                                _perfCountersManager.GetMemoryPerformance(
                                    memPerf, NrMinutesBack, retries);
                            m_MemoryPerformanceDate[memPerf] = DateTime.Now;
                        }
                    }
                    else
                    {
                        m_MemoryPerformance[memPerf] =
                            _perfCountersManager.GetMemoryPerformance(memPerf,
                                NrMinutesBack, retries);
                        m_MemoryPerformanceDate.Add(memPerf, DateTime.Now);
                    }
                }
                else
                {
                    m_MemoryPerformance.Add(memPerf,
                        _perfCountersManager.GetMemoryPerformance(memPerf,
                            NrMinutesBack, retries));
                    m_MemoryPerformanceDate.Add(memPerf, DateTime.Now);
                }
                // Read inside the lock; a fetch that returned null is cached and returned as null
                // until it expires.
                return m_MemoryPerformance[memPerf];
            }
        }

        /// <summary>
        /// Caches disk results per EnumPerfDisk as a dictionary keyed by string, with the same
        /// 20-second refresh rules as the memory cache.
        /// </summary>
        private Dictionary<EnumPerfDisk, Dictionary<string, PerformanceData[]>>
            m_DiskPerformance =
                new Dictionary
                    <EnumPerfDisk, Dictionary<string, PerformanceData[]>>();
        private Dictionary<EnumPerfDisk, DateTime> m_DiskPerformanceDate =
            new Dictionary<EnumPerfDisk, DateTime>();

        public Dictionary<string, PerformanceData[]> GetDiskPerformance(
            EnumPerfDisk diskPerf, int NrMinutesBack, int retries)
        {
            lock (m_DiskPerformance)
            {
                if (m_DiskPerformance.ContainsKey(diskPerf))
                {
                    if (m_DiskPerformanceDate.ContainsKey(diskPerf))
                    {
                        if ((DateTime.Now - m_DiskPerformanceDate[diskPerf]) >=
                            TimeSpan.FromSeconds(20))
                        {
                            m_DiskPerformance[diskPerf] =
                                _perfCountersManager.GetDiskPerformance((
                                    diskPerf), NrMinutesBack, retries);
                            m_DiskPerformanceDate[diskPerf] = DateTime.Now;
                        }
                    }
                    else
                    {
                        m_DiskPerformance[diskPerf] =
                            _perfCountersManager.GetDiskPerformance(
                                (diskPerf), NrMinutesBack, retries);
                        m_DiskPerformanceDate.Add(diskPerf, DateTime.Now);
                    }
                }
                else
                {
                    m_DiskPerformance.Add(diskPerf,
                        _perfCountersManager.GetDiskPerformance((diskPerf),
                            NrMinutesBack, retries));
                    m_DiskPerformanceDate.Add(diskPerf, DateTime.Now);
                }
                // Returns the cached dictionary object itself, so callers share that instance
                // until the entry is refreshed.
                return m_DiskPerformance[diskPerf];
            }
        }

        /// <summary>
        /// Each cached entry holds the results for all NICs of one counter kind, and
        /// GetNetworkPerformance filters them on each call.
        /// </summary>
        private Dictionary<EnumPerfNetwork,
            Dictionary<string, PerformanceData[]>> m_NICPerformance =
                new Dictionary
                    <EnumPerfNetwork, Dictionary<string, PerformanceData[]>>();
        private Dictionary<EnumPerfNetwork, DateTime> m_NICPerformanceDate =
            new Dictionary<EnumPerfNetwork, DateTime>();

        public Dictionary<string, PerformanceData[]> GetNetworkPerformance(
            EnumPerfNetwork perfNwk, int NrMinutesBack, string nicID,
            int retries)
        {
            // Builds a new dictionary on each call, so callers get their own selection; the arrays
            // inside it are still shared with the cache.
            var data = new Dictionary<string, PerformanceData[]>();
            lock (m_NICPerformance)
            {
                if (m_NICPerformance.ContainsKey(perfNwk))
                {
                    if (m_NICPerformanceDate.ContainsKey(perfNwk))
                    {
                        if ((DateTime.Now - m_NICPerformanceDate[perfNwk]) >=
                            TimeSpan.FromSeconds(20))
                        {
                            m_NICPerformance[perfNwk] =
                                _perfCountersManager.GetNetworkPerformance(
                                    perfNwk, NrMinutesBack, retries);
                            m_NICPerformanceDate[perfNwk] = DateTime.Now;
                        }
                    }
                    else
                    {
                        m_NICPerformance[perfNwk] =
                            _perfCountersManager.GetNetworkPerformance(
                                perfNwk, NrMinutesBack, retries);
                        m_NICPerformanceDate.Add(perfNwk, DateTime.Now);
                    }
                }
                else
                {
                    m_NICPerformance.Add(perfNwk,
                        _perfCountersManager.GetNetworkPerformance(perfNwk,
                            NrMinutesBack, retries));
                    m_NICPerformanceDate.Add(perfNwk, DateTime.Now);
                }
            // This runs inside the lock. A null or empty cached entry gives null, while a nicID
            // that matches no key gives an empty dictionary. A null nicID selects every NIC;
            // otherwise only the exact key is kept, so nicID "vmnic0" keeps just that entry.
            if (m_NICPerformance[perfNwk] == null ||
                m_NICPerformance[perfNwk].Count == 0)
                return null;
            foreach (var key in m_NICPerformance[perfNwk].Keys)
            {
                if (nicID == null || key == nicID)
                {
                    var array = m_NICPerformance[perfNwk][key];
                    data.Add(key, array);
                }
            }
            }

            return data;
        }

        private Dictionary<EnumPerfPower, PerformanceData[]>
            m_PowerPerformance =
                new Dictionary<EnumPerfPower, PerformanceData[]>();
        private Dictionary<EnumPerfPower, DateTime> m_PowerPerformanceDate =
            new Dictionary<EnumPerfPower, DateTime>();

        public PerformanceData[] GetPowerPerformance(EnumPerfPower perfPower,
            int NrMinutesBack, int retries)
        {
            // Uses the same three-case, 20-second cache as the memory and disk methods, locked on
            // the power data dictionary.
            lock (m_PowerPerformance)
            {
                if (m_PowerPerformance.ContainsKey(perfPower))
                {
                    if (m_PowerPerformanceDate.ContainsKey(perfPower))
                    {
                        if (DateTime.Now - m_PowerPerformanceDate[perfPower] >=
                            TimeSpan.FromSeconds(20))
                        {
                            m_PowerPerformance[perfPower] =
                                _perfCountersManager.GetPowerPerformance(
                                    perfPower, NrMinutesBack, retries);
                            m_PowerPerformanceDate[perfPower] = DateTime.Now;
                        }
                    }
                    else
                    {
                        m_PowerPerformance[perfPower] =
                            _perfCountersManager.GetPowerPerformance(perfPower,
                                NrMinutesBack, retries);
                        m_PowerPerformanceDate.Add(perfPower, DateTime.Now);
                    }
                }
                else
                {
                    m_PowerPerformance.Add(perfPower,
                        _perfCountersManager.GetPowerPerformance(perfPower,
                            NrMinutesBack, retries));
                    m_PowerPerformanceDate.Add(perfPower, DateTime.Now);
                }
                return m_PowerPerformance[perfPower];
            }
        }

        #region IAsset Members

        /// <summary>
        /// UUID and Uuid both return hardware.systemInfo.uuid.
        /// </summary>
        public override string UUID
        {
            get { return _uuid; }
        }

        public override string NodeType
        {
            // The node type is the same constant for every host.
            get { return "Host"; }
        }

        #endregion
    }

    /// <summary>
    /// One sample: a value that can be changed after construction, and a timestamp that cannot.
    /// </summary>
    public class PerformanceData
    {
        private long _Value;
        private DateTime _Timestamp;

        public PerformanceData(long val, DateTime time)
        {
            _Value = val;
            _Timestamp = time;
        }

        public long Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public DateTime Timestamp
        {
            get { return _Timestamp; }
        }
    }

}
