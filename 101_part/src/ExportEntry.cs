// One machine of the performance export (own code of this part, missing from the tree): its
// reference and name, its power state and host, the performance counters taken (Counters) and the
// series read for them (Series), and the averages of the usage series worked out by ComputeAverages(): cpu
// (GetCpuUsage(), percent), memory (MemoryUsage, percent) and virtual disk (DiskUsage). Excluded marks an entry that the
// retention rules leave out of the report.
using System.Collections.Generic;
using VimApi;

public sealed class ExportEntry
{
    public string EntityId = string.Empty;
    public string Name = string.Empty;
    public string PowerState = string.Empty;
    public ManagedObjectReference Host;
    public string HostName = string.Empty;
    public Dictionary<int, PerfCounterInfo> Counters = new Dictionary<int, PerfCounterInfo>();
    public Dictionary<int, PerfMetricIntSeries> Series = new Dictionary<int, PerfMetricIntSeries>();
    public ManagedObjectReference Entity;
    public decimal MemoryUsage;
    public decimal DiskUsage;
    public bool Excluded;
    private decimal cpu;

    /// <summary>The kind of the entry as the report names it.</summary>
    public string GetKind()
    {
        return Entity != null && Entity.type == "VirtualMachine" ? "Virtual Machine" : (Entity != null ? Entity.type : string.Empty);
    }

    /// <summary>Takes the host's name.</summary>
    public void ReadHostProperties(DynamicProperty[] properties)
    {
        foreach (DynamicProperty property in properties ?? new DynamicProperty[0])
        {
            if (property.name == "name")
                HostName = (string)property.val;
        }
    }

    /// <summary>Takes the machine's name and power state.</summary>
    public void ReadMachineProperties(DynamicProperty[] properties)
    {
        foreach (DynamicProperty property in properties ?? new DynamicProperty[0])
        {
            if (property.name == "name")
                Name = (string)property.val;
            else if (property.name == "runtime.powerState")
                PowerState = property.val.ToString();
        }
    }

    public decimal GetCpuUsage()
    {
        return cpu;
    }

    /// <summary>Averages the usage series of each counter group: cpu and memory usage come in hundredths of a percent.</summary>
    public void ComputeAverages()
    {
        cpu = Average("cpu") / 100;
        MemoryUsage = Average("mem") / 100;
        DiskUsage = Average("virtualDisk");
    }

    private decimal Average(string group)
    {
        long sum = 0;
        int count = 0;
        foreach (KeyValuePair<int, PerfMetricIntSeries> series in Series)
        {
            PerfCounterInfo info;
            if (!Counters.TryGetValue(series.Key, out info) || info.groupInfo.key != group || info.nameInfo.key != "usage" || series.Value.value == null)
                continue;
            foreach (long value in series.Value.value)
            {
                if (value < 0)
                    continue;
                sum += value;
                count++;
            }
        }
        return count == 0 ? 0 : (decimal)sum / count;
    }
}
