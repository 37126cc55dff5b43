using System;
using System.Collections.Generic;
namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Flat per-disk record with public fields. Nullable booleans keep an unknown value apart from
    /// false.
    /// </summary>
    public class VDInfo
    {
        public SdEVirtualDiskType virtualDiskType;                  //The virtual disk type.
        public SdELUNPartitionStyle eLUNPartitionStyle;             //The partition style of the LUN.
        public string szUNCDiskPath;                                //The fully qualified disk path.
        public string szFilerName;                                  //The name of the target filer system.
        public string szFilerDiskPath;                              //The disk path on the target filer system.
        public string szVolumeName;                                 //The virtual disk volume.
        public string szDiskSerialNum;                              //The hard disk serial number of the LUN.
        public string szDeviceName;                                 //The device name of the LUN.
        public Boolean? bSnapShot;                                   //TRUE if this virtual disk is a snapshot.
        public Boolean? bFlexCloneEnabled;                          // Flexclone enabled state for a disk
        public Boolean? bSpaceReservation;                           //TRUE if the underlying filer volume is using space reservation.
        public string szBackedBySnapPath;                           //The UNC path to the snapshot for snapshot disks.
        public Boolean? bShared;                                     //TRUE if the LUN is shared.
        public Boolean? bSnapMirSrc;                                 //TRUE if the LUN is a snapmirror source.
        public Boolean? bSnapVaultPrimary;                           //TRUE if the LUN is a snapvault primary.
        public Boolean? bBootOrSystemDisk;                           //TRUE if the LUN is a boot or system disk.
        public Boolean? bVolumeHasMountPoints;                       //TRUE if the volume has mount points.
        /// <summary>
        /// The four SCSI address fields are ushort, so each holds 0 to 65535.
        /// </summary>
        public ushort SCSIPortNumber;                               //The SCSI port number for the LUN.
        public ushort BusNumber;                                    //The bus number for the LUN.
        public ushort TargetId;                                     //The target id for the LUN.
        public ushort Lun;                                          //The LUN number.
        public Boolean? bReadOnly;                                       //TRUE if the LUN is read only.
        /// <summary>
        /// Unsigned 64-bit size, so zero is the smallest possible value.
        /// </summary>
        public ulong uiDiskSize;                                    //The size of the LUN.
        public int DiskID;                                          //The id of the disk represented by the LUN.
        /// <summary>
        /// Held as ulong though the signature source is a Windows API.
        /// </summary>
        public ulong dwDiskSignature;                               //Disk signature as obtained using Windows API.
        /// <summary>
        /// Both buffers start null; consumers must check before iterating.
        /// </summary>
        public List<MountInfo> MountInfoBuffer;                     //A structure containing the mount points present on the LUN.
        public List<FilerIPAddress> IPAddressBuffer;                //A structure containing IP addresses of the filer system hosting this LUN.
        /// <summary>
        /// Plain int; no value range is set here.
        /// </summary>
        public int iLunRestoreStatus;                               //A flag set by SD when performing a single file snapshot restore.
        public Boolean? bHolePunchSupported;
        public string szLunDescription;                             //The description of the LUN retrieved from Data ONTAP.
        public string szDiskIdGuid;                                 //For partition0 disk of the LUN, a globally unique identifier for the disk.
        public string szDataStoreName;                              //VMDK: the datastore name of the LUN.
        public string szRdmFileName;                                //VRDM: the RDM mapping name of the LUN.
        public Boolean? bCSVDisk;                                    //Boolean value represents if the disk resides on a Cluster Shared Volume (CSV).
        public string szCSVReparsePoint;                            //CSV reparse point name.
        /// <summary>
        /// Null when the clone level was not obtained.
        /// </summary>
        public int? FlexCloneLevel;
        public Boolean? bCanDeleteClone;                // Value is True if Disk can be Deleted
    }
}
