/*
 * Defines the enumerations shared by the WCF contracts in this namespace. Each enum is int-backed
 * and marked DataContract, with EnumMember on every value, and WCF serializes only values that
 * carry EnumMember. Most enums number from 0 upward, so a field that is never assigned holds the
 * member whose value is 0. Some enums instead use alias members, bit-style values or a jump in
 * numbering.
 */
using System;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
 
 
using System.ServiceModel;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Management;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

namespace SDManagedInterfaces
{
    // Enums

    [DataContract]
    public enum M_EAFType : int
    {
        /// <summary>
        /// eAF_UNSPEC is 0, so a field of this type that is never set reads as unspecified rather
        /// than as an address family.
        /// </summary>
        [EnumMember]
        eAF_UNSPEC = 0,
        [EnumMember]
        eAF_INET = 1,
        [EnumMember]
        eAF_INET6 = 2,
        [EnumMember]
        eAF_BTH = 3
    }

    /// <summary>
    /// eAuthType_None is 0, so an unset field means no authentication rather than CHAP.
    /// </summary>
    [DataContract]
    public enum M_EAuthType : int
    {
        [EnumMember]
        eAuthType_None = 0,
        [EnumMember]
        eAuthType_CHAP = 1
    }
    
    /// <summary>
    /// TYPE_X86 is 0, so an unset field reads as x86, not as TYPE_CPUUNKNOWN, which is 3.
    /// </summary>
    [DataContract]
    public enum M_ECPUARCHITTYPE : int
    {
        [EnumMember]
        TYPE_X86 = 0,
        [EnumMember]
        TYPE_X64 = 1,
        [EnumMember]
        TYPE_IA64 = 2,
        [EnumMember]
        TYPE_CPUUNKNOWN = 3
    }

    /// <summary>
    /// eDriverType_VLD is 0 and is the default for this type.
    /// </summary>
    [DataContract]
    public enum M_EDriverType : int
    {
        [EnumMember]
        eDriverType_VLD = 0,
        [EnumMember]
        eDriverType_FCP = 1,
        [EnumMember]
        eDriverType_ISCSI = 2
    }

    /// <summary>
    /// HOLE_PUNCHING_OP_STARTED is 0, so an unset status reads as started. The not-initiated state
    /// is a separate value, 5.
    /// </summary>
    [DataContract]
    public enum M_EHolePunchStatus : int
    {
        [EnumMember]
        HOLE_PUNCHING_OP_STARTED = 0,
        [EnumMember]
        HOLE_PUNCHING_OP_RUNNING = 1,
        [EnumMember]
        HOLE_PUNCHING_OP_STOPPED = 2,
        [EnumMember]
        HOLE_PUNCHING_OP_COMPLETED = 3,
        [EnumMember]
        HOLE_PUNCHING_OP_TIMED_OUT = 4,
        [EnumMember]
        HOLE_PUNCHING_OP_NOT_INITIATED = 5,
        [EnumMember]
        HOLE_PUNCHING_OP_DRV_LETTER_NOT_FOUND = 6
    }

    /// <summary>
    /// Values 0 to 3 are followed by a jump to 32768. The nine members from Paused (32768) to
    /// Pausing (32776) are consecutive, so a cast from an integer between 4 and 32767 gives no
    /// member.
    /// </summary>
    [DataContract]
    public enum M_EHyperV_VM_State : int
    {
        [EnumMember]
        eHyperV_VM_state_Unknown = 0,
        [EnumMember]
        eHyperV_VM_state_Other = 1,
        [EnumMember]
        eHyperV_VM_state_Enabled = 2,
        [EnumMember]
        eHyperV_VM_state_Disabled = 3,
        [EnumMember]
        eHyperV_VM_state_Paused = 32768,
        [EnumMember]
        eHyperV_VM_state_Suspended = 32769,
        [EnumMember]
        eHyperV_VM_state_Starting = 32770,
        [EnumMember]
        eHyperV_VM_state_Snapshotting = 32771,
        [EnumMember]
        eHyperV_VM_state_Migrating = 32772,
        [EnumMember]
        eHyperV_VM_state_Saving = 32773,
        [EnumMember]
        eHyperV_VM_state_Stopping = 32774,
        [EnumMember]
        eHyperV_VM_state_Deleted = 32775,
        [EnumMember]
        eHyperV_VM_state_Pausing = 32776
    }

