using System;
using vDiskClient;
using RestoreAgentUtils;
using GaldaLor.SnapManager;


namespace RestoreAgentWCFSvc.RestoreSession
{
    /// <summary>
    /// Equality and hash use ID only. x, y and their IDs must be non-null.
    /// </summary>
    class GuestIdentifierComparer : System.Collections.Generic.IEqualityComparer<vDiskClient.GuestIdentifier>
    {
        public bool Equals(vDiskClient.GuestIdentifier x, vDiskClient.GuestIdentifier y)
        {
            return (x.ID.Equals(y.ID));
        }

        public int GetHashCode(vDiskClient.GuestIdentifier obj)
        {
            return (obj.ID.GetHashCode());
        }
    }

    public static class HyperVisorVisibleVDiskInfoExtension
    {
        //
        // The vDisk cloned once it is mounted may have different values for BackupClonedFrom and VDiskBackupInfo from original, hence needed to be cloned before passing to vDiskCloneDelete
        //
        public static vDiskClient.HyperVisorVisibleVDiskCloneInfo
            CloneVDiskInfoWithoutBackupAndSourceDisk(this vDiskClient.HyperVisorVisibleVDiskCloneInfo srcVDisk)
        {
            // References are copied, not deep-cloned, so GuestAttachment, ID and BackingInfo are
            // shared with srcVDisk.
            return new vDiskClient.HyperVisorVisibleVDiskCloneInfo()
            {
                BackingInfo = srcVDisk.BackingInfo,
                BackupClonedFrom = null,
                GuestAttachment = srcVDisk.GuestAttachment,
                ID = srcVDisk.ID,
                TimeOfExpiration = srcVDisk.TimeOfExpiration,
                TimeUntilExpiration = srcVDisk.TimeUntilExpiration,
                VDiskBackupInfo = null
            };
        }

        /// <summary>
        /// Throws through CheckCondition unless the disk has a SCSI attach point. The address
        /// starts from AttachPoint. When a hypervisor controller sequence number is given, the port
        /// is then corrected from the EvteTo controller lookup.
        /// </summary>
        public static void GetSCSIAddress(this vDiskClient.HyperVisorVisibleVDiskInfo disk, ref MVD_SCSI_ADDRESS scsiAddress)
        {
            LogUtility.WriteInfo("GetSCSIAddress(disk,scsiAddress):START");

            RARuntimeException.CheckCondition(disk != null && disk.GuestAttachment != null && disk.GuestAttachment.Attach != null, "Invalid disk/attach point.");

            RARuntimeException.CheckCondition(disk.GuestAttachment.Attach.AttachType == vDiskClient.VDiskAttachType.SCSI,
                "Can fetch scsi address only if attach point is of type scsi");
            bool isCloneDiskParentInfoExists = true;
            vDiskClient.VDiskAttach attach = disk.GuestAttachment.Attach;
            string scsi = attach.AttachPoint;
            vDiskClient.VDiskIdentifier vDID = disk.ID;

            // This is an exact type match, so subclasses are not treated as clones. Only a clone
            // that still has backup info uses the parent disk ID for the port lookup. Clones
            // stripped by CloneVDiskInfoWithoutBackupAndSourceDisk fall back to the controller
            // index.
            if (disk.GetType().Equals(typeof(vDiskClient.HyperVisorVisibleVDiskCloneInfo)))
            {
                if (((HyperVisorVisibleVDiskCloneInfo)disk).VDiskBackupInfo != null &&
                (((HyperVisorVisibleVDiskCloneInfo)disk).VDiskBackupInfo.VDiskInfo != null) &&
                (((HyperVisorVisibleVDiskCloneInfo)disk).VDiskBackupInfo.VDiskInfo.ID != null))
                {
                    LogUtility.WriteInfo("is parent info of clone available:isCloneDiskParentInfoExist= {0}", isCloneDiskParentInfoExists);
                    vDID = ((HyperVisorVisibleVDiskCloneInfo)disk).VDiskBackupInfo.VDiskInfo.ID;
                    if (vDID == null)
                    {

                        LogUtility.WriteInfo("vDID had null reference, set :isCloneDiskParentInfoExist= {0}", isCloneDiskParentInfoExists);
                        isCloneDiskParentInfoExists = false;
                    }
                }
                else
                {
                    isCloneDiskParentInfoExists = false;
                    LogUtility.WriteInfo("is parent info of clone available:isCloneDiskParentInfoExist= {0}", isCloneDiskParentInfoExists);
                }
            }
            ushort sessionId = 0;
            string[] clist = new string[4];
            char[] delim = { ':' };
            // Seperates the SCSI address and port number.
            clist = scsi.Split(delim);

            // Get the port number.
            if (clist.Length > 1)
            {
                sessionId = System.Convert.ToByte(clist[1]);
            }
            
            // Initialize SCSI with the one provided with Agent Service
            scsiAddress.initilize(scsi);

            if (attach.HyperVisorControllerSequenceNumberSpecified)
            {
                LogUtility.WriteInfo("Locating real SCSI port of EvteTo SCSI Bus Controller location index {0}",
                    attach.HyperVisorControllerSequenceNumber);


                bool gotVMdkPort = false;
                int MAX_TRY = 10;
                // Every path through the body ends in break, so the lookup makes exactly one pass.
                for (int i = 0; i < MAX_TRY; ++i)
                {
                    // Call GetEvteToDiskSCSIPort with new parameter(dU id of clone and session id) to get the new port number if its already created
                    if (isCloneDiskParentInfoExists)
                    {
                        gotVMdkPort = ManagedDiskServices.ManagedDiskServices.GetEvteToDiskSCSIPort(sessionId, attach.HyperVisorControllerSequenceNumber, vDID.Value, ref scsi);

                    }

                    if (gotVMdkPort)
                    {
                        // Initialize SCSI with the one provided with Agent Service
                        scsiAddress.initilize(scsi);
                        break;
                    }

                    // Cannot find port number, probably because current HyperVisorVisibleVDiskInfo has not been cloned
                    // Find the port number based on t controller and the port.
                    LogUtility.WriteInfo("Called GetEvteToDiskSCSIPort() registry read and map");
                    UInt16 port = 0;
                    // This fallback replaces only the port. The rest of the address stays as
                    // parsed from AttachPoint.
                    gotVMdkPort = ManagedDiskServices.ManagedDiskServices.GetEvteToDiskSCSIPort(attach.HyperVisorControllerSequenceNumber, out port);

                    if (gotVMdkPort)
                    {
                        // Initialize SCSI, SCSI port got from GetEvteToDiskSCSIPort may not be 0, set the port discovered in HyperVisorVisibleVDiskInfo
                        scsiAddress.port = (byte)port;
                        break;
                    }

                    LogUtility.WriteInfo("GetSCSIAddress(): Cannot find SCSI Bus Controller index {0}. It is likely that this disk is on a new SCSI Bus controller which has not been discovered by OS yet.", attach.HyperVisorControllerSequenceNumber);
                    break;
                }

                // This is only logged. scsiAddress keeps the values parsed from AttachPoint.
                if (!gotVMdkPort)
                {
                    LogUtility.WriteError("Could not find corresponding EvteTo SCSI Bus Controller in location index {0}.", attach.HyperVisorControllerSequenceNumber);
                }
            }
        }
    }
}
