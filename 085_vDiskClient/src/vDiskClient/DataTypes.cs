// Data types of the vDisk v1 service client (svcutil output) that the generated file lost: members as the
// message contracts and the restore agent use them, wire names in the contracts' namespaces (the restore
// session configuration in the restore-session namespace that SessionDataPersistence reads it with).
using System.Xml.Serialization;

namespace vDiskClient
{
    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/common")]
    public partial class VersionHeader
    {
        public Version APIVersion { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/common")]
    public partial class Version
    {
        public uint Major { get; set; }

        public uint Minor { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/operation")]
    public partial class OperationReference
    {
        public string ID { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/operation")]
    public partial class OperationStartResponse
    {
        public OperationReference OperationReference { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/attribute"), XmlInclude(typeof(SingleValuedAttribute)), XmlInclude(typeof(MultiValuedAttribute))]
    public partial class Attribute
    {
        public string Name { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/attribute")]
    public partial class SingleValuedAttribute : Attribute
    {
        public string Value { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/attribute")]
    public partial class MultiValuedAttribute : Attribute
    {
        [XmlArrayItem("Value")]
        public string[] Values { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/attribute")]
    public partial class AttributeBundle
    {
        public string BundleName { get; set; }

        public Attribute[] Attributes { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/iteration")]
    public partial class IteratorReference
    {
        public string ID { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/iteration"), XmlInclude(typeof(Backup)), XmlInclude(typeof(HyperVisorVisibleGuestInfo))]
    public partial class IterationResult
    {
        public object[] Results { get; set; }

        public IteratorReference Iterator { get; set; }

        public bool IsComplete { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/iteration")]
    public partial class IterationStartRequest
    {
        public uint MaxIterationSize { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/iteration")]
    public partial class IterationStartResponse
    {
        public IterationResult IterationResult { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class ImplementationProperties
    {
        public string HyperVisorType { get; set; }

        public string Provider { get; set; }

        public string Version { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain"), XmlInclude(typeof(VDiskBackingTypeDiscoveryFilter))]
    public partial class DiscoveryFilter
    {
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class VDiskBackingTypeDiscoveryFilter : DiscoveryFilter
    {
        public VDiskBackingType BackingType { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class LUN
    {
        public string Path { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class VDiskIdentifier
    {
        [XmlText]
        public string Value { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class GuestIdentifier
    {
        public GuestIdentifierType Type { get; set; }

        public string ID { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class GuestVisibleVDiskInfo
    {
        public VDiskIdentifier ID { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class Backup
    {
        public string ID { get; set; }

        public string Name { get; set; }

        public System.DateTime Timestamp { get; set; }

        public VDiskBackupInfo[] VDisks { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class VDiskBackupInfo
    {
        public HyperVisorVisibleVDiskInfo VDiskInfo { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class HostBusAdapter
    {
        public HostBusAdapterType Type { get; set; }

        public string Name { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class StorageResource
    {
        public string ID { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class StorageResourceAttachResult
    {
        public StorageResource[] StorageResources { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class VDiskPassThruCreateAndAttachResult
    {
        public HyperVisorVisibleVDiskInfo[] VDisks { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class VDiskCloneCreateResult
    {
        public HyperVisorVisibleVDiskCloneInfo[] CloneVDisks { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class VDiskDiscoverResult
    {
        public HyperVisorVisibleVDiskInfo[] VDisks { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class HyperVisorVisibleGuestInfo
    {
        public GuestIdentifier ID { get; set; }

        public string VirtualMachineName { get; set; }

        public string HostName { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class GenericHyperVisorStorageTopology
    {
        public VDiskBackingType BackingType { get; set; }

        public string Path { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class VDiskAttach
    {
        public VDiskAttachType AttachType { get; set; }

        public string AttachPoint { get; set; }

        public ushort HyperVisorControllerSequenceNumber { get; set; }

        [XmlIgnore]
        public bool HyperVisorControllerSequenceNumberSpecified { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class HyperVisorVisibleVDiskGuestAttachmentInfo
    {
        public HyperVisorVisibleGuestInfo GuestInfo { get; set; }

        public VDiskAttach Attach { get; set; }

        public string Mountpoint { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain"), XmlInclude(typeof(HyperVisorVisibleVDiskCloneInfo))]
    public partial class HyperVisorVisibleVDiskInfo
    {
        public VDiskIdentifier ID { get; set; }

        public GenericHyperVisorStorageTopology BackingInfo { get; set; }

        public HyperVisorVisibleVDiskGuestAttachmentInfo GuestAttachment { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public partial class HyperVisorVisibleVDiskCloneInfo : HyperVisorVisibleVDiskInfo
    {
        public Backup BackupClonedFrom { get; set; }

        public VDiskBackupInfo VDiskBackupInfo { get; set; }

        public string TimeUntilExpiration { get; set; }

        public System.DateTime TimeOfExpiration { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.vdisk.example/vdisk/v1/restore-session")]
    public partial class SnapManagerService
    {
        public ImplementationProperties ImplementationProperties { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.vdisk.example/vdisk/v1/restore-session")]
    public partial class FileRestoreSession
    {
        public SessionType Type { get; set; }

        public string User { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.vdisk.example/vdisk/v1/restore-session")]
    public partial class SelfServiceRestoreSession
    {
        public string User { get; set; }

        public SnapManagerService SnapManagerService { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.vdisk.example/vdisk/v1/restore-session")]
    public partial class LimitedSelfServiceRestoreSession
    {
        public string User { get; set; }

        public SnapManagerService SnapManagerService { get; set; }

        public HyperVisorVisibleVDiskCloneInfo[] VDiskClones { get; set; }

        public AttributeBundle[] AttributeBundles { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.vdisk.example/vdisk/v1/restore-session")]
    public partial class RestoreAgentConfiguration
    {
        public HyperVisorVisibleGuestInfo[] VirtualMachines { get; set; }

        public HyperVisorVisibleVDiskCloneInfo[] VDisks { get; set; }

        public Backup[] Backups { get; set; }

        public FileRestoreSession FileRestoreSession { get; set; }

        public SnapManagerService SnapManagerService { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.vdisk.example/vdisk/v1/restore-session")]
    public partial class RestoreAgentVMConfiguration
    {
        public HyperVisorVisibleGuestInfo VirtualMachine { get; set; }

        public Backup[] Backups { get; set; }

        public HyperVisorVisibleVDiskCloneInfo[] VDisks { get; set; }
    }

    [System.Serializable, XmlType(Namespace = "http://www.vdisk.example/vdisk/v1/restore-session")]
    public partial class RestoreAgentConfigurationHeader
    {
        public FileRestoreSession FileRestoreSession { get; set; }

        public SnapManagerService SnapManagerService { get; set; }
    }
}

namespace vDiskClient
{
    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/operation")]
    public enum OperationStatus
    {
        Running,
        Succeeded,
        Failed,
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public enum SessionType
    {
        SelfService,
        LimitedSelfService,
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public enum VDiskAttachType
    {
        SCSI,
        IDE,
    }

    [System.Serializable, XmlType(Namespace = "http://www.galdalor.com/vdisk/v1/domain")]
    public enum VDiskBackingType
    {
        File,
        RawDeviceMapping,
    }
}

namespace vDiskClient.www.galdalor.com.vdisk.v1.message
{
    [System.Serializable, System.Runtime.Serialization.DataContract(Namespace = "http://www.galdalor.com/vdisk/v1/message")]
    public enum MessageLevel
    {
        [System.Runtime.Serialization.EnumMember] Info,
        [System.Runtime.Serialization.EnumMember] Warning,
        [System.Runtime.Serialization.EnumMember] Error,
    }
}

namespace vDiskClient
{
    public partial class Backup
    {
        /// <summary>The backup without its disks (ID, name and time), as the hierarchies key it.</summary>
        public Backup CloneBasicBackupInfo()
        {
            return new Backup { ID = ID, Name = Name, Timestamp = Timestamp };
        }
    }
}

namespace vDiskClient
{
    // The results an operation can carry (the contract's known types, which Mono's XmlSerializer format ignores).
    [XmlInclude(typeof(VDiskDiscoverResult)), XmlInclude(typeof(VDiskCloneCreateResult)), XmlInclude(typeof(VDiskPassThruCreateAndAttachResult)),
     XmlInclude(typeof(StorageResourceAttachResult)), XmlInclude(typeof(Backup))]
    public partial class OperationInfo
    {
    }
}
