using System.Collections.Generic;

namespace EvteTo
{
    /// <summary>
    /// Performance counter enumeration
    /// </summary>
    public enum EnumPerfNetwork
    {
        //constants based on PerfMon names
        NetUsageAverage,
        /// <summary>
        /// Keep these in step with the counter names the performance counter classes map them to;
        /// adding a value without a mapping leaves it unresolved.
        /// </summary>
        NetReceivedAverage,
        NetTransmittedAverage,
        NetPacketsReceivedDropped,
        NetPacketsTransmittedDropped,
        // names the agent module (103) uses, each equal to the member that reads the same counter
        Received = NetReceivedAverage, receivedAverage = NetReceivedAverage,
        Transmitted = NetTransmittedAverage, transmittedAverage = NetTransmittedAverage,
        DroppedRxPackets = NetPacketsReceivedDropped, packetsRxDropped = NetPacketsReceivedDropped,
        DroppedTxPackets = NetPacketsTransmittedDropped, packetsTxDropped = NetPacketsTransmittedDropped,
        usageAverage = NetUsageAverage
    }

    /// <summary>
    /// Performance counter enumeration of Power counters
    /// </summary>
    public enum EnumPerfPower
    {
        //constants based on PerfMon names
        PowerUsageAverage,
        usage = PowerUsageAverage,
        // the host's power cap (W), a counter of its own
        powerCapacityWatts
    }

    /// <summary>
    /// Performance counter enumeration
    /// </summary>
    public enum EnumPerfDisk
    {
        //constants based on PerfMon names
        DiskReadAverage,
        /// <summary>
        /// Latency counters sit alongside throughput ones; the per-VM cache holds each counter
        /// separately, so adding a value adds another cached entry.
        /// </summary>
        DiskWriteAverage,
        DiskUsageAverage,
        DiskReadLatency,
        DiskWriteLatency,
        DiskTotalLatency,
        DiskQueueLatency,
        DiskCommandsSummation,
        DiskCommandsAbortedSummation,
        DiskBusResets,
        DiskDeviceLatency,
        DiskKernelLatency,
        read = DiskReadAverage, write = DiskWriteAverage, diskBytesReceived = DiskReadAverage, diskBytesTransferred = DiskUsageAverage,
        diskReadLatency = DiskReadLatency, diskWriteLatency = DiskWriteLatency, diskTotalLatency = DiskTotalLatency,
        diskQueueLatency = DiskQueueLatency, diskCommands = DiskCommandsSummation, diskCommandsAborted = DiskCommandsAbortedSummation,
        diskBusResets = DiskBusResets, diskDeviceLatency = DiskDeviceLatency, diskKernelLatency = DiskKernelLatency
    }

    /// <summary>
    /// Performance counter enumeration
    /// </summary>
    public enum EnumPerfCpu
    {
        //constants based on PerfMon names
        CpuUsageAverage,
        /// <summary>
        /// The VM cache uses each value as a dictionary key, so each one here gets its own
        /// independent 20-second refresh.
        /// </summary>
        CpuUsageMaximum,
        CpuUsagemhzAverage,
        CpuUsagemhz,
        CpuUsagemhzMaximum,
        CpuReservedCapacityAverage,
        CpuReadySummation,
        percentCpu = CpuUsageAverage, usage = CpuUsageAverage, ready = CpuReadySummation,
        // MHz used, averaged as read (the Usagemhz members are turned into a percentage of the host's speed)
        used
    }

    /// <summary>
    /// Performance counter enumeration
    /// </summary>
    public enum EnumPerfMemory
    {
        //constants based on PerfMon names
        MemSwapinAverage,
        /// <summary>
        /// Names follow performance monitor counter names; renaming a value changes which counter
        /// is requested wherever the name is mapped.
        /// </summary>
        MemSwapoutAverage,
        MemUsageAverage,
        MemConsumedAverage,
        MemSwapusedAverage,
        MemActiveAverage,
        MemSharedAverage,
        MemBalloon,
        MemReservedAverage,
        usage = MemUsageAverage, used = MemConsumedAverage, consumed = MemConsumedAverage,
        swapused = MemSwapusedAverage, active = MemActiveAverage, balloon = MemBalloon
    }

    /// <summary>
    /// PerformanceCounters interface
    /// </summary>
    public interface IPerfCountersProvider
    {
        ///<summary>
        /// Get the CPU performance data points
        ///</summary>
        ///<param name="cpuPerf">Which CPU PerfCounter to retrieve</param>
        ///<param name="NrMinutesBack">Time in Minutes back in time</param>
        /// <param name="retries">Number of retries which specificaly relate to vimpleproxy (exception handling)</param>
        /// <returns>Performance data array</returns>
        PerformanceData[] GetCpuPerformance(EnumPerfCpu cpuPerf, int NrMinutesBack, int retries);

        ///<summary>
        /// Get the memory performance data
        ///</summary>
        ///<param name="cpuPerf">Which MEMORY PerfCounter to retrieve</param>
        ///<param name="NrMinutesBack">Time in Minutes back in time</param>
        /// <param name="retries">Number of retries which specificaly relate to vimpleproxy (exception handling)</param>
        /// <returns>Performance data array</returns>
        PerformanceData[] GetMemoryPerformance(EnumPerfMemory cpuPerf, int NrMinutesBack, int retries);

        ///<summary>
        /// Get the disk performance data
        ///</summary>
        ///<param name="diskPerf">Which DISK PerfCounter to retrieve</param>
        ///<param name="NrMinutesBack">Time in Minutes back in time</param>
        /// <param name="retries">Number of retries which specificaly relate to vimpleproxy (exception handling)</param>
        /// <returns>Performance data array</returns>
        Dictionary<string, PerformanceData[]> GetDiskPerformance(EnumPerfDisk diskPerf, int NrMinutesBack, int retries);

        ///<summary>
        /// Get the power performance data
        ///</summary>
        ///<param name="powerPerf">Which POWER PerfCounter to retrieve</param>
        ///<param name="NrMinutesBack">Time in Minutes back in time</param>
        /// <param name="retries">Number of retries which specificaly relate to vimpleproxy (exception handling)</param>
        /// <returns>Performance data array</returns>
        PerformanceData[] GetPowerPerformance(EnumPerfPower powerPerf, int NrMinutesBack, int retries);
    }
}
