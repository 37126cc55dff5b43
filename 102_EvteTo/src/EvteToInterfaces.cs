/*
 * Public and internal get-only contracts for reading inventory. IServiceInstance lists data
 * centers, hosts, license info and tree nodes, and other interfaces describe pools, snapshots,
 * power supplies, RAID controllers and storage volumes. Tree listing is keyed by EvteToTreeView:
 * the internal IVMwareNode yields successors for a view and clones itself into the public
 * IVMwareNodeData, which is the type GetTreeNodes returns. IVMwareSession looks objects up by
 * asset type and UUID.
 */
using System;
using System.Collections.Generic;

namespace EvteTo
{
    public interface IPowerSupply
    {
        string ElementName { get; }
        IEnumValues GetEnabledState();
        IEnumValues GetHealthState();
        string DeviceID { get; }
    }

    /// <summary>
    /// It has the same members as IPowerSupply in a different order, which makes no difference to
    /// an implementing class.
    /// </summary>
    public interface IRaidController
    {
        string ElementName { get; }
        IEnumValues GetEnabledState();
        string DeviceID { get; }
        IEnumValues GetHealthState();
    }

    public interface IResourcePool
    {
        string Name { get; }
        Status OverallStatus { get; }
        int ConfiguredMemoryMB { get; }
        IVirtualMachine[] GetVirtualMachines();
        string UUID { get; }
    }

    public interface IServiceInstance
    {
        IDataCenter[] GetDataCenters();
        ILicenseInfo GetLicenseInfo();
        IHostSystem[] GetHosts();
        IVMwareNodeData[] GetTreeNodes(EvteToTreeView treeView);
        /// <summary>
        /// It takes a host UUID and returns plain strings rather than IVirtualMachine objects, so a
        /// caller must match those strings itself.
        /// </summary>
        List<string> GetOrphanedGuestsForHost(string hostUuid);
        /// <summary>
        /// This is the only member here that takes something in to keep rather than returning data:
        /// a log4net logger.
        /// </summary>
        void SetLogger(log4net.ILog logger);

        string ApiType { get; }
        string ApiVersion { get; }
        string FullName { get; }
        string InstanceUuid { get; }
        string LocaleBuild { get; }
        string LocaleVersion { get; }
        string Name { get; }
        string OsType { get; }
        string ProductLineId { get; }
        string Vendor { get; }
        string Version { get; }
        string LicenseKey { get; }
    }

    public interface ISnapshot
    {
        long VirtualDiskSize { get; }
        long MemoryStateSize { get; }
        long TotalSize { get; }
        long RootSnapshotSize { get; }
        string Name { get; }
        string Description { get; }
        Dictionary<string, long> VirtualDiskFiles { get; }
        string MemoryStateFile { get; }
        DateTime DateCreated { get; }
        string GuestName { get; }
        string DatastoreName { get; }
    }

    public interface IStorageVolume
    {
        string ElementName { get; }
        IEnumValues GetEnabledState();
        string DeviceID { get; }
        IEnumValues GetHealthState();
        string Caption { get; }
        string Name { get; }
        string DataRedundancy { get; }
    }

    internal interface IVMwareNode
    {
        string Name { get; }
        string UUID { get; }
        /// <summary>
        /// The view is passed in on each call. Because HostsAndVM has the same value as
        /// HostsAndClusters, both names select the same successors.
        /// </summary>
        IEnumerable<IVMwareNode> GetSuccessors(EvteToTreeView treeView);
        IVMwareNodeData CloneToNodeData(IVMwareNode parent);
    }


    public interface IVMwareNodeData
    {
        string Name { get; }
        string NodeType { get; }
        string UUID { get; }
        string ParentName { get; }
        string ParentUUID { get; }
    }

    public interface IVMwareSession
    {
        /// <summary>
        /// The result is typed object, so callers must cast it to the type that matches assetType.
        /// Aliases such as HOST, ESX and HOST_SYSTEM equal Host, and VirtualMachine equals Guest,
        /// so any alias passes the same value as the member it names.
        /// </summary>
        object GetObjectByID(EvteToAssetType assetType, string Uuid);
    }

    
}
