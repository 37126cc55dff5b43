/*
 * Discovers Hyper-V virtual machines through WMI on the local host, on listed hosts or on every
 * cluster node, and fills each one with configuration, snapshot, disk, cluster, CSV, mount and
 * storage-footprint data. SDGetVirtualMachines is the entry point: it runs per-host queries in
 * parallel into a concurrent queue, then runs a fixed sequence of Apply passes that change the
 * same VirtualMachine objects in place. For each host, GetVirtualMachines builds bare VM objects
 * keyed by GUID, then adds configuration paths, an optional snapshot-to-VM map and virtual disks.
 * Later passes depend on earlier ones: storage type must be set before the CSV and mount passes,
 * which skip NAS VMs, and the CSV pass must come before the mount pass, which skips anything
 * already typed Csv. Several small helpers pick WMI classes, columns and regexes by whether the
 * local machine reports as WS2012R2.
 */
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SDAdaptor;
using SnapDrive.Pelnetia.Interfaces.Virtualization;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Resources;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Management;

namespace SnapDrive.Pelnetia.Core.Hypervisor.HyperV
{
    /// <summary>
    /// this class encapsulates all VM Managements for HyperV
    /// </summary>
    public class HyperVVMManagement
    {
        /// <summary>
        /// Cluster resource type used in the all-VM query of ApplyClusterAttributes; the filtered
        /// query there spells the same value inline, so the two must be kept in step by hand.
        /// </summary>
        public const string VmResourceType = "Virtual Machine";
        /// <summary>
        /// Prefix for HAAttributes.ConfigResourceName; for a VM named Web01 the result is "Virtual
        /// Machine Configuration Web01".
        /// </summary>
        public const string VmConfigResourceType = "Virtual Machine Configuration";
        public const string VmComputerDescription = "Microsoft Virtual Machine";
        /// <summary>
        /// Used when the local machine does not report WS2012R2: this subtype selects virtual hard
        /// disk rows, and the physical-drive one below selects pass-through rows, both in queries
        /// and in IsHyperVPassThruDisk.
        /// </summary>
        public const string MicrosoftVirtualHardDisk = "Microsoft Virtual Hard Disk";
        /// <summary>
        /// WS2012R2 counterparts of the older subtypes, matched against
        /// Msvm_StorageAllocationSettingData rows; the pass-through test compares ResourceSubType
        /// with the physical-drive value, ignoring case.
        /// </summary>
        public const string MicrosoftHyperVVirtualHardDisk = "Microsoft:Hyper-V:Virtual Hard Disk";
        public const string MicrosoftPhysicalDiskDrive = "Microsoft Physical Disk Drive";
        public const string MicrosoftHyperVPhysicalDiskDrive = "Microsoft:Hyper-V:Physical Disk Drive";
        /// <summary>
        /// Exact Description values that mark snapshot settings rows: the first for the older
        /// schema, the checkpoint one for WS2012R2.
        /// </summary>
        public const string MicrosoftSnapShotSettings = "Snapshot settings for the virtual machine.";
        public const string MicrosoftCheckpointSettings = "Checkpoint settings for the virtual machine.";
        public const string MicrosoftActiveSettings = "Active settings for the virtual machine.";

        /// <summary>
        /// this method gets a list of VMs in per host
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public List<VirtualMachine> SDGetVirtualMachines(SDGetVirtualMachinesRequest request)
        {
            // Works in two phases: it collects VM objects per host in parallel, then enriches the
            // merged list in a fixed order (cluster, owner filter, storage type, CSV, mount,
            // footprints). Any failure, including one from a helper, is logged and rethrown
            // wrapped in a new PelnetiaException, so callers can see nested wrappers.
            PelnetiaLogger.LogBeginFunction();
            
            if (request == null)
            {
                throw new ArgumentNullException(SDResources.HYPERVVM_SDGETVIRTU_278);
            }

            // GetVMStorageFootPrint gates the host-only footprints of the CSV and mount passes as
            // well as the final ApplyStorageAttributes pass; GetVMDisk and GetVMController are
            // passed to every per-host call.
            var getVMStorageFootPrint = request.GetVMStorageFootPrint;
            var getVMDisk = request.GetVMDisk;
            var getVMController = request.GetVMController;

            // GetNodeVMs picks the host source (request.ComputerName, or the local machine and
            // cluster nodes), and GetAllVMs picks between every VM and request.NameOrGUID; the
            // four combinations map to the four branches below.
            var getNodeVMs = request.GetNodeVMs;
            var getAllVMs = request.GetAllVMs;
            var getSnapShots = request.GetSnapShots;

            // ConcurrentQueue lets the Parallel.ForEach bodies enqueue from several threads; the
            // order of the results therefore depends on thread timing, not on the order of the
            // request.
            var results = new ConcurrentQueue<VirtualMachine>();
            // Starts empty; it is replaced by a snapshot of the queue once the selected branch has
            // finished.
            List<VirtualMachine> vmList = results.ToList();

            try
            {
                ClusterHelper clusterHelper = new ClusterHelper();
                string clusterName = String.Empty;
                var nodeList = new List<string>();
                // IsClusterSystem reports the cluster name and the node names; clustered discovery
                // below also needs a non-empty node list, and falls back to the local machine
                // without one.
                var isCluster = clusterHelper.IsClusterSystem(out clusterName, out nodeList);

                // Named VMs without explicit hosts: in a cluster every requested name is queried
                // on every node and all matches from all nodes are kept; within one name's
                // parallel iteration the nodes are visited one after another.
                if ((!getNodeVMs) && (!getAllVMs))
                {
                    if ((isCluster == true) && (nodeList != null) && (nodeList.Count > 0))
                    {
                        PelnetiaLogger.LogTrace(string.Format("SDGetVirtualMachines: get specified vm(s) in cluster '{0}'", clusterName));
                        Parallel.ForEach(request.NameOrGUID, vm =>
                        {
                            foreach (string node in nodeList)
                            {
                                foreach (VirtualMachine virtualMachine in GetVirtualMachines(node, getVMDisk, vm, getVMController, getSnapShots))
                                {
                                    results.Enqueue(virtualMachine);
                                }
                            }

                        });
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace(string.Format("SDGetVirtualMachines: get specified vm(s) on local host '{0}'only", Environment.MachineName));
                        // Outside a cluster only the local machine is asked, with one parallel
                        // iteration per requested name or GUID.
                        Parallel.ForEach(request.NameOrGUID, vm =>
                        {
                            foreach (VirtualMachine virtualMachine in GetVirtualMachines(Environment.MachineName, getVMDisk, vm, getVMController, getSnapShots))
                            {
                                results.Enqueue(virtualMachine);
                            }

                        });
                    }
                }
                else if ((!getNodeVMs) && (getAllVMs))
                {
                    // All VMs: a cluster queries each node in parallel with a null name, which
                    // GetVirtualMachines turns into an unfiltered query; a standalone host makes a
                    // single sequential call.
                    if ((isCluster == true) && (nodeList != null) && (nodeList.Count > 0))
                    {
                        PelnetiaLogger.LogTrace(string.Format("SDGetVirtualMachines: get all vms in cluster '{0}'", clusterName));
                        Parallel.ForEach(nodeList, node =>
                            {
                                foreach (VirtualMachine virtualMachine in GetVirtualMachines(node, getVMDisk, null, getVMController, getSnapShots))
                                {
                                    results.Enqueue(virtualMachine);
                                }
                            });
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace(string.Format("SDGetVirtualMachines: get all vms in standalone(i.e. localhost) '{0}'", Environment.MachineName));
                        foreach (VirtualMachine virtualMachine in GetVirtualMachines(Environment.MachineName, getVMDisk, null, getVMController, getSnapShots))
                        {
                            results.Enqueue(virtualMachine);
                        }
                    }
                }
                else if ((getNodeVMs) && (!getAllVMs))
                {
                    // Explicit hosts with named VMs: names run in parallel, and for each name the
                    // hosts are visited in request.ComputerName order; whether this is a cluster
                    // plays no part in choosing the hosts.
                    PelnetiaLogger.LogTrace(string.Format("SDGetVirtualMachines: get specified vm(s) on specified host(s)"));
                    Parallel.ForEach(request.NameOrGUID, vm =>
                                    {
                                        foreach (var host in request.ComputerName)
                                        {
                                            foreach (VirtualMachine virtualMachine in GetVirtualMachines(host, getVMDisk, vm, getVMController, getSnapShots))
                                            {
                                                results.Enqueue(virtualMachine);
                                            }
                                        }
                                    });
                }
                else if ((getNodeVMs) && (getAllVMs))
                {
                    // Explicit hosts with all VMs: one parallel iteration per host, each with an
                    // unfiltered query.
                    PelnetiaLogger.LogTrace(string.Format("SDGetVirtualMachines: get all vms on specified host(s)"));
                    Parallel.ForEach(request.ComputerName, host =>
                        {
                            foreach (VirtualMachine virtualMachine in GetVirtualMachines(host, getVMDisk, null, getVMController, getSnapShots))
                            {
                                results.Enqueue(virtualMachine);
                            }
                        });
                }
                else
                {
                    string errorLogMsg = string.Format(SDResources.HYPERVVM_SDGETVIRTU_278, request.ToString());
                    PelnetiaLogger.LogError(errorLogMsg);
                    PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), errorLogMsg);
                    throw new PelnetiaException(errorLogMsg);
                }
                // The snapshot is taken only after every Parallel.ForEach has returned, so no
                // enqueue can still be in progress.
                vmList = results.ToList();

                // Marks clustered VMs HighlyAvailable; this must run before the RemoveAll below,
                // which keeps non-local VMs only when they are HA.
                if (isCluster)
                {
                    PelnetiaLogger.LogTrace(string.Format("SDGetVirtualMachines: apply cluster attributes"));
                    ApplyClusterAttributes(vmList, clusterName, getAllVMs);
                }

                // Only for all-VM discovery without explicit hosts is a VM kept when it is
                // clustered or owned by this machine. Example on node A: a non-clustered VM
                // reported by node B is removed, while a clustered one from B stays.
                if (!getNodeVMs)
                {
                    if (getAllVMs)
                    {
                        PelnetiaLogger.LogTrace(string.Format("SDGetVirtualMachines: remove non-local '{0}' dedicated vms from list", Environment.MachineName));
                        vmList.RemoveAll(vm => vm.HighlyAvailable == false && !String.Equals(vm.Owner, Environment.MachineName, StringComparison.OrdinalIgnoreCase));
                    }
                }

                PelnetiaLogger.LogTrace(string.Format("SDGetVirtualMachines: apply storage type"));
                // Sets StorageType on every VM and returns the combined type; the CSV and mount
                // passes skip VMs typed Nas, so this has to run first.
                VMStorageType vmStorageType = ApplyStorageType(vmList);

                // The CSV and mount passes run only when some SAN storage exists. CSV comes first
                // because the mount pass leaves snapshot and configuration attributes already
                // typed Csv alone; both passes log and swallow their own errors.
                if ((vmStorageType == VMStorageType.San) || (vmStorageType == VMStorageType.Mixed))
                {
                    if (isCluster)
                    {
                        PelnetiaLogger.LogTrace(string.Format("SDGetVirtualMachines: apply csv attributes for SAN"));
                        ApplyCSVAttributes(vmList, getVMStorageFootPrint);
                    }
                    PelnetiaLogger.LogTrace(string.Format("SDGetVirtualMachines: apply disk mount attributes for SAN"));
                    ApplyDiskMountAttributes(vmList, isCluster, nodeList, getVMStorageFootPrint);
                }

