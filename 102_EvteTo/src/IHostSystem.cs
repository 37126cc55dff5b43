using System;
using System.Collections.Generic;

namespace EvteTo
{
    /// <summary>
    /// Interface for HostSystem objects.
    /// </summary>
    public interface IHostSystem : IPerfCountersProvider
    {
        /// <summary>
        /// Gets NumericSensors Info
        /// </summary>
        /// <returns></returns>
        INumericSensorInfo[] GetNumericSensorsInfo();

        /// <summary>
        /// Get the HostName
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Get the Full Name
        /// </summary>
        string FullName { get; }

        /// <summary>
        /// OS Vendor 
        /// </summary>
        string Vendor { get; }

        /// <summary>
        /// OS Type
        /// </summary>
        string OsType { get; }

        /// <summary>
        /// OS Version
        /// </summary>
        string Version { get; }

        /// <summary>
        /// OS Uuid
        /// </summary>
        string Uuid { get; }

        /// <summary>
        /// Retrives virtual machines associated with this host
        /// </summary>
        /// <returns>List of VM's</returns>
        IVirtualMachine[] GetVirtualMachines();

        /// <summary>
        /// Gets SerialNumber
        /// </summary>
        /// <returns>ServerHostSerialNumber</returns>
        string GetSerialNumber();

        /// <summary>
        /// Manufacturer (PhysicalHost)
        /// </summary>
        string Manufacturer { get; }

        /// <summary>
        /// Model (PhysicalHost)
        /// </summary>
        string Model { get; }

        /// <summary>
        /// Overall Status
        /// </summary>
        Status OverallStatus { get; }

        /// <summary>
        /// Host PowerState (is the host hardware running or not)
        /// </summary>
        PowerState HostPowerState { get; }

        /// <summary>
        /// Host Power Policy
        /// </summary>
        string PowerPolicy { get; }

        /// <summary>
        /// Host Power Technology
        /// </summary>
        string PowerTechnology { get; }

        /// <summary>
        /// Host BIOS Version
        /// </summary>
        string BiosVersion { get; }

        /// <summary>
        /// Gets host system datastores (get all that can be seen by the host).
        /// </summary>
        /// <returns>IDataStores[]</returns>
        IDataStore[] GetDataStores();

        /// <summary>
        /// Gets host cpu infomration
        /// NOTE - The cpuIndex corresponds to the same descriptive array index
        /// on GetNumericSensors. In that list however there are consolidated sensors that represent
        /// summaries.  The list returned here is one entry for each processor.
        /// </summary>
        /// <returns></returns>
        IHostCpuInfo[] GetHostCpuInfo();

        /// <summary>
        /// IsInMaintenance
        /// </summary>
        bool IsInMaintenance { get; }

        /// <summary>
        /// OrphanedVms
        /// </summary>
        /// <returns></returns>
        List<string> GetOrphanedGuestsNames();

        ///<summary>
        /// CpuClockSpeedPerCore
        /// </summary>
        long CpuSpeedPerCore { get; }

        ///<summary>
        /// Get the number of cpu cores seen by esx.
        /// </summary>
        int NumCpuCores { get; }

        ///<summary>
        /// Number of CPU Packages seen by esx
        /// </summary>
        int NumCpuPackages { get; }


        ///<summary>
        /// Get the amt of ram this 'server' has
        /// (esx reports what it can 'see'
        /// </summary>
        long MemorySize { get; }

        /// <summary>
        /// Physical NIC's associated with this Host
        /// </summary>
        /// <returns>List of PhysicalNICs</returns>
        IPhysicalNicInfo[] GetPhysicalNicInfo();

        /// <summary>
        /// Virtual NICs associated with this host
        /// </summary>
        /// <returns>List of Virtual NICs</returns>
        INicInfo[] GetVirtualNicInfo();

        /// <summary>
        /// Gets the DNS Ip address
        /// </summary>
        string DnsIPAddress { get; }

        /// <summary>
        /// Gets the Dynamically Assigned Dns Value
        /// </summary>
        bool DhcpEnabled { get; }

        /// <summary>
        /// DomainName
        /// </summary>
        string DomainName { get; }

        /// <summary>
        /// Gets the Host Name
        /// (as reported by the operating system).
        /// </summary>
        string HostName { get; }

        /// <summary>
        /// Gets the Default Gateway Address
        /// </summary>
        string DefaultGateway { get; }

        /// <summary>
        /// GetRaidControllerInformation
        /// </summary>
        /// <returns></returns>
        IRaidController[] GetRaidControllers();

        /// <summary>
        /// Get the storage volumes associated with this host (if visible by underlyin host)
        /// </summary>
        /// <returns></returns>
        IStorageVolume[] GetStorageVolumes();

        /// <summary>
        /// Get all fans that are vismible on this machinef
        /// </summary>
        /// <returns></returns>
        IFan[] GetFans();

        /// <summary>
        /// Get all powers supplies (if visible by the host
        /// </summary>
        /// <returns></returns>
        IPowerSupply[] GetPowerSupplies();

        /// <summary>
        /// Get Host Media Access devices
        /// </summary>
        /// <returns></returns>
        IMediaAccessDevice[] GetMediaAccessDevices();

        /// <summary>
        /// Get Host memory status stuff
        /// </summary>
        /// <remarks>This appears to be undocumented or unsupported.
        /// </remarks>
        /// <returns></returns>
        string GetMemoryStatusInfo();

        /// <summary>
        /// Get Host Memory chip information
        /// </summary>
        /// <returns></returns>
        IMemoryInfo[] GetMemoryInfo();

        /// <summary>
        /// Get physical disk drives (this is a logical aggregation of all underlying physical drives
        /// </summary>
        IDiskDrive[] GetPhysicalDrives();

        /// <summary>
        /// Get logical drives visible to the underlying host
        /// </summary>
        /// <returns></returns>
        ILogicalDrive[] GetLogicalDrives();


        #region GetMemorySensorsNotGreen
        /// <summary>
        /// Gets memory sensors not non-green. if all are green then returns null.
        /// sensors do not include loging processors.
        /// </summary>
        /// <returns>memory sensors</returns>
        Dictionary<string, INumericSensorInfo> GetMemorySensorsNotGreen();
        #endregion GetMemorySensorsNotGreen

        #region Get Performance
        ///<summary>
        /// Get the networs performance data
        ///</summary>
        ///<param name="perfNwk">Which NETWORK PerfCounter to retrieve</param>
        ///<param name="NrMinutesBack">Time in Minutes back in time</param>
        /// <param name="nicID">NIC ID (mac) which can be obt, if null then it returns for all NICs found</param>
        /// <param name="retries">Number of retries which specificaly relate to vimpleproxy (exception handling)</param>
        /// <returns> Dictionary of PerformanceData[] keyed by NIC ID (mac) </returns>
        Dictionary<string, PerformanceData[]> GetNetworkPerformance(EnumPerfNetwork perfNwk, int NrMinutesBack, string nicID, int retries);
        #endregion Get Performance
    }
}
