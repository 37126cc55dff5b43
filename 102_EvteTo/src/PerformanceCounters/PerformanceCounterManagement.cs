/*
 * Fetches performance samples for one server entity, a host or a guest, and shapes them by
 * resource kind. Each Get*Performance call turns an enum member into a counter name and passes it
 * to the retrying GetData. On first use, GetData loads the server's counter catalogue into two
 * lookup tables and caches the entity's available metric IDs. It then selects the IDs for the
 * counter, queries samples for a window ending at server time, and groups them by instance. CPU,
 * memory and power reduce the groups to one series, while disk and network return one series per
 * instance. Subclasses supply only the MHz-to-percent conversion.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace EvteTo.PerformanceCounters
{
    internal abstract class EntityPerformanceCounter
    {
        /// <summary>
        /// The metric IDs available for this entity. They are fetched on the first query and reused
        /// for every later counter and window on this instance; nothing clears them.
        /// </summary>
        VimApi.PerfMetricId[] m_Ids = null;

        /// <summary>
        /// Shared by all instances, this maps counter names, as returned by CounterName, to
        /// "group.name.rollup" descriptions. The "used" entry reads the same counter as
        /// CpuUsagemhzAverage. A name missing here makes GetPerfMetricsForCounter throw
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, string> s_PerfCounterMaps = new Dictionary<string, string>();
        static EntityPerformanceCounter()
        {
            s_PerfCounterMaps.Add("CpuUsageAverage", "cpu.usage.average");
            s_PerfCounterMaps.Add("CpuUsageMaximum", "cpu.usage.maximum");
            s_PerfCounterMaps.Add("CpuUsagemhzAverage", "cpu.usagemhz.average");
            s_PerfCounterMaps.Add("CpuUsagemhzMaximum", "cpu.usagemhz.maximum");
            s_PerfCounterMaps.Add("CpuUsagemhz", "cpu.usagemhz.none");
            s_PerfCounterMaps.Add("CpuReservedCapacityAverage", "cpu.reservedCapacity.average");
            s_PerfCounterMaps.Add("CpuReadySummation", "cpu.ready.summation");
            s_PerfCounterMaps.Add("MemSwapinAverage", "mem.swapin.average");
            s_PerfCounterMaps.Add("MemSwapoutAverage", "mem.swapout.average");
            s_PerfCounterMaps.Add("MemUsageAverage", "mem.usage.average");
            s_PerfCounterMaps.Add("MemConsumedAverage", "mem.consumed.average");
            s_PerfCounterMaps.Add("MemConsumed", "mem.consumed.none");
            s_PerfCounterMaps.Add("MemSwapusedAverage", "mem.swapused.average");
            s_PerfCounterMaps.Add("MemActiveAverage", "mem.active.average");
            s_PerfCounterMaps.Add("MemSharedAverage", "mem.shared.average");
            s_PerfCounterMaps.Add("MemBalloon", "mem.vmmemctl.average");
            s_PerfCounterMaps.Add("MemReservedAverage", "mem.reservedCapacity.average");
            s_PerfCounterMaps.Add("DiskReadAverage", "disk.read.average");
            s_PerfCounterMaps.Add("DiskWriteAverage", "disk.write.average");
            s_PerfCounterMaps.Add("DiskUsageAverage", "disk.usage.average");
            s_PerfCounterMaps.Add("DiskReadLatency", "disk.deviceReadLatency.average");
            s_PerfCounterMaps.Add("DiskWriteLatency", "disk.deviceWriteLatency.average");
            s_PerfCounterMaps.Add("DiskTotalLatency", "disk.totalLatency.average");
            s_PerfCounterMaps.Add("DiskQueueLatency", "disk.queueLatency.average");
            s_PerfCounterMaps.Add("DiskCommandsSummation", "disk.commands.summation");
            s_PerfCounterMaps.Add("DiskCommandsAbortedSummation", "disk.commandsAborted.summation");
            s_PerfCounterMaps.Add("DiskBusResets", "disk.busResets.summation");
            s_PerfCounterMaps.Add("DiskDeviceLatency", "disk.deviceLatency.average");
            s_PerfCounterMaps.Add("DiskKernelLatency", "disk.kernelLatency.average");
            s_PerfCounterMaps.Add("NetReceivedAverage", "net.received.average");
            s_PerfCounterMaps.Add("NetTransmittedAverage", "net.transmitted.average");
            s_PerfCounterMaps.Add("NetUsageAverage", "net.usage.average");
            s_PerfCounterMaps.Add("NetPacketsReceivedDropped", "net.droppedRx.summation");
            s_PerfCounterMaps.Add("NetPacketsTransmittedDropped", "net.droppedTx.summation");
            s_PerfCounterMaps.Add("PowerUsageAverage", "power.power.average");
            s_PerfCounterMaps.Add("used", "cpu.usagemhz.average");
            s_PerfCounterMaps.Add("powerCapacityWatts", "power.powerCap.average");
        }

        /// <summary>
        /// The counter's name in the map: the first declared member with this value, so that an alias
        /// member (equal to the one it means) reads the same counter; ToString may print either name.
        /// </summary>
        private static string CounterName(Enum counter)
        {
            foreach (System.Reflection.FieldInfo field in counter.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                if (field.GetValue(null).Equals(counter))
                    return field.Name;
            // A value that matches no field, such as an integer cast to the enum, falls back to
            // ToString, which prints the number.
            return counter.ToString();
        }

        /// <summary>
        /// This is a per-instance catalogue keyed by counter key. MakePerfCountersInfo fills it
        /// once and uses it only as its "already loaded" test.
        /// </summary>
        private SortedList<int, VimApi.PerfCounterInfo> s_countersByID = new SortedList<int, VimApi.PerfCounterInfo>();
        /// <summary>
        /// The same catalogue, keyed by "group.name.rollup", which is the form of the
        /// s_PerfCounterMaps values. Counter names are resolved through this table.
        /// </summary>
        private SortedList<string, VimApi.PerfCounterInfo> s_countersByDescription = new SortedList<string, VimApi.PerfCounterInfo>();

        private VimApi.ManagedObjectReference _MOR = null;
        private ServiceInstance _ServiceInstance = null;
        private VimApi.ManagedObjectReference _PerfManager = null;

        /// <summary>
        /// Set once the tables are built; it is checked and set under Initialize's lock.
        /// </summary>
        private bool _Initialized = false;

        protected EntityPerformanceCounter(ServiceInstance server, VimApi.ManagedObjectReference mor)
        {
            _MOR = mor;
            _ServiceInstance = server;
            // perfManager is read from the server's service content at construction, so that
            // content must already be available.
            _PerfManager = server.ServiceContent.perfManager;
        }

        internal EvteTo.PerformanceData[] GetCpuPerformance(EnumPerfCpu cpuPerf, int NrMinutesBack, int retries)
        {
            Dictionary<String, List<EvteTo.PerformanceData>> data = GetData(CounterName(cpuPerf), null, NrMinutesBack, retries);
            // Null from GetData and an empty map both make this method return null.
            if (data == null || data.Count == 0)
            {
                this._ServiceInstance.Log("Debug", "Server returned no CPU performance data - " + cpuPerf.ToString());
                return null;
            }

            List<EvteTo.PerformanceData> results = new List<EvteTo.PerformanceData>();
            // Names containing "Usagemhz" (CpuUsagemhzAverage, CpuUsagemhzMaximum, CpuUsagemhz) go
            // to the subclass's percent conversion. Every other CPU counter is averaged across
            // instances below.
            if (CounterName(cpuPerf).Contains("Usagemhz"))
            {
                results = GetCpuUsageMhz(data);
            }
            else
            {
                // This computes an element-wise mean across series. The first series the
                // dictionary yields sets the length, and its objects are updated in place; later
                // series add only at matching indexes. For example, [10, 20] and [30, 40, 50] give
                // [40, 60] before the division and [20, 30] after. A shorter later series still
                // counts in the divisor.
                foreach (List<EvteTo.PerformanceData> dataSeries in data.Values)
                {
                    if (results.Count == 0)
                    {
                        foreach (EvteTo.PerformanceData perfData in dataSeries)
                        {
                            results.Add(perfData);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < dataSeries.Count; i++)
                        {
                            if (i < results.Count)
                            {
                                results[i].Value += dataSeries[i].Value;
                            }
                        }
                    }
                }

                foreach (EvteTo.PerformanceData perfData in results)
                {
                    perfData.Value /= data.Count;
                }
            }

            this._ServiceInstance.Log("Debug", "CPU performance extracted: " + results.Count.ToString() + " data points");
            return results.ToArray();
        }

        protected abstract List<EvteTo.PerformanceData> GetCpuUsageMhz(Dictionary<String, List<EvteTo.PerformanceData>> data);

        internal EvteTo.PerformanceData[] GetMemoryPerformance(EnumPerfMemory perfMem, int NrMinutesBack, int retries)
        {
            Dictionary<String, List<EvteTo.PerformanceData>> data = GetData(CounterName(perfMem), null, NrMinutesBack, retries);
            if (data == null || data.Count == 0)
            {
                this._ServiceInstance.Log("Debug", "Server returned no Memory Performance data - " + perfMem.ToString());
                return null;
            }

            List<EvteTo.PerformanceData> results = new List<EvteTo.PerformanceData>();
            // Only the last series the loop visits is kept, so with several instances the others
            // are dropped. ToArray returns a copy of that list.
            foreach (List<EvteTo.PerformanceData> dataSeries in data.Values)
            {
                results = dataSeries;
            }

            this._ServiceInstance.Log("Debug", "Memory performance extracted: " + results.Count.ToString() + " data points");
            return results.ToArray();
        }

        internal Dictionary<string, EvteTo.PerformanceData[]> GetDiskPerformance(EnumPerfDisk perfDisk, int NrMinutesBack, int retries)
        {
            Dictionary<String, List<EvteTo.PerformanceData>> data = GetData(CounterName(perfDisk), null, NrMinutesBack, retries);
            Dictionary<string, EvteTo.PerformanceData[]> results = new Dictionary<string, EvteTo.PerformanceData[]>();
            // Only null counts as no data here. An empty map, as when every attempt threw, gives
            // an empty result rather than null.
            if (null == data)
            {
                this._ServiceInstance.Log("Debug", "Server returned no Disk Performance data - " + perfDisk.ToString());
                return null;
            }

            // One array is stored per instance key, in the source map's enumeration order.
            foreach (string devDisk in data.Keys)
            {
                results.Add(devDisk, data[devDisk].ToArray());
            }

            this._ServiceInstance.Log("Debug", "Disk performance extracted");
            return results;
        }

        internal EvteTo.PerformanceData[] GetPowerPerformance(EnumPerfPower perfPower, int NrMinutesBack, int retries)
        {
            Dictionary<String, List<EvteTo.PerformanceData>> data = GetData(CounterName(perfPower), null, NrMinutesBack, retries);
            if (data == null || data.Count == 0)
            {
                this._ServiceInstance.Log("Debug", "Server returned no Disk Performance data - " + perfPower.ToString());
                return null;
            }

            List<EvteTo.PerformanceData> results = new List<EvteTo.PerformanceData>();
            foreach (List<EvteTo.PerformanceData> pwrPerfDataList in data.Values)
            {
                // As with memory, only the last series the loop visits is returned.
                results = pwrPerfDataList;
            }

            this._ServiceInstance.Log("Debug", "Power performance data extracted: " + results.Count.ToString() + " data points");
            return (results.ToArray());
        }

        internal Dictionary<string, EvteTo.PerformanceData[]> GetNetworkPerformance(EnumPerfNetwork perfNwk, int NrMinutesBack, int retries)
        {
            Dictionary<String, List<EvteTo.PerformanceData>> data = GetData(CounterName(perfNwk), null, NrMinutesBack, retries);
            if (data == null || data.Count == 0)
            {
                this._ServiceInstance.Log("Debug", "Server returned no Network Performance data - " + perfNwk.ToString());
                return null;
            }

            Dictionary<string, EvteTo.PerformanceData[]> results = new Dictionary<string, EvteTo.PerformanceData[]>();
            // Each instance's series becomes its own array, keyed by the instance name.
            foreach (string devNwk in data.Keys)
            {
                EvteTo.PerformanceData[] nwkPerfData = data[devNwk].ToArray();
                results.Add(devNwk, nwkPerfData);
            }

            this._ServiceInstance.Log("Debug", "Network performance extracted: " + results.Count.ToString() + " data sets");
            return results;
        }

        /// <summary>
        /// Initialize the instance
        /// </summary>
        private void Initialize()
        {
            // This is a double check. The second test inside the lock stops a thread that waited
            // on the lock from building the tables again, which would throw on duplicate keys. The
            // flag is set only after MakePerfCountersInfo returns, so if it throws the flag stays
            // false and the next query tries again.
            if (!_Initialized)
            {
                lock (this)
                {
                    if (!_Initialized)
                    {
                        MakePerfCountersInfo();
                        _Initialized = true;
                    }
                }
            }
        }

        private void MakePerfCountersInfo()
        {
            // This is skipped when the tables already hold entries. If the server returns no
            // property, the tables stay empty but Initialize still marks the instance initialized.
            // Later counter lookups then throw KeyNotFoundException.
            if (s_countersByID.Count == 0)
            {
                Dictionary<string, object> props = _ServiceInstance.GetProperties(_PerfManager, new string[] { "perfCounter" });
                if ((props != null ) && props.Count > 0)
                {
                    // This throws KeyNotFoundException if the result has no "perfCounter" entry.
                    // SortedList.Add throws on a repeated key or description.
                    VimApi.PerfCounterInfo[] perfCounterInfoE = (VimApi.PerfCounterInfo[])props["perfCounter"];

                    foreach (VimApi.PerfCounterInfo perfCounter in perfCounterInfoE)
                    {
                        s_countersByID.Add(perfCounter.key, perfCounter);

                        // For example, group "cpu", name "usage" and a rollup type that prints as
                        // "average" give "cpu.usage.average", which matches an s_PerfCounterMaps
                        // value.
                        string desc = perfCounter.groupInfo.key + "." + perfCounter.nameInfo.key + "." + perfCounter.rollupType.ToString();

                        s_countersByDescription.Add(desc, perfCounter);
                    }
                }
            }
        }

        /// <summary>
        /// The query runs up to retries + 1 times, and it succeeds once at least one series is
        /// non-empty. A negative retries skips the loop and returns an empty map. The result is the
        /// last map the inner overload returned, which may be null. If every attempt threw, it is
        /// the initial empty map.
        /// </summary>
        private Dictionary<String, List<EvteTo.PerformanceData>> GetData(string counter, string Uuid, int NrMinutesBack, int retries)
        {
            Dictionary<String, List<EvteTo.PerformanceData>> data =
                new Dictionary<string, List<EvteTo.PerformanceData>>();

            DateTime endTime = DateTime.MinValue;

            for (int attemptNr = 0; attemptNr <= retries; attemptNr++)
            {
                bool dataReturned = false;

                try
                {
                    // The window end is fixed by the first attempt that reads server time and is
                    // reused after that, so retries query the same window. It moves back only when
                    // reading server time threw: the second attempt (attemptNr 1) then uses server
                    // time minus 30 seconds.
                    if (endTime == DateTime.MinValue)
                    {
                        endTime = _ServiceInstance.ServerTime - TimeSpan.FromSeconds(attemptNr * 30);
                    }

                    data = GetData(counter, Uuid, endTime, NrMinutesBack);

                    // For disk performance data, data can come back as an empty data list.
                    // We must treat such cases as data Not Returned, and retry.
                    if (data != null && data.Count > 0)
                    {
                        foreach (List<EvteTo.PerformanceData> dataList in data.Values)
                        {
                            if (dataList != null && dataList.Count > 0)
                            {
                                dataReturned = true;
                                break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure, whether a lookup, a cast or a server error, is logged and
                    // treated as no data. The loop therefore retries instead of passing the
                    // exception on.
                    if (e != null)
                    {
                        string message = e.Message;
                        if (!string.IsNullOrEmpty(message))
                        {
                            this._ServiceInstance.Log("Debug", "Caught exception querying performance metrics: " + message);
                        }
                    }
                }

                if (dataReturned)
                {
                    break;  // Do not retry.  Success.
                }

                // If we have not exhausted retries, wait to allow the indexing of data to occur on the EvteTo server.
                if (attemptNr < retries)
                {
                    this._ServiceInstance.Log("Debug", "Will retry query to ESX server.");

                    // The method waits 30 seconds between attempts but not after the last one, so
                    // it adds up to retries × 30 seconds on top of the query time.
                    Thread.Sleep(30000);
                }
            }

            return data;
        }

        private Dictionary<String, List<EvteTo.PerformanceData>> GetData(string counter, string Uuid, DateTime endTime, int NrMinutesBack)
        {
            // The counter tables must exist before GetPerfMetricsForCounter looks up the counter.
            Initialize();

            // This is queried on every call. Only its refresh rate is used, as the interval for
            // listing the available metrics.
            VimApi.PerfProviderSummary perfProviderSummary = _ServiceInstance.VimService.QueryPerfProviderSummary(_PerfManager, _MOR);

            // For example, an endTime T with NrMinutesBack 60 gives a window from T minus one hour
            // to T.
            DateTime startTime = endTime.Subtract(new TimeSpan(0, NrMinutesBack, 0));

            int refreshRate;
            if (perfProviderSummary.refreshRate > 0)
            {
                refreshRate = perfProviderSummary.refreshRate;
            }
            else
            {
                refreshRate = 300;  // Default refresh interval to 5 mins. 
            }

            // Only the first call lists the available metrics, using its own window and interval.
            // Later calls reuse that list, so a counter missing from it selects no IDs.
            VimApi.PerfMetricId[] Ids = m_Ids;
            if (Ids == null)
            {
                this._ServiceInstance.Log("Debug", "About to query Performance Counter IDs from ESX server");
                Ids = _ServiceInstance.VimService.QueryAvailablePerfMetric(_PerfManager, _MOR, 
                    startTime, false, endTime, false, refreshRate, true);
                this._ServiceInstance.Log("Debug", "Retrieved [" + Ids.Length + "] Performance Counter IDs from ESX server"); 

                // Save the Performance metrics identified, for later use.
                m_Ids = Ids;
            }

            // Identify the Performance Metrics for specific Resource Type (Guest/Host).
            VimApi.PerfMetricId[] PMIDs = GetPerfMetricsForCounter(Ids, counter, Uuid);

            this._ServiceInstance.Log("Debug", "Identified [" + PMIDs.Length + "] Performance Counter IDs for " + counter);

            // Setup the Performance Query Specification.
            VimApi.PerfQuerySpec qSpec = new VimApi.PerfQuerySpec();
            // The query may carry an empty metric list when no ID matched. No sample limit is set,
            // so only the time window bounds the result.
            qSpec.entity = _MOR;
            qSpec.metricId = PMIDs;
            qSpec.maxSampleSpecified = false;

            qSpec.startTime = startTime;
            qSpec.startTimeSpecified = true;
            qSpec.endTime = endTime;
            qSpec.endTimeSpecified = true;

            VimApi.PerfQuerySpec[] qspecs = new VimApi.PerfQuerySpec[] { qSpec };

            this._ServiceInstance.Log("Debug", "About to query Performance Counter data from ESX server");

            VimApi.PerfEntityMetricBase[] perfMetrics = _ServiceInstance.VimService.QueryPerf(_PerfManager, qspecs);

            // An empty or null response makes this overload return null, which the retrying
            // overload treats as no data.
            if ((perfMetrics == null) || (perfMetrics.Length == 0))
            {
                this._ServiceInstance.Log("Debug", "ESX server returned no data for " + counter);
                return null;
            }

            this._ServiceInstance.Log("Debug", "ESX server returned " + perfMetrics.Length.ToString() + " data sets for " + counter);

            Dictionary<string, List<EvteTo.PerformanceData>> data = 
                new Dictionary<string, List<EvteTo.PerformanceData>>();
            for (int i = 0; i < perfMetrics.Length; i++)
            {
                // Each result is cast to PerfEntityMetric and each series to PerfMetricIntSeries.
                // Any other type throws InvalidCastException, which the retrying overload catches.
                VimApi.PerfEntityMetric perfEntityMetric = (VimApi.PerfEntityMetric)perfMetrics[i];

                VimApi.PerfMetricSeries[] pmsc = perfEntityMetric.value;
                if (pmsc == null)
                {
                    this._ServiceInstance.Log("Debug", "ESX server returned PerfMetric Entity containing no PerfMetric Series - counter: " + counter + "entity index: " + i.ToString());
                    continue;
                }

                for (int j = 0; j < pmsc.Length; j++)
                {
                    VimApi.PerfMetricIntSeries s1 = (VimApi.PerfMetricIntSeries)pmsc[j];

                    long[] longs = s1.value;
                    // Empty series are skipped, so every list this method stores has at least one
                    // sample.
                    if (longs == null || longs.Length == 0)
                    {
                        this._ServiceInstance.Log("Debug", "ESX server returned PerfMetric Series containing no numeric data sets - counter " + counter + "series index: " + j.ToString());
                        continue;
                    }
                    List<EvteTo.PerformanceData> interv = new List<EvteTo.PerformanceData>();
                    // Samples are walked from last to first, and each value is paired with the
                    // timestamp at the same index. For example, values [5, 7, 9] are stored as 9,
                    // 7, 5.
                    for (int k = longs.Length - 1; k >= 0; k--)
                    {
                        interv.Add(new EvteTo.PerformanceData(longs[k], perfEntityMetric.sampleInfo[k].timestamp));
                    }
                    // Lists are keyed by the series' instance, and a later series with the same
                    // instance replaces the earlier one. The subclasses' MHz conversion reads the
                    // series stored under the empty-string key.
                    data[pmsc[j].id.instance] = interv;
                }
            }

            return data;
        }

        private VimApi.PerfMetricId[] GetPerfMetricsForCounter(VimApi.PerfMetricId[] Ids, string counter, string instanceUuid)
        {
            List<VimApi.PerfMetricId> selectIds = new List<VimApi.PerfMetricId>();

            // counter.ToString() returns the string itself. Both lookups throw
            // KeyNotFoundException: this one for a name missing from the map, the next one for a
            // counter the server's catalogue lacks.
            string perfCounter = s_PerfCounterMaps[counter.ToString()];

            int key = CountersByDescription[perfCounter].key;

            foreach (var perfId in Ids)
            {
                // An empty or null instanceUuid accepts every instance. Every caller in this class
                // passes null, so all instances of the counter are selected.
                bool instanceIdPresent = (string.IsNullOrEmpty(instanceUuid)) ||
                    ((false == string.IsNullOrEmpty(instanceUuid)) && (perfId.instance == instanceUuid));

                // For example, with key 6 and IDs for counter 6 on instances "0" and "1" plus one
                // for counter 2, both counter-6 IDs are returned.
                if (perfId.counterId == key)
                {
                    if (instanceIdPresent)
                    {
                        selectIds.Add(perfId);
                    }
                }
            }

            return selectIds.ToArray();
        }

        #region Properties
        private SortedList<string, VimApi.PerfCounterInfo> CountersByDescription
        {
            get { return s_countersByDescription; }
        }
        #endregion
    }

    /// <summary>
    /// The host variant converts MHz into a percentage of the whole host's CPU capacity.
    /// </summary>
    internal class EntityPerfCounterHost : EntityPerformanceCounter
    {
        private EvteTo.HostSystem _host = null;

        public EntityPerfCounterHost(EvteTo.ServiceInstance server, VimApi.ManagedObjectReference mor, EvteTo.HostSystem hs) :
            base(server, mor)
        {
            _host = hs;
        }

        protected override List<EvteTo.PerformanceData> GetCpuUsageMhz(Dictionary<String, List<EvteTo.PerformanceData>> data)
        {
            List<EvteTo.PerformanceData> results = new List<EvteTo.PerformanceData>();

            long hostCpuSpeed = 0;

            IHostCpuInfo[] cpuinfo = this._host.GetHostCpuInfo();
            int totalNumCpuCores = 0;
            foreach (IHostCpuInfo cpu in cpuinfo)
            {
                totalNumCpuCores += cpu.NumCpuCores;
            }

            // Capacity is the first CPU entry's speed times the core count summed over all
            // entries. For example, 2 entries of 4 cores at 2000 MHz give 16000, so a sample of
            // 4000 becomes 25. An empty CPU list throws IndexOutOfRangeException.
            hostCpuSpeed = cpuinfo[0].CpuSpeed * totalNumCpuCores;

            // This throws KeyNotFoundException when there is no empty-string series. The call
            // comes from GetCpuPerformance outside GetData's try, so the exception reaches
            // GetCpuPerformance's caller.
            List<EvteTo.PerformanceData> dataSeries = data[""];;
            for (int i = 0; i < dataSeries.Count; i++)
            {
                results.Add(new EvteTo.PerformanceData((dataSeries[i].Value * 100) / hostCpuSpeed, dataSeries[i].Timestamp));
            }

            return results;
        }
    }

    internal class EntityPerfCounterGuest : EntityPerformanceCounter
    {
        private EvteTo.VirtualMachine _guest = null;

        public EntityPerfCounterGuest(ServiceInstance server, VimApi.ManagedObjectReference mor, VirtualMachine vm)
            : base(server, mor)
        {
            _guest = vm;
        }

        /// <summary>
        /// Converts MHz to a percentage of the guest's capacity: its vCPU count (at least 1) times
        /// the host's first CPU speed. For example, 2 vCPUs × 2000 MHz = 4000, so a sample of 1000
        /// becomes 25. Throws KeyNotFoundException if there is no "" series.
        /// </summary>
        protected override List<EvteTo.PerformanceData> GetCpuUsageMhz(Dictionary<String, List<EvteTo.PerformanceData>> data)
        {
            List<EvteTo.PerformanceData> results = new List<EvteTo.PerformanceData>();

            int numCpu = Math.Max(this._guest.NumCpu, 1);
            IHostCpuInfo[] hostCpuInfo = this._guest.Host.GetHostCpuInfo();
            // Only the first host CPU entry's speed is used. An empty list throws
            // IndexOutOfRangeException, which, like a missing key, reaches GetCpuPerformance's
            // caller.
            long hostCpuSpeed = hostCpuInfo[0].CpuSpeed;

            {
                List<EvteTo.PerformanceData> dataSeries = data[""];
                for (int i = 0; i < dataSeries.Count; i++)
                {
                    results.Add(new EvteTo.PerformanceData((dataSeries[i].Value * 100) / (numCpu * hostCpuSpeed), dataSeries[i].Timestamp));
                }
            }

            return results;
        }
    }
}
