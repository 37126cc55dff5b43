/*
 * A read-only interface for a guest that also inherits IPerfCountersProvider and links to its
 * host, datastores, snapshots, guest disks and per-datastore records. Most values are plain
 * strings or numbers, and only OverallStatus and HeartbeatStatus use the Status enum.
 */
using System;
using System.Collections.Generic;

namespace EvteTo
{
    public interface IVirtualMachine: IPerfCountersProvider
    {
        IHostSystem Host { get; }
        IGuestDiskInfo[] GuestDiskInfo { get; }
        IDataStore[] GetDataStores();
        IGuestPerDatastore[] GuestPerDatastore { get; }
        ISnapshot[] GetSnapshots();

        string ConnectionState { get; }
        /// <summary>
        /// Inside this interface the name PowerState refers to this string property, not the
        /// PowerState enum, so checking for poweredOn means comparing text.
        /// </summary>
        string PowerState { get; }
        bool IsOrphaned { get; }
        string ChangeVersion { get; }
        string GuestOS { get; }

        string Name { get; }
        string InstanceUuid { get; }
        string Uuid { get; }
        string IpAddress { get; }
        string HostName { get; }
        bool IsTemplate { get; }
        string Version { get; }
        int MemorySizeMB { get; }
        int NumCpu { get; }
        long ProvisionedSpace { get; }
        long UsedSpace { get; }
        int NumEthernetCards { get; }
        int NumVirtualDisks { get; }
        string NicMacs { get; }
        string VmPathName { get; }
        string Annotation { get; }
        string ToolsRunningStatus { get; }
        string ToolsInstallStatus { get; }
        Status OverallStatus { get; }
        Status HeartbeatStatus { get; }
        string GuestState { get; }
        int CpuShares { get; }
        long CpuReservation { get; }
        long CpuLimit { get; }
        long MemoryLimit { get; }
        int MemoryShares { get; }
        long MemoryReservation { get; }
        int GuestDiskShares { get; }

        /// <summary>
        /// It returns a dictionary with string keys and a PerformanceData array for each key. The
        /// caller supplies the network counter, the minutes back, the NIC ID and a retry count.
        /// </summary>
        Dictionary<string, PerformanceData[]> GetNetworkPerformance(EnumPerfNetwork perfNwk, int NrMinutesBack, string nicID, int retries);
    }
}