                // The footprint pass reads the disk locations left by the mount pass, and it
                // clears the snapshot and configuration footprints before reassigning them from
                // its own map.
                if (getVMStorageFootPrint)
                {
                    PelnetiaLogger.LogTrace(string.Format("SDGetVirtualMachines: apply storage attributes"));
                    ApplyStorageAttributes(vmList, vmStorageType);
                }
            }
            catch (Exception ex)
            {
                // Any failure is wrapped again, including PelnetiaExceptions from nested calls and
                // the AggregateException that Parallel.ForEach raises when a body throws; the
                // event entry carries the request text.
                PelnetiaLogger.LogError(string.Format("SDGetVirtualMachines: exception caught for request '{0}'", request.ToString()), ex);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), request.ToString());
                throw new PelnetiaException(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return vmList;
        }

        /// <summary>
        /// This method gets list of VM on the specified host via WMI
        /// </summary>
        /// <param name="host"></param>
        /// <param name="getVMDisk"></param>
        /// <param name="vm"></param>
        /// <param name="getVMController"></param>
        /// <param name="getSnapShots"></param>
        /// <returns></returns>
        public List<VirtualMachine> GetVirtualMachines(String host, bool getVMDisk, String vm, bool getVMController, bool getSnapShots)
        {
            // Per-host pipeline: list the VMs, add configuration paths, then, if disks are wanted,
            // build the snapshot map and the disks. The order matters because every later step
            // looks VMs up by the GUIDs of the list built first.
            PelnetiaLogger.LogBeginFunction();
            PelnetiaLogger.LogTrace(string.Format("GetVirtualMachines(host='{0}', getVMDisk='{1}', vm='{2}', getVMController='{3}', getSnapShots='{4}')", host, getVMDisk, vm, getVMController, getSnapShots));

            List<VirtualMachine> vmList = null;
            try
            {
                // Scope of the virtualization namespace on the given host; every WMI query in this
                // pipeline runs against it.
                String scopeVirtualization = WmiHelper.ScopeVirtualization(host);
                vmList = GetVirtualMachines(host, vm, scopeVirtualization);
                // An empty result returns at once and skips every attribute query.
                if ((vmList == null) || (vmList.Count <= 0))
                    return vmList;
                ApplyConfigurationAttributes(vmList, vm, scopeVirtualization);

                // The snapshot map is created fresh for each host call and stays empty unless
                // snapshots are requested; an empty map lets ApplyVirtualDiskAttributes filter its
                // query to the named VM.
                Dictionary<string, string> snapShotVMDictionary;
                if (getVMDisk)
                {
                    snapShotVMDictionary = new Dictionary<string, string>();
                    if (getSnapShots)
                    {
                        GetSnapShotVMDictionary(vmList, scopeVirtualization, ref snapShotVMDictionary);
                    }
                    ApplyVirtualDiskAttributes(vmList, vm, scopeVirtualization, getVMController, snapShotVMDictionary);
                }
            }
            catch (Exception wmiException)
            {
                // The error is wrapped and rethrown, so a failure on one host fails the whole
                // parallel loop that called this method.
                PelnetiaLogger.LogError(string.Format("GetVirtualMachines: exception caught for host '{0}'", host), wmiException);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), string.Format("GetVirtualMachines: exception caught for host '{0}'", host), wmiException.Message);
                throw new PelnetiaException(wmiException);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return vmList;
        }

        /// <summary>
        /// This method gets list of VM via WMI
        /// </summary>
        /// <param name="host"></param>
        /// <param name="vm"></param>
        /// <param name="scopeVirtualization"></param>
        /// <returns></returns>
        public List<VirtualMachine> GetVirtualMachines(string host, string vm, string scopeVirtualization)
        {
            // Queries Msvm_ComputerSystem, filtered by display name or GUID when one is given, and
            // turns each GUID-named row into a bare VirtualMachine owned by host, with empty disk
            // and footprint lists ready for later passes.
            PelnetiaLogger.LogBeginFunction();
            PelnetiaLogger.LogTrace(string.Format("GetVirtualMachines(host='{0}', vm='{1}', scopeVirtualization='{2}')", host, vm, scopeVirtualization));

            List<VirtualMachine> vmList = new List<VirtualMachine>();

            ManagementObjectCollection manageObjectCollection = null;
            ManagementObjectSearcher searcher = null;
            try
            {
                String query = null;
                // A null or empty vm means no WHERE clause: every Msvm_ComputerSystem row on the
                // host comes back, and the GUID check below filters the rows.
                if (String.IsNullOrEmpty(vm))
                {
                    query = string.Format(
                            @"SELECT ElementName, Name, EnabledState, Caption FROM Msvm_ComputerSystem",
                            VmComputerDescription);
                }
                else
                {
                    // The name is trimmed and escaped for a WQL string literal. Backslashes are
                    // doubled first and quotes then get a backslash, so the backslash added for a
                    // quote is not doubled again. Example: a\b'c becomes a\\b\'c.
                    query = string.Format(
                            @"SELECT ElementName, Name, EnabledState, Caption FROM Msvm_ComputerSystem WHERE ElementName = '{0}' OR Name = '{0}'",
                            vm.Trim().Replace("\\", "\\\\").Replace("'", "\\'"));
                }
                PelnetiaLogger.LogTrace(string.Format("GetVirtualMachines: query = '{0}'", query));

                // A null searcher is a hard failure; the message appends the scope and the query
                // to a resource prefix.
                searcher = WmiHelper.GetSearcher(scopeVirtualization, query);
                if (searcher == null)
                {
                    string errorLogMsg = SDResources.HYPERVVM_ERRORINGET_197 + scopeVirtualization + "', '" + query + "')";
                    PelnetiaLogger.LogError(string.Format(errorLogMsg));
                    throw new PelnetiaException(errorLogMsg);
                }
                manageObjectCollection = searcher.Get();

                PelnetiaLogger.LogTrace(string.Format("GetVirtualMachines: manageObjectCollection.Count ='{0}'", manageObjectCollection.Count));

                // No rows is a normal outcome (no VMs on this host) and returns the empty list,
                // not null.
                if (manageObjectCollection.Count == 0)
                {
                    PelnetiaLogger.LogTrace(string.Format("GetVirtualMachines: No VMs discovered!!! manageObjectCollection.Count = '{0}', continue...", manageObjectCollection.Count));
                    return vmList;
                }

                foreach (ManagementObject wmiObject in manageObjectCollection)
                {
                    // Convert.ToString turns a missing property value into an empty string, so
                    // Trim never sees null here.
                    String elementName = Convert.ToString(wmiObject["ElementName"]).Trim();
                    String elementGuid = Convert.ToString(wmiObject["Name"]).Trim();
                    String elementCaption = Convert.ToString(wmiObject["Caption"]).Trim();

                    // Only rows whose Name has GUID shape, with or without braces, become VMs; all
                    // other rows are dropped.
                    bool isElementGuid = Regex.IsMatch(elementGuid, "^(\\{){0,1}[0-9A-F]{8}\\-[0-9a-fA-F]{4}\\-[0-9A-F]{4}\\-[0-9A-F]{4}\\-[0-9A-F]{12}(\\}){0,1}$");
                    if (isElementGuid)
                    {
                        // for cluster: many wmiObject will be returned with the form below...
                        // first iteration: ElementName = 'virtual machine name', Name = '{guid}'
                        // second iteration: ElementName = '{guid}', Name = '{guid}'
                        if (String.IsNullOrEmpty(vm)
                            || (!String.IsNullOrEmpty(vm) && (vm.Equals(elementName) || vm.Equals(elementGuid))))
                        {
                            // Reached when no name was asked for, or when the request equals the
                            // display name or the GUID exactly (ordinal, case-sensitive
                            // comparison).
                            VirtualMachine virtualMachine = new VirtualMachine();
                            virtualMachine.Name = elementName;
                            virtualMachine.Guid = elementGuid;
                            virtualMachine.Owner = host;
                            // GetVmState maps EnabledState; Convert.ToInt32 of a missing value
                            // gives 0, which maps to VMState.None.
                            virtualMachine.State = GetVmState(Convert.ToInt32(wmiObject["EnabledState"]));
                            // Example: Caption "Virtual Machine" and ElementName "Web01" give
                            // "Virtual Machine Web01"; an empty Caption gives the same default
                            // prefix.
                            virtualMachine.VMClusterName = String.IsNullOrEmpty(elementCaption) ? String.Format("Virtual Machine {0}", elementName) : String.Format("{0} {1}", elementCaption, elementName);

                            // Each VM starts as not highly available, with NodeOwner set to the
                            // queried host; ApplyClusterAttributes later marks the clustered ones.
                            virtualMachine.HighlyAvailable = false;
                            HighAvailabilityAttributes HAAtt = new HighAvailabilityAttributes();
                            virtualMachine.HAAttributes = HAAtt;
                            virtualMachine.HAAttributes.NodeOwner = virtualMachine.Owner;
                            // Empty footprint and disk lists are created here so later passes can
                            // add to them without null checks.
                            List<SDStorageFootprint> sdFootprints = new List<SDStorageFootprint>();
                            virtualMachine.StorageFootPrints = sdFootprints;
                            List<VirtualDisk> virtualDisks = new List<VirtualDisk>();
                            virtualMachine.VirtualDisks = virtualDisks;

                            PelnetiaLogger.LogTrace(string.Format("GetVirtualMachines: Name = '{0}', Guid = '{1}', NodeOwner = '{2}'", virtualMachine.Name, virtualMachine.Guid, virtualMachine.HAAttributes.NodeOwner));

                            vmList.Add(virtualMachine);
                        }
                    }
                }
            }
            catch (Exception wmiException)
            {
                PelnetiaLogger.LogError(string.Format("GetVirtualMachines: exception caught for host '{0}'", host), wmiException);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), wmiException.Message);
                throw new PelnetiaException(wmiException);
            }
            finally
            {
                // Both WMI objects are disposed in finally, including on the early return for an
                // empty result.
                if (manageObjectCollection != null)
                {
                    manageObjectCollection.Dispose();
                }
                if (searcher != null)
                {
                    searcher.Dispose();
                }
                PelnetiaLogger.LogEndFunction();
            }
            return vmList;
        }

        /// <summary>
        /// this method applies characteristics from the Virtual Machine Configuration (VMC)
        ///  GUID mapping from the VM used to the VMC
        ///  State
        ///  Storage path(s)
        /// </summary>
        /// <param name="vmList"></param>
        /// <param name="vm"></param>
        /// <param name="scopeVirtualization"></param>
        public void ApplyConfigurationAttributes(List<VirtualMachine> vmList, String vm, string scopeVirtualization)
        {
            // Maps each settings row's InstanceID to a VM GUID and stores the configuration and
            // snapshot folders, both passed through PathUtils.AddSlashForMountPointPath. Later
            // passes read SnapShotAttributes.Location and ConfigurationAttributes.Location on
            // every VM, so they depend on each VM getting a row here.
            PelnetiaLogger.LogBeginFunction();

            try
            {
                // Keys are upper-cased GUIDs. ToDictionary throws if two VMs share a GUID ignoring
                // case, and the catch turns that into PelnetiaException.
                Dictionary<string, VirtualMachine> vmDictionary = vmList.ToDictionary(virtualMachine => virtualMachine.Guid.ToUpper());

                // The query class and columns depend on whether the local machine reports
                // WS2012R2; with a name, the rows are filtered by the first listed VM's GUID.
                String query = GetVirtualSystemSettingQuery(vm, vmList);
                PelnetiaLogger.LogTrace(string.Format("ApplyConfigurationAttributes: query = '{0}'", query));

                using (ManagementObjectSearcher searcher = WmiHelper.GetSearcher(scopeVirtualization, query))
                {
                    if (searcher == null)
                    {
                        var errorLogMsg = SDResources.HYPERVVM_ERRORINGET_197 + scopeVirtualization + "', '" + query + "')";
                        PelnetiaLogger.LogError(string.Format(errorLogMsg));
                        throw new PelnetiaException(errorLogMsg);
                    }

                    using (ManagementObjectCollection manageObjectCollection = searcher.Get())
                    {
                        PelnetiaLogger.LogTrace(string.Format("ApplyConfigurationAttributes: manageObjectCollection.Count = '{0}'", manageObjectCollection.Count));

                        // Counts matched rows only; the count appears only in the trace text.
                        int wmiObjectCnt = 0;
                        foreach (ManagementObject wmiObject in manageObjectCollection)
                        {
                            String vmGuid = null;
                            // The regex captures the hex-and-hyphen run after "Microsoft:",
                            // lowercase included because of IgnoreCase, and the capture is
                            // upper-cased to match the dictionary keys. Example: InstanceID
                            // "Microsoft:ab12-cd34\x" gives "AB12-CD34". A new regex object is
                            // built for each row.
                            Regex vmGuidRegExp = GetVmGuidRegExp();
                            String instanceId = Convert.ToString(wmiObject["InstanceID"]).Trim();
                            Match match = vmGuidRegExp.Match(instanceId);
                            if (match.Success)
                            {
                                vmGuid = match.Groups[1].Value.ToUpper();
                            }

                            // Rows without a GUID, or whose GUID is not a listed VM, are ignored;
                            // when a second row matches the same VM it overwrites that VM's
                            // attributes.
                            if (!String.IsNullOrEmpty(vmGuid) && vmDictionary.ContainsKey(vmGuid))
                            {
                                VirtualMachine virtualMachine = vmDictionary[vmGuid];
                                SnapShotAttributes snapShotAttributes = new SnapShotAttributes();
                                VMConfigurationAttributes configurationAttributes = new VMConfigurationAttributes();
                                // The configuration folder column differs by schema
                                // (ConfigurationDataRoot or ExternalDataRoot); the snapshot folder
                                // is SnapshotDataRoot on both.
                                configurationAttributes.Location = GetConfigurationAttributesLocation(wmiObject);
                                snapShotAttributes.Location = Convert.ToString(wmiObject["SnapshotDataRoot"]).Trim();
                                configurationAttributes.Location = PathUtils.AddSlashForMountPointPath(configurationAttributes.Location);
                                snapShotAttributes.Location = PathUtils.AddSlashForMountPointPath(snapShotAttributes.Location);

                                virtualMachine.SnapShotAttributes = snapShotAttributes;
                                virtualMachine.ConfigurationAttributes = configurationAttributes;

                                PelnetiaLogger.LogTrace(string.Format("ApplyConfigurationAttributes: #{0} name = '{1}', config = '{2}', snap = '{3}'", wmiObjectCnt, virtualMachine.Name, virtualMachine.ConfigurationAttributes.Location, virtualMachine.SnapShotAttributes.Location));

                                wmiObjectCnt++;
                            }
                        }
                    }
                }
            }
            catch (Exception wmiException)
            {
                PelnetiaLogger.LogError(string.Format("ApplyConfigurationAttributes: exception caught for vm '{0}'", vm), wmiException);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), wmiException.Message);
                throw new PelnetiaException(wmiException);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// this method get list of VMs with snapshots
        /// </summary>
        /// <param name="vmList"></param>
        /// <param name="scopeVirtualization"></param>
        /// <param name="snapShotVMDictionary"></param>
        public void GetSnapShotVMDictionary(List<VirtualMachine> vmList, String scopeVirtualization, ref Dictionary<string, string> snapShotVMDictionary)
        {
            // Builds a map from snapshot GUID to owning VM GUID for every snapshot settings row on
            // the host, whatever vmList holds; ApplyVirtualDiskAttributes uses it to attach
            // snapshot disks to their VM. Entries are added to the map passed by reference.
            PelnetiaLogger.LogBeginFunction();
            try
            {

                // For all snapshots, get its GUID and vmGuid
                String query = GetVirtualSystemSettingDataForSnapshotsQuery();
                PelnetiaLogger.LogTrace(string.Format("GetSnapShotVMDictionary: query = '{0}'", query));

                using (ManagementObjectSearcher searcher = WmiHelper.GetSearcher(scopeVirtualization, query))
                {
                    if (searcher == null)
                    {
                        var errorLogMsg = SDResources.HYPERVVM_ERRORINGET_197 + scopeVirtualization + "', '" + query + "')";
                        PelnetiaLogger.LogError(string.Format(errorLogMsg));
                        throw new PelnetiaException(errorLogMsg);
                    }

                    using (ManagementObjectCollection manageObjectCollection = searcher.Get())
                    {
                        PelnetiaLogger.LogTrace(string.Format("GetSnapShotVMDictionary: manageObjectCollection.Count = '{0}'", manageObjectCollection.Count));

                        int wmiObjectCnt = 0;

                        foreach (ManagementObject wmiObject in manageObjectCollection)
                        {
                            String snapshotGuid = null;
                            // Same capture rule as the VM regex: hex and hyphens after
                            // "Microsoft:", upper-cased. The VM side comes from GetVmGuid trimmed
                            // but with its case unchanged.
                            Regex vmGuidRegExp = new Regex("Microsoft:([-A-F0-9]*)", RegexOptions.IgnoreCase);
                            String instanceId = Convert.ToString(wmiObject["InstanceID"]).Trim();
                            Match match = vmGuidRegExp.Match(instanceId);
                            if (match.Success)
                            {
                                snapshotGuid = match.Groups[1].Value.ToUpper();
                            }

                            String vmGuid = GetVmGuid(wmiObject);
                            try
                            {
                                // Duplicate snapshot GUIDs keep the first mapping. A row whose
                                // InstanceID gave no GUID produces a null key; the resulting
                                // ArgumentNullException derives from ArgumentException, so it is
                                // caught here too and the row is skipped.
                                snapShotVMDictionary.Add(snapshotGuid, vmGuid);
                            }
                            catch (System.ArgumentException)
                            {
                                PelnetiaLogger.LogTrace(string.Format("GetSnapShotVMDictionary: An element with Key '{0}' already exists.", snapshotGuid));
                            }
                            PelnetiaLogger.LogTrace(string.Format("GetSnapShotVMDictionary: #{0} snapshotGuid = '{1}', vmGuid = '{2}'", wmiObjectCnt, snapshotGuid, vmGuid));

                            wmiObjectCnt++;
                        }
                    }
                }
            }
            catch (Exception wmiException)
            {
                PelnetiaLogger.LogError(string.Format("GetSnapShotVMDictionary: exception caught"), wmiException);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), wmiException.Message);
                throw new PelnetiaException(wmiException);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// this method applies all attributes for Virtual Disks of a VM
        /// and links the dependent resources for the Virtual Disks
        /// </summary>
        /// <param name="vmList"></param>
        /// <param name="scopeVirtualization"></param>

        public void ApplyVirtualDiskAttributes(List<VirtualMachine> vmList, string vm, String scopeVirtualization, bool getVMController, Dictionary<string, string> snapShotVMDictionary)
        {
            // Turns each disk allocation row into a VirtualDisk on its VM. A row's GUID resolves
            // either directly to a VM or, through snapShotVMDictionary, from a snapshot to its VM,
            // in which case the disk also records the snapshot GUID. The disk's storage class
            // (pass-through, SAN path or CIFS path) decides Location, Type and FullPath.
            PelnetiaLogger.LogBeginFunction();

            bool getSnapShots = false;

            try
            {
                // A non-empty snapshot map means snapshot rows must be fetched too; they carry
                // snapshot GUIDs instead of the VM GUID, so the query then drops the per-VM
                // InstanceID filter.
                if (snapShotVMDictionary.Count > 0)
                {
                    getSnapShots = true;
                }

                Dictionary<string, VirtualMachine> vmDictionary = vmList.ToDictionary(virtualMachine => virtualMachine.Guid.ToUpper());

                String query = GetAllocationSettingDataQuery(vm, vmList, getSnapShots);
                PelnetiaLogger.LogTrace(string.Format("ApplyVirtualDiskAttributes: query = '{0}'", query));

                using (ManagementObjectSearcher searcher = WmiHelper.GetSearcher(scopeVirtualization, query))
                {
                    if (searcher == null)
                    {
                        var errorLogMsg = SDResources.HYPERVVM_ERRORINGET_197 + scopeVirtualization + "', '" + query + "')";
                        PelnetiaLogger.LogError(string.Format(errorLogMsg));
                        throw new PelnetiaException(errorLogMsg);
                    }

                    using (ManagementObjectCollection manageObjectCollection = searcher.Get())
                    {
                        PelnetiaLogger.LogTrace(string.Format("ApplyVirtualDiskAttributes: manageObjectCollection.Count = '{0}'", manageObjectCollection.Count));

                        int wmiObjectCnt = 0;
                        foreach (ManagementObject wmiObject in manageObjectCollection)
                        {
                            String vmGuid = null;
                            Regex vmGuidRegExp = new Regex("Microsoft:([-A-F0-9]*)", RegexOptions.IgnoreCase);
                            String instanceId = Convert.ToString(wmiObject["InstanceID"]).Trim();
                            Match match = vmGuidRegExp.Match(instanceId);
                            if (match.Success)
                            {
                                vmGuid = match.Groups[1].Value.ToUpper();
                            }

                            String vmGuidTran = null;
                            String snapShotGuid = null;

                            // Resolution: a row GUID equal to a listed VM goes to that VM; a row
                            // GUID S mapped to V, with V listed, goes to VM V with SnapShotGuid S;
                            // anything else is skipped. Rows with no GUID add nothing.
                            if (!String.IsNullOrEmpty(vmGuid))
                            {
                                if (vmDictionary.ContainsKey(vmGuid))
                                {
                                    vmGuidTran = vmGuid;
                                }
                                else if (snapShotVMDictionary.ContainsKey(vmGuid))
                                {
                                    vmGuidTran = snapShotVMDictionary[vmGuid];
                                    snapShotGuid = vmGuid;

                                    if (string.IsNullOrEmpty(vmGuidTran) || !vmDictionary.ContainsKey(vmGuidTran))
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    continue;
                                }

                                VirtualMachine virtualMachine = vmDictionary[vmGuidTran];

                                VirtualDisk virtualDisk = new VirtualDisk();

                                bool isBootDisk = IsBootDisk(instanceId);
                                virtualDisk.BootDisk = isBootDisk;

                                VirtualDiskAttributes virtualDiskAttributes = new VirtualDiskAttributes();
                                // PersistentReservationsSupported is read only when the local
                                // machine reports WS2012R2, whatever the queried host runs; the
                                // cast gives null for a non-bool value, and a failed read is only
                                // traced.
                                if (WmiHelper.IsWS2012R2(Environment.MachineName))
                                {
                                    try
                                    {
                                        virtualDiskAttributes.Shared = wmiObject["PersistentReservationsSupported"] as bool?;
                                        PelnetiaLogger.LogTrace(string.Format("Shared Vhdx: {0}", virtualDiskAttributes.Shared.HasValue == true && virtualDiskAttributes.Shared == true ? "true" : "false"));
                                    }
                                    catch (Exception ex)
                                    {
                                        //on Host2016 if shared cluster volume not direct attached to the Hyper-V host no 'PersistentReservationsSupported' flag is set
                                        //catch exception and log dbg cause all the other handling is fine
                                        PelnetiaLogger.LogTrace(string.Format("'PersistentReservationsSupported' : {0}",ex.Message));
                                    }
                                }
                                // A disk is treated as pass-through when ResourceSubType equals
                                // the schema's physical-drive subtype.
                                string resourceSubType = wmiObject["ResourceSubType"] as string;
                                // HyperVPassThru is a disk directly attached to the Windows Server 2008 R2 Guest VM bypassing the Hyper-V host
                                // HyperVPassThru is a disk directly attached to the Windows Server 2012 Guest VM bypassing the Hyper-V host
                                if (IsHyperVPassThruDisk(resourceSubType))
                                {
                                    // HostResource holds WMI object paths. Quoted substrings are
                                    // pulled out, and the first that matches "Microsoft:" plus
                                    // hex, two backslashes and digits gives the disk number.
                                    // Example: the quoted part Microsoft:AB12\\7 gives diskID "7",
                                    // so Name becomes "Disk 7".
                                    string[] path = wmiObject["HostResource"] as string[];
                                    virtualDiskAttributes.Location = path[0];
                                    virtualDiskAttributes.Type = VirtualDiskType.HyperVPassThru;
                                    MatchCollection passThruDiskIdMatchCollection = Regex.Matches(path[0], "\"(.*?)\"");
                                    string[] parts = new string[passThruDiskIdMatchCollection.Count];
                                    for (int i = 0; i < parts.Length; i++)
                                    {
                                        parts[i] = passThruDiskIdMatchCollection[i].Groups[1].Value;
                                    }

                                    // If no part matches, diskID stays null, so Location and the
                                    // resource name become null and Name becomes "Disk ".
                                    String diskID = null;
                                    foreach (string part in parts)
                                    {
                                        Regex diskIDRegExp = new Regex("^Microsoft:[-A-F0-9]*\\\\\\\\([\\d]+)", RegexOptions.IgnoreCase);
                                        match = diskIDRegExp.Match(part);
                                        if (match.Success)
                                        {
                                            diskID = match.Groups[1].Value.ToLower();
                                            PelnetiaLogger.LogTrace(string.Format("ApplyVirtualDiskAttributes: diskID = '{0}'", diskID));
                                            break;
                                        }
                                    }

                                    // Location now holds the disk number, which
                                    // GetStorageFootPrintsForSANFromVdinfo later parses as an int
                                    // to find the physical disk.
                                    virtualDiskAttributes.Location = diskID;

                                    // when the address is "d:" (mount point), for the passthru case, you cannot mount a conglom disk to just d: since you need
                                    // the path for the lun, so you have to change the path you put in d:
                                    virtualDisk.Name = "Disk " + diskID;

                                    SDStorageResource sdStorageResource = new SDStorageResource();
                                    sdStorageResource.ResourceName = virtualDiskAttributes.Location;
                                    sdStorageResource.ResourceType = ResourceType.GaldaLorMountDevice;
                                    virtualDiskAttributes.FullPath = sdStorageResource;

                                    PelnetiaLogger.LogTrace(string.Format("ApplyVirtualDiskAttributes: PassThru virtualDiskAttributes.Location = '{0}'", virtualDiskAttributes.Location));
                                }
                                else
                                {
                                    // The path column depends on the schema (HostResource or
                                    // Connection) and only its first element is used; a null array
                                    // throws into the catch below.
                                    String[] path = GetPath(wmiObject);
                                    PelnetiaLogger.LogTrace(string.Format("ApplyVirtualDiskAttributes: path[0] = '{0}'", path[0]));

                                    // Name is the text after the last backslash:
                                    // "C:\ClusterStorage\Volume1\VMs\web.vhdx" gives "web.vhdx"; a
                                    // path without a backslash leaves Name unset.
                                    int lastIndexOf = path[0].LastIndexOf('\\');
                                    if (lastIndexOf != -1)
                                    {
                                        virtualDisk.Name = path[0].Substring(lastIndexOf + 1);
                                    }

                                    // A SAN path keeps the full path as Location and is typed
                                    // OtherSan, which the mount pass later narrows. Any other path
                                    // is taken as CIFS: Location is cut down to its share while
                                    // FullPath keeps the full path.
                                    if (PathUtils.GetStorageType(path[0]).Equals(VMStorageType.San))
                                    {
                                        virtualDiskAttributes.Location = path[0];
                                        PelnetiaLogger.LogTrace(string.Format("ApplyVirtualDiskAttributes: SAN mount virtualDiskAttributes.Location = '{0}'", virtualDiskAttributes.Location));

                                        virtualDiskAttributes.Type = VirtualDiskType.OtherSan;
                                        SDStorageResource sdStorageResource = new SDStorageResource();
                                        sdStorageResource.ResourceName = path[0];
                                        sdStorageResource.ResourceType = ResourceType.GaldaLorMountDevice;
                                        virtualDiskAttributes.FullPath = sdStorageResource;
                                    }
                                    else
                                    {
                                        virtualDiskAttributes.Location = CifsShareUtils.GetCifsShareFromPath(path[0]);
                                        PelnetiaLogger.LogTrace(string.Format("ApplyVirtualDiskAttributes: CIFS virtualDiskAttributes.Location = '{0}'", virtualDiskAttributes.Location));

                                        virtualDiskAttributes.Type = VirtualDiskType.OtherCifs;
                                        SDStorageResource sdStorageResource = new SDStorageResource();
                                        sdStorageResource.ResourceName = path[0];
                                        sdStorageResource.ResourceType = ResourceType.GaldaLorCIFSShare;
                                        virtualDiskAttributes.FullPath = sdStorageResource;
                                    }
                                }

                                // Stays null for disks that belong to the VM itself rather than to
                                // one of its snapshots.
                                virtualDiskAttributes.SnapShotGuid = snapShotGuid;
                                PelnetiaLogger.LogTrace(string.Format("ApplyVirtualDiskAttributes: snapShotGuid = '{0}'", virtualDiskAttributes.SnapShotGuid));

                                virtualDisk.VirtualDiskAttributes = virtualDiskAttributes;

                                // Disks are appended in WMI row order, so a VM's snapshot disks
                                // sit in the same list as its live ones.
                                virtualMachine.VirtualDisks.Add(virtualDisk);

                                // Every branch above sets FullPath, so this trace can read it.
                                PelnetiaLogger.LogTrace(string.Format("ApplyVirtualDiskAttributes: #{0} name = '{1}', type = '{2}', path = '{3}'", wmiObjectCnt, virtualMachine.Name, virtualDisk.VirtualDiskAttributes.FullPath.ResourceType, virtualDisk.VirtualDiskAttributes.FullPath.ResourceName));

                                wmiObjectCnt++;
                            }
                        }
                    }
                }
            }
            catch (Exception wmiException)
            {
                PelnetiaLogger.LogError(string.Format("ApplyVirtualDiskAttributes: exception caught for vm '{0}'", vm), wmiException);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), vm + " : " + wmiException.Message);
                throw new PelnetiaException(wmiException);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// this method checks whether an instance id is a boot disk or not?
        /// 
        /// e.g: Microsoft:19F01273-E95A-4F6E-A4C2-69A866327FD1\\DISKDRIVE_1B26C960-BED7-4502-9EDE-B76D372609C6\\2\\0\\D
        /// e.g: Microsoft:19F01273-E95A-4F6E-A4C2-69A866327FD1\\Primordial\\VirtualHardDisk\\Design Database_DATA.VHD
        /// </summary>
        /// <param name="instanceId"></param>
        /// <returns></returns>

        public bool IsBootDisk(String instanceId)
        {
            // Splits the InstanceID on backslashes and reports a boot disk when parts 2 and 3
            // (counting from zero) are both "0". Example: "Microsoft:G\X\0\0\D" gives parts
            // [Microsoft:G, X, 0, 0, D], so true; "Microsoft:G\X\2\0\D" gives false, as does an ID
            // with fewer than four parts. A null ID throws and is rethrown wrapped.
            PelnetiaLogger.LogBeginFunction();

            bool isBootDisk = false;
            try
            {
                String[] myArray = instanceId.Split('\\');
                int cnt = 0;
                bool first = false;
                bool second = false;
                foreach (String snippet in myArray)
                {
                    if (cnt == 2)
                    {
                        if (snippet.Equals("0"))
                        {
                            first = true;
                        }
                    }
                    else if (cnt == 3)
                    {
                        if (snippet.Equals("0"))
                        {
                            second = true;
                        }
                    }
                    cnt++;
                }
                if (first == true)
                {
                    if (second == true)
                    {
                        isBootDisk = true;
                    }
                }
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(string.Format("IsBootDisk: exception caught for instanceId '{0}'", instanceId), ex);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), ex.Message);
                throw new PelnetiaException(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return isBootDisk;
        }

        /// <summary>
        /// This method applies all attributes for Virtual Machines in a cluster
        /// </summary>
        /// <param name="vmList"></param>
        /// <param name="clusterName"></param>
        /// <param name="getAllVMs"></param>
        public void ApplyClusterAttributes(List<VirtualMachine> vmList, String clusterName, bool getAllVMs
            )
        {
            // Queries the cluster's VM resources and, for each whose VmID matches a listed VM,
            // marks the VM highly available and fills its HA attributes. The cluster scope is
            // built from null, not from the VM owners.
            PelnetiaLogger.LogBeginFunction();

            PelnetiaLogger.LogTrace(string.Format("ApplyClusterAttributes: clusterName ='{0}', getAllVMs = '{1}'", clusterName, getAllVMs));

            try
            {
                // An empty list is logged as an error but returns normally, so
                // SDGetVirtualMachines carries on.
                if ((vmList == null) || (vmList.Count <= 0))
                {
                    string errorLogMsg = SDResources.HYPERVVM_NOVMSDISCO_279;
                    PelnetiaLogger.LogError(string.Format(errorLogMsg));
                    return;
                }

                // Keys are upper-cased GUIDs. When the lookup finds a GUID already keyed, a later
                // VM replaces the entry only if its Owner equals this machine's name ignoring
                // case; otherwise the first one stays. Only the VM chosen for each GUID receives
                // cluster attributes.
                var vmDictionary = new Dictionary<string, VirtualMachine>();
                foreach (VirtualMachine virtualMachine in vmList)
                {
                    if (!vmDictionary.Keys.Contains(virtualMachine.Guid))
                    {
                        vmDictionary.Add(virtualMachine.Guid.ToUpper(), virtualMachine);
                    }
                    else
                    {
                        // True for non-cluster: many VM resources will be returned with the same guid.
                        // We need to ignore the wrong VM resource.
                        if (virtualMachine.Owner.ToLower().Equals(Environment.MachineName.ToLower()))
                        {
                            vmDictionary[virtualMachine.Guid.ToUpper()] = virtualMachine;
                            PelnetiaLogger.LogTrace(string.Format("ApplyClusterAttributes: vmDictionary replace duplicate vm guid with key '{0}'", virtualMachine.Guid.ToUpper()));
                        }
                    }
                }
                PelnetiaLogger.LogTrace(string.Format("ApplyClusterAttributes: vmList.Count ='{0}'", vmList.Count));
                PelnetiaLogger.LogTrace(string.Format("ApplyClusterAttributes: vmDictionary.Count ='{0}'", vmDictionary.Count));

                String scopeCluster = WmiHelper.ScopeCluster(null);

                String query = null;
                // Without getAllVMs, only the resources whose VmID equals one of the listed VMs'
                // GUIDs are queried.
                if (getAllVMs)
                {
                    query = string.Format(@"Select Name, State, PrivateProperties.VmID, PrivateProperties.ShutdownAction from MSCluster_Resource where type = '{0}'", VmResourceType);
                }
                else
                {
                    // Example with GUIDs A and B: the filter becomes PrivateProperties.VmID = 'A'
                    // or PrivateProperties.VmID = 'B'; Distinct drops repeats when the same VM
                    // came back from several nodes.
                    string vmIdFilter = string.Join(" or ", vmList.Select(v => string.Format("PrivateProperties.VmID = '{0}'", v.Guid)).Distinct());
                    query = string.Format(@"Select Name, State, PrivateProperties.VmID, PrivateProperties.ShutdownAction from MSCluster_Resource where Type = 'Virtual Machine' and ({0})", vmIdFilter);
                }
                PelnetiaLogger.LogTrace(string.Format("ApplyClusterAttributes: query = '{0}'", query));

                using (ManagementObjectSearcher searcher = WmiHelper.GetSearcher(scopeCluster, query))
                {
                    if (searcher == null)
                    {
                        var errorLogMsg = SDResources.HYPERVVM_ERRORINGET_197 + scopeCluster + "', '" + query + "')";
                        PelnetiaLogger.LogError(string.Format("An error occured while ApplyVMClusterAttributes '{0}'", errorLogMsg));
                        throw new PelnetiaException(errorLogMsg);
                    }

                    using (ManagementObjectCollection manageObjectCollection = searcher.Get())
                    {
                        PelnetiaLogger.LogTrace(string.Format("ApplyClusterAttributes: manageObjectCollection.Count ='{0}'", manageObjectCollection.Count));
                        // exceptionCount counts failed rows in a row. A successful row resets it,
                        // so the sixth consecutive failure aborts, while rows skipped for an
                        // unmatched VmID neither count nor reset it.
                        var exceptionCount = 0;
                        int wmiObjectCnt = 0;
                        foreach (ManagementObject mo in manageObjectCollection)
                        {
                            try
                            {
                                using (ManagementBaseObject privateProperties = (ManagementBaseObject)mo.Properties["PrivateProperties"].Value)
                                {
                                    object vmGuidObj = privateProperties["VmID"];
                                    String vmGuidFromCluster = vmGuidObj.ToString();
                                    // VmID is upper-cased before the lookup, so the case the
                                    // cluster uses for the GUID does not matter. A null VmID makes
                                    // ToString throw, which counts as a failed row.
                                    if (string.IsNullOrEmpty(vmGuidFromCluster) || !vmDictionary.ContainsKey(vmGuidFromCluster.ToUpper()))
                                    {
                                        continue;
                                    }
                                    vmGuidFromCluster = vmGuidFromCluster.ToUpper();
                                    VirtualMachine virtualMachine = vmDictionary[vmGuidFromCluster];
                                    // ShutdownAction and State are cast straight to the local
                                    // enums; Group is the VM name, and ConfigResourceName is the
                                    // configuration prefix plus that name.
                                    virtualMachine.HAAttributes.ShutdownActionState = (ShutdownActionState)Convert.ToInt32(privateProperties["ShutdownAction"]);
                                    virtualMachine.HighlyAvailable = true;
                                    virtualMachine.HAAttributes.Name = clusterName;
                                    virtualMachine.HAAttributes.Group = virtualMachine.Name;
                                    virtualMachine.HAAttributes.ResourceName = Convert.ToString(mo["Name"]).Trim();
                                    virtualMachine.HAAttributes.ResourceState = (ClusterResourceState)Convert.ToInt32(mo.Properties["State"].Value);
                                    virtualMachine.HAAttributes.ConfigResourceName = VmConfigResourceType + " " + virtualMachine.Name;

                                    PelnetiaLogger.LogTrace(string.Format("ApplyClusterAttributes: #{0} Name = '{1}', Guid ='{2}', State = '{3}'", wmiObjectCnt, virtualMachine.Name, virtualMachine.Guid, virtualMachine.HAAttributes.ResourceState));

                                    wmiObjectCnt++;
                                    exceptionCount = 0;
                                }
                            }
                            catch (Exception ex)
                            {
                                if (++exceptionCount > 5)
                                {
                                    PelnetiaLogger.LogError(string.Format("ApplyClusterAttributes: over 5 exceptions caught for cluster '{0}'", clusterName), ex);
                                    throw new PelnetiaException(ex);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception wmiException)
            {
                PelnetiaLogger.LogError(string.Format("ApplyClusterAttributes: exception caught for cluster '{0}'", clusterName), wmiException);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), wmiException.Message);
                throw new PelnetiaException(wmiException);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }


        /// <summary>
        /// this method applies all the footprints and type data for a give set of virtual machines
        /// </summary>
        /// <param name="vmList"></param>
        /// <param name="vmStorageType"></param>

        public void ApplyStorageAttributes(List<VirtualMachine> vmList, VMStorageType vmStorageType)
        {
            // Works in three passes. It collects every distinct snapshot, configuration and disk
            // location into NAS (CIFS share) and SAN lists, turns those lists into footprint maps,
            // then assigns footprints back to each VM and builds the VM's de-duplicated
            // StorageFootPrints list. The host disk list is fetched only for SAN or Mixed storage.
            PelnetiaLogger.LogBeginFunction();

            try
            {
                if ((vmList == null) || (vmList.Count <= 0))
                {
                    PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: No VMs discovered, cannot apply storage attributes, continue..."));
                    return;
                }

                GetDisksResponse getDisksResponse = new GetDisksResponse();
                if ((vmStorageType == VMStorageType.San) || (vmStorageType == VMStorageType.Mixed))
                {
                    GetDisksRequest getDisksRequest = new GetDisksRequest();
                    getDisksRequest.GetDiskOnVmdks = SiConfigSettings.ShouldDiscoverVMDKs; //true/false based on config setting.(false: no disks on RDM/VMDK VMs, true: all disks)
                    PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: BEFORE calling GetDisks()"));

                    HostDiskManagementServiceProvider hostDiskManagementServiceProvider = new HostDiskManagementServiceProvider();
                    getDisksResponse = hostDiskManagementServiceProvider.GetDisks(getDisksRequest);

                    PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: AFTER calling GetDisks()"));

                    // A null response counts as a failed disk enumeration and aborts the whole
                    // pass.
                    if (getDisksResponse == null)
                    {
                        throw new PelnetiaException(SDResources.ENUM_DISKS_FAILED);
                    }
                }

                List<string> allNASLocations = new List<string>();
                List<string> allSANLocations = new List<string>();
                foreach (VirtualMachine virtualMachine in vmList)
                {
                    PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: vm.Name = '{0}'", virtualMachine.Name));

                    String snapShotAttributesCifsShare = null;
                    String snapShotAttributesMount = null;

                    // A location with no CIFS share is counted as SAN, even when its mount part is
                    // empty; the Contains checks keep each list free of exact-string repeats.
                    // Snapshot and configuration folders on a share are typed OtherCifs here.
                    CifsShareUtils.GetShareOrMountFromSnapShotAttributes(virtualMachine.SnapShotAttributes, out snapShotAttributesCifsShare, out snapShotAttributesMount);
                    if (String.IsNullOrEmpty(snapShotAttributesCifsShare))
                    {
                        if (!allSANLocations.Contains(snapShotAttributesMount))
                        {
                            PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: allSANLocations.Add(snapShotAttributesMount)({0})", snapShotAttributesMount));
                            allSANLocations.Add(snapShotAttributesMount);
                        }
                    }
                    else
                    {
                        virtualMachine.SnapShotAttributes.Type = VirtualDiskType.OtherCifs;
                        if (!allNASLocations.Contains(snapShotAttributesCifsShare))
                        {
                            PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: allNASLocations.Add(snapShotAttributesCifsShare)({0})", snapShotAttributesCifsShare));
                            allNASLocations.Add(snapShotAttributesCifsShare);
                        }
                    }

                    String configurationAttributesCifsShare = null;
                    String configurationAttributesMount = null;

                    CifsShareUtils.GetShareOrMountFromConfigurationAttributes(virtualMachine.ConfigurationAttributes, out configurationAttributesCifsShare, out configurationAttributesMount);
                    if (String.IsNullOrEmpty(configurationAttributesCifsShare))
                    {
                        if (!allSANLocations.Contains(configurationAttributesMount))
                        {
                            PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: allSANLocations.Add(configurationAttributesMount)({0})", configurationAttributesMount));
                            allSANLocations.Add(configurationAttributesMount);
                        }
                    }
                    else
                    {
                        virtualMachine.ConfigurationAttributes.Type = VirtualDiskType.OtherCifs;
                        if (!allNASLocations.Contains(configurationAttributesCifsShare))
                        {
                            PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: allNASLocations.Add(configurationAttributesCifsShare)({0})", configurationAttributesCifsShare));
                            allNASLocations.Add(configurationAttributesCifsShare);
                        }
                    }

                    // Disks are classified by Location: CIFS disks already hold a share, while SAN
                    // disks hold a path, a mount or a pass-through disk number.
                    foreach (VirtualDisk virtualDisk in virtualMachine.VirtualDisks)
                    {
                        string virtualDiskAttributesCifsShare = CifsShareUtils.GetCifsShareFromPath(virtualDisk.VirtualDiskAttributes.Location);
                        if (String.IsNullOrEmpty(virtualDiskAttributesCifsShare))
                        {
                            if (!allSANLocations.Contains(virtualDisk.VirtualDiskAttributes.Location))
                            {
                                PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: allSANLocations.Add(virtualDisk.VirtualDiskAttributes.Location)({0})", virtualDisk.VirtualDiskAttributes.Location));
                                allSANLocations.Add(virtualDisk.VirtualDiskAttributes.Location);
                            }
                        }
                        else
                        {
                            if (!allNASLocations.Contains(virtualDiskAttributesCifsShare))
                            {
                                PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: allNASLocations.Add(virtualDiskAttributesCifsShare)({0})", virtualDiskAttributesCifsShare));
                                allNASLocations.Add(virtualDiskAttributesCifsShare);
                            }
                        }
                    }
                }

                // One map holds the footprints for both kinds of location: NAS entries come from
                // the host-to-storage graph and SAN entries from the disk list fetched above.
                Dictionary<string, SDStorageFootprint> storageFootprintMap = new Dictionary<string, SDStorageFootprint>();
                if ((vmStorageType == VMStorageType.Nas) || (vmStorageType == VMStorageType.Mixed))
                {
                    if ((allNASLocations != null) || (allNASLocations.Count > 0))
                    {
                        Dictionary<string, SDStorageFootprint> nasStorageFootprintMap = GetStorageFootPrints(allNASLocations);
                        foreach (KeyValuePair<string, SnapDrive.Pelnetia.Interfaces.SDStorageFootprint> entry in nasStorageFootprintMap)
                        {
                            PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: NAS storageFootprintMap.Add({0})", entry.Key));
                            // The NAS and SAN maps are merged into one. Add throws if the same
                            // location string appears in both, and the catch then turns that into
                            // PelnetiaException.
                            storageFootprintMap.Add(entry.Key, entry.Value);
                        }
                    }
                }
                if ((vmStorageType == VMStorageType.San) || (vmStorageType == VMStorageType.Mixed))
                {
                    if ((allSANLocations != null) || (allSANLocations.Count > 0))
                    {
                        Dictionary<string, SDStorageFootprint> sanStorageFootprintMap = GetStorageFootPrintsForSANFromVdinfo(allSANLocations, getDisksResponse.Disks);
                        foreach (KeyValuePair<string, SnapDrive.Pelnetia.Interfaces.SDStorageFootprint> entry in sanStorageFootprintMap)
                        {
                            PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: SAN storageFootprintMap.Add({0})", entry.Key));
                            storageFootprintMap.Add(entry.Key, entry.Value);
                        }
                    }
                }

                // Third pass: each VM gets a fresh footprint list. Snapshot and configuration
                // footprints are cleared first, so values set by the CSV or mount pass are
                // replaced by map entries or left null.
                foreach (VirtualMachine virtualMachine in vmList)
                {
                    List<SDStorageFootprint> storageFootPrints = new List<SDStorageFootprint>();
                    String snapShotAttributesCifsShare = null;
                    String snapShotAttributesMount = null;
                    String snapShotAttributesLocation = null;

                    // For a mount-based snapshot folder, Location is rewritten to the location
                    // returned by CifsShareUtils before the lookup.
                    CifsShareUtils.GetShareOrMountAndLocationFromSnapShotAttributes(virtualMachine.SnapShotAttributes, out snapShotAttributesCifsShare, out snapShotAttributesMount, out snapShotAttributesLocation);

                    virtualMachine.SnapShotAttributes.StorageFootPrint = null;
                    if (!String.IsNullOrEmpty(snapShotAttributesCifsShare))
                    {
                        if (storageFootprintMap.ContainsKey(snapShotAttributesCifsShare))
                        {
                            // A map entry is used only when both its host and its storage-system
                            // resources are set; a NAS footprint built with a null storage-system
                            // argument, as GetStorageFootPrints does when the graph had no
                            // footprint, is skipped.
                            if ((storageFootprintMap[snapShotAttributesCifsShare].HostResource != null) && (storageFootprintMap[snapShotAttributesCifsShare].StorageSystemResource != null))
                            {
                                virtualMachine.SnapShotAttributes.StorageFootPrint = storageFootprintMap[snapShotAttributesCifsShare];
                                storageFootPrints.Add(virtualMachine.SnapShotAttributes.StorageFootPrint);

                                PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: storageFootPrints.Add(snapShotAttributesCifsShare='{0}' for vm '{1}')", snapShotAttributesCifsShare, virtualMachine.Name));
                            }
                        }
                    }
                    else if (!String.IsNullOrEmpty(snapShotAttributesMount))
                    {
                        virtualMachine.SnapShotAttributes.Location = snapShotAttributesLocation;
                        if (storageFootprintMap.ContainsKey(snapShotAttributesMount))
                        {
                            if ((storageFootprintMap[snapShotAttributesMount].HostResource != null) && (storageFootprintMap[snapShotAttributesMount].StorageSystemResource != null))
                            {
                                virtualMachine.SnapShotAttributes.StorageFootPrint = storageFootprintMap[snapShotAttributesMount];
                                storageFootPrints.Add(virtualMachine.SnapShotAttributes.StorageFootPrint);

                                PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: storageFootPrints.Add(snapShotAttributesMount='{0}' for vm '{1}')", snapShotAttributesMount, virtualMachine.Name));
                            }
                        }
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: snapShotAttributesMount and snapShotAttributesCifsShare is null for vm '{0}'!", virtualMachine.Name));
                    }

                    String configurationAttributesCifsShare = null;
                    String configurationAttributesMount = null;
                    String configurationAttributesLocation = null;

                    CifsShareUtils.GetShareOrMountAndLocationFromConfigurationAttributes(virtualMachine.ConfigurationAttributes, out configurationAttributesCifsShare, out configurationAttributesMount, out configurationAttributesLocation);
                    virtualMachine.ConfigurationAttributes.StorageFootPrint = null;
                    if (!String.IsNullOrEmpty(configurationAttributesCifsShare))
                    {
                        if (storageFootprintMap.ContainsKey(configurationAttributesCifsShare))
                        {
                            if ((storageFootprintMap[configurationAttributesCifsShare].HostResource != null) && (storageFootprintMap[configurationAttributesCifsShare].StorageSystemResource != null))
                            {
                                virtualMachine.ConfigurationAttributes.StorageFootPrint = storageFootprintMap[configurationAttributesCifsShare];
                                if (virtualMachine.ConfigurationAttributes.StorageFootPrint != null)
                                {
                                    // Contains keeps a footprint shared with the snapshot folder
                                    // from being listed twice; snapshot and configuration folders
                                    // on the same share give one list entry.
                                    if (!storageFootPrints.Contains(virtualMachine.ConfigurationAttributes.StorageFootPrint))
                                    {
                                        storageFootPrints.Add(virtualMachine.ConfigurationAttributes.StorageFootPrint);
                                        PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: storageFootPrints.Add(configurationAttributesCifsShare='{0}' for vm '{1}')", configurationAttributesCifsShare, virtualMachine.Name));
                                    }
                                }
                                else
                                {
                                    PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: vm.ConfigurationAttributes.StorageFootPrint is null for vm '{0}'!", virtualMachine.Name));
                                }
                            }
                        }
                    }
                    else if (!String.IsNullOrEmpty(configurationAttributesMount))
                    {
                        // Mount-based configuration folders get their Location rewritten the same
                        // way as the snapshot folder above.
                        virtualMachine.ConfigurationAttributes.Location = configurationAttributesLocation;
                        if (storageFootprintMap.ContainsKey(configurationAttributesMount))
                        {
                            if ((storageFootprintMap[configurationAttributesMount].HostResource != null) && (storageFootprintMap[configurationAttributesMount].StorageSystemResource != null))
                            {
                                virtualMachine.ConfigurationAttributes.StorageFootPrint = storageFootprintMap[configurationAttributesMount];
                                if (virtualMachine.ConfigurationAttributes.StorageFootPrint != null)
                                {
                                    if (!storageFootPrints.Contains(virtualMachine.ConfigurationAttributes.StorageFootPrint))
                                    {
                                        storageFootPrints.Add(virtualMachine.ConfigurationAttributes.StorageFootPrint);
                                        PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: storageFootPrints.Add(configurationAttributesMount='{0}' for vm '{1}')", configurationAttributesMount, virtualMachine.Name));
                                    }
                                }
                                else
                                {
                                    PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: vm.ConfigurationAttributes.StorageFootPrint is null for vm '{0}'!", virtualMachine.Name));
                                }
                            }
                        }
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: configurationAttributesMount and configurationAttributesCifsShare is null for vm '{0}'!", virtualMachine.Name));
                    }

                    // Disk footprints are looked up by Location without the host and
                    // storage-system test used for the folders, so any map entry is attached.
                    foreach (VirtualDisk virtualDisk in virtualMachine.VirtualDisks)
                    {
                        if (!String.IsNullOrEmpty(virtualDisk.VirtualDiskAttributes.Location))
                        {
                            if (storageFootprintMap.ContainsKey(virtualDisk.VirtualDiskAttributes.Location))
                            {
                                virtualDisk.StorageFootPrint = storageFootprintMap[virtualDisk.VirtualDiskAttributes.Location];

                                if (virtualDisk.StorageFootPrint != null)
                                {
                                    if (!storageFootPrints.Contains(virtualDisk.StorageFootPrint))
                                    {
                                        storageFootPrints.Add(virtualDisk.StorageFootPrint);
                                        PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: storageFootPrints.Add(virtualDisk.VirtualDiskAttributes.Location='{0}') for vm '{1}'", virtualDisk.VirtualDiskAttributes.Location, virtualMachine.Name));
                                    }
                                }
                                else
                                {
                                    PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: virtualDisk.StorageFootPrint is null for vm '{0}'!", virtualMachine.Name));
                                }
                            }
                        }
                        else
                        {
                            PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: virtualDisk.VirtualDiskAttributes.Location is null for vm '{0}'!", virtualMachine.Name));
                        }
                    }

                    // The VM's list is replaced, not merged, so whatever was there before is
                    // dropped.
                    virtualMachine.StorageFootPrints = storageFootPrints;
                }
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogError(string.Format("ApplyStorageAttributes: exception caught"), e);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), e.Message);
                throw new PelnetiaException(e);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// this method creates a storage foot print for the locations
        /// </summary>
        /// <param name="locations"></param>
        /// <returns></returns>

        public Dictionary<string, SDStorageFootprint> GetStorageFootPrints(List<string> locations)
        {
            // Turns each location into a storage resource, asks HostToStorageConverter for one
            // graph per resource, and maps each resource name to the first footprint of a clean
            // graph. A location that gives no resource, or a resource missing from the result,
            // aborts the call; a graph that reports an error is logged and its location is left
            // out.
            Dictionary<string, SDStorageFootprint> storageFootprintMap = new Dictionary<string, SDStorageFootprint>();
            Dictionary<SDStorageResource, SDStorageObjectGraph> graphStorage = null;

            PelnetiaLogger.LogBeginFunction();

            try
            {
                List<SDStorageResource> hostResourcesList = new List<SDStorageResource>();
                foreach (String location in locations)
                {
                    // Any location that cannot be turned into a resource throws. The catch at the
                    // bottom then rethrows it.
                    SDStorageResource cifsShareResource = PathUtils.GetStorageResourceFromPath(location);
                    if (cifsShareResource != null)
                    {
                        PelnetiaLogger.LogTrace(string.Format("GetStorageFootPrints: add cifsShare '{0}'", cifsShareResource));
                        hostResourcesList.Add(cifsShareResource);
                    }
                    else
                    {
                        string errorLogMsg = SDResources.HYPERVVM_NULLCIFSSH_280;
                        PelnetiaLogger.LogError(string.Format(errorLogMsg));
                        throw new PelnetiaException(errorLogMsg);
                    }
                }

                // A null result aborts the call.
                graphStorage = HostToStorageConverter.GetStorageFootprint(hostResourcesList, false);
                if (graphStorage == null)
                {
                    throw new PelnetiaException(SDResources.HYPERVVM_GETSTORAGE_281);
                }

                // Each entry starts as a footprint with no storage system, and the loop below
                // replaces it with the graph's first footprint; an empty graph therefore still
                // adds the default.
                SDStorageFootprint sDStorageFootprint = null;
                foreach (SDStorageResource hostResource in hostResourcesList)
                {
                    PelnetiaLogger.LogTrace(string.Format("GetStorageFootPrints: hostResource.ResourceName = '{0}'", hostResource.ResourceName));

                    sDStorageFootprint = new SDStorageFootprint(hostResource, null);

                    SDStorageObjectGraph sDStorageObjectGraph = null;
                    if (graphStorage.TryGetValue(hostResource, out sDStorageObjectGraph) && (sDStorageObjectGraph != null))
                    {
                        // A graph counts as clean only with an empty ErrorMessage and ErrorCode 0.
                        if ((sDStorageObjectGraph != null) && (string.IsNullOrEmpty(sDStorageObjectGraph.ErrorMessage)) && (sDStorageObjectGraph.ErrorCode == 0))
                        {
                            foreach (SDStorageFootprint sDStorageFootprintSub in sDStorageObjectGraph.Graph)
                            {
                                sDStorageFootprint = sDStorageFootprintSub;
                                break;
                            }

                            // Keyed by the resource's name; a repeated name makes Add throw into
                            // the catch.
                            storageFootprintMap.Add(hostResource.ResourceName, sDStorageFootprint);
                        }
                        else
                        {
                            string errorLogMsg = "GetStorageFootPrints: error = '" + sDStorageObjectGraph.ErrorMessage + "', '" + sDStorageObjectGraph.ErrorCode + "')";
                            PelnetiaLogger.LogError(string.Format(errorLogMsg));
                        }
                    }
                    else
                    {
                        string errorLogMsg = SDResources.HYPERVVM_GETSTORAGE_282;
                        PelnetiaLogger.LogError(string.Format(errorLogMsg));
                        throw new PelnetiaException(errorLogMsg);
                    }
                }
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogError(string.Format("GetStorageFootPrints: exception caught"), e);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), e.Message);
                throw new PelnetiaException(e);
            }
            finally
            {
                // The graph dictionary is released in finally, whether or not an exception
                // occurred.
                CoreExtension.Release<SDStorageResource, SDStorageObjectGraph>(graphStorage);
                PelnetiaLogger.LogEndFunction();
            }
            return storageFootprintMap;
        }

        /// <summary>
        /// this method get storage footprints for SANs
        /// </summary>
        /// <param name="locations"></param>
        /// <param name="disks"></param>
        /// <returns></returns>
        public Dictionary<string, SDStorageFootprint> GetStorageFootPrintsForSANFromVdinfo(List<string> locations, List<VDInfo> disks)
        {
            // Indexes the host disks by mount point, CSV reparse point, volume name and disk
            // number, then resolves each SAN location against those indexes in that order and
            // builds a footprint from the matching disk and its storage system. Locations that
            // match nothing are skipped, and the map is keyed by each location string exactly as
            // passed in.
            Dictionary<string, SDStorageFootprint> storageFootprintMap = new Dictionary<string, SDStorageFootprint>();
            PelnetiaLogger.LogBeginFunction();

            try
            {
                // No disks means no SAN footprints: an empty map comes back, not an error.
                if ((disks == null) || (disks.Count <= 0))
                {
                    PelnetiaLogger.LogTrace(string.Format("GetStorageFootPrintsForSANFromVdinfo: No disks discovered by Legacy SDW, cannot apply storage footprints, continue..."));
                    return storageFootprintMap;
                }

                PelnetiaLogger.LogTrace(string.Format("GetStorageFootPrintsForSANFromVdinfo: disks.Count ='{0}'", disks.Count));

                Dictionary<String, VDInfo> mountDictionary = new Dictionary<String, VDInfo>();
                Dictionary<String, VDInfo> csvDictionary = new Dictionary<String, VDInfo>();
                Dictionary<int, VDInfo> diskIdDictionary = new Dictionary<int, VDInfo>();

                Dictionary<String, VDInfo> volumeGuidDictionary = new Dictionary<string, VDInfo>();

                foreach (VDInfo disk in disks)
                {
                    String mountPath;
                    // Each disk is indexed by exactly one of mount point, CSV reparse point or
                    // volume name, in that priority, and always by DiskID too. A duplicate key
                    // makes Add throw, and the catch then turns that into PelnetiaException.
                    if (disk.MountInfoBuffer.Count != 0)
                    {
                        // Only the first mount entry counts. A one-character mount point is taken
                        // as a drive letter: "e" becomes "E:\".
                        mountPath = disk.MountInfoBuffer[0].szMountPoint.ToUpper();
                        if (disk.MountInfoBuffer[0].szMountPoint.Length == 1)
                        {
                            mountPath += @":\";
                        }

                        mountDictionary.Add(mountPath, disk);
                    }
                    else if (!string.IsNullOrEmpty(disk.szCSVReparsePoint))
                    {
                        csvDictionary.Add(disk.szCSVReparsePoint.ToUpper(), disk);
                    }
                    else if (!string.IsNullOrEmpty(disk.szVolumeName))
                    {
                        volumeGuidDictionary.Add(disk.szVolumeName.ToUpper(), disk);
                    }

                    diskIdDictionary.Add(disk.DiskID, disk);
                }

                // Lookups ignore case through ToUpper; a numeric location such as "3" that matched
                // no string index is taken as a pass-through disk number.
                foreach (String location in locations)
                {
                    bool isPassthru = false;
                    bool hasVolumeGuid = false;

                    // The placeholder is replaced on every path that reaches the footprint code.
                    VDInfo disk = new VDInfo();
                    int diskId = 0;

                    if (mountDictionary.ContainsKey(location.ToUpper()))
                    {
                        PelnetiaLogger.LogTrace(string.Format("GetStorageFootPrintsForSANFromVdinfo: getting vdinfo of location '{0}' from mountDictionary", location));
                        disk = mountDictionary[location.ToUpper()];
                    }
                    else if (csvDictionary.ContainsKey(location.ToUpper()))
                    {
                        PelnetiaLogger.LogTrace(string.Format("GetStorageFootPrintsForSANFromVdinfo: getting vdinfo of location '{0}' from csvDictionary", location));
                        disk = csvDictionary[location.ToUpper()];
                    }
                    else if (volumeGuidDictionary.ContainsKey(location.ToUpper()))
                    {
                        PelnetiaLogger.LogTrace(string.Format("GetStorageFootPrintsForSANFromVdinfo: getting vdinfo of location '{0}' from volumeGuidDictionary", location));
                        disk = volumeGuidDictionary[location.ToUpper()];
                        hasVolumeGuid = true;
                    }
                    else if (int.TryParse(location, out diskId))
                    {
                        PelnetiaLogger.LogTrace(string.Format("GetStorageFootPrintsForSANFromVdinfo: getting vdinfo of location '{0}' from diskIdDictionary", location));
                        if (diskIdDictionary.ContainsKey(diskId))
                        {
                            isPassthru = true;
                            disk = diskIdDictionary[diskId];
                        }
                        else
                        {
                            PelnetiaLogger.LogTrace(string.Format("GetStorageFootPrintsForSANFromVdinfo: No vdinfo for location '{0}', skipping this...", location));
                            continue;
                        }
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace(string.Format("GetStorageFootPrintsForSANFromVdinfo: No vdinfo for location '{0}', skipping this...", location));
                        continue;
                    }

                    SDFilesystem hostResource = new SDFilesystem();
                    SANLegacySupportUtils.SetSanStorageFootprintHostResource(hostResource, disk);

                    SDStorageSystemLUN storageSystemResource = new SDStorageSystemLUN();
                    // The storage system's mode and id are looked up by the disk's filer name and
                    // passed to the helper that fills the LUN resource.
                    String mode = StorageSystemManager.GetStorageSystemMode(disk.szFilerName);
                    SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(disk.szFilerName);
                    SANLegacySupportUtils.SetSanStorageFootprintStorageSystemResource(storageSystemResource, disk, mode, storageSystemId);

                    // Pass-through footprints are named "Disk N" from the DiskID, the same form
                    // ApplyVirtualDiskAttributes uses for the disk name; a match by volume name
                    // takes the upper-cased volume as the name instead.
                    if (isPassthru == true)
                    {
                        hostResource.HyperVPassthrough = true;
                        hostResource.ResourceName = "Disk " + hostResource.DiskID;
                    }
                    if (hasVolumeGuid == true)
                    {
                        hostResource.ResourceName = hostResource.Volume.ToUpper();
                    }

                    SDStorageFootprint sdStorageFootprint = new SDStorageFootprint(hostResource, storageSystemResource);

                    // A duplicate location string would throw here; the caller's list is already
                    // free of exact repeats.
                    storageFootprintMap.Add(location, sdStorageFootprint);
                }
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogError(string.Format("GetStorageFootPrintsForSANFromVdinfo: exception caught"), e);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), e.Message);
                throw new PelnetiaException(e);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return storageFootprintMap;
        }

        /// <summary>
        /// this method is used to determine how the storage attributes are applied.  It will look at the NAZ attributes
        /// for each VM and the data location, configuration location, and online vhd description mount points to determine the list 
        /// or return mixed.
        /// </summary>
        /// <param name="vmList"></param>
        /// <returns></returns>

        public VMStorageType ApplyStorageType(List<VirtualMachine> vmList)
        {
            // Classifies each VM from its snapshot folder, configuration folder and disks, stores
            // the result in StorageType, and folds all VMs into one type by the same rule.
            // Example: one VM entirely on NAS and another with a SAN disk give Nas and San, hence
            // Mixed overall.
            PelnetiaLogger.LogBeginFunction();

            VMStorageType vmStorageType = VMStorageType.Unknown;
            
            try
            {
                // Empty input returns Unknown, so SDGetVirtualMachines skips the CSV and mount
                // passes.
                if ((vmList == null) || (vmList.Count <= 0))
                {
                    PelnetiaLogger.LogTrace(string.Format("ApplyStorageType: No VMs discovered, cannot apply storage attributes, continue..."));
                    return vmStorageType;
                }

                List<VMStorageType> vmStorageTypeList = new List<VMStorageType>();

                foreach (VirtualMachine virtualMachine in vmList)
                {
                    PelnetiaLogger.LogTrace(string.Format("ApplyStorageType: vm.Name = '{0}'", virtualMachine.Name));

                    List<VMStorageType> vmTypeList = new List<VMStorageType>();
                    vmTypeList.Add(PathUtils.GetStorageType(virtualMachine.SnapShotAttributes.Location));
                    vmTypeList.Add(PathUtils.GetStorageType(virtualMachine.ConfigurationAttributes.Location));

                    foreach (VirtualDisk virtualDisk in virtualMachine.VirtualDisks)
                    {
                        // Pass-through disks hold a disk number instead of a path, so they are
                        // counted as SAN directly.
                        if (virtualDisk.VirtualDiskAttributes.Type == VirtualDiskType.HyperVPassThru)
                        {
                            vmTypeList.Add(VMStorageType.San);
                        }
                        else
                        {
                            vmTypeList.Add(PathUtils.GetStorageType(virtualDisk.VirtualDiskAttributes.Location));
                        }
                    }

                    virtualMachine.StorageType = GetStorageTypeFromList(vmTypeList);

                    vmStorageTypeList.Add((VMStorageType)virtualMachine.StorageType);
                }
                vmStorageType = GetStorageTypeFromList(vmStorageTypeList);
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogError(string.Format("ApplyStorageType: exception caught"), e);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), e.Message);
                throw new PelnetiaException(e);
            }
            finally
            {
                PelnetiaLogger.LogTrace(string.Format("ApplyStorageType: Storage type of config is '{0}'", vmStorageType));
                PelnetiaLogger.LogEndFunction();
            }

            return vmStorageType;
        }

        /// <summary>
        /// Nas and San together give Mixed; otherwise the result is whichever of the two is
        /// present, and Unknown entries count only when nothing else is there. Examples: [Nas,
        /// Unknown, San] gives Mixed; [Unknown] or an empty list gives Unknown.
        /// </summary>
        public VMStorageType GetStorageTypeFromList(List<VMStorageType> vmStorageTypeList)
        {
            if ((vmStorageTypeList.Contains(VMStorageType.Nas)) && (vmStorageTypeList.Contains(VMStorageType.San)))
            {
                PelnetiaLogger.LogTrace(string.Format("SetStorageTypeFromList: vm storage type is Mixed."));
                return VMStorageType.Mixed;
            }
            else if (vmStorageTypeList.Contains(VMStorageType.Nas))
            {
                PelnetiaLogger.LogTrace(string.Format("SetStorageTypeFromList: vm storage type is NAS."));
                return VMStorageType.Nas;
            }
            else if (vmStorageTypeList.Contains(VMStorageType.San))
            {
                PelnetiaLogger.LogTrace(string.Format("SetStorageTypeFromList: vm storage type is SAN."));
                return VMStorageType.San;
            }
            else
            {
                PelnetiaLogger.LogTrace(string.Format("SetStorageTypeFromList: vm storage type is Unknown."));
                return VMStorageType.Unknown;
            }
        }

        /// <summary>
        /// this method applies CSV attributes to the given VM list
        /// </summary>
        /// <param name="vmList"></param>
        public void ApplyCSVAttributes(List<VirtualMachine> vmList, bool getVMStorageFootPrint = true)
        {
            // Reads the cluster's shared volumes and, for every non-NAS VM, matches snapshot,
            // configuration and disk paths under C:\ClusterStorage\<folder>\ against them.
            // Matching disks always get CSV attributes and type Csv; matching snapshot and
            // configuration folders get type Csv and a host-only footprint only when
            // getVMStorageFootPrint is true. Any exception is logged and not rethrown.
            PelnetiaLogger.LogBeginFunction();

            try
            {
                String scopeCluster = WmiHelper.ScopeCluster(null);

                Dictionary<string, VirtualMachine> vmDictionary = vmList.ToDictionary(virtualMachine => virtualMachine.Guid.ToUpper());

                Dictionary<String, String> csvAttributes = new Dictionary<String, String>();
                String query = null;
                query = string.Format(@"SELECT Name, VolumeName FROM MSCluster_ClusterSharedVolume");
                PelnetiaLogger.LogTrace(string.Format("ApplyCSVAttributes: query = '{0}'", query));

                using (ManagementObjectSearcher searcher = WmiHelper.GetSearcher(scopeCluster, query))
                {
                    if (searcher == null)
                    {
                        var errorLogMsg = SDResources.HYPERVVM_ERRORINGET_197 + scopeCluster + "', '" + query + "')";
                        PelnetiaLogger.LogError(string.Format(errorLogMsg));
                        throw new PelnetiaException(errorLogMsg);
                    }

                    using (ManagementObjectCollection manageObjectCollection = searcher.Get())
                    {
                        PelnetiaLogger.LogTrace(string.Format("ApplyCSVAttributes: manageObjectCollection.Count = '{0}'", manageObjectCollection.Count));

                        int wmiObjectCnt = 0;

                        foreach (ManagementObject mo in manageObjectCollection)
                        {
                            String name = Convert.ToString(mo["Name"]);
                            String volumeName = Convert.ToString(mo["VolumeName"]);

                            // Keys are lower-cased Name values; a repeated name throws, which ends
                            // the whole pass through the catch.
                            csvAttributes.Add(name.ToLower(), volumeName);

                            PelnetiaLogger.LogTrace(string.Format("ApplyCSVAttributes: csvDictionary#{0} name = '{1}', volumeName = '{2}'", wmiObjectCnt, name, volumeName));

                            wmiObjectCnt++;
                        }

                        foreach (VirtualMachine virtualMachine in vmList)
                        {
                            // StorageType was set by ApplyStorageType; VMs typed Nas are left
                            // alone.
                            if (virtualMachine.StorageType != VMStorageType.Nas)
                            {

                                String location = null;
                                // Captures the volume folder:
                                // "C:\ClusterStorage\Volume1\VMs\a.vhdx" gives
                                // "C:\ClusterStorage\Volume1". A path that ends at the folder with
                                // no backslash after it does not match, and other drive letters
                                // are not recognised.
                                Regex csvLocationRegExp = new Regex(@"(C:\\ClusterStorage\\[^\\]*)\\.*", RegexOptions.IgnoreCase);

                                Match match = csvLocationRegExp.Match(virtualMachine.SnapShotAttributes.Location);
                                if (match.Success)
                                {
                                    location = match.Groups[1].Value;
                                    if (csvAttributes.ContainsKey(location.ToLower()))
                                    {
                                        if (getVMStorageFootPrint)
                                        {
                                            virtualMachine.SnapShotAttributes.StorageFootPrint = new SDStorageFootprint();
                                            virtualMachine.SnapShotAttributes.StorageFootPrint.HostResource = new SDStorageResource();
                                            virtualMachine.SnapShotAttributes.StorageFootPrint.HostResource.ResourceName = PathUtils.AddSlashForMountPointPath(location);
                                            virtualMachine.SnapShotAttributes.Type = VirtualDiskType.Csv;
                                        }
                                    }
                                }

                                match = csvLocationRegExp.Match(virtualMachine.ConfigurationAttributes.Location);
                                if (match.Success)
                                {
                                    location = match.Groups[1].Value;
                                    if (csvAttributes.ContainsKey(location.ToLower()))
                                    {
                                        if (getVMStorageFootPrint)
                                        {
                                            virtualMachine.ConfigurationAttributes.StorageFootPrint = new SDStorageFootprint();
                                            virtualMachine.ConfigurationAttributes.StorageFootPrint.HostResource = new SDStorageResource();
                                            virtualMachine.ConfigurationAttributes.StorageFootPrint.HostResource.ResourceName = PathUtils.AddSlashForMountPointPath(location);
                                            virtualMachine.ConfigurationAttributes.Type = VirtualDiskType.Csv;
                                        }
                                    }
                                }

                                foreach (VirtualDisk virtualDisk in virtualMachine.VirtualDisks)
                                {
                                    match = csvLocationRegExp.Match(virtualDisk.VirtualDiskAttributes.Location);
                                    if (match.Success)
                                    {
                                        location = match.Groups[1].Value;
                                        if (csvAttributes.ContainsKey(location.ToLower()))
                                        {
                                            // Disk Location is narrowed to the CSV folder,
                                            // CoordinatingNode is set to the VM's owner host, and
                                            // VolumeName is the cluster's VolumeName for that
                                            // folder.
                                            virtualDisk.VirtualDiskAttributes.Location = PathUtils.AddSlashForMountPointPath(location);
                                            virtualDisk.CSVAttributes = new CSVAttributes();
                                            virtualDisk.CSVAttributes.CoordinatingNode = virtualMachine.Owner;
                                            virtualDisk.CSVAttributes.ReparsePoint = location;
                                            virtualDisk.CSVAttributes.VolumeName = csvAttributes[location.ToLower()];

                                            virtualDisk.VirtualDiskAttributes.Type = VirtualDiskType.Csv;

                                            PelnetiaLogger.LogTrace(string.Format("ApplyCSVAttributes: vm = '{0}', csv = '{1}', csv volume  = '{2}'", virtualMachine.Name, virtualDisk.CSVAttributes.ReparsePoint, virtualDisk.CSVAttributes.VolumeName));
                                        }
                                    }
                                    else
                                    {
                                        PelnetiaLogger.LogTrace(string.Format("ApplyCSVAttributes: NOT CSV: vm = '{0}', vhd = '{1}'", virtualMachine.Name, virtualDisk.VirtualDiskAttributes.Location));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception wmiException)
            {
                PelnetiaLogger.LogError(string.Format("ApplyCSVAttributes: exception caught"), wmiException);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), wmiException.Message);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// this method applies mount attributes to the given VM list
        /// </summary>
        /// <param name="vmList"></param>
        public void ApplyDiskMountAttributes(List<VirtualMachine> vmList, bool isCluster, List<String> nodeList, bool getVMStorageFootPrint = true)
        {
            // In a cluster each node is processed in parallel on the shared list. Each host call
            // changes only VMs whose Owner equals that host, so distinct nodes touch distinct VMs.
            // Errors are logged, not rethrown, and each host call also swallows its own.
            PelnetiaLogger.LogBeginFunction();

            try
            {
                if (isCluster && nodeList != null && nodeList.Count > 0) //Discover for all nodes of cluster parallelly
                {
                    PelnetiaLogger.LogTrace(string.Format("ApplyDiskMountAttributes: isCluster='{0}', nodeList.Count = '{1}'", isCluster, nodeList.Count));
                    Parallel.ForEach(nodeList, node =>
                    {
                        ApplyDiskMountAttributesForHost(node, ref vmList, getVMStorageFootPrint);
                    });
                }
                else // Discover on local host
                {
                    PelnetiaLogger.LogTrace(string.Format("ApplyDiskMountAttributes: local host = '{0}'", Environment.MachineName));
                    ApplyDiskMountAttributesForHost(Environment.MachineName, ref vmList, getVMStorageFootPrint);
                }
            }
            catch (Exception wmiException)
            {
                PelnetiaLogger.LogError(string.Format("ApplyDiskMountAttributes: exception caught"), wmiException);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), wmiException.Message);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        public void ApplyDiskMountAttributesForHost(string host, ref List<VirtualMachine> vmList, bool getVMStorageFootPrint)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                // Builds a map from each Win32_Volume Name on the host (drive letter, mount folder
                // or volume path) to its DeviceID, then resolves the snapshot, configuration and
                // OtherSan disk locations of the VMs that host owns through GetSANLocation.
                String scopeCimV2 = WmiHelper.ScopeCimV2(host);
                PelnetiaLogger.LogTrace(string.Format("ApplyDiskMountAttributesForHost: scopeCimV2 = '{0}'", scopeCimV2));

                //Get all Mount points in Volume
                Dictionary<String, String> mountPointInVolumes = new Dictionary<String, String>();
                String query = null;
                query = string.Format(@"SELECT Name, DeviceID FROM Win32_Volume");
                PelnetiaLogger.LogTrace(string.Format("ApplyDiskMountAttributesForHost: query = '{0}'", query));

                using (ManagementObjectSearcher searcher = WmiHelper.GetSearcher(scopeCimV2, query))
                {
                    if (searcher == null)
                    {
                        var errorLogMsg = SDResources.HYPERVVM_ERRORINGET_197 + scopeCimV2 + "', '" + query + "')";
                        PelnetiaLogger.LogError(string.Format(errorLogMsg));
                        throw new PelnetiaException(errorLogMsg);
                    }

                    using (ManagementObjectCollection manageObjectCollection = searcher.Get())
                    {
                        PelnetiaLogger.LogTrace(string.Format("ApplyDiskMountAttributesForHost: manageObjectCollection.Count = '{0}'", manageObjectCollection.Count));

                        int wmiObjectCnt = 0;

                        foreach (ManagementObject mo in manageObjectCollection)
                        {
                            String mount = Convert.ToString(mo["Name"]);
                            String volume = Convert.ToString(mo["DeviceID"]);

                            // A repeated Name throws, which ends this host's pass through the
                            // catch.
                            mountPointInVolumes.Add(mount, volume);

                            PelnetiaLogger.LogTrace(string.Format("ApplyDiskMountAttributesForHost: mpDictionary#{0} mount = '{1}', volume = '{2}'", wmiObjectCnt, mount, volume));

                            wmiObjectCnt++;
                        }

                        VirtualDiskType virtualDiskType;
                        foreach (VirtualMachine virtualMachine in vmList)
                        {
                            if (virtualMachine.StorageType != VMStorageType.Nas)
                            {
                                // The owner comparison ignores case; VMs on other hosts are left
                                // to their own host's call.
                                if (String.Compare(virtualMachine.Owner, host, true) != 0)
                                {
                                    PelnetiaLogger.LogTrace(string.Format("ApplyDiskMountAttributesForHost: skipping VM '{0}' owned by '{1}'", virtualMachine.Name, virtualMachine.Owner));
                                    continue;
                                }
                                PelnetiaLogger.LogTrace(string.Format("ApplyDiskMountAttributesForHost: Updating mp attributes of VM '{0}'", virtualMachine.Name));
                                #region Parse mount point in WMI
                                String location = null;
                                // Attributes already typed Csv by the CSV pass are not touched.
                                // Others get the mount type from GetSANLocation and, when
                                // footprints are wanted, a host-only footprint named after the
                                // matched mount.
                                if (virtualMachine.SnapShotAttributes.Type != VirtualDiskType.Csv) // by default, storage footprint is stored as CSV case.
                                {
                                    location = GetSANLocation(virtualMachine.SnapShotAttributes.Location, mountPointInVolumes, out virtualDiskType);
                                    if (!String.IsNullOrEmpty(location))
                                    {
                                        if (getVMStorageFootPrint)
                                        {
                                            virtualMachine.SnapShotAttributes.Type = virtualDiskType;
                                            virtualMachine.SnapShotAttributes.StorageFootPrint = new SDStorageFootprint();
                                            virtualMachine.SnapShotAttributes.StorageFootPrint.HostResource = new SDStorageResource();
                                            virtualMachine.SnapShotAttributes.StorageFootPrint.HostResource.ResourceName = PathUtils.AddSlashForMountPointPath(location);
                                            PelnetiaLogger.LogTrace(string.Format("ApplyDiskMountAttributesForHost: vm.SnapShotAttributes.Location = '{0}'", virtualMachine.SnapShotAttributes.Location));
                                        }
                                    }
                                }

                                if (virtualMachine.ConfigurationAttributes.Type != VirtualDiskType.Csv) // by default, storage footprint is stored as CSV case.
                                {
                                    location = GetSANLocation(virtualMachine.ConfigurationAttributes.Location, mountPointInVolumes, out virtualDiskType);
                                    if (!String.IsNullOrEmpty(location))
                                    {
                                        if (getVMStorageFootPrint)
                                        {
                                            virtualMachine.ConfigurationAttributes.Type = virtualDiskType;
                                            virtualMachine.ConfigurationAttributes.StorageFootPrint = new SDStorageFootprint();
                                            virtualMachine.ConfigurationAttributes.StorageFootPrint.HostResource = new SDStorageResource();
                                            virtualMachine.ConfigurationAttributes.StorageFootPrint.HostResource.ResourceName = PathUtils.AddSlashForMountPointPath(location);
                                            PelnetiaLogger.LogTrace(string.Format("ApplyDiskMountAttributesForHost: vm.ConfigurationAttributes.Location = '{0}'", virtualMachine.ConfigurationAttributes.Location));
                                        }
                                    }
                                }

                                foreach (VirtualDisk virtualDisk in virtualMachine.VirtualDisks)
                                {
                                    // Only disks still typed OtherSan are narrowed: Location
                                    // becomes the matched volume key and Type the kind of match.
                                    // Unlike the folders, this happens whether or not footprints
                                    // are wanted.
                                    if (virtualDisk.VirtualDiskAttributes.Type == VirtualDiskType.OtherSan)
                                    {
                                        location = GetSANLocation(virtualDisk.VirtualDiskAttributes.Location, mountPointInVolumes, out virtualDiskType);
                                        if (!String.IsNullOrEmpty(location))
                                        {
                                            virtualDisk.VirtualDiskAttributes.Type = virtualDiskType;
                                            virtualDisk.VirtualDiskAttributes.Location = location;
                                            PelnetiaLogger.LogTrace(string.Format("ApplyDiskMountAttributesForHost: vhd.VirtualDiskAttributes.Location = '{0}'", virtualDisk.VirtualDiskAttributes.Location));
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
            }
            catch (Exception wmiException)
            {
                PelnetiaLogger.LogError(string.Format("ApplyDiskMountAttributesForHost: exception caught"), wmiException);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), wmiException.Message);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// this method gets location for SAN
        /// </summary>
        /// <param name="path"></param>
        /// <param name="mpDictionary"></param>
        /// <param name="virtualDiskType"></param>
        /// <returns></returns>
        public String GetSANLocation(String path, Dictionary<String, String> mpDictionary, out VirtualDiskType virtualDiskType)
        {
            // Scans the mount map in its enumeration order for keys contained in path, ignoring
            // case. A mount-folder key, or any match when the path is a volume name, stops the
            // scan; a drive-letter key is recorded and the scan goes on, so a more specific key
            // found later wins. Example: "E:\Mounts\Data\vm.vhdx" with keys "E:\" then
            // "E:\Mounts\Data\" returns the second key, typed OtherSanMountPointPath. With no
            // match the method returns "" and the type stays OtherSan.
            PelnetiaLogger.LogBeginFunction();

            String location = "";
            virtualDiskType = VirtualDiskType.OtherSan;
            try
            {
                foreach (KeyValuePair<String, String> entry in mpDictionary)
                {
                    if (path.IndexOf(entry.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        location = entry.Key;
                        // The volume-name test looks at the path, not the key: a path given as a
                        // volume name is typed OtherSanVolume as soon as any key matches.
                        if (SANMountUtils.IsItAVolumeName(path))
                        {
                            virtualDiskType = VirtualDiskType.OtherSanVolume;
                            PelnetiaLogger.LogTrace(string.Format("GetSANLocation: path = '{0}' does contain Volume GUID '{1}'", path, entry.Key));
                            break;
                        }
                        //Is it Drive letter
                        else if (SANMountUtils.IsItADriveLetter(entry.Key))
                        {
                            virtualDiskType = VirtualDiskType.OtherSanLetter;
                            PelnetiaLogger.LogTrace(string.Format("GetSANLocation: path = '{0}' does contain Drive Letter '{1}'", path, entry.Key));
                        }
                        else
                        {
                            virtualDiskType = VirtualDiskType.OtherSanMountPointPath;
                            PelnetiaLogger.LogTrace(string.Format("GetSANLocation: path = '{0}' does contain VMP '{1}'", path, entry.Key));
                            break;
                        }
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace(string.Format("GetSANLocation: path = '{0}' does NOT contain '{1}'", path, entry.Key));
                    }
                }
            }
            catch (Exception e)
            {
                // An exception, such as one from a null path, is logged and the location found so
                // far is returned, which is "" if nothing had matched yet.
                PelnetiaLogger.LogError(string.Format("GetSANLocation: exception caught for path '{0}'", path), e);
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategory.Exceptions, (long)(PelnetiaStatusCode.OperationInvalid), e.Message);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            PelnetiaLogger.LogTrace(string.Format("GetSANLocation: location = '{0}'", location));

            return location;
        }
        /// <summary>
        /// This method is used to gather the Configuration and Snapshot attributes of the VMs
        /// Defines default folder for .xml,.vhd,.avhd,.vsv,.vrsv,.bin etc that are exposed to SD Discovery thru WMI
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="vmList"></param>
        /// <returns></returns>
        public String GetVirtualSystemSettingQuery(String vm, List<VirtualMachine> vmList)
        {
            // The schema is chosen by the local machine's OS, not by the host being queried. With
            // a name, rows are filtered by a LIKE on the first listed VM's GUID, so any InstanceID
            // containing that GUID matches.
            String query = null;
            if (WmiHelper.IsWS2012R2(Environment.MachineName))
            {
                if (String.IsNullOrEmpty(vm))
                {
                    query = string.Format(@"Select InstanceId, SnapshotDataRoot, ConfigurationDataRoot from MSVM_VirtualSystemSettingData");
                }
                else
                {
                    VirtualMachine firstVM = vmList[0];
                    query = string.Format(@"Select InstanceId, SnapshotDataRoot, ConfigurationDataRoot from MSVM_VirtualSystemSettingData WHERE InstanceID like '%{0}%'", firstVM.Guid);
                }
            }
            else
            {
                if (String.IsNullOrEmpty(vm))
                {
                    query = string.Format(@"Select InstanceId, SnapshotDataRoot, ExternalDataRoot from Msvm_VirtualSystemGlobalSettingData");
                }
                else
                {
                    VirtualMachine firstVM = vmList[0];
                    query = string.Format(@"Select InstanceId, SnapshotDataRoot, ExternalDataRoot from Msvm_VirtualSystemGlobalSettingData WHERE InstanceID like '%{0}%'", firstVM.Guid);
                }
            }

            return query;
        }

        public Regex GetVmGuidRegExp()
        {
            Regex vmGuidRegExp = null;
            // On WS2012R2 the GUID may end the InstanceID, while the older pattern needs a
            // backslash after the hex run. Example: "Microsoft:AB12" matches only the first
            // pattern; "Microsoft:AB12\x" matches both and captures "AB12".
            if (WmiHelper.IsWS2012R2(Environment.MachineName))
            {
                vmGuidRegExp = new Regex("Microsoft:([-A-F0-9]*).*", RegexOptions.IgnoreCase);
            }
            else
            {
                vmGuidRegExp = new Regex("Microsoft:([-A-F0-9]*)\\\\.*", RegexOptions.IgnoreCase);
            }
            return vmGuidRegExp;
        }

        public String GetConfigurationAttributesLocation(ManagementObject wmiObject)
        {
            String location = null;
            // The column that holds the configuration folder differs by schema; a missing value
            // becomes an empty string.
            if (WmiHelper.IsWS2012R2(Environment.MachineName))
            {
                location = Convert.ToString(wmiObject["ConfigurationDataRoot"]).Trim();
            }
            else
            {
                location = Convert.ToString(wmiObject["ExternalDataRoot"]).Trim();
            }
            return location;
        }

        public String GetAllocationSettingDataQuery(String vm, List<VirtualMachine> vmList, bool getSnapShots)
        {
            String query = null;
            // The query covers both disk subtypes unfiltered when no name was asked for or
            // snapshots are needed; otherwise it is SELECT * with an InstanceID LIKE on the first
            // VM's GUID. The WS2012R2 form also asks for PersistentReservationsSupported, which is
            // read later for shared VHDX.
            if (WmiHelper.IsWS2012R2(Environment.MachineName))
            {
                if (String.IsNullOrEmpty(vm) || getSnapShots)
                {
                    query = string.Format(
                            @"SELECT InstanceID, Connection, ResourceSubType, HostResource, PersistentReservationsSupported FROM Msvm_StorageAllocationSettingData WHERE ResourceSubType = '{0}' OR ResourceSubType = '{1}'",
                            MicrosoftHyperVVirtualHardDisk, MicrosoftHyperVPhysicalDiskDrive);
                }
                else
                {
                    VirtualMachine virtualMachine = vmList[0];
                    query = string.Format(
                            @"SELECT * FROM Msvm_StorageAllocationSettingData WHERE ResourceSubType = '{0}' OR ResourceSubType = '{1}' and InstanceID like '%{2}%'",
                            MicrosoftHyperVVirtualHardDisk, MicrosoftHyperVPhysicalDiskDrive, virtualMachine.Guid);
                }
            }
            else
            {

                if (String.IsNullOrEmpty(vm) || getSnapShots)
                {
                    query = string.Format(
                            @"SELECT InstanceID, Connection, ResourceSubType, HostResource FROM Msvm_ResourceAllocationSettingData WHERE ResourceSubType = '{0}' OR ResourceSubType = '{1}'",
                            MicrosoftVirtualHardDisk, MicrosoftPhysicalDiskDrive);
                }
                else
                {
                    VirtualMachine virtualMachine = vmList[0];
                    query = string.Format(
                            @"SELECT * FROM Msvm_ResourceAllocationSettingData WHERE ResourceSubType = '{0}' OR ResourceSubType = '{1}' and InstanceID like '%{2}%'",
                            MicrosoftVirtualHardDisk, MicrosoftPhysicalDiskDrive, virtualMachine.Guid);
                }
            }
            return query;
        }

        public bool IsHyperVPassThruDisk(string resourceSubType)
        {
            bool isPassThruDisk = false;
            // The match against the schema's physical-drive subtype ignores case; a null subtype
            // gives false.
            if (WmiHelper.IsWS2012R2(Environment.MachineName))
            {
                if (String.Compare(resourceSubType, MicrosoftHyperVPhysicalDiskDrive, true) == 0)
                {
                    isPassThruDisk = true;
                }
            }
            else
            {
                if (String.Compare(resourceSubType, MicrosoftPhysicalDiskDrive, true) == 0)
                {
                    isPassThruDisk = true;
                }
            }
            return isPassThruDisk;
        }

        public String[] GetPath(ManagementObject allocationSettingDataObject)
        {
            string[] path = null;
            // The cast gives null when the value is not a string array; ApplyVirtualDiskAttributes
            // then throws on path[0].
            if (WmiHelper.IsWS2012R2(Environment.MachineName))
            {
                path = allocationSettingDataObject["HostResource"] as string[];
            }
            else
            {
                path = allocationSettingDataObject["Connection"] as string[];
            }
            return path;
        }

        public String GetVirtualSystemSettingDataForSnapshotsQuery()
        {
            String query = null;
            // For all snapshots, get its GUID and vmGuid for this HostedDependency
            if (WmiHelper.IsWS2012R2(Environment.MachineName))
            {
                query = string.Format(@"Select InstanceID, VirtualSystemIdentifier From MsVM_VirtualSystemSettingData Where Description = '{0}'", MicrosoftCheckpointSettings);
            }
            else
            {
                query = string.Format(@"Select InstanceID, SystemName From MsVM_VirtualSystemSettingData Where Description = '{0}'", MicrosoftSnapShotSettings);
            }
            return query;
        }

        public String GetVmGuid(ManagementObject wmiObject)
        {
            String vmGuid = null;
            // Reads the owning VM's identifier from whichever column the snapshot query selected;
            // the value is trimmed but its case is kept.
            if (WmiHelper.IsWS2012R2(Environment.MachineName))
            {
                vmGuid = Convert.ToString(wmiObject["VirtualSystemIdentifier"]).Trim();
            }
            else
            {
                vmGuid = Convert.ToString(wmiObject["SystemName"]).Trim();
            }
            return vmGuid;
        }

        /// <summary>
        /// This method gets the VM state/Status on the given host
        /// Only indication available at this point, is API based APPs are unable to query the VM 
        /// for its state within the first 15 seconds of starting the VM, 2008 OS behaviour
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public VMState GetVmState(int state)
        {
            // Maps the EnabledState integer to VMState. Codes not listed, for example 5, fall to
            // the default and give None, as 0 does. Several codes share a state: 3 and 4 both give
            // Offline, and 1 and 32777 both give Resuming.
            VMState vmState;
            switch (state)
            {
                case 0:
                    PelnetiaLogger.LogTrace(string.Format("GetVmState: unknown state '{0}'", state));
                    vmState = VMState.None;
                    break;
                case 2:
                    vmState = VMState.Online;
                    break;
                case 3:
                case 4:
                    vmState = VMState.Offline;
                    break;
                case 32768:
                    vmState = VMState.Paused;
                    break;
                case 6:
                case 32769:
                    vmState = VMState.Saved;
                    break;
                case 10:
                case 32770:
                    vmState = VMState.Starting;
                    break;
                case 32771:
                    vmState = VMState.Snapshotting;
                    break;
                case 32773:
                    vmState = VMState.Saving;
                    break;
                case 32774:
                    vmState = VMState.Stopping;
                    break;
                case 32776:
                    vmState = VMState.Pausing;
                    break;
                case 1:
                case 32777:
                    vmState = VMState.Resuming;
                    break;
                default:
                    PelnetiaLogger.LogTrace(string.Format("GetVmState: unknown state '{0}'", state));
                    vmState = VMState.None;
                    break;
            }
            return vmState;
        }

    }
}
