/*
 * Finds SCSI disks on Windows and mounts or dismounts them, using the registry's SCSI device map
 * and WMI Win32_DiskDrive, Win32_DiskPartition, Win32_LogicalDisk and Win32_Volume queries, with
 * native work done through DiskServicesWrapper. A port, bus, target and LUN address is resolved to
 * a WMI disk object. From that object come the disk's device name, partitions and current access
 * point. Mount runs the full sequence: it turns automount off if it was on, rescans the bus until
 * the disk appears, requires at least one partition, checks the requested drive letter or folder
 * mount point, then assigns it with retries. It restores automount in a finally block. The only
 * shared state is the static extra driver-name list, which every controller-driver check reads.
 */
using System;
using System.Collections.Generic;

namespace ManagedDiskServices
{
    using global::RestoreAgentUtils;

    using System.Runtime.InteropServices;
    using Managed2Unmanaged;
    using System.Threading;

    using System.Diagnostics;
    using System.Management;


    /// <summary>
    /// Stateless static helpers, apart from the extra driver-name list. Methods that take a WMI
    /// object from a private query helper dispose it themselves.
    /// </summary>
    public static class ManagedDiskServices
    {
        // WMI scsi adapter device driver names which we know about
        private static String[] g_SCSIControllersDeviceDriverNames = null;
        /// <summary>
        /// Extra driver names that isEvteToSCSIControllerDriver accepts in addition to its built-in
        /// list. Null is allowed and means only the built-in names match.
        /// </summary>
        public static String[] SCSIControllersDeviceDriverNames
        {
            set { g_SCSIControllersDeviceDriverNames = value; }
            get { return g_SCSIControllersDeviceDriverNames; }
        }

        // Bus rescan constants
        public const uint MAX_BUS_RESCAN_RETRY = 10;
        /// <summary>
        /// With the defaults, BusRescan makes up to 10 scan-and-query attempts and sleeps 3000 ms
        /// after each miss, so it waits about 30 seconds before Mount gives up on the disk. Mount's
        /// assignment loop uses the same count and delay.
        /// </summary>
        public const int BUS_RESCAN_SLEEP_BETWEEN_RETRIES = 3000; // Time in miliseconds

