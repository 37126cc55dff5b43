/*
 * Defines the data contracts exchanged through WCF service operations. They cover results and
 * errors, parameters and limits for creating, connecting and expanding disks, host and cluster
 * descriptions, initiators, and iSCSI and FCP adapter details. Every [DataMember] field is
 * serialized by DataContractSerializer under its field name, so renaming or retyping one changes
 * the wire shape for both sides. SDResult pairs a message with an error code, and its two static
 * checks turn a failed result into an Exception or a FaultException<SDResult>. VDInfo adds display
 * logic over its contract fields, deriving a mount-point string, a bracketed SCSI address title, a
 * type label and an icon index from the same flags.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SDManagedInterfaces
{
    /// <summary>
    /// COM-visible result object. The public parameterless constructor lets COM clients create it.
    /// To both static checks, an empty _message with _errorCode 0 means success, and anything else
    /// means failure.
    /// </summary>
    [ComVisible(true)]
    [DataContract]
    public class SDResult
    {
        /// <summary>
        /// Both fields start as "" and 0 under every constructor, so an overload that sets only one
        /// leaves the other at its success value. For example, SDResult(5) holds message "" and
        /// code 5.
        /// </summary>
        [DataMember] public string _message = "";
        [DataMember] public Int32 _errorCode = 0;

        public SDResult()
        {
            this._message = "";
            this._errorCode = 0;
        }

        /// <summary>
        /// The parameter names shadow the fields, which is why every assignment here goes through
        /// this.
        /// </summary>
        public SDResult(String _message, Int32 _errorCode)
        {
            this._message = _message;
            this._errorCode = _errorCode;
        }
        /// <summary>
        /// Passing null here leaves _message null. Failed and both static checks read _message, so
        /// they need a non-null string.
        /// </summary>
        public SDResult(String _message)
        {
            this._message = _message;
        }
        public SDResult(Int32 _errorCode)
        {
            this._errorCode = _errorCode;
        }
        /// <summary>
        /// Keeps only the message and leaves _errorCode at 0, so both checks treat the result as
        /// failed only when e.Message is non-empty. An argument statically typed as COMException
        /// binds to the more specific overload below instead.
        /// </summary>
        public SDResult(Exception e)
        {
            this._message = e.Message;
        }
        /// <summary>
        /// ErrorCode is the HRESULT held by COMException. Failure HRESULTs are negative as Int32,
        /// so CheckSDResult reacts to the code itself, while CheckSDResultandthrowFault, which
        /// tests &gt; 0, reacts only through the message.
        /// </summary>
        public SDResult(COMException e)
        {
            this._message = e.Message;
            this._errorCode = e.ErrorCode;
        }
        /// <summary>
        /// Looks only at the message: SDResult(5) returns false here, even though both static
        /// checks throw for it.
        /// </summary>
        public bool Failed()
        {
            return (_message.Length > 0);
        }

        /// <summary>
        /// Throws a plain Exception with _message when the message is non-empty or the code is
        /// non-zero. bFailed starts true and is cleared by either condition, so it ends false
        /// exactly when the result failed. The code is logged on every call, and a second time when
        /// non-zero. Example: message "" with code -1 logs the code twice, then throws with an
        /// empty message.
        /// </summary>
        public static void CheckSDResult(SDResult sd)
        {
            bool bFailed = true;
            if (sd._message != "")
            {
                LogUtility.WriteLog("SDResult.CheckSDResult() sd._message=" + sd._message);
                bFailed = false;
            }
            LogUtility.WriteLog("SDResult.CheckSDResult() sd._errorCode=" + sd._errorCode);
            if (sd._errorCode != 0)
            {
                LogUtility.WriteLog("SDResult.CheckSDResult() sd._errorCode=" + sd._errorCode);
                bFailed = false;
            }
            if (!bFailed)
                throw new Exception(sd._message);
        }

        /// <summary>
        /// Same test as CheckSDResult, except the code must be positive and nothing is logged. The
        /// whole SDResult travels as the fault detail, so a WCF client catching
        /// FaultException&lt;SDResult&gt; gets both _message and _errorCode. Example: "" with code
        /// -1 does not throw, while "" with code 3 throws.
        /// </summary>
        public static void CheckSDResultandthrowFault(SDResult sd)
        {
            bool bFailed = true;
            if (sd._message != "")
                bFailed = false;
            if (sd._errorCode > 0)
                bFailed = false;
            if (!bFailed)
                throw new FaultException<SDResult>(sd, sd._message);
        }
    }
    
    /// <summary>
    /// Plain data holder. Nothing here checks the three ulong size fields for unit or order, so a
    /// relation such as minimum not exceeding maximum is up to the code that fills them.
    /// </summary>
    [DataContract]
    public class VDCreateInfo
    {
        [DataMember] public ulong uiMaxSnapDiskSize;
        [DataMember] public ulong uiMaxNoSnapDiskSize;
        [DataMember] public ulong uiMinDiskSize;
        [DataMember] public bool bSnapSched;
        [DataMember] public Boolean bIsGPTPartitionSupported;
        [DataMember] public String szVolName;
        [DataMember] public String szQtreeName;
        [DataMember] public UInt32 dwCreateUnicode;
        [DataMember] public UInt32 dwConvertUnicode;
        [DataMember] public UInt32 dwNosnapdir;
        [DataMember] public Boolean bSpaceReserved;
    }

    /// <summary>
    /// A single FCP initiator, identified only by its port name string.
    /// </summary>
    [DataContract]
    public class VDFcpInitiator
    {
        [DataMember] public string initiatorPortName;
    }

    [DataContract]
    public class VDIscsiInitiator
    {
        [DataMember] public string nodeName;
        [DataMember] public M_EInitiatorSubType iscsiInitiatorType;
    }

    /// <summary>
    /// Carries both an FCP and an iSCSI initiator slot beside initiatorType. Nothing in this class
    /// makes the filled slot agree with the type, so readers should check initiatorType and null
    /// before using either.
    /// </summary>
    [DataContract]
    public class VDInitiator
    {
        [DataMember] public M_EInitiatorType initiatorType;
        [DataMember] public VDFcpInitiator fcpInitiator;
        [DataMember] public VDIscsiInitiator iscsiInitiator;
    }

    /// <summary>
    /// Pairs a cluster node name with its initiator ports. When a sender omits ports,
    /// DataContractSerializer leaves it null, so check it before iterating.
    /// </summary>
    [DataContract]
    public class MSCSNodeInitiators
    {
        [DataMember] public string MSCSNodeName;
        [DataMember] public List<VDInitiator> ports;
    }

    /// <summary>
    /// mscs and pIGroupsArr have no initializer, so they are null unless the sender sets them.
    /// bShared and bSharedDiskType are separate flags with separate meanings, per their comments.
    /// </summary>
    [DataContract]
    public class VDCreateParam
    {
        [DataMember] public String filername;
        [DataMember] public String filerpath;

        [DataMember] public String szDrvLet;
        [DataMember] public ulong uiDskSize;
        [DataMember] public bool bShared;		        // Indicates whether Lun is SCSI3 Reservation, SCSI2 Reservation.
        [DataMember] public bool bSharedDiskType;		// Indicates whether disk type selected is MPHA or SCSI2/SCSI3 clustered.
        [DataMember] public string szGroupName;
        [DataMember] public string szGroupDesc;
        [DataMember] public bool bNewClusGrp;
        [DataMember] public List<MSCSNodeInitiators> mscs;
        [DataMember] public List<IGroupInformation> pIGroupsArr;
        [DataMember] public bool bManualIGroupMgmt;
        [DataMember] public string szLunDescription;
        [DataMember] public bool bSpaceReservation;
        [DataMember] public string szDataStoreName;
        [DataMember] public bool bCSVDisk;
    }

    /// <summary>
    /// Describes one datastore. nFreeSpace and nTotalCapacity come from the sender as they are,
    /// with no check that free space fits within capacity.
    /// </summary>
    [DataContract]
    public class VDVSDataStores
    {
        [DataMember] public string strDsName;
        [DataMember] public string strDsUrl;
        [DataMember] public ulong nFreeSpace;
        [DataMember] public ulong nTotalCapacity;
        [DataMember] public VMFILESYSTEMType eVMFileSystemType;
        [DataMember] public bool bTypeShared;
    }
    [DataContract]
    public class MountInfo
    {
        [DataMember] public String szMountPoint;
    }
    [DataContract]
    public class FilerIPAddress
    {
        [DataMember] public String szIPAddress;
    }
    [DataContract]
    public class HyperVVMInfo
    {
        [DataMember] public String szName;
        [DataMember] public String szGUID;
        [DataMember] public M_EHyperV_VM_State eHyperV_VM_state;
    }

    [DataContract]
    public partial class VDInfo
    {
        /// <summary>
        /// Chooses the "VMDK[" or "LUN[" prefix in VirtualDiskName. Only the two VMDK values give
        /// the first; every other value gives LUN.
        /// </summary>
        [DataMember] public M_EVirtualDiskType eVirtualDiskType;
        [DataMember] public M_ELUNPartitionStyle eLUNPartitionStyle;
        [DataMember] public String szUNCDiskPath;
        [DataMember] public String szFilerName;
        [DataMember] public String szFilerDiskPath;
        [DataMember] public String szVolumeName;
        [DataMember] public String szDiskSerialNum;
        [DataMember] public Boolean bSnapShot;
        [DataMember] public Boolean bFlexCloneEnabled;
        [DataMember] public String szBackedBySnapPath;
        [DataMember] public Boolean bShared;			// Indicates SCSI3 Reservation or SCSI2 Reservation
        [DataMember] public Boolean bSnapMirSrc;
        [DataMember] public Boolean bBootOrSystemDisk;
        [DataMember] public Boolean bVolumeHasMountPoints;
        /// <summary>
        /// SCSIPortNumber, BusNumber, TargetId and Lun are joined with commas inside the brackets
        /// of VirtualDiskName, in that order.
        /// </summary>
        [DataMember] public UInt16 SCSIPortNumber;	        // Adapter Port
        [DataMember] public UInt16 BusNumber;		        // Channel If bus number or target number is modified, modify VirtualDiskName
        [DataMember] public UInt16 TargetId;		        // Target Id modify VirtualDiskName also.
        [DataMember] public UInt16 Lun;                     // Lun
        [DataMember] public Boolean bReadOnly;
        [DataMember] public ulong uiDiskSize;
        [DataMember] public Int32 DiskID;
        [DataMember] public UInt32 dwDiskSignature;		// Hard Disk Signature
        /// <summary>
        /// Source list for both MountPoints and VolumePathNames while bMountPointModified is false.
        /// </summary>
        [DataMember] public List<MountInfo> MountInfoBuffer;
        [DataMember] public List<FilerIPAddress> IpAddressBuffer;
        [DataMember] public Int32 iLunRestoreStatus;
        [DataMember] public Boolean bSnapVaultPrimary;
        [DataMember] public Boolean bSpaceReservation;
        [DataMember] public Boolean bHolePunchSupported;
        [DataMember] public String szLunDescription;
        [DataMember] public String szDataStoreName;
        [DataMember] public String szRdmFileName;
        /// <summary>
        /// When true, VirtualDiskName shows szCSVReparsePoint in its parentheses instead of
        /// MountPoints.
        /// </summary>
        [DataMember] public Boolean bCSVDisk;
        [DataMember] public String szCSVReparsePoint;
        [DataMember] public Boolean bHypervVHDPresent;
        [DataMember] public List<HyperVVMInfo> vmInfoArray;
        [DataMember] public Boolean bHyperVPassthrough;
        [DataMember] public Boolean bHolePunchProgress;

        /// <summary>
        /// These four fields have no [DataMember], so they are never sent. DataContractSerializer
        /// also runs no constructor or field initializer when it builds an instance, so a
        /// deserialized VDInfo starts with bInitialized false and with szMountPoints and
        /// volume_path_names null. That is why VolumePathNames re-creates its list.
        /// </summary>
        public bool bInitialized = true;
        /// <summary>
        /// While true, MountPoints and VolumePathNames return whatever was last assigned instead of
        /// rebuilding from MountInfoBuffer.
        /// </summary>
        public bool bMountPointModified = false;
        public String szMountPoints = "";
        public List<String> volume_path_names = new List<string>();

        /// <summary>
        /// Builds a VDInfo known only by its filer disk path. Here bInitialized is false, and every
        /// other field keeps its default.
        /// </summary>
        public VDInfo(String szPath)
        {
            szFilerDiskPath = szPath;
            bInitialized = false;
        }

        public VDInfo()
        {
        }
        
        /// <summary>
        /// Built from MountInfoBuffer on every read unless bMountPointModified is set.
        /// A null MountInfoBuffer gives "". A bare drive letter gets ":\" appended and
        /// entries are joined with "; ". For example, "C" and "D:\mnt" give "C:\; D:\mnt". An empty
        /// buffer gives "".
        /// </summary>
        public String MountPoints
        {
            get
            {
                
                if (!bMountPointModified)
                {
                    szMountPoints = "";
                    for (int i = 0; MountInfoBuffer != null && i < MountInfoBuffer.Count; i++)
                    {
                        szMountPoints += MountInfoBuffer[i].szMountPoint;
                        if (MountInfoBuffer[i].szMountPoint.Length == 1)
                            szMountPoints += ":\\";
                        if (i < (MountInfoBuffer.Count - 1))
                            szMountPoints += "; ";
                    }
                }
                return szMountPoints;
            }
            // Assigning does not set bMountPointModified. While the flag is false, the next read
            // rebuilds the string and discards the assigned text.
            set
            {
                szMountPoints = value;
            }
        }

        /// <summary>
        /// Gives the raw szMountPoint entries, without the ":\" that MountPoints adds to a bare
        /// letter. Entries "C" and "D:\mnt" give ["C", "D:\mnt"].
        /// </summary>
        public List<String> VolumePathNames
        {
            get
            {
                if (!bMountPointModified)
                {
                    if (volume_path_names == null)
                        volume_path_names = new List<string>();

                    // The same list instance is cleared and refilled on every read. A list a
                    // caller got earlier therefore changes under it on the next read.
                    volume_path_names.Clear();
                    for (int i = 0; MountInfoBuffer != null && i < MountInfoBuffer.Count; i++)
                        volume_path_names.Add(MountInfoBuffer[i].szMountPoint);
                    }
                return volume_path_names;
            }
            set
            {
                volume_path_names = value;
            }
        }
        /// <summary>
        /// Builds a display title from the disk type, SCSI address and mount points. Example: a
        /// VMDK_NFS disk at port 2, bus 0, target 1, lun 3 with one mount point "E" gives
        /// "VMDK[2,0,1,3] (E:\)". Each read also writes the prefix to the log.
        /// </summary>
        public String VirtualDiskName
        {
            get
            {
                String szTitle = "";
                
                if (eVirtualDiskType == M_EVirtualDiskType.eVirtualDiskType_VMDK_NFS || 
                    eVirtualDiskType == M_EVirtualDiskType.eVirtualDiskType_VMDK_VMFS)
                {
                    szTitle += "VMDK[";
                    LogUtility.WriteLog("VirtualDiskName=" + szTitle);
                }
                else
                {
                    szTitle += "LUN[";
                    LogUtility.WriteLog("VirtualDiskName=" + szTitle);
                }
                szTitle += (SCSIPortNumber.ToString());
                szTitle += ",";
                szTitle += (BusNumber.ToString());
                szTitle += ",";
                szTitle += (TargetId.ToString());
                szTitle += ",";
                szTitle += (Lun.ToString());
                szTitle += "]";
                szTitle += " (";
                // For a CSV disk with a null szCSVReparsePoint, the parentheses stay empty, giving
                // "LUN[2,0,1,3] ()".
                if (bCSVDisk)
                { 
                    if (szCSVReparsePoint != null)
                        szTitle += szCSVReparsePoint; 
                }
                else
                    szTitle += (MountPoints);
                szTitle += ")";

                return szTitle;
            }
        }

        /// <summary>
        /// Label chosen by the first matching branch. bBootOrSystemDisk is tested first, so its
        /// later negations are always true. Any read-only disk that is not a boot disk falls
        /// through to "Disk in Snapshot". Example: bShared and bSnapMirSrc true, with bSnapShot and
        /// bReadOnly false, gives "Mirrored Clustered". The initial "Dedicated" is always
        /// overwritten.
        /// </summary>
        public String VirtualDiskType
        {
            get
            {
                String szType = "Dedicated";

                if (bBootOrSystemDisk)
                    szType = "San Boot";								    // SAN Boot
                else if (!bShared && !bSnapMirSrc && !bSnapShot && !bReadOnly && !bBootOrSystemDisk)
                    szType = "Dedicated";
                else if (bShared && !bSnapMirSrc && !bSnapShot && !bReadOnly && !bBootOrSystemDisk)
                    szType = "Clustered";
                else if (bShared && bSnapMirSrc && !bSnapShot && !bReadOnly && !bBootOrSystemDisk)
                    szType = "Mirrored Clustered";
                else if (!bShared && bSnapMirSrc && !bSnapShot && !bReadOnly && !bBootOrSystemDisk)
                    szType = "Mirrored Dedicated";							// Snap Mirror
                else if (!bShared && bSnapShot && !bReadOnly && !bBootOrSystemDisk)
                    szType = "Disk in Snapshot Read Write";
                else if (bShared && bSnapShot && !bReadOnly && !bBootOrSystemDisk)
                    szType = "Disk in Snapshot Clustered";						// RW WS Disk
                else
                    szType = "Disk in Snapshot";								// No SnapShot Image.

                return szType;
            }
        }

        /// <summary>
        /// Maps the code from GetIconType to an image constant and writes the same value to both
        /// out parameters, so selected and unselected images match. An unmatched code falls back to
        /// the disk-in-snapshot icon. The casts are needed because the switch runs on an Int32, not
        /// on the enum.
        /// </summary>
        public void GetImageIndex(ref int iImage, ref int iSelectedImageIndex)
        {
            int iIconType = GetIconType();
            switch (iIconType)
            {
                case (Int32)DiskIconTypeEnum.SAN_BOOT:
                    iImage = DiskIconConstants.ICON_SAN_BOOT_DISK;
                    break;
                case (Int32)DiskIconTypeEnum.DEDICATED_LUN:
                    iImage = DiskIconConstants.ICON_DEDICATED_LUN_DISK;
                    break;
                case (Int32)DiskIconTypeEnum.DEDICATED_VLD:
                    iImage = DiskIconConstants.ICON_DEDICATED_VLD_DISK;
                    break;
                case (Int32)DiskIconTypeEnum.CLUSTERED_LUN:
                    iImage = DiskIconConstants.ICON_CLUSTERED_LUN_DISK;
                    break;
                case (Int32)DiskIconTypeEnum.CLUSTERED_VLD:
                    iImage = DiskIconConstants.ICON_CLUSTERED_VLD_DISK;
                    break;
                case (Int32)DiskIconTypeEnum.MIRRORED_DEDICATED_LUN:
                    iImage = DiskIconConstants.ICON_MIRRORED_DEDICATED_LUN_DISK;
                    break;
                case (Int32)DiskIconTypeEnum.MIRRORED_DEDICATED_VLD:
                    iImage = DiskIconConstants.ICON_MIRRORED_DEDICATED_VLD_DISK;
                    break;
                case (Int32)DiskIconTypeEnum.MIRRORED_CLUSTERED_LUN:
                    iImage = DiskIconConstants.ICON_MIRRORED_CLUSTERED_LUN_DISK;
                    break;
                case (Int32)DiskIconTypeEnum.MIRRORED_CLUSTERED_VLD:
                    iImage = DiskIconConstants.ICON_MIRRORED_CLUSTERED_VLD_DISK;
                    break;
                case (Int32)DiskIconTypeEnum.SNAP_LUN:
                    iImage = DiskIconConstants.ICON_READ_WRITE_LUN_DISK_IN_SNAPSHOT;
                    break;
                case (Int32)DiskIconTypeEnum.SNAP_RW_VLD:
                    iImage = DiskIconConstants.ICON_READ_WRITE_VLD_DISK_IN_SNAPSHOT;
                    break;
                case (Int32)DiskIconTypeEnum.SNAP_RO_VLD:
                    iImage = DiskIconConstants.ICON_READ_ONLY_VLD_DISK_IN_SNAPSHOT;
                    break;
                case (Int32)DiskIconTypeEnum.SNAP:
                    iImage = DiskIconConstants.ICON_DISK_IN_SNAPSHOT;
                    break;
                case (Int32)DiskIconTypeEnum.PASSTHROUGH:
                    iImage = DiskIconConstants.ICON_PASS_THROUGH_DISK;
                    break;
                default:
                    iImage = DiskIconConstants.ICON_DISK_IN_SNAPSHOT;
                    break;
            }

            iSelectedImageIndex = iImage;
        }

        /// <summary>
        /// Mirrors the branch order of VirtualDiskType, so flag changes must be made in both. One
        /// difference: a shared, writable snapshot gets SNAP here, where VirtualDiskType says "Disk
        /// in Snapshot Clustered". Example: bShared true with all other flags false gives
        /// CLUSTERED_LUN.
        /// </summary>
        public int GetIconType()
        {
            int iIconType = 0;
            // Boot Disk
            if (bBootOrSystemDisk)
            {
                iIconType = (Int32)DiskIconTypeEnum.SAN_BOOT;
            }
            // Dedicated LUN disk
            else if (!bShared && !bSnapMirSrc && !bSnapShot && !bReadOnly && !bBootOrSystemDisk)
            {
                iIconType = (Int32)DiskIconTypeEnum.DEDICATED_LUN;
            }
            // Clustered LUN disk
            else if (bShared && !bSnapMirSrc && !bSnapShot && !bReadOnly && !bBootOrSystemDisk)
            {
                iIconType = (Int32)DiskIconTypeEnum.CLUSTERED_LUN;
            }
            // Mirrored Clustered LUN
            else if (bShared && bSnapMirSrc && !bSnapShot && !bReadOnly && !bBootOrSystemDisk)
            {
                iIconType = (Int32)DiskIconTypeEnum.MIRRORED_CLUSTERED_LUN;
            }
            // Mirrored Dedicated LUN
            else if (!bShared && bSnapMirSrc && !bSnapShot && !bReadOnly && !bBootOrSystemDisk)
            {
                iIconType = (Int32)DiskIconTypeEnum.MIRRORED_DEDICATED_LUN;
            }
            // Disk in Snapshot(Read Write) No Snapshot Image.
            else if (!bShared && bSnapShot && !bReadOnly && !bBootOrSystemDisk)
            {
                iIconType = (Int32)DiskIconTypeEnum.SNAP_LUN;
            }
            // Disk in Snapshot No Snapshot Image.
            else
            {
                // Reached for every read-only non-boot disk, and for a writable snapshot with
                // bShared set.
                iIconType = (Int32)DiskIconTypeEnum.SNAP;
            }

           return iIconType;
        }

    }

    /// <summary>
    /// Properties of an existing disk or share. The comments on each member describe the
    /// snapshot-mirror, unicode and snapshot-directory settings.
    /// </summary>
    [DataContract]
    public class VDConnectInfo
    {
        [DataMember]  public M_ELUNPartitionStyle   eLUNPartitionStyle;
        [DataMember]  public ulong    uiDskSize;              // Size of disk.
        [DataMember]  public Boolean  bReserved;              // Will be TRUE if LUN is thin provisioned.
        [DataMember]  public Boolean  bSnap;                  // Will be TRUE if it is a snapshot File/Lun
        [DataMember]  public String   szVolName;              // Full Volume Pathname of the volume the share is created.
        [DataMember]  public String   szQtreeName;            // Qtree name is applicable, or set to NULL
        [DataMember]  public Boolean  bSnapMirDest;           // TRUE, either Snapmir destination.
        [DataMember]  public Boolean  bSnapMirDestBroken;     // Indicates whether broken snap mirror destination.
        [DataMember]  public Boolean  bSnapMirDestSFSR;       // Indicates the SFSR is currently active.
        [DataMember]  public Boolean  bSnapMirSyncDest;       // If snapmirror destination is Sync.
        [DataMember]  public UInt32   dwCreateUnicode;        // If ialysis it TRUE, unicode dir(64bytes name) will be created inside snapshots.
        [DataMember]  public UInt32   dwConvertUnicode;       // When working with a pre-existent volume/qtree how to convert unicode or not.
        [DataMember]  public UInt32   dwNosnapdir;            // When working with a pre-existent volume/qtree how to hide .snapshot directory inside share or not
        [DataMember]  public Boolean  bSnapSched;             // If bSnapSched is TRUE, Scheduler snapshot is turned on else it is not.
        [DataMember]  public Boolean  bFlexCloneEnabled;      // FlexClone is enabled or not.
        [DataMember]  public String   szDefUNCRWSnapPath;
	}

    /// <summary>
    /// Inputs for connecting a disk. As with VDCreateParam, mscs and pIGroupsArr are null unless
    /// the sender fills them. uiDskSize is only meaningful in the snapshot-connect case noted on
    /// it.
    /// </summary>
    [DataContract]
    public class VDConnectParam
    {
        [DataMember] public String filername;
        [DataMember] public String filerpath;

        [DataMember] public String szDrvLet;
        [DataMember] public Boolean bShared; // Indicates whether Lun is SCSI3 Reservation, SCSI2 Reservation.
        [DataMember] public Boolean bSharedDiskType; // Indicates whether disk type selected is MPHA or SCSI2/SCSI3 clustered. */
        [DataMember] public Boolean bReserved;
        [DataMember] public String szResName;
        [DataMember] public String szGroupName;
        [DataMember] public String szGroupDesc;
        [DataMember] public Boolean bNewClusGrp;  //	Indicates whether Lun is Connecting with Newly Created Cluster Group.
        [DataMember] public Boolean bWritableSnapshot;
        [DataMember] public Boolean bIsFromConvert;
        [DataMember] public ulong uiDskSize; // Used to pass SIS LUN disk size during Snapshot Connect.
        [DataMember] public String szUNCRWSnapPath;
        [DataMember] public Boolean bFlexCloneEnabled;
        [DataMember] public List<MSCSNodeInitiators> mscs;
        [DataMember] public List<IGroupInformation> pIGroupsArr;
        [DataMember] public Boolean bManualIGroupMgmt;
        [DataMember] public String szLunDescription;
        [DataMember] public String szDataStoreName;
        [DataMember] public String szRDMFileName;
        [DataMember] public bool bCSVDisk;
        [DataMember] public String szSnapshot;
        [DataMember] public String szFlexVolumeName;
    }
    
    /// <summary>
    /// Expansion limits plus the current size in uiDiskSize. Nothing here checks that the limits
    /// and current size are consistent.
    /// </summary>
    [DataContract]
    public class VDExpandInfo
    {
        [DataMember] public ulong uiMaxSnapExpSize;
        [DataMember] public ulong uiMaxNoSnapExpSize;
        [DataMember] public ulong uiMinExpSize;
        [DataMember] public ulong uiDiskSize;              // Current Disk Size.
        [DataMember] public bool bShared;
        [DataMember] public bool bSpaceReserved;
        [DataMember] public M_EMSClusterBehaviour ExpandBehaviour;
        [DataMember] public M_ELUNPartitionStyle eLUNPartitionStyle;
	}

    /// <summary>
    /// Names the disk by filer name and path, and carries the requested expansion size in
    /// uiDskExpSize.
    /// </summary>
    [DataContract]
    public class VDExpandParam
    {
        [DataMember] public String filername;
        [DataMember] public String filerpath;
        [DataMember] public ulong uiDskExpSize;
    }

    /// <summary>
    /// Per-node system details. DriverPropBuffer lists each driver on the node, and each entry is
    /// FCP or iSCSI by its driverType.
    /// </summary>
    [DataContract]
    public class VDSysInfo
    {                       
        [DataMember] public UInt32 dwDrives;
        [DataMember] public String szNodeName;
        [DataMember] public List<VDDriverProp> DriverPropBuffer;
        
        [DataMember]  public Boolean bIsMPIOInstalled;
        [DataMember]  public Boolean bIsGuestOS;
        [DataMember]  public Boolean bIsEsxEnabled;
        [DataMember]  public VMFILESYSTEMType eVMFileSystemType;
        [DataMember]  public string EsxVersion;
    }

    [DataContract]
    public class ClusterGroup
    {
        [DataMember]  public String szGroupName;
        [DataMember]  public Boolean bIsActive;
    }

    [DataContract]
    public class ServiceFileInfo
    {
        [DataMember]  public UInt32 dwFileVersionMS;
        [DataMember]  public UInt32 dwFileVersionLS;
        [DataMember]  public String szSpecialBuild;
    }

    /// <summary>
    /// Cluster-wide system details. Buffer holds one VDSysInfo per node. ulNumNodes is a separate
    /// field that this class does not tie to Buffer.Count.
    /// </summary>
    [DataContract]
    public class VDSysInfoBuffer		//PUBLIC
	{
        [DataMember]  public ulong ulNumNodes;
        [DataMember]  public List<VDSysInfo> Buffer;
        [DataMember]  public List<ClusterGroup> ClusterGroupInfoBuffer;
        [DataMember]  public String szClusName;
        [DataMember]  public Boolean bClusterSystem;
        [DataMember]  public ServiceFileInfo FileInfo;
        [DataMember]  public M_EOEMTYPE eOEMType;
        [DataMember]  public M_ECPUARCHITTYPE eCPUArchitType;
        [DataMember]  public Boolean bCSVEnabled;
        [DataMember]  public String szDomainName;
        [DataMember]  public String szVersionString;
        [DataMember]  public String szHostName;
	}

    [DataContract]
    public class VDSharedResInfo
    {
        [DataMember]  public String szResourceName;
        [DataMember]  public String szMountPoint;
        [DataMember]  public Boolean bOnline;
    }

    /// <summary>
    /// One FCP port. Each VDFcpAdapterProp below holds a list of these in PortPropBuffer.
    /// </summary>
    [DataContract]
    public class VDFcpPortProp
    {
        [DataMember]  public string portWWN;
        [DataMember]  public string portSymbolicName;
        [DataMember]  public string OSDeviceName;
    }

    [DataContract]
    public class VDFcpAdapterProp
    {
        [DataMember] public String nodeWWN;
        [DataMember] public String adapter_name;
        [DataMember] public List<VDFcpPortProp> PortPropBuffer;
    }

    /// <summary>
    /// An iSCSI portal. IPAddress and IPPort are numeric, and strIPAddress holds a string form.
    /// </summary>
    [DataContract]
    public class IscsiPortal
    {
        [DataMember]  public Int32	infoSpecifiedFlags;	    //  Misco ISCSI_OPTIONS_SPECIFIED_FLAG
        [DataMember]  public UInt32	id;	                    //  UID of a portal.
        [DataMember]  public UInt32	IPAddress;	            //  IP address of a portal.
        [DataMember]  public UInt32	IPPort;	                //  IP port of a portal.	
        [DataMember]  public UInt32	tagID;	                //  Tag ID of a portal.
        /// <summary>
        /// IsRequired=false lets a payload without these two members deserialize, leaving them null
        /// and the enum's default.
        /// </summary>
        [DataMember(IsRequired=false)]  public String strIPAddress;     //  Misco used internally for logging.
        [DataMember(IsRequired=false)]  public M_EAFType             eAFType;           //  Type, v6 or not	
    }

    /// <summary>
    /// One iSCSI adapter with its portal list. portals may be null when the sender leaves it out.
    /// </summary>
    [DataContract]
    public class SDMsftIscsiAdapter
    {
        [DataMember]  public UInt32 info_specified_flags;	    //	Misco, ISCSI_OPTIONS_SPECIFIED_FLAG
        [DataMember]  public UInt64 id;	                        //  UID of an adapter.
        [DataMember]  public string name;	                    //	Name of the adapter.
        [DataMember]  public String description;	            //	Description of the adapter.
        [DataMember]  public List<IscsiPortal> portals;
    }

    /// <summary>
    /// Combines the iSCSI initiator identity with its list of adapters.
    /// </summary>
    [DataContract]
    public class IscsiMsftDriverProp
    {
        [DataMember]  public VDIscsiInitiator initiator;
        [DataMember]  public List<SDMsftIscsiAdapter> adapters; //  An initiator may have multiple adapters. In most cases,
                                                                    //  we have one HBA with one adapter.
    }

    /// <summary>
    /// An adapter with its own initiator, carrying the address as a string instead of the numeric
    /// form IscsiPortal uses.
    /// </summary>
    [DataContract]
    public class SDVMwareIscsiAdapter
    {
        [DataMember]  public UInt64 id;	                        //  UID of an adapter.
        [DataMember]  public VDIscsiInitiator initiator;
        [DataMember]  public String ipaddress;                  //  IP address of the adpater in string format
    }

    [DataContract]
    public class IscsiEvteToDriverProp
    {
        [DataMember]  public List<SDVMwareIscsiAdapter> adapters;
    }
   
    /// <summary>
    /// vendorType tells which of msft or evteto is expected to be filled. The other may be null.
    /// </summary>
    [DataContract]
    public class IscsiSpecDriverProp
    {
        /// <summary>
        /// Read this first to pick between msft and evteto.
        /// </summary>
        [DataMember]  public M_EISCSIVendor vendorType;
        [DataMember]  public IscsiMsftDriverProp msft;
        [DataMember]  public IscsiEvteToDriverProp evteto;
    }

    /// <summary>
    /// Describes one driver. driverType sits beside both an FCP adapter list and an iSCSI
    /// description, and either may be null when the sender fills only one.
    /// </summary>
    [DataContract]
    public class VDDriverProp
    {
        [DataMember]  public M_EDriverType driverType;
        [DataMember]  public List<VDFcpAdapterProp> FCPAdapterPropBuffer;
        [DataMember]  public IscsiSpecDriverProp iscsi;

    }

    /// <summary>
    /// Credentials for CHAP. password is a plain string [DataMember], so it is serialized like any
    /// other member.
    /// </summary>
    [DataContract]
    public class ChapAuthParams
    {
        [DataMember]  public string userName;
        [DataMember]  public string password;
    }

    /// <summary>
    /// Pairs an authentication type with optional CHAP parameters. chap is null unless the sender
    /// fills it.
    /// </summary>
    [DataContract]
    public class AuthParams
    {
        [DataMember]  public M_EAuthType authType;
        [DataMember]  public ChapAuthParams chap;
    }   
}
