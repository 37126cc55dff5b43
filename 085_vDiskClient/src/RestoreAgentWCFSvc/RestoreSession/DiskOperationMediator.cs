/*
 * Template for mounting and unmounting one cloned disk identified by a fixed disk id. A subclass
 * supplies the protected Mount that creates the clone and finds its source VM record. The public
 * Mount wraps that call with a mount-point check, expiration scheduling and persistence of the
 * clone. UnMount goes the other way: it finds the attached clone in persistence, asks the
 * DiskOperator to unmount it, unschedules expiration, and then either removes or updates the
 * stored record. All four collaborators are fixed in the constructor and reach subclasses through
 * protected properties.
 */
using System.Runtime.Serialization.Json;

using GaldaLor.SnapManager;
using RestoreAgentUtils;
using vDiskClient;
using ManagedDiskServices;



namespace RestoreAgentWCFSvc.RestoreSession
{
    public abstract class DiskOperationMediator
    {
        VDiskIdentifier m_DiskId;
        DiskOperator m_DiskOperator;
        SourceVMRepository m_SourceVMRepository;
        ClonedDiskExpirationController m_DiskExpirationCtlr;

        protected abstract void Mount(string backupId, string mountPoint, out HyperVisorVisibleVDiskCloneInfo clonedDisk, out SourceVMInfo sourceVMInfo);

        public DiskOperationMediator(VDiskIdentifier diskId, DiskOperator diskOperator, SourceVMRepository sourceVMRepository, ClonedDiskExpirationController diskExpirationCtlr)
        {
            // Rejects any null collaborator up front, so later calls can dereference these fields
            // without checks.
            RARuntimeException.CheckCondition(diskId != null && diskId.Value != null, "Invalid disk id.");
            RARuntimeException.CheckCondition(diskOperator != null, "Invalid DiskOperator");
            RARuntimeException.CheckCondition(sourceVMRepository != null, "Invalid diskId");
            RARuntimeException.CheckCondition(diskExpirationCtlr != null, "Invalid DiskExpiration controller");

            m_DiskOperator = diskOperator;
            m_SourceVMRepository = sourceVMRepository;
            m_DiskId = diskId;
            m_DiskExpirationCtlr = diskExpirationCtlr;
        }

        public HyperVisorVisibleVDiskCloneInfo Mount(string backupId, string mountPoint)
        {
            LogUtility.WriteInfo("Mounting Backup:\"{0}\", Disk:\"{1}\", Mount point:\"{2}\"", backupId, m_DiskId.Value, mountPoint);

            // Only the mount point is validated here; backupId is passed to the subclass
            // unchecked.
            if (mountPoint == null || mountPoint.Length == 0)
            {
                LogUtility.WriteError("Invalid drive letter mount points.");
                throw new RAException("ERR_INVALID_MOUNT_POINT");
            }
            HyperVisorVisibleVDiskCloneInfo clonedDisk = null;
            SourceVMInfo sourceVMInfo = null;

            // The subclass must set both out values, because clonedDisk goes to the expiration
            // scheduler and sourceVMInfo is dereferenced right after.
            this.Mount(backupId, mountPoint, out clonedDisk, out sourceVMInfo);

            // The clone is scheduled for expiration before its record is persisted.
            DiskExpirationController.ScheduleDiskForExpiration(clonedDisk);

            sourceVMInfo.SetClonedDiskToPersistence(clonedDisk);
            LogUtility.WriteInfo("Mediator finished the job of mounting the disk.");
            return clonedDisk;
        }

        public void UnMount()
        {
            LogUtility.WriteInfo("Unmounting Disk: \"{0}\"", m_DiskId.Value);
            HyperVisorVisibleVDiskCloneInfo attachedDisk = null;
            SourceVMInfo sourceVMInfo = null;

            // Persistence is the only source for the attached clone, so a disk that was never
            // recorded after Mount cannot be unmounted here.
            if (!m_SourceVMRepository.FindAttachedClonedDiskAndSourceVMFromPersistence(m_DiskId, out sourceVMInfo, out attachedDisk))
            {
                LogUtility.WriteError("Attached disk {0} not found.", m_DiskId.Value);
                throw new RAException("ERR_ATTACHED_DISK_NOT_FOUND", m_DiskId.Value);
            }

            LogUtility.WriteVerbose("Attached disk found (ID:{0}, SCSI:{1}). Sending request for unmount", attachedDisk.ID, attachedDisk.GuestAttachment.Attach.AttachPoint);
            HyperVisorVisibleVDiskCloneInfo unmountedVDisk = m_DiskOperator.UnMountDisk(attachedDisk);

            LogUtility.WriteVerbose("Disk unmounted. Cleaning up the cache now.");
            // Unschedules using the record read from persistence, not the one the operator
            // returned.
            DiskExpirationController.UnScheduleDiskForExpiration(attachedDisk);
                
            // A null result from the operator means the clone is gone and its record is dropped.
            // Otherwise the returned disk, with its cleared mount point, replaces the stored
            // record.
            if(unmountedVDisk == null)
            {
                sourceVMInfo.RemoveClonedDiskFromPersistence(attachedDisk);
            }
            else
            {
                sourceVMInfo.SetClonedDiskToPersistence(unmountedVDisk);
            }

            LogUtility.WriteInfo("Mediator finished the job of unmounting disk.");
        }

        public VDiskIdentifier DiskId {
            get
            {
                return m_DiskId;
            }
        }

        protected DiskOperator DiskOperator {
            get
            {
                return m_DiskOperator;
            }
        }

        protected SourceVMRepository VMRepository
        {
            get
            {
                return m_SourceVMRepository;
            }
        }

        protected ClonedDiskExpirationController DiskExpirationController
        {
            get
            {
                return m_DiskExpirationCtlr;
            }
        }
    }
}