        /// <summary>
        /// Maps a zero-based index among matching controllers to a port number. It walks the
        /// registry's SCSI device map in subkey order and counts only ports whose Driver value
        /// passes isEvteToSCSIControllerDriver. It returns true when the counter reaches the
        /// requested index; SCSIPortID stays 0 on every false return.
        /// </summary>
        public static bool GetEvteToDiskSCSIPort(UInt16 EvteToSCSIControllerIndex, out UInt16 SCSIPortID)
        {
            const string METHOD_NAME = "GetEvteToDiskSCSIPort(EvteToSCSIControllerIndex:{0})";
            Trace.TraceInformation(METHOD_NAME, EvteToSCSIControllerIndex);
            
            SCSIPortID = 0;

            // Check ordinary rule at first
            const string scsikeypath = "HARDWARE\\DEVICEMAP\\Scsi";
            // A missing device-map key means no port can be enumerated, so the method returns
            // false at once.
            Microsoft.Win32.RegistryKey rk 
                    = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(scsikeypath);
            if (rk == null)
            {
                Trace.TraceInformation("GetEvteToDiskSCSIPort(): Error - could find SCSI controllers in registry");
                return false;
            }

            Trace.TraceInformation("GetEvteToDiskSCSIPort(): Scanning SCSI ports...");
            string[] portsArr = rk.GetSubKeyNames();
            // Starts at -1 so that the first matching controller brings the count to 0 and lines
            // up with a zero-based EvteToSCSIControllerIndex.
            int nControllerMatches = -1;
            // Ports are visited in the order GetSubKeyNames returns them, and the index counts
            // only matching ports. For example, with ports 0 and 2 matching and port 1 not, index
            // 1 resolves to port 2.
            for (UInt16 i = 0; i < portsArr.Length; i++)
            {
                string portKey = portsArr[i];
                Microsoft.Win32.RegistryKey portrk = rk.OpenSubKey(portKey);
                if (portrk == null)
                {
                    // A single subkey that cannot be opened ends the whole scan with false rather
                    // than being skipped.
                    Trace.TraceInformation("GetEvteToDiskSCSIPort(): Error - fail to open SCSI port registry entry in registry");
                    return false;
                }

                // Check if driver is EvteToSCSI, LSILogicSAS, LSILogic (Parallel), evteto driver
                String driverDeviceName = (string)portrk.GetValue("Driver");
                Trace.TraceInformation("GetEvteToDiskSCSIPort(): Examining SCSI port \"{0}\", driver name:{1}", portKey, driverDeviceName);
                // A missing Driver value gives null, which the driver check rejects, so such a
                // port is never counted.
                if( isEvteToSCSIControllerDriver(driverDeviceName) )
                {
                    Trace.TraceInformation("GetEvteToDiskSCSIPort(): SCSI port \"{0}\" is a EvteTo device driver", portKey);
                    nControllerMatches++;
                    if (nControllerMatches == EvteToSCSIControllerIndex)
                    {
                        // Parse SCSI port number
                        String SCSIPort = portKey.Substring(portKey.LastIndexOf(" "));
                        // The port number is the text after the last space in the subkey name. For
                        // example, a name ending in " 2" gives " 2", which Convert.ToUInt16 parses
                        // to 2 because leading whitespace is allowed. A name with no space makes
                        // LastIndexOf return -1, and Substring then throws.
                        SCSIPortID = Convert.ToUInt16(SCSIPort);
                        Trace.TraceInformation("GetEvteToDiskSCSIPort(): SCSI index {0} maps to SCSI port {1})", EvteToSCSIControllerIndex, SCSIPortID);
                        return true;
                    }
                }
            }
            
            // Reached when fewer matching controllers exist than the requested index needs.
            return false;
    }
        /// <summary>
        /// Finds the disk whose serial number and SCSI target ID both match, then writes its
        /// address into AttachPoint as port:target:bus:lun. For example, port 3, target 1, bus 0
        /// and LUN 0 give "3:1:0:0". It returns true only when exactly one disk matches; on every
        /// false return AttachPoint keeps the caller's value. The EvteToSCSIControllerIndex
        /// argument is only traced.
        /// </summary>
        public static bool GetEvteToDiskSCSIPort(UInt16 EvteToSCSIPort, UInt16 EvteToSCSIControllerIndex, String SerialNumber, ref String AttachPoint)
        {
            const string METHOD_NAME = "GetEvteToDiskSCSIPort(serialNo:{0}, EvteToSCSIControllerIndex:{1})";
            Trace.TraceInformation(METHOD_NAME, SerialNumber, EvteToSCSIControllerIndex);
            
            // The WMI interface does not like dash in the middle of the serial number
            // Remove dash '-' from the serial number
            string sn_replaced_with_no_dash=SerialNumber.Replace("-","");

            // Query for DiskDrive
            ObjectQuery diskDriveQuery = new ObjectQuery(String.Format("SELECT * FROM Win32_DiskDrive WHERE SerialNumber='{0}' and SCSITargetId={1}",
                sn_replaced_with_no_dash.Replace("\\", "\\\\").Replace("'", "\\'"), EvteToSCSIPort));
            
            // Before the query is built, the serial number has its dashes removed and its
            // backslashes and single quotes escaped. This keeps the value inside the quoted WQL
            // string literal.
            Trace.TraceInformation("WMI querry: {0}", diskDriveQuery);

            ManagementObjectSearcher objSearch = null;    
            ManagementObjectCollection disks = null;
            ManagementObjectCollection.ManagementObjectEnumerator Enum = null;
            ManagementObject disk = null;

            try
            {
                objSearch = new ManagementObjectSearcher(diskDriveQuery);
                if (null == objSearch)
                {                    
                    Trace.TraceInformation("objSerach.Get() returns null");
                    return false;
                }

                disks = objSearch.Get();
                // No match, or an empty collection, gives false without any fallback lookup.
                if (disks == null || disks.Count == 0)
                {
                    Trace.TraceInformation("objSerach.Get() returns no disks");                    
                    return false;
                }

                // More than one match is treated as ambiguous and also returns false; it is not
                // resolved by picking one.
                if (disks.Count == 1)
                {
                    Enum = disks.GetEnumerator();
                    Enum.MoveNext();
                    disk = (ManagementObject)Enum.Current;
                    Trace.TraceInformation("GetEvteToDiskSCSIPort({0}): DeviceID \"{1}\" ", SerialNumber, disk["DeviceID"]);
                    // Each property is concatenated as-is, so a null WMI property becomes an empty
                    // field between the colons.
                    AttachPoint = disk["SCSIPort"] + ":" + disk["SCSITargetId"] + ":" 
                                  + disk["SCSIBus"] + ":" + disk["SCSILogicalUnit"];
                    Trace.TraceInformation("GetEvteToDiskSCSIPort({0}): Attachpoint \"{1}\"", SerialNumber, AttachPoint);

                    
                    return true;
                }
                else
                {
                    Trace.TraceInformation("GetEvteToDiskSCSIPort({0}): disks.Count \"{1}\"", SerialNumber, disks.Count);
                    return false;
                }
            }
            finally
            {           
                // The searcher, enumerator and collection are disposed on every exit path,
                // including the early returns inside the try.
                if (objSearch != null)   { objSearch.Dispose(); }
                if (Enum != null) { Enum.Dispose(); }
                if (disks != null) { disks.Dispose(); }
            }
        }
        
