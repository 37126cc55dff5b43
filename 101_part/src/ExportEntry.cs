// One machine of the performance export (own code of this part, missing from the tree): its
// reference and name, its power state and host, the performance counters taken (dp) and the
// series read for them (dq), and the averages of the usage series worked out by eg(): cpu
// (ef(), percent), memory (dw, percent) and virtual disk (dx). dy marks an entry that the
// retention rules leave out of the report.
using System.Collections.Generic;
using VimApi;

public sealed class ExportEntry
{
    public string dj = string.Empty;
    public string dk = string.Empty;
    public string dl = string.Empty;
    public ManagedObjectReference dm;
    public string dn = string.Empty;
    public Dictionary<int, PerfCounterInfo> dp = new Dictionary<int, PerfCounterInfo>();
    public Dictionary<int, PerfMetricIntSeries> dq = new Dictionary<int, PerfMetricIntSeries>();
    public ManagedObjectReference dt;
    public decimal dw;
    public decimal dx;
    public bool dy;
    private decimal cpu;

    /// <summary>The kind of the entry as the report names it.</summary>
    public string ea()
    {
        return dt != null && dt.type == "VirtualMachine" ? "Virtual Machine" : (dt != null ? dt.type : string.Empty);
    }

    /// <summary>Takes the host's name.</summary>
    public void eb(DynamicProperty[] properties)
    {
        foreach (DynamicProperty property in properties ?? new DynamicProperty[0])
        {
            if (property.name == "name")
                dn = (string)property.val;
        }
    }

    /// <summary>Takes the machine's name and power state.</summary>
    public void ec(DynamicProperty[] properties)
    {
        foreach (DynamicProperty property in properties ?? new DynamicProperty[0])
        {
            if (property.name == "name")
                dk = (string)property.val;
            else if (property.name == "runtime.powerState")
                dl = property.val.ToString();
        }
    }

    public decimal ef()
    {
        return cpu;
    }

    /// <summary>Averages the usage series of each counter group: cpu and memory usage come in hundredths of a percent.</summary>
    public void eg()
    {
        cpu = Average("cpu") / 100;
        dw = Average("mem") / 100;
        dx = Average("virtualDisk");
    }

    private decimal Average(string group)
    {
        long sum = 0;
        int count = 0;
        foreach (KeyValuePair<int, PerfMetricIntSeries> series in dq)
        {
            PerfCounterInfo info;
            if (!dp.TryGetValue(series.Key, out info) || info.groupInfo.key != group || info.nameInfo.key != "usage" || series.Value.value == null)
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
