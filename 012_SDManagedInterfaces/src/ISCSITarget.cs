using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SDManagedInterfaces
{
    /// <summary>
    /// infoSpecifiedFlags is a bit mask that records which of the optional fields below were filled
    /// in, so readers should check the matching flag before trusting outboundAuth, inboundAuth,
    /// LUNCount or portals.
    /// </summary>
    [DataContract]
    public class ISCSITarget
    {
        // Indicates which additional information has been provided about this ISCSI Target.
        // Possible Values : ISCSI_TARGET_SPECIFIED_OUTBOUND_AUTH, ISCSI_TARGET_SPECIFIED_INBOUND_AUTH,
        // ISCSI_TARGET_SPECIFIED_LUN_COUNT, ISCSI_TARGET_SPECIFIED_PORTAL_COUNT, ISCSI_TARGET_SPECIFIED_PORTAL_LIST
        [DataMember]
        public int infoSpecifiedFlags;
        //  Node name of the target.
        [DataMember]
        public string szNodeName;
        //  Outbound authentication parameters.
        [DataMember]
        public AuthParams outboundAuth;
        //  Inbound authentication parameters.
        [DataMember]
        public AuthParams inboundAuth;
        //  Number of LUNs discovered on the target.
        [DataMember]
        public uint LUNCount;
        //  List of connect  IscsiPortals.
        [DataMember]
        public List<IscsiPortal> portals;
    }
    /// <summary>
    /// The session identifier is made of two 64-bit parts, and both parts are needed to identify a
    /// session.
    /// </summary>
    [DataContract]
    public class SDISCSISessionID
    {
        //  Adapter Unique session identifier.
        [DataMember]
        public long adapter_unique;
        //  Adapter specific session identifier.
        [DataMember]
        public long adapter_specific;
    }
    //  This class holds information about an ISCSI connection.
    //  A given ISCSI session may contain multiple current connections to the same target device,
    //  each made potentially over different network links.

    [DataContract]
    public class SDISCSIConnection
    {
        // Indicate which additional information has been provided about this ISCSI connection.
        [DataMember]
        public int info_specified_flags;
        //  Unique identifier for this connection.
        [DataMember]
        public SDISCSISessionID connection_id;
        //  ISCSI connection identifier.
        [DataMember]
        public byte[] CID;
        //  Initiator Portal.
        [DataMember]
        public IscsiPortal initiator_portal;
        //  Target Portal.
        [DataMember]
        public IscsiPortal target_portal;
    }
    //  This class holds information about an ISCSI session.
    //  ISCSI sessions relate an initiator node to a target node.
    //  At any given time, an initiator may be carrying out one or more sessions to different target nodes.
    //  A given ISCSI session may contain multiple current connections to the same target device,
    //  each made potentially over different network links.

    [DataContract]
    public class SDISCSISession
    {
        //  Indicates which of the other fields are valid
        [DataMember]
        public int info_specified_flags;
        //  Unique identifier for this session.
        [DataMember]
        public SDISCSISessionID session_id;
        //  Initiator name.
        [DataMember]
        public string initiator_name;
        //  Adapter name.
        [DataMember]
        public SDMsftIscsiAdapter adapter;
        //  Number of active connections for this session.
        [DataMember]
        public List<SDISCSIConnection> connections;
    }
    //  This class holds the result of querying an ISCSI Target for connection information.
    [DataContract]
    public class SDConnectedISCITarget
    {
        // Indicates which additional information has been provided about this ISCSI Target Object.
        // Possible Values : ISCSI_SESSION_COUNT only currently
        [DataMember]
        public int info_specified_flags;
        //  Node name of target.
        [DataMember]
        public string name;
        //  Number of bound LUNS.
        [DataMember]
        public int number_of_luns;
        // Session(s) Information in case of MPIO only
        [DataMember]
        public List<SDISCSISession> sessions;
    }

    /// <summary>
    /// Each category flag is its own bool, so any combination of categories can be turned on,
    /// independent of the severity flags.
    /// </summary>
    [DataContract]
    public class VDNotificationInfo
    {
        //  Name of the SMTP server.
        [DataMember]
        public string wszSMTPSever;
        //  Source address name.
        [DataMember]
        public string wszFrom;
        //  Destination address name.
        [DataMember]
        public string wszTo;
        //  AutoSupport message sent.
        [DataMember]
        public bool bSend;
        //  Add autosupport send status to message.
        [DataMember]
        public bool bAutoSupport;
        //  Error messages will be send.
        [DataMember]
        public bool bErrorMessages;
        //  Warning messages will be send.
        [DataMember]
        public bool bWarningMessages;
        //  Info messages will be send.
        [DataMember]
        public bool bInfoMessages;
        //  Service execution status category is enable.
        [DataMember]
        public bool bServiceExecutionStatusCategory;
        //  Generic event category is enable.
        [DataMember]
        public bool bGenericEventCategory;
        //  Lock Manager event category is enable.
        [DataMember]
        public bool bLockManagerEventCategory;
        //  Space monitoring event category is enable.
        [DataMember]
        public bool bSpaceResMonitorEventCategory;
        //  Snapshot event category is enable.
        [DataMember]
        public bool bSnapshotEventCategory;
        //  Virtual Disk event category is enable.
        [DataMember]
        public bool bVirtualDiskEventCategory;
        //  Queued Snap event category is enable.
        [DataMember]
        public bool bQueuedSnapshotEventCategory;
        //  SnapMirror event category is enable.
        [DataMember]
        public bool bSnapMirrorEventCategory;
        //  iSCSI Fabric event category is enable.
        [DataMember]
        public bool biSCSIFabricEventCategory;
        //  VSS Support event category is enable.
        [DataMember]
        public bool bVSSSupportEventCategory;
        //  Spac eReclamation event category is enable.
        [DataMember]
        public bool bSpaceReclamationEventCategory;
        //  SnapVault event category is enable.
        [DataMember]
        public bool bSnapVaultEventCategory;
    }

    [DataContract]
    public class DiskFilerInfo
    {
        // Actual storage path of the disk, applicable even in case of vfilers.
        [DataMember]
        public string szDiskFilerPath;
    }

    /// <summary>
    /// bIsConnected only means something when bIsAnyConsistenSnapshots is true, and the same goes
    /// for uiDskSize.
    /// </summary>
    [DataContract]
    public class VDConvertInfo
    {
        // If consistent snapshots present in the vdsk list bIsAnyConsistenSnapshots is true, else false.
        [DataMember]
        public bool bIsAnyConsistenSnapshots;
        // If consistent snapshots present in the vdsk list then bIsConnected is true if error is
        // SDAPI_E_CONSISTENCY_LUNS_ARE_CONNECTED else false.
        [DataMember]
        public bool bIsConnected;
        // Whether LUN is connected or not.
        [DataMember]
        public bool bConnectLUN;
        // Whether the LUN name is changed due to name clash or not.
        [DataMember]
        public bool bNewLUNName;
        // Is it LUN connected FOR MS cluster?.
        [DataMember]
        public bool bIsShared;
        // LUN Size If bIsAnyConsistenSnapshots is TRUE.
        [DataMember]
        public ulong uiDskSize;
        // Mount Point (Only required for Auto Mapping of LUN).
        [DataMember]
        public string szMountPoint;
        // Virtual Disk UNC Path.
        [DataMember]
        public string szVLDUNCPath;
        // File Path - This will be in filer path, not UNC equivalent path.
        // If the LUN is connected/re-connected this will be The LUN newly connected with A New LUN name.
        [DataMember]
        public string szVLDFilerPath;
        // LUN Name used for the operations on a LUN with respect to consistent snapshots.
        [DataMember]
        public string szLUNName;
        // Cluster Disk Group Name.
        [DataMember]
        public string szClusterGroupName;
        // Disk and filer paths that are disconnected inside the LUN.
        [DataMember]
        public List<DiskFilerInfo> Buffer;
    }

    /// <summary>
    /// All four version parts are int, so they can be compared field by field; BuildDate is free
    /// text and is not parsed here.
    /// </summary>
    [DataContract]
    public class SDVersion
    {
        // Major Version of Module.
        [DataMember]
        public int Major;
        // Minor Version of Module.
        [DataMember]
        public int Minor;
        // Patch Build Version Number.
        [DataMember]
        public int ProductBuild;
        // Actual Build Version of Module.
        [DataMember]
        public int BuildVersion;
        // The release date of the build.
        [DataMember]
        public string BuildDate;
    }

    [DataContract]
    public class ModuleStatus
    {
        // Name of the Module. enumerated in DMgmtObs.h.
        [DataMember]
        public M_EModuleName moduleName;
        // License status of the module. enumerated in NaServerHelper.h.
        [DataMember]
        public M_EModuleLicenseStatus moduleLicenseStatus;
        // Arbitrary string.
        [DataMember]
        public string szLicenseKey;
        // Minimum acceptable version of license.
        [DataMember]
        public SDVersion minRequiredVersion;
        // Version of Installed LicGui.
        [DataMember]
        public SDVersion installedVersion;
        /// <summary>
        /// This value is stored as an unsigned 64-bit integer; its unit and epoch are not defined
        /// here.
        /// </summary>
        [DataMember]
        public ulong lastTimeReminded;

    };

    [DataContract]
    public class PreferredIPAddress
    {
        // Preferred IP Address for the given filer host/name.
        [DataMember]
        public string szFilerName;
        //IP Address of filer.
        [DataMember]
        public string szIPAddress;

    };

    [DataContract]
    public class MSCSResourceInfo
    {
        // MSCS resource name for the resource.
        [DataMember]
        public string szResourceName;
        // Cluster disk group name.
        [DataMember]
        public string szResourceGroup;
        // Node name of the current owner.
        [DataMember]
        public string szResourceOwner;

    };
    /// <summary>
    /// ClusterResourceInfo carries the cluster name, group and owner for the volume.
    /// </summary>
    [DataContract]
    public class MSCSVolumeInfo
    {
        [DataMember]
        public string szVolumeName;

        [DataMember]
        public string szDiskSerialNum;
        [DataMember]
        public List<MountInfo> MountInfoBuffer;
        [DataMember]
        public int DiskID;
        [DataMember]
        public uint dwDiskSignature;
        [DataMember]
        public bool bVolumeHasMountPoints;
        [DataMember]
        public bool bBootOrSystemDisk;
        [DataMember]
        public MSCSResourceInfo ClusterResourceInfo;
    }
    /// <summary>
    /// The node buffer lists the volumes seen from one named cluster node.
    /// </summary>
    [DataContract]
    public class MSCSNodeInfoBuffer
    {
        [DataMember]
        public string szNodeName;
        [DataMember]
        public List<MSCSVolumeInfo> Buffer;
    };

    [DataContract]
    public class FileInfo
    {
        [DataMember]
        public string path;
        [DataMember]
        public string full_path;
        [DataMember]
        public string name;
        [DataMember]
        public M_FileType filetype;

    };

    [DataContract]
    public class VolumeInfo
    {
        [DataMember]
        public string name;
        [DataMember]
        public bool bIsItClone;
        [DataMember]
        public bool bIsItStorageRoot;
    };

    [DataContract]
    public class SpaceReservationSettings
    {
        /// <summary>
        /// The polling period is given in minutes, so a value of 60 means one check per hour.
        /// </summary>
        [DataMember]
        public int polling_period_in_minutes;
        /// <summary>
        /// Each entry applies its thresholds to one filer and volume pair, named by filerName and
        /// volumeName.
        /// </summary>
        [DataMember]
        public List<SpaceReservationSettingsEntry> pEntries;
    };

    [DataContract]
    public class SpaceReservationSettingsEntry
    {
        [DataMember]
        public string filerName;
        [DataMember]
        public string volumeName;
        [DataMember]
        public bool trigger_if_no_space_for_snapshot;
        /// <summary>
        /// The value is a percentage and is expected to stay within 0 to 100 inclusive; the uint
        /// type only rules out negative values, so nothing here rejects values above 100.
        /// </summary>
        [DataMember]
        // [0, 100]
        public uint threshold_for_reserve_available_percent;
        /// <summary>
        /// This threshold is measured in bytes, unlike the percentage threshold above it.
        /// </summary>
        [DataMember]
        public ulong threshold_for_rateofchange_active_vs_recentsnapshot_bytes;
    }

    [DataContract]
    public class SnapSVCStat3
    {
        [DataMember]
        public string snapName;
        [DataMember]
        public M_OLD_LARGE_INTEGER modTime;
        [DataMember]
        public M_OLD_ULARGE_INTEGER total;
        [DataMember]
        public M_OLD_ULARGE_INTEGER cum_total;
        [DataMember]
        public string strPercentTotal;
        [DataMember]
        public string strPercentUsed;
        [DataMember]
        public string strDateTime;
        [DataMember]
        public ulong busy;
        [DataMember]
        public ulong type;
        [DataMember]
        public M_ESnapShotType eTypeOfSnapShot;
    };

    /// <summary>
    /// Each entry pairs a virtual disk with a flag saying whether its snapshot succeeded.
    /// </summary>
    [DataContract]
    public class SnapShotDriveInfo
    {
        [DataMember]
        public bool bSnapshotOK;
        [DataMember]
        public string wszVLD;
    }

    /// <summary>
    /// bFailOneAbort and bSnapSiblings are request options that travel alongside the per-drive
    /// list.
    /// </summary>
    [DataContract]
    public class SnapShotDriveInput
    {
        [DataMember]
        public bool bFailOneAbort;
        [DataMember]
        public bool bSnapSiblings;
        [DataMember]
        public List<SnapShotDriveInfo> pDriveInfo;
    }

    [DataContract]
    public class InputBackupSetElem
    {
        [DataMember]
        public string LUNIdentification;
        [DataMember]
        public string SourceSnapshot;
        [DataMember]
        public string MountPoint;
    }
    /// <summary>
    /// The list shares its name with its element type InputBackupSetElem, so in code inside this
    /// class the name refers to the member.
    /// </summary>
    [DataContract]
    public class InputBackupSet
    {
        [DataMember]
        public bool is_verified;

        [DataMember]
        public List<InputBackupSetElem> InputBackupSetElem;
    }

    [DataContract]
    public class SnapVaultStatusInfo
    {
        [DataMember]
        public string szBaseSnapshot;
        [DataMember]
        public string szDestinationPath;
        [DataMember]
        public string szDestinationSystem;
        [DataMember]
        public string szSourcePath;
        [DataMember]
        public string szSourceSystem;
        [DataMember]
        public string szCurrentTransferError;
        [DataMember]
        public string szSnapVaultState;
        [DataMember]
        public string szSnapVaultStatus;
        [DataMember]
        public ulong iTransferProgress;
    }


    /// <summary>
    /// The percentage is a ulong value; the remaining replication time is a separate uint.
    /// </summary>
    [DataContract]
    public class SnapVaultProgress
    {
        [DataMember]
        public ulong uiSnapVaultTransferred;
        [DataMember]
        public ulong ulSnapVaultPercent;
        [DataMember]
        public uint dwSnpVaultReplicTimeRemain;
        /// <summary>
        /// dwFlags is marked as having more than one use, so how to read it depends on the progress
        /// type in eProgress.
        /// </summary>
        [DataMember]
        public uint dwFlags;      /* Multiple use */
        [DataMember]
        public string szMsg;
        [DataMember]
        public M_EPROGTYPE eProgress;
    };

    [DataContract]
    public class InitiatorInformation
    {
        // Name of initiator
        [DataMember]
        public string szName;
        [DataMember]
        public M_EInitiatorSubType eInitiatorSubType;
    }
    /// <summary>
    /// Some members are marked as output and nLunId as input, so the same object carries data in
    /// both directions.
    /// </summary>
    [DataContract]
    public class IGroupInformation
    {
        [DataMember]
        public string szMSCSNodeName;
        [DataMember]
        public string szName;//Output Param
        [DataMember]
        public M_EOSType eOsType;//Output Param
        [DataMember]
        public M_EInitiatorGroupType eIGroupType;
        [DataMember]
        public List<InitiatorInformation> initiatorsArr;//Output Param for the input parameter CreateIGROUP
        [DataMember]
        public uint nLunId;//Input parameter for connectLun
        [DataMember]
        public bool bLunMapExists;

    }

        /// <summary>
        /// Each component version is reported separately as its own SDVersion.
        /// </summary>
        [DataContract]
    public class SDDSMVersionInfo
    {
        // Version of the mpiointfdll.dll.
        [DataMember]
        public SDVersion mpiointfdll;
        [DataMember]
        public SDVersion DSMDrv;
        [DataMember]
        public SDVersion Mpio;
    }

    [DataContract]
    public class MPIOInfo
    {
        // True if passed LUN has been configured for mpio.
        [DataMember]
        public bool MPIOPresent;

        [DataMember]
        public SDDSMVersionInfo versionInfo;
    }

    [DataContract]
    public class VDSCSIAddress
    {
        [DataMember]
        public byte port;
        [DataMember]
        public byte bus;
        [DataMember]
        public byte target;
        [DataMember]
        public byte lun;
    }

    [DataContract]
    public class VDFCPPathInfo
    {
        [DataMember]
        public string initiatorPortName;
    };

    [DataContract]
    public class VDISCSIPathInfo
    {
        // Initiator name.
        [DataMember]
        public string initiatorName;
        // Adapter Unique Id.
        [DataMember]
        public uint hba_id;
        // Adapter Name.
        [DataMember]
        public string hba_description;
        // Target node name.
        [DataMember]
        public string targetName;
        // Portal unique id.
        [DataMember]
        public uint portal_id;
        // Ip Address of the target port.
        [DataMember]
        public uint target_ip_address;

        // Target portal.
        [DataMember]
        public uint target_ip_port;

        // Address of the selected target NIC (IP based).
        [DataMember(IsRequired = false)]
        public string strTargetIPAddress;

        // Type of AF.
        [DataMember(IsRequired = false)]
        public M_EAFType eAFType;
    };


    [DataContract]
    public class VDPathsParam
    {
        // Filer to be operated on.
        [DataMember]
        public string filerName;
        // LUN Path.
        [DataMember]
        public string lunPath;
        // SerialNumber of the LUN obtained from DeviceIoControl SCSI page 83 request.
        [DataMember]
        public string serialNumber;
        [DataMember]
        public List<VDInitiator> initiators;
    };

    /// <summary>
    /// Only the sub-structure that matches initiatorType is expected to be filled in; the other two
    /// may be null.
    /// </summary>
    [DataContract]
    public class VDPathInfo
    {
        // Identification for one of the multiple paths for the disk.
        [DataMember]
        public ulong pathId;
        // Initiator type of links connecting to target device.
        [DataMember]
        public M_EInitiatorType initiatorType;
        // If initiatorType = SCSI_link.
        [DataMember]
        public VDSCSIAddress SCSIAddress;
        // If initiatorType = FCP_link.
        [DataMember]
        public VDFCPPathInfo FCPPathInfo;
        // If initiatorType = iSCSI_link.
        [DataMember]
        public VDISCSIPathInfo iSCSIPathInfo;
    };


    /// <summary>
    /// Sizes are given for both the host and the filer, so the two views can be compared field by
    /// field.
    /// </summary>
    [DataContract]
    public class M_VDStatistics
    {
        [DataMember]
        public string lpszUNCDiskPath;
        [DataMember]
        public ulong nOccupiedSizeonHost;
        [DataMember]
        public ulong nOccupiedSizeonFiler;
        [DataMember]
        public ulong uiTotalLUNSizeonHost;
        [DataMember]
        public ulong uiTotalLUNSizeonFiler;
        [DataMember]
        public uint dwBytesPerSector;
        [DataMember]
        public uint dwSectorsPerCluster;
        [DataMember]
        public ulong nStartOffsetSectors;
        [DataMember]
        public ulong dwdifference;
        [DataMember]
        public bool bIsRequired;
    };

    /// <summary>
    /// The first four fields are inputs; nPercentageCompleted and the fields after it are outputs.
    /// </summary>
    [DataContract]
    public class M_HolePunchDriveInfo
    {
        // input param.
        [DataMember]
        public string lpszVLD;
        [DataMember]
        public string lpszVolumeName;
        [DataMember]
        public string lpszSerialNumber;
        [DataMember]
        public bool bTimedOperation;
        // output params.
        [DataMember]
        public int nPercentageCompleted;
        [DataMember]
        public uint dwTimeLeft;
        [DataMember]
        public uint dwTotTime;
        [DataMember]
        public M_EHolePunchStatus ePunchStatus;
    };

    /// <summary>
    /// The password is carried as plain string data inside the contract.
    /// </summary>
    [DataContract]
    public class UserCredentials
    {
        // IP Address of filer
        [DataMember]
        public string szIPaddress;
        // User Name to connect to the storage
        [DataMember]
        public string szUserName;
        // password to connect to the storage.
        [DataMember]
        public string szPassword;
    };

    [DataContract]
    public class TransportProtocol
    {
        /// <summary>
        /// The parameterless constructor creates an empty aliasNames list, but
        /// DataContractSerializer does not run constructors when deserializing, so a received
        /// instance carries aliasNames as sent, which may be null.
        /// </summary>
        public TransportProtocol()
        {
            aliasNames = new List<string>();
        }

        /// <summary>
        /// This constructor sets only the storage name; aliasNames stays null, so callers using it
        /// must create the list before adding aliases.
        /// </summary>
        public TransportProtocol(string StorageName)
        {
            szStorageName = StorageName;
        }

        // storageName : hostname or IP address.
        [DataMember]
        public string szStorageName;
        // User Name to connect to the storage.
        [DataMember]
        public string szUserName;
        // port number to connect to the storage.
        [DataMember]
        public uint ulPort;
        // password to connect to the storage.
        [DataMember]
        public string szPassword;
        [DataMember]
        public M_EProtocolType eType;
        [DataMember]
        public List<string> aliasNames;
    };

    /// <summary>
    /// bHTTPS chooses the scheme used with ulPort for the connection.
    /// </summary>
    [DataContract]
    public class DFMConfig
    {
        [DataMember]
        public string szHostName;
        [DataMember]
        public string szUserName;
        [DataMember]
        public string szPassword;
        [DataMember]
        public uint ulPort;
        [DataMember]
        public bool bHTTPS;
        [DataMember]
        public bool bPreferredDFMEntry;
    }

    [DataContract]
    public class HyperVSystemDetails
    {
        [DataMember]
        public M_ESystemModel type;

        [DataMember]
        public bool bServerCore;

        [DataMember]
        public bool bWebServiceSupport;

        [DataMember]
        public string szHostName;
    }

    /// <summary>
    /// The subclass adds guest-only fields, and it must be known to the serializer wherever the
    /// base type is declared.
    /// </summary>
    [DataContract]
    public class HyperVSystemDetails2 : HyperVSystemDetails
    {
        // Applicable only for guest systems to determine if hotadd/hotremove operations are supported
        // assuming SCSI controller is assigned.
        [DataMember]
        public bool bHotAddRemoveSupported;
        // This attribute is valid only for Guest VMs. It indicates if UseScsi,is set.
        [DataMember]
        public bool bSCSIControllerAssigned;
        // This attribute is valid only for Guest VMs. This can be used in conjunction with "bUseScsi"
        // to determine if the SCSI controller is available.
        [DataMember]
        public bool bSCSIControllerAvailable;
        // Indicates if the guest VM has any shared disks.
        [DataMember]
        public bool bSharedDisk;
    }

    [DataContract]
    public class SDWebServiceInfo
    {
        [DataMember]
        public string ServiceName;
        [DataMember]
        public SDInterfaceInfo[] Interfaces;
    }

    [DataContract]
    public class SDInterfaceInfo
    {
        [DataMember]
        public string InterfaceName;
        [DataMember]
        public SDVersionInfo Version;
        [DataMember]
        public string[] URLForInterface;
        [DataMember]
        public string[] URLForWSDL;
    }

    /// <summary>
    /// Each Specified flag tells whether the value next to it was actually set, because a value of
    /// 0 cannot by itself be told apart from one that was never supplied.
    /// </summary>
    [DataContract]
    public class SDVersionInfo
    {
        // Major Version of Module.
        [DataMember]
        public uint MajorVersion;

        /// <summary>
        /// When MajorVersionSpecified is false, MajorVersion should be ignored even if it holds 0.
        /// </summary>
        [DataMember]
        public bool MajorVersionSpecified;
        // Minor Version of Module.
        [DataMember]
        public uint MinorVersion;

        [DataMember]
        public bool MinorVersionSpecified;
        // Subminor Version Number.
        [DataMember]
        public uint SubMinorVersion;

        [DataMember]
        public bool SubMinorVersionSpecified;
        // Actual Build Version of Module.
        [DataMember]
        public uint BuildNumber;

        [DataMember]
        public bool BuildNumberSpecified;
        // Name of the build.
        [DataMember]
        public string BuildName;

    }

    [DataContract]
    public class GetWebServicesInfoResponse
    {
        [DataMember]
        public SDVersionInfo SnapDriveVersion;
        [DataMember]
        public SDWebServiceInfo[] WebServicesInfo;
    }

    /// <summary>
    /// uiMinShrinkSize is the lower limit for a shrink and is only meaningful when bShrinkSupported
    /// is true.
    /// </summary>
    [DataContract]
    public class VDShrinkInfo
    {
        [DataMember]
        public bool bShrinkSupported;
        [DataMember]
        public ulong uiMinShrinkSize;
        // From Clone VTOC.
        [DataMember]
        public ulong uiNumberOfReclaimableBytes;
    }

    [DataContract]
    public class VDShrinkParam
    {
        [DataMember]
        public string filername;
        [DataMember]
        public string filerpath;
        [DataMember]
        public ulong uiNumberOfReclaimableBytes;
    };

    /// <summary>
    /// HostName has no [DataMember] attribute, so under DataContract serialization it is not sent
    /// over the wire and a receiver always sees null here; only IPAddress and TcpPort travel.
    /// </summary>
    [DataContract]
    public class HyperVParentConfig
    {

        // Host name of HyperV Parent
        public string HostName;
        // IP address of HyperV Parent
        [DataMember]
        public string IPAddress;
        /// <summary>
        /// TcpPort is a signed int, whereas the other port fields in this file are uint.
        /// </summary>
        [DataMember]
        // port number to connect to HyperV Parent.
        public int TcpPort;
    }

    /// <summary>
    /// These names are public static fields rather than const or readonly, so any code in the
    /// process can reassign them and change which endpoint later lookups use.
    /// </summary>
    public class ServiceEndPointName
    {
        /// <summary>
        /// Each value is the namespace-qualified service name, so it must match the configured
        /// service name exactly or the endpoint lookup will not find it.
        /// </summary>
        public static string LUNProvisioningService = "SDWCFService.LUNProvisioningService";
        public static string SnapShotManagementService = "SDWCFService.SnapShotManagementService";
        public static string iSCSIManagementService = "SDWCFService.iSCSIManagementService";
        public static string FCPManagementService = "SDWCFService.FCPManagementService";
        public static string SnapVaultManagementService = "SDWCFService.SnapVaultManagementService";
        public static string iGroupManagementService = "SDWCFService.iGroupManagementService";
        public static string PathManagementService = "SDWCFService.PathManagementService";
        public static string SpaceReclaimerService = "SDWCFService.SpaceReclaimerService";
        public static string TransportProtocolService = "SDWCFService.TransportProtocolService";
        public static string VirtualServerManagementService = "SDWCFService.VirtualServerManagementService";
        public static string ConfigManagementService = "SDWCFService.ConfigManagementService";
        public static string HyperVManagementService = "SDWCFService.HyperVManagementService";
        /// <summary>
        /// HyperVManagementService2 is a separate endpoint name from HyperVManagementService; both
        /// names exist side by side and neither replaces the other.
        /// </summary>
        public static string HyperVManagementService2 = "SDWCFService.HyperVManagementService2";
        public static string SDMgmtSvcService = "SDWCFService.SDMgmtSvcService";
    }

    /// <summary>
    /// This class has no [DataContract] attribute, so it is not part of the service data contracts.
    /// </summary>
    public class SDServerRegistryEntry
    {
        public string servername;
        /// <summary>
        /// position holds an integer alongside the server name; what order or index it means is not
        /// shown here.
        /// </summary>
        public int position;
    }
}