        // List of known / allowed driver types
        private static bool isEvteToSCSIControllerDriver(String driverName)
        {
            // Comparison is case-insensitive through ToLower on both sides. Names set through
            // SCSIControllersDeviceDriverNames are checked first, then the five built-in driver
            // names.
            if (driverName == null)
                return false;

            // Check callers driverlist first
            if (g_SCSIControllersDeviceDriverNames != null)
            {
                // Any caller-supplied name that matches returns true, so the built-in list can
                // only widen acceptance and never narrows it.
                foreach (String s in g_SCSIControllersDeviceDriverNames)
                {
                    if (s.ToLower() == driverName.ToLower())
                        return true;
                }
            }

            // Check EvteTo drivers
            if (driverName.ToLower() == "vmscsi" ||
                driverName.ToLower() == "lsi_scsi" ||
                driverName.ToLower() == "lsi_sas" ||
                driverName.ToLower() == "symmpi" ||
                driverName.ToLower() == "pvscsi")
            {
                // Only these five names, plus any caller-supplied entries, count as matching
                // controllers in the registry scan.
                return true;    
            }

            return false;
        }

        /// <summary>
        /// Resolves a SCSI port from a target ID. It first asks WMI for disks with that target on
        /// any port; when exactly one exists, that disk's SCSIPort is the answer.
        /// </summary>
        private static bool GetEvteToDiskSCSIPort(UInt16 SCSITargetID, UInt16 EvteToSCSIControllerIndex, out UInt16 SCSIPortID)
        {
            const string METHOD_NAME = "GetEvteToDiskSCSIPort( index:{0}, target:{1} )";
            Trace.TraceInformation(METHOD_NAME, EvteToSCSIControllerIndex, SCSITargetID);

            // Query for DiskDrive
            ObjectQuery diskDriveQuery = new ObjectQuery(String.Format("SELECT * FROM Win32_DiskDrive WHERE SCSITargetId={0}", SCSITargetID));
            ManagementObjectSearcher objSearch = null;    
            ManagementObjectCollection disks = null;
            ManagementObjectCollection.ManagementObjectEnumerator Enum = null;
            ManagementObject disk = null;
            // SCSIPortID is cleared up front so it is 0 on every false return from the WMI branch.
            SCSIPortID = 0;

            try
            {
                objSearch = new ManagementObjectSearcher(diskDriveQuery);
                if (null == objSearch)
                {                    
                    Trace.TraceInformation("objSerach.Get() returns null");
                    return false;
                }
                disks = objSearch.Get();

                // No disk with this target gives false directly; the registry fallback is not
                // tried in that case.
                if (disks == null || disks.Count == 0)
                {
                    Trace.TraceInformation("objSerach.Get() returns no disks");                    
                    return false;
                }
                
                // Two or more disks sharing the target ID on different ports fall out of the try.
                // Control then reaches the registry-based lookup by controller index after the
                // finally block has disposed the WMI objects.
                if (disks.Count == 1)
                {
                    Enum = disks.GetEnumerator();
                    Enum.MoveNext();
                    disk = (ManagementObject)Enum.Current;
                    // The WMI SCSIPort value is unboxed straight to UInt16, so the cast needs the
                    // property to come back as that exact type.
                    SCSIPortID = (UInt16)disk["SCSIPort"];
                    Trace.TraceInformation("GetEvteToDiskSCSIPort(): Found only one disk with SCSITargetID {0} which resides on SCSIPort, {1})", SCSITargetID, SCSIPortID);
                    return true;
                }
            }
            finally
            {
                if (objSearch != null)   { objSearch.Dispose(); }
                if (Enum != null) { Enum.Dispose(); }
                if (disks != null) { disks.Dispose(); }
            }
            // As last reort try to find disk via HD numbering
            return GetEvteToDiskSCSIPort(EvteToSCSIControllerIndex, out SCSIPortID);
        }

