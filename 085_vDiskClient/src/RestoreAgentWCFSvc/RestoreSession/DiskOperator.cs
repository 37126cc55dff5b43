/*
 * Mounts and dismounts a cloned disk's volume inside the guest through ManagedDiskServices, using
 * the disk's SCSI address. The overload that takes a backup id and disk id throws unless a
 * subclass overrides it. The disk-based MountDisk handles only SCSI attachments and records the
 * mount point on the disk's guest attachment. UnMountDisk reads the current mount point back from
 * the SCSI address, dismounts it, and clears the recorded mount point. Both methods return the
 * same disk object they were given.
 */
using System;
using System.Runtime.Serialization.Json;

using GaldaLor.SnapManager;
using RestoreAgentUtils;
using vDiskClient;
using ManagedDiskServices;

namespace RestoreAgentWCFSvc.RestoreSession
{
    public abstract class DiskOperator
    {
        public virtual HyperVisorVisibleVDiskCloneInfo MountDisk(string backupId, VDiskIdentifier vDiskId, string mountPoint)
        {
            throw new NotImplementedException();
        }

        public virtual HyperVisorVisibleVDiskCloneInfo MountDisk(HyperVisorVisibleVDiskCloneInfo disk, string mountPoint)
        {
            LogUtility.WriteInfo("DiskOperator.MountDisk()");
            HyperVisorVisibleVDiskGuestAttachmentInfo guestAttach = disk.GuestAttachment;
            VDiskAttach attach = guestAttach.Attach;

            // Non-SCSI disks fail before any address lookup or mount is tried.
            if(attach.AttachType != VDiskAttachType.SCSI)
            {
                throw new NotImplementedException("MountDisk is not implemented for non-SCSI disk types");
            }

            MVD_SCSI_ADDRESS newAttach = new MVD_SCSI_ADDRESS();
            disk.GetSCSIAddress(ref newAttach);

            LogUtility.WriteInfo("Calling ManagedDiskServices.ManagedDiskServices.Mount({0}, {1})", newAttach.ToString(), mountPoint);
            try
            {
                ManagedDiskServices.ManagedDiskServices.Mount(newAttach, mountPoint, 1u, 0);
                // The mount point is recorded only after Mount returns without throwing, so a
                // failed mount leaves the attachment unchanged.
                disk.GuestAttachment.Mountpoint = mountPoint;
            }
            catch (Exception e)
            {
                LogUtility.WriteLog(eLogLevel.ERROR, "Exception occurred while mounting disk. Disk Id : <{0}> to Mount Point <{1}>\n Error: " + e.Message, disk.ID, mountPoint);

                // Only an RAException triggers the rollback dismount. Any other exception is
                // rethrown without one.
                if (e is RAException)
                {
                    RAException exception = (RAException)e;
                    if (exception.ErrorId == "ERR_NO_PARTITION_FOUND")
                    {
                        LogUtility.WriteLog(eLogLevel.ERROR, "No partition found.");
                    }

                    // Failures during rollback are only logged, so the original mount exception is
                    // what the caller sees.
                    try
                    {
                        ManagedDiskServices.ManagedDiskServices.Dismount(newAttach, mountPoint);
                    }
                    catch (Exception eDismount)
                    {
                        LogUtility.WriteWarning("Exceptions while dismounting disk ({0}).", eDismount.Message);
                    }
                }
                // A bare throw keeps the original exception and its stack trace.
                throw;
            }

            return disk;
        }

        public virtual HyperVisorVisibleVDiskCloneInfo UnMountDisk(HyperVisorVisibleVDiskCloneInfo disk)
        {
            LogUtility.WriteInfo("DiskOperator.UnMountDisk()");
            HyperVisorVisibleVDiskGuestAttachmentInfo guestAttach = disk.GuestAttachment;
            VDiskAttach attach = guestAttach.Attach;

            // Non-SCSI disks skip the dismount but still get their mount point cleared and are
            // returned.
            if (attach.AttachType == VDiskAttachType.SCSI)
            {
                MVD_SCSI_ADDRESS address = new MVD_SCSI_ADDRESS();
                disk.GetSCSIAddress(ref address);
                string mountPoint;
                ManagedDiskServices.ManagedDiskServices.GetMountPoint(address, out mountPoint);

                LogUtility.WriteInfo("Calling ManagedDiskServices.ManagedDiskServices.Dismount({0}, {1})", address.ToString(), mountPoint);
                ManagedDiskServices.ManagedDiskServices.Dismount(address, mountPoint);
            }

            // Returns a non-null disk, so DiskOperationMediator.UnMount stores the updated record
            // instead of removing it.
            disk.GuestAttachment.Mountpoint = "";
            return disk;
        }
    }
}