    /// <summary>
    /// eISCSIVendor_MSFT is 0 and is the default vendor.
    /// </summary>
    [DataContract]
    public enum M_EISCSIVendor : int
    {
        [EnumMember]
        eISCSIVendor_MSFT = 0,
        [EnumMember]
        eISCSIVendor_EVTETO = 1
    }

    /// <summary>
    /// Values are powers of two from 1 to 8, with no member for 0 and no Flags attribute. A field
    /// of this type sent over WCF must hold exactly one of these four values; 0, or a combination
    /// such as 1 + 2 = 3, is not a member.
    /// </summary>
    [DataContract]
    public enum M_EInfoSpecified_SD_ISCSI_SESSION : int
    {
        [EnumMember]
        eInfoSpecified_SD_ISCSI_SESSION_session_id = 1,
        [EnumMember]
        eInfoSpecified_SD_ISCSI_SESSION_initiator_name = 2,
        [EnumMember]
        eInfoSpecified_SD_ISCSI_SESSION_initiator_vendor_union = 4,
        [EnumMember]
        eInfoSpecified_SD_ISCSI_SESSION_connections = 8
    }

    /// <summary>
    /// The three initiator enums below number FCP differently: 0 here, 1 in M_EInitiatorSubType and
    /// 0 in M_EInitiatorType. Converting between them needs an explicit mapping.
    /// </summary>
    [DataContract]
    public enum M_EInitiatorGroupType : int
    {
        [EnumMember]
        eInitiatorGroupTypeFCP = 0,
        [EnumMember]
        eInitiatorGroupTypeISCSI = 1,
        [EnumMember]
        eInitiatorGroupTypeUnknown = 2
    }

    /// <summary>
    /// A plain cast does not convert between these enums. For example, eInitiatorTypeFCP is 1, and
    /// casting it to M_EInitiatorType gives eInitiatorType_ISCSI.
    /// </summary>
    [DataContract]
    public enum M_EInitiatorSubType : int
    {
        [EnumMember]
        eInitiatorTypeUnknown = 0,
        [EnumMember]
        eInitiatorTypeFCP = 1,
        [EnumMember]
        eIscsiInitiatorTypeMS = 2,
        [EnumMember]
        eIscsiInitiatorTypeESXSoft = 3,
        [EnumMember]
        eIscsiInitiatorTypeESXHba = 4
    }
   
    /// <summary>
    /// eInitiatorType_FCP is 0, so an unset field reads as FCP; this enum has no unknown member.
    /// </summary>
    [DataContract]
    public enum M_EInitiatorType : int
    {
        [EnumMember]
        eInitiatorType_FCP = 0,
        [EnumMember]
        eInitiatorType_ISCSI = 1
    }

    /// <summary>
    /// eUnknownPartitionStyle is 0, so an unset field reads as unknown; raw is a separate style, 3.
    /// </summary>
    [DataContract]
    public enum M_ELUNPartitionStyle : int
    {
        [EnumMember]
        eUnknownPartitionStyle = 0,
        [EnumMember]
        eMBRPartitionStyle = 1,
        [EnumMember]
        eGPTPartitionStyle = 2,
        [EnumMember]
        eRawPartitionStyle = 3
    }

    /// <summary>
    /// eMSClusterOldBehaviour is 0, so an unset field keeps that behaviour unless
    /// eMSClusterPerformWithoutOffline (1) is chosen.
    /// </summary>
    [DataContract]
    public enum M_EMSClusterBehaviour : int
    {
        [EnumMember]
        eMSClusterOldBehaviour = 0,
        [EnumMember]
        eMSClusterPerformWithoutOffline = 1
    }

    /// <summary>
    /// M_LICENSE_EVAL has the same value as eModuleHasDemoLicense (2), and M_LICENSE_DISABLED the
    /// same as eModuleNotLicensed (0). Either name of a pair compares equal, and a switch cannot
    /// have a case for both.
    /// </summary>
    [DataContract]
    public enum M_EModuleLicenseStatus : int
    {
        [EnumMember]
        eModuleNotLicensed = 0,
        [EnumMember]
        eModuleHasPermanentLicense = 1,
        [EnumMember]
        eModuleHasDemoLicense = 2,
        [EnumMember]
        eModuleHasExpiredDemoLicense = 3,
        // The name the snap-in (093) uses
        [EnumMember]
        M_LICENSE_EVAL = eModuleHasDemoLicense,
        /// <summary>
        /// M_LICENSE_DISABLED is 0, so it is also the value an unset field of this type holds.
        /// </summary>
        [EnumMember]
        M_LICENSE_DISABLED = eModuleNotLicensed
    }