        /// <summary>
        /// Returns the first Win32_DiskDrive matching all four address parts, or null when WMI
        /// finds none. Ownership of the returned object passes to the caller, who disposes it.
        /// </summary>
        private static ManagementObject GetDisk(MVD_SCSI_ADDRESS scsiAddress)
        {
            Trace.WriteLine(String.Format("GetDisk for SCSI address {0}", scsiAddress));

            // Query for DiskDrive
            ObjectQuery diskDriveQuery = new ObjectQuery(
                String.Format("select * from Win32_DiskDrive where SCSIPort={0} AND SCSILogicalUnit={1} AND SCSIBus={2} AND SCSITargetId={3}",
                          scsiAddress.port, scsiAddress.lun, scsiAddress.bus, scsiAddress.target)
                );
            ManagementObjectSearcher objSearch = null;
            ManagementObjectCollection disks = null;
            ManagementObjectCollection.ManagementObjectEnumerator Enum = null;
            ManagementObject diskManObj = null;

            try
            {
                objSearch = new ManagementObjectSearcher(diskDriveQuery);
                if (null == objSearch)
                {
                    Trace.TraceWarning("GetDisk objSerach.Get() returns null");
                    if (objSearch != null) { objSearch.Dispose(); }
                    return null;
                }
                disks = objSearch.Get();
                // A zero count returns null; this is how callers such as BusRescan tell that the
                // disk is not visible yet.
                if (disks == null || disks.Count < 1)
                {
                    Trace.TraceWarning("GetDisk objSerach.Get() returns null");
                    return null;
                }
                // When several disks match, only the first in enumeration order is used.
                Enum = disks.GetEnumerator();
                Enum.MoveNext();
                diskManObj = (ManagementObject)Enum.Current;
 
            }
            finally {
                if (objSearch != null)
                {
                    objSearch.Dispose();                
                }
                if (Enum != null) { Enum.Dispose(); }
                if (disks != null) { disks.Dispose(); }
            }
            
            // The searcher, enumerator and collection have already been disposed by the finally
            // block; only the single disk object is handed back.
            return diskManObj;
        }

        /// <summary>
        /// Finds the Win32_Volume whose DeviceID contains the given volume path from the text
        /// "Volume" onward. It returns the first match or null, and the caller owns the returned
        /// object.
        /// </summary>
        private static ManagementObject GetVolume(string volumeGuid)
        {
            Trace.WriteLine(String.Format("GetVolume for volume GUID {0}", volumeGuid));

            // Everything before "Volume" is dropped, such as a leading path prefix. An input that
            // lacks "Volume" makes IndexOf return -1, and Substring then throws.
            String range = volumeGuid.Substring(volumeGuid.IndexOf("Volume"));

           // Query for volume from Guid
            string query = string.Format("select * from Win32_Volume where DeviceID Like \"%{0}%\"", range.Replace("\\", "\\\\"));
            Trace.WriteLine("query " + query);
            // Backslashes are doubled for WQL. The % on each side makes the LIKE a contains-match,
            // so a DeviceID with extra characters around the path still matches.
            ObjectQuery VolumeQuery = new ObjectQuery(query);

            ManagementObjectSearcher objSearch = null;
            ManagementObjectCollection Volumes = null;
            ManagementObjectCollection.ManagementObjectEnumerator Enum = null;
            ManagementObject volumeManObj = null;

            try
            {
                objSearch = new ManagementObjectSearcher(VolumeQuery);
                if (null == objSearch)
                {
                    Trace.TraceWarning("GetVolume objSerach.Get() returns null");
                    if (objSearch != null)
                    {
                        objSearch.Dispose();
                    }
                    return null;
                }
                Volumes = objSearch.Get();
                // Zero matching volumes gives null, which GetDiskAccessPoint turns into a false
                // result.
                if (Volumes == null || Volumes.Count < 1)
                {
                    Trace.TraceWarning("GetVolume objSerach.Get() returns null");
                    return null;
                }

                // Only the first volume found is used; the Caption read from it is the access
                // point GetDiskAccessPoint reports.
                Enum = Volumes.GetEnumerator();
                Enum.MoveNext();
                
                volumeManObj = (ManagementObject)Enum.Current;
                Trace.WriteLine(String.Format("GetVolume for volume GUID {0}", (string)volumeManObj["Caption"]));
                              
            }
            finally {
                
                if (objSearch != null)
                {
                    objSearch.Dispose();
                }
                if (Enum != null)
                {
                    Enum.Dispose();
                }
                if (Volumes != null)
                {
                    Volumes.Dispose();
                }
            }

            // The collection and enumerator are disposed before returning, but the volume object
            // itself is left for the caller.
            return volumeManObj;
        }

        /// <summary>
        /// Returns the partitions WMI relates to the disk at this address, or null when the disk is
        /// not found. The caller owns the returned collection and must dispose it.
        /// </summary>
        private static ManagementObjectCollection GetPartitions(MVD_SCSI_ADDRESS scsiAddress)
        {
            Trace.WriteLine(String.Format("GetPartitions() for {0}", scsiAddress));
            
            // Must make sure objects are cleaned up correctly
            ManagementObjectCollection partitions = null;
            ManagementObject oneDiskDrive = null;
            try
            {
                oneDiskDrive = GetDisk(scsiAddress);

                if (oneDiskDrive != null)
                {
                    // GetRelated runs on the disk object; the disk itself is disposed right after,
                    // in the finally block.
                    partitions = ((ManagementObject)oneDiskDrive).GetRelated("Win32_DiskPartition");
                }
            }
            finally
            {
                if (oneDiskDrive != null)
                {
                    oneDiskDrive.Dispose();
                }

            }

            // Null here means the disk lookup failed, which callers treat the same as a disk with
            // no partitions.
            return partitions;

        }

