/*
 * Models the virtual machines and virtual disks returned by the VM query as DataContract types.
 * SDVirtualResource is the common base holding a type and a name, and its KnownType attributes let
 * the serializer accept VirtualMachine and VirtualDisk wherever the base type is declared. A
 * VirtualMachine carries its state, storage type, configuration and snapshot attributes,
 * high-availability details, storage footprints and its list of VirtualDisks. Each VirtualDisk
 * carries its path attributes, CSV and controller details and its own footprint. VirtualMachine
 * sorts by name, and the disk ToString overrides return the disk's full path.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SnapDrive.Pelnetia.Interfaces.Virtualization
{
    /// <summary>
    /// Without these KnownType entries, DataContractSerializer would reject a VirtualMachine or
    /// VirtualDisk sent in a member typed as SDVirtualResource.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(VirtualDisk))]
    [KnownType(typeof(VirtualMachine))]
    public class SDVirtualResource
    {
        [DataMember]
        public SDVirtualResourceType Type { get; set; }

        [DataMember]
        public string Name { get; set; }

        public SDVirtualResource()
        { 
        }

        public SDVirtualResource(SDVirtualResourceType type, string name)
        {
            Type = type;
            Name = name;
        }
    }

    /// <summary>
    /// Inherits Type and Name from the base; Name alone decides ordering through CompareTo.
    /// </summary>
    [Serializable]
    [DataContract]
    public class VirtualMachine : SDVirtualResource, IComparable<VirtualMachine>
    {
        [DataMember]
        public string Owner { get; set; }

        /// <summary>
        ///  VM Guid
        /// </summary>
        [DataMember]
        public string Guid { get; set; }

        [DataMember]
        public VMState State { get; set; }

        /// <summary>
        /// Virtual Machine Storage type
        /// </summary>
        [DataMember]
        public VMStorageType? StorageType { get; set; }

        /// <summary>
        /// Snapshot Creation Information
        /// </summary>
        [DataMember]
        public SnapShotAttributes SnapShotAttributes { get; set; }
        
        /// <summary>
        /// Configuration attributes
        /// </summary>
        [DataMember]
        public VMConfigurationAttributes ConfigurationAttributes { get; set; }

        /// <summary>
        /// High Availability 
        /// </summary>
        [DataMember]
        public bool HighlyAvailable { get; set; }

        /// <summary>
        /// High Availability attribute
        /// </summary>
        [DataMember]
        public HighAvailabilityAttributes HAAttributes { get; set; }

        /// <summary>
        /// Host resource storage foot print.
        /// </summary>
        [DataMember]
        public IEnumerable<SDStorageFootprint> StorageFootPrints { get; set; }

        /// <summary>
        /// Virtual disks
        /// </summary>
        [DataMember]
        public IList<VirtualDisk> VirtualDisks { get; set; }

        /// <summary>
        /// Virtual Machine Cluster Name.
        /// </summary>
        [DataMember]
        public String VMClusterName { get; set; }

        /// <summary>
        /// Orders by Name with string.CompareTo, which is culture-sensitive; both this Name and vm
        /// must be non-null or the call throws NullReferenceException. List.Sort on VirtualMachine
        /// uses this ordering.
        /// </summary>
        public int CompareTo(VirtualMachine vm)
        {
            return this.Name.CompareTo(vm.Name);
        }
    }

    /// <summary>
    /// Has the same shape as SnapShotAttributes below: a location, a VirtualDiskType and a storage
    /// footprint.
    /// </summary>
    [Serializable]
    [DataContract]
    public class VMConfigurationAttributes
    {
        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public VirtualDiskType Type { get; set; }

        [DataMember]
        public SDStorageFootprint StorageFootPrint { get; set; }
    }

    [Serializable]
    [DataContract]
    public class SnapShotAttributes
    {
        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public VirtualDiskType Type { get; set; }

        [DataMember]
        public SDStorageFootprint StorageFootPrint { get; set; }
    }

    [Serializable]
    [DataContract]
    public class VirtualDisk : SDVirtualResource
    {
        [DataMember]
        public VirtualDiskAttributes VirtualDiskAttributes { get; set; }

        [DataMember]
        public CSVAttributes CSVAttributes { get; set; }

        [DataMember]
        public SDStorageFootprint StorageFootPrint { get; set; }

        [DataMember]
        public ControllerAttributes ControllerAttributes { get; set; }

        [DataMember]
        public bool BootDisk { get; set; }

        /// <summary>
        /// Returns the full path only when attributes exist and Name is non-empty; for example, a
        /// disk with FullPath set but an empty Name yields String.Empty.
        /// </summary>
        public override string ToString()
        {
            if (this.VirtualDiskAttributes != null && !String.IsNullOrEmpty(this.Name))
                return this.VirtualDiskAttributes.ToString();
            return String.Empty;
        }
    }

    [Serializable]
    [DataContract]
    public class HighAvailabilityAttributes
    {
        [DataMember]
        public String NodeOwner { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public String Group { get; set; }

        [DataMember]
        public String ResourceName { get; set; }

        [DataMember]
        public String ConfigResourceName { get; set; }

        [DataMember]
        public ClusterResourceState  ResourceState  { get; set; }

        [DataMember]
        public ShutdownActionState ShutdownActionState { get; set; }
    }

    [Serializable]
    [DataContract]
    public class VirtualDiskAttributes
    {
        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public SDStorageResource FullPath { get; set; }

        [DataMember]
        public string SnapShotGuid { get; set; }

        /// <summary>
        /// Type and Shared are nullable, so a disk can leave them unspecified.
        /// </summary>
        [DataMember]
        public VirtualDiskType? Type { get; set; }

        [DataMember]
        public bool? Shared { get; set; }

        /// <summary>
        /// Delegates to the SDStorageResource's own ToString; a null FullPath gives an empty
        /// string, which VirtualDisk.ToString passes through.
        /// </summary>
        public override string ToString()
        {
            if (this.FullPath != null)
                return this.FullPath.ToString();
            return String.Empty;
        }
    }

    [Serializable]
    [DataContract]
    public class CSVAttributes
    {
        [DataMember]
        public String ReparsePoint { get; set; }

        [DataMember]
        public String VolumeName { get; set; }

        [DataMember]
        public String CoordinatingNode { get; set; }
    }

    [Serializable]
    [DataContract]
    public class ControllerAttributes
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Location { get; set; }
    }
}