    /// <summary>
    /// Values run from 0 to 8 with no gaps and no shared values, so each name is a separate module
    /// number.
    /// </summary>
    [DataContract]
    public enum M_EModuleName : int
    {
        [EnumMember]
        eModuleMPIO = 0,
        [EnumMember]
        eModuleLPSM = 1,
        // The name the snap-in (093) uses
        [EnumMember]
        SD_NODULE_CORE = 2,
        [EnumMember]
        M_SNAP_DIRVE = 3,
        [EnumMember]
        M_ISCSI_LICENSE = 4,
        [EnumMember]
        ISCSI = 5,
        [EnumMember]
        SNAP_LICENSE = 6,
        [EnumMember]
        e_MODULE_SNAPSHOT = 7,
        [EnumMember]
        M_SDFCOpen = 8
    }

    /// <summary>
    /// TYPE_GALDALOR is 0, so an unset field reads as that type and not as TYPE_OEMUNKNOWN, which
    /// is 2.
    /// </summary>
    [DataContract]
    public enum M_EOEMTYPE : int
    {
        [EnumMember]
        TYPE_GALDALOR = 0,
        [EnumMember]
        TYPE_IBM = 1,
        [EnumMember]
        TYPE_OEMUNKNOWN = 2
    }

    /// <summary>
    /// Two members mark an unknown type: eOSTypeUnRecognized (0), which an unset field holds, and
    /// eOSTypeUnknown (1). A check for an undetected type must decide which of these it tests.
    /// </summary>
    [DataContract]
    public enum M_EOSType : int // OS type Or N/W Appliance Type
    {
        // Undetected
        [EnumMember]
        eOSTypeUnRecognized = 0,
        [EnumMember]
        eOSTypeUnknown = 1,
        // OS type
        [EnumMember]
        eOSTypeDefault = 2,
        [EnumMember]
        eOSTypeSolaris = 3,
        [EnumMember]
        eOSTypeWindows = 4,
        [EnumMember]
        eOSTypeHPUX = 5,
        [EnumMember]
        eOSTypeAIX = 6,
        [EnumMember]
        eOSTypeLinux = 7,
        [EnumMember]
        eOSTypeNetware = 8,
        [EnumMember]
        eOSTypeEvteto = 9,
        [EnumMember]
        eOSTypeHyperV = 10
    }