        /// <summary>
        /// Reports the first logical-disk DeviceID reachable from the disk's partitions, with a
        /// trailing backslash added. It returns true as soon as one is found, and false with an
        /// empty mountPoint when no partition has a logical disk.
        /// </summary>
        public static bool GetMountPoint(MVD_SCSI_ADDRESS scsiAddress, out String mountPoint)
        {
            Trace.WriteLine(String.Format("GetMountPoint({0})", scsiAddress.ToString()));

            // Must make sure objects are cleaned up correctly
            bool bRet = false;

            mountPoint = String.Empty;

            ManagementObjectCollection partitions = null;
            ManagementObjectCollection logicalDisks = null;

            try
            {
                // A null result (disk not found) and an empty partition list both end with false.
                partitions = GetPartitions(scsiAddress);
                if (partitions == null || partitions.Count == 0)
                {
                    Trace.TraceError("DiskPartitions is null or DiskPartitions.Count is larger then 1.");
                    return false;
                }

                Trace.TraceInformation("Disk {0} contains {1} partitions.", scsiAddress, partitions.Count);

                //Method: find mountpoint, if first partition is not mounted, 
                //        partitions.count != 0, and return first mountpoint

                foreach (ManagementObject partition in partitions)
                {
                    // Partitions are tried in enumeration order, so an earlier partition with no
                    // logical disk is passed over for the next one.
                    logicalDisks = partition.GetRelated("Win32_LogicalDisk");

                    foreach (ManagementObject logicalDiskManObj in logicalDisks)
                    {
                        // For example, a DeviceID of "E:" becomes "E:\". A value already ending in
                        // a backslash is kept unchanged.
                        mountPoint = (string)logicalDiskManObj["DeviceID"];
                        if (!mountPoint.EndsWith("\\"))
                        {
                            mountPoint = mountPoint + "\\";
                        }

                        return true;
                    }
                }
            }
            finally
            {

                if (partitions != null)
                {
                    partitions.Dispose();
                }
                if (logicalDisks != null)
                {
                    logicalDisks.Dispose();
                }
            }
            // Reached only when no partition had a related logical disk; bRet is never set to
            // true.
            return bRet;
        }

