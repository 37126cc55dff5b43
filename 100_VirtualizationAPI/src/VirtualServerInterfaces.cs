/*
 * Defines the COM-facing contract for a storage and virtual-server component: status and type
 * enums, the IVirtualServer interface, and the structs its methods fill. Every interface method
 * returns either a VIR_API_STATUS or a V_HBA_STATUS code and passes its actual result back through
 * out parameters, so a caller checks the code before using the out values. Count methods such as
 * GetNumberOfAdapters and GetNumberOfVmfsDataStores pair with getters that take an index. Most
 * strings crossing the interface are marshalled as ANSI LPStr pointers, while many struct fields
 * carry MarshalAs attributes with fixed SizeConst values.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Management;

namespace VirtualizationAPI
{
    #region Enums

    /// <summary>
    /// ComVisible exposes the type to COM clients, and the fixed Guid gives it a stable COM
    /// identity. Changing a Guid breaks clients registered against the old one, and the same holds
    /// for each Guid-tagged type below.
    /// </summary>
    [ComVisible(true), Guid("98A0387B-750D-43e9-ADDA-B3AF7D4D8983")]
    public enum VIR_API_STATUS
    {
        /// <summary>
        /// eError is -1 and eVmNotFound is implicitly 1, so a sign test is not a success test. A
        /// check like status &gt;= 0 would let eVmNotFound (1) through; only equality with eSuccess
        /// (0) means success.
        /// </summary>
        eError = -1,
        eSuccess = 0,
        eVmNotFound
    }

    /// <summary>
    /// Values are implicit: invalid is 0, parallel SCSI 1 and SAS 2. A zero-initialised
    /// HBA_LsiLogicAttributes therefore reports LSILOGIC_INVALID_CONTROLLER.
    /// </summary>
    [ComVisible(true), Guid("F7F76323-D303-4a66-A300-5FC7D1392AC3")]
    public enum SCSIControllerType
    {
        LSILOGIC_INVALID_CONTROLLER,
        LSILOGIC_PARALLEL_SCSI_CNTROLLER,
        LSILOGIC_SAS_CONTROLLER,
    }
    
    /// <summary>
    /// Unknown is pinned to 0, which makes it the value of any uninitialised field of this type,
    /// such as v_vs_DataStores.eVMFileSystemType. VMFS follows as 1 and NFS as 2.
    /// </summary>
    [ComVisible(true), Guid("087193DE-5958-4dd0-9705-7A80A9C6B364")]
    public enum VM_FILESYSTEM_TYPE
    {
        VM_FILESYSTEM_UNKNOWN = 0x0000,
        VM_FILESYSTEM_VMFS,
        VM_FILESYSTEM_NFS
    }

    /// <summary>
    /// Serves as a set of named integer constants rather than states, so a member must be cast to
    /// int before it can be used as a size, count or level.
    /// </summary>
    public enum LogFile
    {
        /// <summary>
        /// 1024 * 1024 * 20 is 20,971,520, so with the added 259 this member's value is 20,971,779.
        /// </summary>
        DEFAULTLOGFILESIZE      = 1024 * 1024 * 20 + 259,
        DEFAULTLOGFILES         = 100,
        DEFAULTLOGGINGLEVEL     = 3
    }

    /// <summary>
    /// Numbered from 1 (Critical) to 5 (Verbose) with no member at 0, so default(LogTraceEventType)
    /// matches no named member.
    /// </summary>
    public enum LogTraceEventType
    {
        Critical                = 1,
        Error                   = 2,
        Warning                 = 3,
        Information             = 4,
        Verbose                 = 5
    }

    /// <summary>
    /// eUnknown is 0 and therefore the default. eFCP (1) and eISCSI (2) are the values passed as
    /// eAdapterType to the interface's adapter methods.
    /// </summary>
    [ComVisible(true), Guid("2E196F95-DE29-46aa-85B4-D72FA0B34F56")]
    public enum EnumAdapterType
    {
        eUnknown,
        eFCP,
        eISCSI
    }

    /// <summary>
    /// Only V_HBA_STATUS_OK is 0. The rest run from 1 to 9 in declaration order, ending with
    /// V_HBA_STATUS_SCSI_CHECK_CONDITION at 9, so inserting a member shifts every later code.
    /// </summary>
    [ComVisible(true), Guid("7D255BAE-59B9-42b7-B3B4-E46E3885890A")]
    public enum V_HBA_STATUS
    {
        V_HBA_STATUS_OK,
        V_HBA_STATUS_ERROR,
        V_HBA_STATUS_ERROR_NOT_SUPPORTED,
        V_HBA_STATUS_ERROR_INVALID_HANDLE,
        V_HBA_STATUS_ERROR_ARG,
        V_HBA_STATUS_ERROR_ILLEGAL_WWN,
        V_HBA_STATUS_ERROR_ILLEGAL_INDEX,
        V_HBA_STATUS_ERROR_MORE_DATA,
        V_HBA_STATUS_ERROR_STALE_DATA,
        V_HBA_STATUS_SCSI_CHECK_CONDITION
    }


    /// <summary>
    /// Numbering starts at 1, so UNKNOWN is 1, ONLINE 2, and so on up to LOOPBACK at 8. A zero
    /// value matches no member.
    /// </summary>
    public enum HBA_PORTSTATE
    {
        HBA_PORTSTATE_UNKNOWN = 1,
        HBA_PORTSTATE_ONLINE,
        HBA_PORTSTATE_OFFLINE,
        HBA_PORTSTATE_BYPASSED,
        HBA_PORTSTATE_DIAGNOSTICS,
        HBA_PORTSTATE_LINKDOWN,
        HBA_PORTSTATE_ERROR,
        HBA_PORTSTATE_LOOPBACK
    }


    /// <summary>
    /// Values are explicit, so reordering the members does not change what is stored or compared.
    /// </summary>
    public enum EVirtualServerType
    {
        eUnknownServer = 0,
        eEsxServer = 1,
        eMSVirtualServer = 2
    }

    /// <summary>
    /// DISK_MODE_UNKNOWN is 0, and the four modes follow implicitly as 1 to 4, so their order fixes
    /// their numbers.
    /// </summary>
    [ComVisible(true), Guid("C622955E-1EEA-4c8b-81EB-725E65220DC1")]
    public enum DiskMode
    {
        DISK_MODE_UNKNOWN = 0,
        DISK_MODE_PERSISTENT,
        DISK_MODE_NONPERSISTENT,
        DISK_MODE_INDEPENDENT_PERSISTENT,
        DISK_MODE_INDEPENDENT_NONPERSISTENT
    }

    /// <summary>
    /// DISK_TYPE_UNKNOWN starts at 1, giving RDM 2 and FILE 3. A zero-initialised v_vs_DiskInfo
    /// therefore carries an eDiskType of 0 that equals none of these members.
    /// </summary>
    [ComVisible(true), Guid("BAA75B28-A8E2-4502-8656-2F9C8F3C0787")]
    public enum DiskType
    {
        DISK_TYPE_UNKNOWN = 1,
        DISK_TYPE_RDM,
        DISK_TYPE_FILE
    }

    /// <summary>
    /// Numbers the SDK operations from 0 to 11; the entries after them are aliases with the same
    /// underlying values. Because aliases share values, Enum.ToString or Enum.GetName on value 2
    /// may return any of RECONFIGVM_TASK, RECONFIGVM, RECONFIG_VM or ReconfigVMTask. For the same
    /// reason, a switch cannot list two aliases of one value as separate cases.
    /// </summary>
    public enum VIMSDKAPI
    {
        RESCANALLHBA   = 0,
        RESCANHBA      = 1,
        RECONFIGVM_TASK= 2,
        FINDBYIP       = 3,
        RETRIEVEPROPERTIES = 4,
        CREATEFILTER = 5,
        DESTORYPROPERTYFILTER = 6,
        SEARCHDATASTORE_TASK = 7,
        DELETEFILE = 8,
        MAKEDIRECTORY = 9,
        FINDBYDNS = 10,
        SEARCHDATASTORESUBFOLDERS_TASK = 11,
        // Other names the call sites use, each equal to the operation it means.
        eRescanAllHBA = RESCANALLHBA,
        eRescanHBA = RESCANHBA,
        RECONFIGVM = RECONFIGVM_TASK,
        RECONFIG_VM = RECONFIGVM_TASK,
        ReconfigVMTask = RECONFIGVM_TASK,
        eGetHostSystemMoRef = FINDBYIP,
        eGetMORForESXHost = FINDBYIP,
        RetrieveProperties = RETRIEVEPROPERTIES,
        RetrievePropertiesEx = RETRIEVEPROPERTIES,
        CreateFilter = CREATEFILTER,
        DestroyFilter = DESTORYPROPERTYFILTER,
        eSearchDatastoreSubFolders_Task = SEARCHDATASTORESUBFOLDERS_TASK,
        QueryVMByDnsName = FINDBYDNS
    }
    #endregion




    #region Interfaces

    /// <summary>
    /// Members of a COM-visible interface occupy slots in declaration order. Adding, removing or
    /// reordering methods changes the slots that existing COM clients call through.
    /// </summary>
    [ComVisible(true), Guid("23B2DA64-A640-4078-B5E6-7E555FCA48A0")]
    public interface IVirtualServer 
    {
        VIR_API_STATUS   Initialize();
        VIR_API_STATUS   Uninitialize();

        /// <summary>
        /// Each LPStr argument is converted to a null-terminated ANSI string, so characters outside
        /// the system's ANSI code page may not survive the call. The same applies to every LPStr
        /// parameter and out string in this interface.
        /// </summary>
        VIR_API_STATUS   MapVirtualDisk (
            [In][MarshalAs(UnmanagedType.LPStr)] string strLunSerialNo,
            [In] UInt32 nLunId,
            [In][MarshalAs(UnmanagedType.LPStr)] string strDataStoreName,
            [In][MarshalAs(UnmanagedType.LPStr)] string strFilerName,
            [In] UInt64 nSizeInKB,
            [In] bool    bRDMFileSpecified,
            [In][MarshalAs(UnmanagedType.LPStr)] string strRDMFileName,
            [In] bool   bShared,
            [In] EnumAdapterType    eAdapterType,
            [In][MarshalAs(UnmanagedType.LPStr)] string strInitiatorName,
            [Out] out UInt32 nControllerKey
            );

        VIR_API_STATUS   UnmapVirtualDisk(
            [In][MarshalAs(UnmanagedType.LPStr)] string strLunSerialNo,
            [In] bool               bOwner,
            [In] bool bEsxIscsi
            );


        /// <summary>
        /// Returns the general VIR_API_STATUS, while GetLSILogicAttributes below reports through
        /// V_HBA_STATUS. A caller walking adapters must check each result against the enum its own
        /// method declares, since for example 1 is eVmNotFound in one and V_HBA_STATUS_ERROR in the
        /// other.
        /// </summary>
        VIR_API_STATUS   GetNumberOfLsiLogicAdapters(
            [Out] out UInt32        nLsiLogicAdapters
            );


        V_HBA_STATUS GetLSILogicAttributes(
            [In] UInt32 nAdapterIndex,
            [Out] out HBA_LsiLogicAttributes hbaAttributes
            );

        VIR_API_STATUS GetVirServerVersionInfo(
            [Out][MarshalAs(UnmanagedType.LPStr)] out string strVersionInfo
            );

        
        /// <summary>
        /// Unlike the other string parameters, the array carries no MarshalAs attribute, so default
        /// array and string marshalling apply to it.
        /// </summary>
        VIR_API_STATUS DeleteStaleEntry(
            [In] string[] strDiskSerialNos
            );


        V_HBA_STATUS RescanHBA(
            [In][MarshalAs( UnmanagedType.LPStr )] string strHbaName
            );

        V_HBA_STATUS FindAndRescanHBA(
            [In] EnumAdapterType eAdapterType,
            [In][MarshalAs(UnmanagedType.LPStr)] string strInitiatorName
            );

        V_HBA_STATUS RescanAllHBA();

        V_HBA_STATUS RefreshAdapterInformation();
        
        /// <summary>
        /// VMName comes first here but last in GetVSDataStores. This count is unsigned, while
        /// GetVSDataStores takes a signed Int32 index.
        /// </summary>
        VIR_API_STATUS GetNumberOfVmfsDataStores(
            [In][MarshalAs(UnmanagedType.LPStr)] string VMName,
            [Out] out UInt32 nVmfsDataStores
            );

        VIR_API_STATUS GetVSDataStores(
            [In] Int32 index,
            [Out] out v_vs_DataStores vmfsDataStore,
            [In][MarshalAs(UnmanagedType.LPStr)] string VMName
        );

        VIR_API_STATUS GetVmfsDataStoreName(
            [In][MarshalAs(UnmanagedType.LPStr)] string strLunSerialNo,
            [Out][MarshalAs(UnmanagedType.LPStr)] out string vmfsDataStoreName,
            [Out][MarshalAs(UnmanagedType.LPStr)] out string rdmFileName
            );

        VIR_API_STATUS GetInitiatorForRDM([In][MarshalAs(UnmanagedType.LPStr)] string strLunSerialNo, [Out][MarshalAs(UnmanagedType.LPStr)] out string initiatorName);
        VIR_API_STATUS    GetVMFileSystemType([Out] out VM_FILESYSTEM_TYPE        eVM_FileSystemType);
        VIR_API_STATUS    IsConnected([Out] out bool bConected);

        V_HBA_STATUS GetNumberOfAdapters(
            [In] EnumAdapterType eAdapterType,
            [Out] out UInt32 uiAdapters
            );

        V_HBA_STATUS GetAdaptersListVersion(
            [In] EnumAdapterType eAdapterType,
            [Out] out UInt32 uiAdaptersVer
            );

        V_HBA_STATUS GetAdapterName(
            [In] EnumAdapterType eAdapterType,
            [In] UInt32 nAdapterIndex,
            [Out][MarshalAs(UnmanagedType.LPStr)] out string strAdapterName
            );

        V_HBA_STATUS GetAdapterAttributes(
            [In] EnumAdapterType eAdapterType,
            [In] UInt32 nAdapterIndex,
            [Out] out v_hba_AdapterAttributes hbaAttributes
            );

        V_HBA_STATUS GetAdapterPortAttributes(
            [In] EnumAdapterType eAdapterType,
            [In] UInt32 nAdapterIndex,
            [In] UInt32 nPortindex,
            [Out] out v_hba_PortAttributes portAttributes
            );

        V_HBA_STATUS GetFcpTargetMapping(
            [In] EnumAdapterType eAdapterType,
            [In] UInt32 nAdapterIndex,
            [Out] out v_hba_FCPTargetMapping mapping
            );

        V_HBA_STATUS GetISCSIAdapterAttributes(
            [In] UInt32 nAdapterIndex,
            [Out] out V_ISCSI_HBA_INFO hbaAttributes
            );

        V_HBA_STATUS GetPortAttributesByWWN(
            [In] UInt32 nAdapterIndex,
            [In][MarshalAs(UnmanagedType.LPStr)] string strPortWWN,
            [Out] out v_hba_PortAttributes portAttributes
            );

        /// <summary>
        /// SizeParamIndex is the zero-based position of the parameter that holds an array's length.
        /// Counting nAdapterIndex as 0, index 6 is nRspBufferSize and index 8 is nSenseBufferSize.
        /// Reordering or inserting parameters without updating these indices makes the marshaller
        /// read the wrong length.
        /// </summary>
        V_HBA_STATUS SendScsiInquiry(
            [In] UInt32 nAdapterIndex,
            [In][MarshalAs(UnmanagedType.LPStr)] string strPortWWN,
            [In] UInt64 fcLUN,
            [In] byte byteEVPD,
            [In] UInt32 nPageCode,
            [Out][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 6)] out byte[] rspBuffer,
            [Out] out UInt32 nRspBufferSize,
            [Out][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 8)] out byte[] senseBuffer,
            [Out] out UInt32 nSenseBufferSize
            );

        VIR_API_STATUS IsGuestOS(
            [Out] out bool bGuestOS
            );

        VIR_API_STATUS IsEsxEnabled(
            [Out] out bool bEsxEnabled
            );


        /// <summary>
        /// The user name and password cross the interface as ANSI LPStr strings like every other
        /// string here, and strConnect comes back the same way.
        /// </summary>
        VIR_API_STATUS ValidateUserCredentials(
            [In][MarshalAs(UnmanagedType.LPStr)] string strUrl,
            [In][MarshalAs(UnmanagedType.LPStr)] string strUserName,
            [In][MarshalAs(UnmanagedType.LPStr)] string strPassword,
            [Out][MarshalAs(UnmanagedType.LPStr)] out string strConnect
            );


        VIR_API_STATUS EncryptPassword(
         [In][MarshalAs(UnmanagedType.LPStr)]string strPassword
        );


        VIR_API_STATUS GetUserCredentials(
            [Out]out EsxServerUserCredentials usrCrd
         );


        VIR_API_STATUS StoreUserCredentials(
            [In][MarshalAs(UnmanagedType.LPStr)] string strRegKey,
            [In][MarshalAs(UnmanagedType.LPStr)] string strUrl,
            [In][MarshalAs(UnmanagedType.LPStr)] string strUserName,
            [In][MarshalAs(UnmanagedType.LPStr)] string strPassword,
            [In] bool b_frmInstaller
         );


        VIR_API_STATUS ValidateVSCredentials(
            [In][MarshalAs(UnmanagedType.LPStr)] string strIp,
            [In][MarshalAs(UnmanagedType.LPStr)] string strUserName,
            [In][MarshalAs(UnmanagedType.LPStr)] string strPassword
            );


        VIR_API_STATUS ValidateSMVIConfigDetails(
            [In][MarshalAs(UnmanagedType.LPStr)] string strIp,
            [In] UInt32 iPort
            );


        VIR_API_STATUS DeleteVSCredentials();

        VIR_API_STATUS GetVMDKDiskInfo(
            [In][MarshalAs(UnmanagedType.LPStr)] string diskUUID,
            [Out] out v_vs_DiskInfo diskInfo);

        VIR_API_STATUS IsVMHavingSnapshots(
            [Out] out bool bVMHasSnapshots
            );

        VIR_API_STATUS IsDAGEnable(
        [Out] out bool bDAGEnable
        );

        VIR_API_STATUS GetVMDataStore(
            [Out][MarshalAs(UnmanagedType.LPStr)] out string strDataStore
            );

        VIR_API_STATUS RemoteHostRescanHBAFromRegistry();

        VIR_API_STATUS isLunExistsOnVMFS3DS([In][MarshalAs(UnmanagedType.LPStr)] string strLunSerialNo, [Out] out bool bIsExitsOnVMFS3);
    }

    #endregion Interfaces

    #region Public Structures
        /// <summary>
        /// nNumberOfEntries sits beside the entry array. Unlike the fixed-size arrays in the other
        /// structs, that array has no MarshalAs attribute.
        /// </summary>
        [ComVisible(true), Guid("F267E110-1B08-4ebd-B955-7716765220AD")]
        public struct v_hba_FCPTargetMapping
        {
            public UInt32 nNumberOfEntries;
            public UInt32 nReserved;
            public v_hba_FcpScsiEntry[] entry;
        }

        /// <summary>
        /// bits is marshalled inline as exactly 32 bytes rather than as a pointer. The SizeConst =
        /// 32 on PortSupportedFc4Types and PortActiveFc4Types in v_hba_PortAttributes repeats that
        /// size.
        /// </summary>
        [ComVisible(true), Guid("82B552A1-15DE-4704-A2CB-F2B075A73445")]
        public struct v_hba_fc4types
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] bits;
        }

        [ComVisible(true), Guid("B7FFCD54-4FF8-4bd1-9685-7FC331018486")]
        public struct v_hba_wwn
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public string strwwn;
        }

        /// <summary>
        /// Filled by GetLSILogicAttributes for one adapter index. nBus, nKey and nUnitNumber are
        /// plain unsigned integers.
        /// </summary>
        [ComVisible(true), Guid("E847456C-806E-45b3-BE65-DA5E9A02B236")]
        public struct HBA_LsiLogicAttributes
        {
            public UInt32 nBus;
            public UInt32 nKey;
            public UInt32 nUnitNumber;
            public SCSIControllerType enumSCSIControllerType;
            bool bShared;
        }

        public struct v_hba_FcpScsiEntry
        {
            public v_hba_ScsiId ScsiId;
            public UInt32 nReserved;
            public v_hba_FcpId FcpId;
        }

        public struct v_hba_ScsiId
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string strOSDeviceName;
            public UInt32 ncsiBusNumber;
            public UInt32 nScsiTargetNumber;
            public UInt32 nScsiOSLun;
        }

        public struct v_hba_FcpId
        {
            public UInt32 nFcId;
            [MarshalAs(UnmanagedType.Struct, SizeConst = 16)]
            public v_hba_wwn NodeWWN;
            [MarshalAs(UnmanagedType.Struct, SizeConst = 16)]
            public v_hba_wwn PortWWN;
            public UInt32 nReserved;
            public UInt64 nFcpLun;
        }


        [ComVisible(true), Guid("1435B8A5-ED3C-49d7-AA1D-C36BA2F84C7F")]
        public struct v_hba_PortAttributes
        {
            [MarshalAs(UnmanagedType.Struct, SizeConst = 16)]
            public v_hba_wwn NodeWWN;
            [MarshalAs(UnmanagedType.Struct, SizeConst = 16)]
            public v_hba_wwn PortWWN;
            [MarshalAs(UnmanagedType.Struct, SizeConst = 16)]
            public v_hba_wwn FabricName;
            public UInt32 nPortFcId;
            public UInt32 nPortType;
            public UInt32 nPortState;
            public UInt32 nPortSupportedClassofService;
            [MarshalAs(UnmanagedType.Struct, SizeConst = 32)]
            public v_hba_fc4types PortSupportedFc4Types;
            [MarshalAs(UnmanagedType.Struct, SizeConst = 32)]
            public v_hba_fc4types PortActiveFc4Types;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string strPortSymbolicName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string strOSDeviceName;
            public UInt32 nPortSupportedSpeed;
            public UInt32 nPortSpeed;
            public UInt32 nPortMaxFrameSize;
            public UInt32 nNumberofDiscoveredPorts;
        }


        [ComVisible(true), Guid("9F696541-6B3F-4681-A4A8-AFBF20B4E0A4")]
        public struct v_hba_AdapterAttributes
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public string strManufacturer;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public string strSerialNumber;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string strModel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string strModelDescription;
            [MarshalAs(UnmanagedType.Struct, SizeConst = 16)]
            public v_hba_wwn NodeWWN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string strNodeSymbolicName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string strHardwareVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string strDriverVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string strOptionROMVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string strFirmwareVersion;
            public UInt32 nVendorSpecificID;
            public UInt32 nNumberOfPorts;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string strDriverName;
        }



        /// <summary>
        /// Holds the iSCSI adapter record returned by GetISCSIAdapterAttributes. Its staticTargets
        /// and sendTargets arrays are ByValArray with SizeConst 256, so each is laid out inline as
        /// 256 entries however many targets exist.
        /// </summary>
        [ComVisible(true), Guid("A0E59FEC-09A3-47d4-8E33-CBE866DE0213")]
        public struct V_ISCSI_HBA_INFO
        {
            public UInt32 Id;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string key;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string iScsiAlias;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string iScsiName;
            /// <summary>
            /// U1 marshals the bool as one byte. Without it, a struct bool becomes a four-byte
            /// Win32 BOOL, so removing these attributes would shift the offset of every later
            /// field.
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public bool isSoftwareBased;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string pci;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string model;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string device;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string driver;
            [MarshalAs(UnmanagedType.U1)]
            public bool sendTargetsDiscoveryEnabled;
            [MarshalAs(UnmanagedType.U1)]
            public bool staticTargetDiscoveryEnabled;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string ipAddress;
            /// <summary>
            /// Each of the 256 inline V_STATIC_TARGET entries in turn holds its own strings and a
            /// port, so this array dominates the struct's native size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public V_STATIC_TARGET[] staticTargets;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public V_SEND_TARGET[] sendTargets;
        }

        [ComVisible(true), Guid("A6ADF60D-77D1-4df1-B968-94EDB1C10B37")]
        public struct V_STATIC_TARGET
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string ipAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string iSCSIName;
            public UInt32 port;
        }

        [ComVisible(true), Guid("C3084683-7AA2-4185-9AA0-CB3A60D58818")]
        public struct V_SEND_TARGET
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string ipAddress;
            public UInt32 port;
        }

        /// <summary>
        /// Filled one entry at a time by GetVSDataStores. nFreeSpace and nTotalCapacity are signed
        /// 64-bit values, not the unsigned types used for counts elsewhere.
        /// </summary>
        [ComVisible(true), Guid("607F3804-5E46-4201-BA78-3745CAE19C9D")]
        public struct v_vs_DataStores
        {
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 256)] 
            public string            strDsName;
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 256)] 
            public  string            strDsUrl;
            public Int64            nFreeSpace;
            public Int64            nTotalCapacity;
            public VM_FILESYSTEM_TYPE         eVMFileSystemType;
            /// <summary>
            /// This bool has no MarshalAs attribute, so it takes the default four-byte BOOL layout,
            /// unlike the one-byte U1 bools of V_ISCSI_HBA_INFO.
            /// </summary>
            public bool bTypeShared;
        }

        /// <summary>
        /// Returned by GetUserCredentials. Each LPStr field is a pointer to its own null-terminated
        /// ANSI string rather than an inline buffer, so the struct holds three pointers.
        /// </summary>
        [ComVisible(true), Guid("278DD253-97D4-48ad-A475-293FA7BF0F43")]
        public struct  EsxServerUserCredentials
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string userName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string url;
            [MarshalAs(UnmanagedType.LPStr)]
            public string Password;
        }

        /// <summary>
        /// Returned by GetVMDKDiskInfo for a disk UUID. strVMDKFileName has no MarshalAs attribute,
        /// so default structure-field string marshalling applies to it, unlike the attributed
        /// fields above it.
        /// </summary>
        [ComVisible(true), Guid("05C71920-07A2-4c93-95F3-7629AD32FEBD")]
        public  struct v_vs_DiskInfo
        {
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 256)]
            public string strDsName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public string strStoragePath;
            public VM_FILESYSTEM_TYPE eVMFileSystemType;
            /// <summary>
            /// eDiskType and eDiskMode use the DiskType and DiskMode numbering, where unknown is 1
            /// for the type but 0 for the mode.
            /// </summary>
            public DiskType eDiskType;
            public DiskMode eDiskMode;
            public string strVMDKFileName;
        }

    #endregion


}