    /// <summary>
    /// Values run from 0 to 58 without gaps. SnapShotProgressEvent sends one of them in each call,
    /// and PROG_NO_ERROR, which is 0, is also the default.
    /// </summary>
    [DataContract]
    public enum M_EPROGTYPE : int
    {
        [EnumMember]
        PROG_NO_ERROR = 0,
        [EnumMember]
        PROG_POLICY_CHECK = 1,
        [EnumMember]
        PROG_POLICY_RECHECK = 2,
        [EnumMember]
        PROG_CONFIRM = 3,
        [EnumMember]
        PROG_QTREESTYLE_ENFORCE = 4,
        [EnumMember]
        PROG_NFSACCESS_ENFORCE = 5,
        [EnumMember]
        PROG_NFSSEC_ENFORCE = 6,
        [EnumMember]
        PROG_SNAPSCHED_ENFORCE = 7,
        [EnumMember]
        PROG_VLD_EXPAND_DISK = 8,
        [EnumMember]
        PROG_VLD_EXPAND_PARTITION = 9,
        [EnumMember]
        PROG_VLD_EXPAND_NTFS = 10,
        [EnumMember]
        PROG_VLD_PARTITION = 11,
        [EnumMember]
        PROG_VLD_MOUNT = 12,
        [EnumMember]
        PROG_VLD_DISMOUNT = 13,
        [EnumMember]
        PROG_VLD_REMOUNT = 14,
        [EnumMember]
        PROG_VLD_CREATE = 15,
        [EnumMember]
        PROG_VLD_CONNECT = 16,
        [EnumMember]
        PROG_VLD_DELETE = 17,
        [EnumMember]
        PROG_VLD_DISCONNECT = 18,
        [EnumMember]
        PROG_VLD_FORCE_DISCONNECT = 19,
        [EnumMember]
        PROG_VLD_SNAPCREATE = 20,
        [EnumMember]
        PROG_VLD_SNAPRESTORE = 21,
        [EnumMember]
        PROG_VLD_FORMAT = 22,
        [EnumMember]
        PROG_PARAMETER_CHECK = 23,
        [EnumMember]
        PROG_CLUSTER_INFO = 24,
        [EnumMember]
        PROG_CONFIG_OWNER_NODE = 25,
        [EnumMember]
        PROG_CONFIG_NON_OWNER_NODE = 26,
        [EnumMember]
        PROG_CONFIG_SHARED_VLD = 27,
        [EnumMember]
        PROG_CONNECT_NON_OWNER_NODE = 28,
        [EnumMember]
        PROG_VLD_SNAP_PREPARE = 29,
        [EnumMember]
        PROG_SENDING_SNAPMIRROR_UPDATE = 30,
        [EnumMember]
        PROG_VLD_SNAP_CONSISTENCY_CHECK = 31,
        [EnumMember]
        PROG_VLD_SPACE_RESERVATION_ON = 32,
        [EnumMember]
        PROG_MOUNTSNAP_MIRROR_START = 33,
        [EnumMember]
        PROG_MOUNTSNAP_MIRROR_END = 34,
        [EnumMember]
        PROG_MOUNTSNAP_MIRROR_REPLICATE = 35,
        [EnumMember]
        PROG_MOUNTSNAP_MIRROR_USER_CANCELLED = 36,
        [EnumMember]
        PROG_SNAPVAULT_QTREE_UPDATE_INITIATED = 37,
        [EnumMember]
        PROG_SNAPVAULT_QTREE_UPDATE_COMPLETED = 38,
        [EnumMember]
        PROG_SNAPVAULT_QTREE_UPDATE_PENDING = 39,
        [EnumMember]
        PROG_SNAPVAULT_ARCHIVAL_SNAPSHPT_CREATED = 40,
        [EnumMember]
        PROG_VLD_HOLE_PUNCH_INITIATED = 41,
        [EnumMember]
        PROG_VLD_HOLE_PUNCH_COMPLETED = 42,
        [EnumMember]
        PROG_BACKUP_SNAPSHOT_DISABLED = 43,
        [EnumMember]
        PROG_VLD_SHRINK_DISK = 44,
        [EnumMember]
        PROG_VLD_SHRINK_PARTITION = 45,
        [EnumMember]
        PROG_VLD_SHRINK_NTFS = 46,
        [EnumMember]
        PROG_CHECK_RBAC = 47,
        [EnumMember]
        PROG_HYPERV_CREATE_PASSTHRUDISK = 48,
        [EnumMember]
        PROG_HYPERV_CONNECT_PASSTHRUDISK = 49,
        [EnumMember]
        PROG_HYPERV_ATTACH_PASSTHRUDISK_TO_VM = 50,
        [EnumMember]
        PROG_HYPERV_DETACH_PASSTHRUDISK_FROM_VM = 51,
        [EnumMember]
        PROG_HYPERV_OBTAIN_PASSTHRUDISK_IN_VM = 52,
        [EnumMember]
        PROG_HYPERV_REMOVE_PASSTHRUDISK_FROM_VM = 53,
        [EnumMember]
        PROG_VLD_SNAP_INCONSISTENT = 54,
        [EnumMember]
        PROG_ADD_TO_CSV = 55,
        [EnumMember]
        PROG_REMOVE_FROM_CSV = 56,
        [EnumMember]
        PROG_MOUNT_BACKUP_FROM_SMVI = 57,
        [EnumMember]
        PROG_UNMOUNT_BACKUP_FROM_SMVI = 58
    }

    /// <summary>
    /// eProtocolType_Unknown is 0, so an unset field reads as unknown rather than as RPC, HTTP or
    /// HTTPS.
    /// </summary>
    [DataContract]
    public enum M_EProtocolType : int
    {
        [EnumMember]
        eProtocolType_Unknown = 0,
        [EnumMember]
        eProtocolType_RPC = 1,
        [EnumMember]
        eProtocolType_HTTP = 2,
        [EnumMember]
        eProtocolType_HTTPS = 3
    }

    /// <summary>
    /// RestoreSnapShot takes this type as eRestoreType. TYPE_SNAPRESTORE is 0, so it is the value
    /// sent when a caller leaves the field at its default.
    /// </summary>
    [DataContract]
    public enum M_ERESTORETYPE : int
    {
        [EnumMember]
        TYPE_SNAPRESTORE = 0,
        [EnumMember]
        TYPE_NETFILECOPY = 1
    }