        /// <summary>
        /// Finds where a disk is currently reachable. If its device name equals the system disk's
        /// name, ignoring case, the answer is the system drive plus "\". Otherwise the device name
        /// is resolved natively to a volume GUID path and then to that volume's WMI Caption. It
        /// returns false when either lookup step fails.
        /// </summary>
        public static bool GetDiskAccessPoint(MVD_SCSI_ADDRESS scsiAddress, out String accessPoint)
        {
            Trace.WriteLine(String.Format("GetDiskAccessPoint({0})", scsiAddress.ToString()));
            
            accessPoint = String.Empty;

            SystemDiskInfo sysDi = Singleton<SystemDiskInfo>.Instance;
            String extendeddeviceName;
            // The success flag from GetDeviceName is not checked. A disk that is not found leaves
            // an empty name, which then goes into the comparison and the native lookup.
            GetDeviceName(scsiAddress, out extendeddeviceName);
            Trace.TraceInformation("Disk {0} .", extendeddeviceName);
            // String.Compare with ignoreCase true returns 0 for names that differ only in letter
            // case.
            if (String.Compare(extendeddeviceName, sysDi.GetDeviceName(), true) == 0)
            {
                accessPoint = sysDi.GetSystemDrive() + "\\";
                Trace.TraceInformation("System Disk {0} .", accessPoint);
            }
            else
            {
                string volumeGUID = null;
                // A return value of 0 from the native call is treated as failure, and the method
                // returns false with accessPoint still empty.
                int MFindVolumeFromDevicePathRet = DiskServicesWrapper.MFindVolumeFromDevicePath(extendeddeviceName, out volumeGUID);
                if (MFindVolumeFromDevicePathRet == 0)
                {
                    return false;
                }
                Trace.TraceInformation("volumeGUID {0} .", volumeGUID);

                ManagementObject volumeManObj = null;
                // The returned WMI object is only read for Caption here and is not disposed in
                // this method.
                volumeManObj = GetVolume(volumeGUID);

                if (volumeManObj != null)
                {
                    accessPoint = (string)volumeManObj["Caption"];
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Looks up the disk at this address and copies its WMI DeviceID as the device name. It
        /// returns false and leaves deviceName empty when no disk matches.
        /// </summary>
        public static bool GetDeviceName(MVD_SCSI_ADDRESS scsiAddress, out String deviceName)
        {
            deviceName = String.Empty;
            ManagementObject diskDrive = null;
            bool sucessfullGetDeviceName = false;

            try
            {
                diskDrive = GetDisk(scsiAddress);

                if (diskDrive == null)
                {
                    return false;
                }

                // This DeviceID is the name that the native mount, dismount and online calls all
                // take.
                deviceName = (String)diskDrive["DeviceID"];

                Trace.WriteLine(String.Format("GetDeviceName({0})", deviceName));
                sucessfullGetDeviceName = true;
            }
            finally
            {
                if (diskDrive != null)
                {
                    // The disk object from GetDisk is disposed on both the success and exception
                    // paths.
                    diskDrive.Dispose();
                }
            }

            return sucessfullGetDeviceName;
        }

        /// <summary>
        /// A single rescan with no wait or check. It passes back the native result unchanged.
        /// </summary>
        public static uint BusRescan()
        {
            Trace.WriteLine("ManagedDiskServices:BusRescan()");
            return DiskServicesWrapper.MSCSIBusScan();
        }
        
        /// <summary>
        /// Repeats a bus rescan, then looks up the disk by address. Once the disk is found, it is
        /// brought online by device name and the method returns true. It returns false after
        /// nRetries misses; with nRetries 0 it makes no attempt and returns false.
        /// </summary>
        private static bool BusRescan(MVD_SCSI_ADDRESS scsiAddress, uint nRetries, int nDelayBetweenRetries)
        {
            Trace.WriteLine(String.Format("ManagedDiskServices:BusRescan(SCSI:{0}, Retries:{1}, Delay:{2})", scsiAddress.ToString(), nRetries, nDelayBetweenRetries));

            ManagementObject diskDrive = null;

            // Keep trying until timeout
            try
            {
                // Each attempt rescans before querying, so a disk that appears between attempts is
                // picked up on the next pass.
                for (int i = 0; i < nRetries; i++)
                {
                    Trace.WriteLine(String.Format("Bus rescan - Take {0})", i));
                    // Initiate a Device SCSI Bus Rescan to make the disk & volume visible
                    DiskServicesWrapper.MSCSIBusScan();

                    // Only a non-null result ends the loop. A miss leaves diskDrive null, so
                    // nothing is left to dispose across passes.
                    diskDrive = GetDisk(scsiAddress);
                    if (diskDrive != null)
                    {
                        String deviceName;
                        // The device name is fetched again through a second WMI query. Its success
                        // flag is not checked before MBringDiskDeviceOnline is called.
                        GetDeviceName(scsiAddress, out deviceName);
                        DiskServicesWrapper.MBringDiskDeviceOnline(deviceName);
                        return true;
                    }
                    // The delay also runs after the last failed attempt, so the total wait is
                    // about nRetries times nDelayBetweenRetries.
                    Thread.Sleep(nDelayBetweenRetries);

                }
            }
            finally {
                if (diskDrive != null) {
                    diskDrive.Dispose(); 
                }
            }
            return false;
        }

        /// <summary>
        /// Mount with the default retry count and delay constants.
        /// </summary>
        public static void Mount(MVD_SCSI_ADDRESS scsiAddress, String MountPoint)
        {
            Mount(scsiAddress, MountPoint, ManagedDiskServices.MAX_BUS_RESCAN_RETRY, ManagedDiskServices.BUS_RESCAN_SLEEP_BETWEEN_RETRIES);
        }

        /// <summary>
        /// Makes the disk at scsiAddress visible and mounts it at MountPoint, which can be a drive
        /// letter or a folder on an existing drive. It throws RAException or Exception on each
        /// failure rather than returning a status. Automount is restored in the finally block only
        /// if this call changed it.
        /// </summary>
        public static void Mount(MVD_SCSI_ADDRESS scsiAddress, String MountPoint, uint nRetries, int nDelayBetweenRetries)
        {
            Trace.WriteLine(String.Format("ManagedDiskServices:Mount({0}, {1}, Retries:{2}, Delay:{3})", scsiAddress.ToString(), MountPoint, nRetries, nDelayBetweenRetries));

            bool autoMountDisabled = false, isAutoMountChanged = false;
            try
            {
                // Disable auto-mounting
                autoMountDisabled = DiskServicesWrapper.MisAutomountEnabled();
                // MisAutomountEnabled returning true triggers the switch-off. That is what sets
                // isAutoMountChanged, so the finally block turns automount back on only when this
                // call turned it off.
                if (autoMountDisabled == true)
                {
                    DiskServicesWrapper.MSetAutoMount(false);
                    isAutoMountChanged = true;
                }

                // Bus rescan to detect volume
                bool diskFound = false;
                // With nRetries 0 no rescan happens, so the call always throws
                // ERR_SCSI_DEVICE_NOT_FOUND here.
                diskFound = BusRescan(scsiAddress, nRetries, nDelayBetweenRetries);
                if (!diskFound)
                {
                    // nRetries passed
                    throw (new RAException("ERR_SCSI_DEVICE_NOT_FOUND", scsiAddress.ToString()));
                }

                // At this stage, device(disk) is taken care of
                // Get partitions
                ManagementObjectCollection diskPartitions = GetPartitions(scsiAddress);

                // Check that the disk contains sole mountable partition 
                if (diskPartitions == null || diskPartitions.Count < 1)
                {
                    throw (new RAException("ERR_NO_PARTITION_FOUND", scsiAddress.ToString()));
                }

                // Only the presence of at least one partition is required. The collection is
                // disposed at once because nothing else reads it.
                Trace.TraceInformation("Disk {0} contains {1} partitions.", scsiAddress, diskPartitions.Count);
                if (diskPartitions != null)
                {
                    diskPartitions.Dispose();
                }

                // Get volume manager device name (e.g., \\.\Harddisk1)
                String extendedDeviceName;
                // The device name fetched here is the one every later native call uses for this
                // disk.
                bool sucessfullGetDeviceName = GetDeviceName(scsiAddress, out extendedDeviceName);
                if (!sucessfullGetDeviceName)
                {
                    // Volume unavaible
                    throw (new RAException("ERR_ON_FOUND_DEVICENAME", scsiAddress.ToString()));
                }

                // If we already got the disk, assign the mount point to it
                ulong eErr = 0;
		
                // Check if the mount point is a DriveLetter or a mount point
                bool bIsDriveLetter = DriveLetter.IsDriveLetter(MountPoint);
                Trace.WriteLine(String.Format("IsDriveLetter {0}.", bIsDriveLetter.ToString()));

                // Folder mount points are checked before any change is made. The target must sit
                // on a drive letter that is in use, and if the folder already exists it must be
                // empty.
                if( !bIsDriveLetter)
                {
            	    Trace.WriteLine("VMP.");
                    //to avoid the situation that input "c:\\c:\\"
                    if (MountPoint.EndsWith("\\"))
                    {
                        // The trailing backslash is stripped for these checks and added back just
                        // before assignment. For example, "D:\mnt\" is checked as "D:\mnt".
                        MountPoint = MountPoint.Substring(0, MountPoint.Length - 1);
                    }
                    Trace.WriteLine(String.Format("VMP {0}.", MountPoint));

                    if (!DriveLetter.IsDriveLetterUsed(MountPoint))
                    {
                        throw (new Exception("Drive not found to create volume mount point."));
                    }
                    Trace.WriteLine("Used Drive Letter");

                    //Check if the path is empty, if path is not empty, throw exception.
                    if (VolumeMountPoint.DoesPathExixt(MountPoint))
                    {
                        Trace.WriteLine("Does PathExist");
                        if (!VolumeMountPoint.IsDirectoryEmpty(MountPoint))
                        {
                            throw (new Exception("Cannot create volume mount point path already exists."));
                        }
                    }
                    Trace.WriteLine("Does PathExist1");
                }

                // Each pass reads the disk's current access point. If the disk is mounted
                // somewhere other than MountPoint, that mount point is removed and MountPoint is
                // assigned. A failed assignment waits and retries; success, or an access point
                // that already equals MountPoint, ends the loop.
                for (int i = 0; i < nRetries; i++)
                {
                    Trace.WriteLine(String.Format("Assigning mount point - Take {0})", i));
                    Trace.WriteLine(String.Format("ManagedDiskServices:Mount(): Checking current mount point on disk {0}...", extendedDeviceName));
                    string diskAccessPoint = "";
                    // The access point is read fresh on every pass, so an assignment from
                    // automount or from an earlier pass is seen again.
                    bool bresult = GetDiskAccessPoint(scsiAddress, out diskAccessPoint);
                    if (bresult)
                    {
                        Trace.WriteLine(String.Format("ManagedDiskServices:Mount(): disk {0} is already mounted to {1}.", extendedDeviceName, diskAccessPoint));
                        // The comparison is exact and case-sensitive, so differences in letter
                        // case or a trailing backslash count as a different mount point.
                        if (diskAccessPoint != MountPoint)
                        {
                            Trace.WriteLine(String.Format("ManagedDiskServices:Mount(): Deleting AutoMount assigned mount point..."));
                            eErr = DiskServicesWrapper.MDeleteMountPoint(extendedDeviceName, diskAccessPoint);
                        }
                    }

                    // For a folder, MountPoint gains its trailing backslash in the first pass that
                    // reaches this branch. Later passes therefore compare against the backslash
                    // form.
                    if (diskAccessPoint != MountPoint)
                    {
                        if (!bIsDriveLetter)
                        {
                            //Directory maybe not be created since the mount point 
                            //may be not existed.
                            if (!VolumeMountPoint.DoesPathExixt(MountPoint))
                            {
                                // The directory is created only if it is missing; earlier checks
                                // already ensured that an existing one is empty.
                                VolumeMountPoint.CreateDirectoryForMountPt(MountPoint);
                            }
                            //'\\' maybe has been striped from MountPoint before it's passed 
                            //to MAssignMountPoint, so add back.
                            if (!MountPoint.EndsWith("\\"))
                            {
                                MountPoint += "\\";
                            }
                        }
                        // The result of MDeleteMountPoint is overwritten here, so only the
                        // assignment's code decides whether the pass failed.
                        eErr = DiskServicesWrapper.MAssignMountPoint(extendedDeviceName, MountPoint);
                        if (eErr != 0)
                        {
                            // A nonzero code keeps eErr set. If every pass fails, the final value
                            // reaches the throw after the loop.
                            Thread.Sleep(nDelayBetweenRetries);
                            continue;
                        }
                    }
                    else
                    {
                        eErr = 0;
                    }
                    // Reached on success or when the disk is already at MountPoint; eErr is 0 in
                    // both cases.
                    break;
                }
                //If failed 
                if (eErr != 0)
                {
                    // Raised only when the last assignment attempt returned nonzero.
                    throw (new RAException("ERR_ON_ASSIGN_MOUNT_POINT", MountPoint, extendedDeviceName));
                }
           }
            finally
            {

                // Re-enable auto-mounting
                if (isAutoMountChanged)
                {
                    // This runs even when an exception above is propagating, so a failed mount
                    // leaves automount as it was found.
                    DiskServicesWrapper.MSetAutoMount(true);
                }
            }
        }

        /// <summary>
        /// Assigns MountPoint to the disk in one step, with no rescan, retry or path checks. It
        /// returns true on success and throws RAException when the disk or the assignment fails, so
        /// it never returns false.
        /// </summary>
        public static bool AssignMountPoint(MVD_SCSI_ADDRESS scsiAddress, String MountPoint)
        {
            String extendedDeviceName;
            bool sucessfullGetDeviceName = GetDeviceName(scsiAddress, out extendedDeviceName);
            if (!sucessfullGetDeviceName)
            {                
                throw (new RAException("ERR_ON_FOUND_DEVICENAME", scsiAddress.ToString()));
            }
            else
            {
                // If we already got the disk, assign the mount point to it
                ulong eErr = 0;
                // MountPoint is passed unchanged, so folder mount points need whatever
                // trailing-backslash form the native call expects.
                eErr = DiskServicesWrapper.MAssignMountPoint(extendedDeviceName, MountPoint);
                if (eErr != 0)
                {
                    throw (new RAException("ERR_ON_ASSIGN_MOUNT_POINT", MountPoint, extendedDeviceName));
                }
            }
            return true;
        }

        /// <summary>
        /// Removes MountPoint from the disk at this address through the native dismount call. For a
        /// folder mount point it then deletes the folder. It throws RAException when the disk's
        /// device name cannot be found.
        /// </summary>
        public static bool Dismount(MVD_SCSI_ADDRESS scsiAdd, String MountPoint)
        {
            Trace.TraceInformation("ManagedDiskServices:Dismount({0}, {1})", scsiAdd.ToString(), MountPoint);
            ulong eErr = 0;
            String deviceName;

            bool sucessfullGetDeviceName = GetDeviceName(scsiAdd, out deviceName);

            eErr = 0;
            if (!sucessfullGetDeviceName)
            {                
                throw (new RAException("ERR_ON_FOUND_DEVICENAME", scsiAdd.ToString()));
            }
            else
            {
                // Volume manager device name found, dismount it
                eErr = DiskServicesWrapper.MDismount(deviceName, MountPoint);

                // The folder is deleted whatever code the dismount call returned.
                bool isDriveLetter = DriveLetter.IsDriveLetter(MountPoint);
                if (!isDriveLetter)
                {
                    //'\' maybe has been striped from MountPoint argument, so strip.
                    if (MountPoint.EndsWith("\\"))
                    {
                        // One trailing backslash is stripped before the directory is deleted; for
                        // example, "D:\mnt\" becomes "D:\mnt".
                        MountPoint = MountPoint.Substring(0, MountPoint.Length - 1);
                    }
                    VolumeMountPoint.DeleateDirectoryForMountPt(MountPoint);
                }
            }

            return (eErr == 0) ? false : true;
        }
    }
}
