using System;
using System.Runtime.Serialization;

namespace SnapDrive.Pelnetia.Interfaces {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum PartitionStyle {
        
        /// <remarks/>
        MBR,
        
        /// <remarks/>
        GPT,
        
        /// <remarks/>
        RAW,
        
        /// <remarks/>
        UNKNOWN,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum FileSystemType {

        /// <remarks/>
        ntfs,

        /// <remarks/>
        jfs,

        /// <remarks/>
        jfs2,

        /// <remarks/>
        vxfs,

        /// <remarks/>
        ext3,

        /// <remarks/>
        ext4,

        /// <remarks/>
        ufs,

        /// <remarks/>
        other,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum AdminProtocol {
        http,
        https,

        [System.Xml.Serialization.XmlEnumAttribute("tcp/ip")]
        tcpip,
    }

    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum ConfigTransportProtocol {
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Rpc,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Http,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Https,
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    public enum AggregateState
    {
        unrecognized,
        unknown,
        offline,
        online,
        partial,
        failed,
        creating,
        restricted,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    public enum AggregateType {

        unrecognized,

        aggr,

        trad,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum InitiatorType {
        
        /// <remarks/>
        iscsi,
        
        /// <remarks/>
        fcp,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum JobStatus {
        
        /// <remarks/>
        running,
        
        /// <remarks/>
        completed,
        
        /// <remarks/>
        aborting,
        
        /// <remarks/>
        aborted,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum RaidType {
        
        /// <remarks/>
        raid_0,
        
        /// <remarks/>
        raid_1,
        
        /// <remarks/>
        raid_0_1,
        
        /// <remarks/>
        raid_1_0,
        
        /// <remarks/>
        raid_4,
        
        /// <remarks/>
        raid_Other,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum ResourceType {

        SDBaseDevice,

        SDHostCluster,

        SDHost,

        SDProductInfo,

        SDDiskGroup,

        SDHostVolume,

        SDFileSystem,

        SDInitiatorPort,

        SDTargetPort,

        SDFile,

        SDDirectory,

        SDStorageSnapshot,

        SDStorageLunPath,

        SDRecursiveDir,

        SDSMBShare,

        SDStorageVolume,

        SDStorageDir,

        SDStorageFile,
        // Other spellings that callers use for the members above (each equals the member it means).
        CIFS = SDSMBShare,
        CIFSSHARE = SDSMBShare,
        CIFSShare = SDSMBShare,
        CIFS_SHARE = SDSMBShare,
        CIFS_Share = SDSMBShare,
        CIFS_REPLICA = SDSMBShare,
        FILE_SHARE = SDSMBShare,
        SMBFileShare = SDSMBShare,
        SMBSHARE = SDSMBShare,
        SDCIFSShareType = SDSMBShare,
        STORAGE_RESOURCE_CIFS_SHARE = SDSMBShare,
        GaldaLorCIFSShare = SDSMBShare,
        NasFileSystem = SDSMBShare,
        StorageSystemObject = SDSMBShare,
        HOST_FILE_SYSTEM = SDFileSystem,
        SDFileSystemType = SDFileSystem,
        HostVolume = SDFileSystem,
        LUN = SDFileSystem,
        STORAGE_RESOURCE_PHYSICAL_DISK = SDFileSystem,
        GaldaLorMountDevice = SDFileSystem,
        StorageSystemVolume = SDStorageVolume,
        // Members of their own (no resource type given / not known), numbered after the last one above.
        UNKNOWN = 18,
        None = UNKNOWN,
    }

    public enum SDAPIErrors
    {
        /// <remarks/>
        SDAPI_SUCCESS = 0,

        /// <remarks/>
        SDAPI_NO_OPERATION = 1,

        /// <remarks/>
        SDAPI_NOP = 2,

        /// <remarks/>
        SDAPI_ACCESS_DENIED = 100,

        /// <remarks/>
        SDAPI_INVALID_INPUT = 101,

        /// <remarks/>
        SDAPI_INTERNAL_ERROR = 102,

        /// <remarks/>
        SDAPI_NO_HOST_ENTITY = 103,

        /// <remarks/>
        SDAPI_OBJECT_DOES_NOT_EXIST = 104,

        /// <remarks/>
        SDAPI_PARTIAL_SUCCESS = 105,

        /// <remarks/>
        SDAPI_DFM_NOT_CONFIGURED = 106,

        /// <remarks/>
        SDAPI_DFM_NOT_PRESENT = 107,

        /// <remarks/>
        SDAPI_MOUNTPOINT_DOES_NOT_EXISTS = 108,

        /// <remarks/>
        SDAPI_UNSUPPORTED_ONTAP_VERSION = 109,

        /// <remarks/>
        SDAPI_INVALID_STORAGE_RESOURCE = 110,

        /// <remarks/>
        SDAPI_NO_HOST_INITIATORS = 111,

        /// <remarks/>
        SDAPI_DFM_NOT_SUPPORTED = 112,

        /// <remarks/>
        SDAPI_TIMEOUT = 113,

        /// <remarks/>
        SDAPI_DATASET_NOT_PRESENT = 300,

        /// <remarks/>
        SDAPI_DATASET_MEMBER_ALREADY_EXISTS = 301,

        /// <remarks/>
        SDAPI_DATASET_ILLEGAL_OPERATION = 302,

        /// <remarks/>
        SDAPI_DATASET_NO_BACKUP_RELATIONSHIP = 303,

        /// <remarks/>
        SDAPI_DATASET_BACKUP_DOES_NOT_EXIST = 304,

        /// <remarks/>
        SDAPI_DATASET_READONLY_CLONE = 305,

        /// <remarks/>
        SDAPI_PROVISION_LUN_ALREADY_EXIST = 400,

        /// <remarks/>
        SDAPI_PROVISION_INVALID_LUN_SIZE = 401,

        /// <remarks/>
        SDAPI_SNAP_NAME_ALREADY_EXISTS = 500,

        /// <remarks/>
        SDAPI_SNAP_NAME_DOES_NOT_EXIST = 501,

        /// <remarks/>
        SDAPI_SNAP_CREATE_FAILED = 502,

        /// <remarks/>
        SDAPI_CLONE_SPLIT_ESTIMATE_FAILED = 800,

        /// <remarks/>
        SDAPI_CLONE_SPLIT_INVALID_FILESPEC = 801,

        /// <remarks/>
        SDAPI_CLONE_SPLIT_NO_BACKING_SNAPSHOT = 802,

        /// <remarks/>
        SDAPI_CLONE_SPLIT_BACKING_SNAPSHOT_NOT_BY_SDU = 803,

        /// <remarks/>
        SDAPI_CLONE_SPLIT_OLD_SNAPSHOT = 804,

        /// <remarks/>
        SDAPI_CLONE_SPLIT_CLONE_NOT_VALID = 805,

        /// <remarks/>
        SDAPI_CLONE_SPLIT_START_FAILED = 806,

        /// <remarks/>
        SDAPI_CLONE_SPLIT_INVALID_JOB = 807,

        /// <remarks/>
        SDAPI_CLONE_SPLIT_STOP_FAILED = 808,

        /// <remarks/>
        SDAPI_CLONE_SPLIT_STATUS_FAILED = 809,

        /// <remarks/>
        SDAPI_CLONE_SPLIT_ALREADY_STOPPED = 810,

        /// <remarks/>
        SDAPI_CLONE_SPLIT_ALREADY_COMPLETED = 811,

        /// <remarks/>
        SDAPI_CLONE_SPLIT_IN_PROGRESS = 812,

        SDAPI_LEGACY_SET_STORAGE_CONNECTION_FAILED = 900,
        SDAPI_LEGACY_SET_STORAGE_CONNECTION_MIXED_LIF_FAILED = 901,
        SDAPI_LEGACY_REMOVE_STORAGE_CONNECTION_FAILED = 902,
        SDAPI_LEGACY_GET_STORAGE_CONNECTION_FAILED = 903,
        // Other spellings that callers use for the members above (each equals the member it means).
        SUCCESS = SDAPI_SUCCESS,
        Success = SDAPI_SUCCESS,
        S_OK = SDAPI_SUCCESS,
        SD_SUCCESS = SDAPI_SUCCESS,
        SD_API_ERR_SUCCESS = SDAPI_SUCCESS,
        SDCONSTS_SD_SUCCESS = SDAPI_SUCCESS,
        SDCONSTS_SD_FAIL_NOT_IMPLEMENTED = SDAPI_NO_OPERATION,
        SDCONSTS_SD_FAIL_ACCESS_DENIED = SDAPI_ACCESS_DENIED,
        S_FILER_NOT_PRIVILEGED_USER = SDAPI_ACCESS_DENIED,
        SDCONSTS_SD_FAIL_INVALID_INPUT = SDAPI_INVALID_INPUT,
        BadParameter = SDAPI_INVALID_INPUT,
        SDCONSTS_SD_FAIL = SDAPI_INTERNAL_ERROR,
        FAILURE = SDAPI_INTERNAL_ERROR,
        OperationFailed = SDAPI_INTERNAL_ERROR,
        SDCONSTS_SD_FAIL_OBJ_NAME_NOT_FOUND = SDAPI_OBJECT_DOES_NOT_EXIST,
        SDK_OVERALL_NO_SETTINGS = SDAPI_OBJECT_DOES_NOT_EXIST,
        STORAGE_CLUSTER_NODE_PARTIAL_SUCCESS = SDAPI_PARTIAL_SUCCESS,
        SDCONSTS_SD_FAIL_UNSUPPORTED_VERSION = SDAPI_UNSUPPORTED_ONTAP_VERSION,
        SDCONSTS_SD_FAIL_INVALID_STORAGE_LAYOUT = SDAPI_INVALID_STORAGE_RESOURCE,
        SDCONSTS_SD_FAIL_NO_HOST_INITIATORS = SDAPI_NO_HOST_INITIATORS,
        SDCONSTS_SD_FAIL_DATASET_NOT_FOUND = SDAPI_DATASET_NOT_PRESENT,
        SDCONSTS_SD_FAIL_ILLEGAL_DATASET = SDAPI_DATASET_ILLEGAL_OPERATION,
        SDCONSTS_SD_FAIL_INVALID_LUN = SDAPI_PROVISION_INVALID_LUN_SIZE,
        SDCONSTS_SD_FAIL_SNAPSHOT_ALREADY_EXISTS = SDAPI_SNAP_NAME_ALREADY_EXISTS,
        SnapshotFailed = SDAPI_SNAP_CREATE_FAILED,
        SD_API_ERR_TRANSPLIST_NOT_SET = SDAPI_LEGACY_SET_STORAGE_CONNECTION_MIXED_LIF_FAILED,
        // Codes that callers name and no member above means: each has a value of its own.
        SDCONSTS_SD_FAIL_CANT_PROCESS_COMMAND = 114,
        SDCONSTS_SD_FAIL_MOUNT_POINT_LIMIT = 115,
        SDCONSTS_SD_FAIL_OPERATION_NOT_SUPPORT = 116,
        SDCONSTS_SD_FAIL_REMOTE_SERVER_CONNECTION_LOST = 117,
        SDCONSTS_SD_FAIL_JUNCTION = 118,
        SDCONSTS_SD_FAIL_DFM_NOT_CONNECT = 119,
        SDCONSTS_SD_FAIL_DFM_NO_LOGIN = 120,
        SDCONSTS_SD_FAIL_DATASET_MEMBER_NOT_FOUND = 306,
        SDCONSTS_SD_FAIL_LUN_ALREADY_MAPPED = 402,
        SD_API_ERR_VALIDATION_IMPORT_SETTINGS = 904,
        SD_CONFIGURATION_CONNSET_GENERIC_TERMINAL_ERROR = 905,
    }
}