    /// <summary>
    /// eMountPointCreate is 0, so an unset operation field reads as create.
    /// </summary>
    [DataContract]
    public enum M_ESharedMountPointOperation : int
    {
        [EnumMember]
        eMountPointCreate = 0,
        [EnumMember]
        eMountPointRemove = 1
    }

    /// <summary>
    /// Values run from 0 to 17 without gaps. The names from M_ESST_UPDATING onward get new numbers
    /// and are not aliases. eInconsistentSnapShot is 0, so an unset field reads as inconsistent.
    /// </summary>
    [DataContract]
    public enum M_ESnapShotType : int
    {
        [EnumMember]
        eInconsistentSnapShot = 0,
        [EnumMember]
        eConsistentSnapShot = 1,
        [EnumMember]
        eVLDConvertedInconsistentSnapShot = 2,
        [EnumMember]
        eVLDConvertedConsistentSnapShot = 3,
        [EnumMember]
        eDiskInSnapShotDoesNotExist = 4,
        [EnumMember]
        eInappropriateDiskInSnapShot = 5,
        // The name the snap-in (093) uses
        [EnumMember]
        M_ESST_UPDATING = 6,
        [EnumMember]
        M_ESST_SNAPMIRROR_SOURCE = 7,
        [EnumMember]
        M_ESST_SNAPMIRROR_DEST = 8,
        [EnumMember]
        M_ESST_INDETERMENT = 9,
        [EnumMember]
        SNAPSHOT_INVALID_YET = 10,
        [EnumMember]
        SNAPSHOTCREATION = 11,
        [EnumMember]
        SNAPRESTORE_ROLLBACK = 12,
        [EnumMember]
        SEQUENTIAL_SNAPSHOT_CREATION = 13,
        [EnumMember]
        M_MIXED = 14,
        [EnumMember]
        M_LOCAL = 15,
        [EnumMember]
        M_CAPTURE = 16,
        [EnumMember]
        M_BASIC = 17
    }

    /// <summary>
    /// TYPE_UNKNOWN is 0, so an unset field reads as unknown rather than as physical or virtual.
    /// </summary>
    [DataContract]
    public enum M_ESystemModel : int
    {
        [EnumMember]
        TYPE_UNKNOWN = 0,
        [EnumMember]
        TYPE_PHYSICAL_MACHINE = 1,
        [EnumMember]
        TYPE_VIRTUAL_MACHINE = 2
    }

    /// <summary>
    /// eVirtualDiskType_LUN is 0, so an unset field reads as a LUN.
    /// </summary>
    [DataContract]
    public enum M_EVirtualDiskType : int
    {
        [EnumMember]
        eVirtualDiskType_LUN = 0,
        [EnumMember]
        eVirtualDiskType_VMDK_NFS = 1,
        [EnumMember]
        eVirtualDiskType_VMDK_VMFS = 2
    }

    /// <summary>
    /// eVolumeCreateUnknown is 0, so an unset field is neither dedicated nor shared.
    /// </summary>
    [DataContract]
    public enum M_EVolumeCreateParameter : int
    {
        [EnumMember]
        eVolumeCreateUnknown = 0,
        [EnumMember]
        eVolumeCreateDedicated = 1,
        [EnumMember]
        eVolumeCreateShared = 2
    }

    /// <summary>
    /// eFile_type_unrecognized is 0 and is the default. M_FileType_LUN_CLONE is 11, a new value and
    /// not an alias of eFile_type_lun, which is 9.
    /// </summary>
    [DataContract]
    public enum M_FileType : int
    {
        [EnumMember]
        eFile_type_unrecognized = 0,
        [EnumMember]
        eFile_type_file = 1,
        [EnumMember]
        eFile_type_directory = 2,
        [EnumMember]
        eFile_type_blockdev = 3,
        [EnumMember]
        eFile_type_chardev = 4,
        [EnumMember]
        eFile_type_symlink = 5,
        [EnumMember]
        eFile_type_socket = 6,
        [EnumMember]
        eFile_type_fifo = 7,
        [EnumMember]
        eFile_type_stream = 8,
        [EnumMember]
        eFile_type_lun = 9,
        [EnumMember]
        eFile_type_qtree = 10,
        // The name the snap-in (093) uses
        [EnumMember]
        M_FileType_LUN_CLONE = 11
    }
}
