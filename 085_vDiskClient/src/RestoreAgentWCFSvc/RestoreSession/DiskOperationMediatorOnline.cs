using vDiskClient;
using GaldaLor.SnapManager;
using RestoreAgentUtils;
using ManagedDiskServices;
using RestoreAgentResources;

namespace RestoreAgentWCFSvc.RestoreSession
{
  /// <summary>Use this class to mount a backup disk for attach or detach operation.
  /// </summary>
  public class DiskOperationMediatorOnline : DiskOperationMediator
  {
    public DiskOperationMediatorOnline(VDiskIdentifier diskId, DiskOperator diskOperator, SourceVMRepository sourceVMRepository, ClonedDiskExpirationController diskExpirationCtlr)
      : base(diskId, diskOperator, sourceVMRepository, diskExpirationCtlr)
    { }

    /// <summary>
    /// Reuses a clone that persistence already lists as attached, and only assigns the mount point.
    /// Otherwise it asks DiskOperator to create and attach a new clone. Both out values are null
    /// until one path sets them.
    /// </summary>
    protected override void Mount(string backupId, string mountPoint, out HyperVisorVisibleVDiskCloneInfo clonedDisk, out SourceVMInfo sourceVMInfo)
    {
      clonedDisk = null;
      sourceVMInfo = null;

      LogUtility.WriteInfo("Checking if disk {0} is already attached...", DiskId.Value);
      if (VMRepository.FindAttachedClonedDiskAndSourceVMFromPersistence(backupId, DiskId, out sourceVMInfo, out clonedDisk))
      {
        // cloned disk is already attached. Its sourceVM info has been found as well...
        LogUtility.WriteInfo("Attached disk {0} found. Assigning mount point only", DiskId.Value);
        var scsiAddr = new MVD_SCSI_ADDRESS();
        clonedDisk.GetSCSIAddress(ref scsiAddr);
        // The mount point is assigned on the device first. It is recorded on the attachment only
        // if that call returns.
        ManagedDiskServices.ManagedDiskServices.AssignMountPoint(scsiAddr, mountPoint);
        clonedDisk.GuestAttachment.Mountpoint = mountPoint;
      }
      else
      { // this cloned disk is not been mounted.....
        LogUtility.WriteVerbose("Requesting online for clone creation and attachment of backedup disk");
        clonedDisk = DiskOperator.MountDisk(backupId, DiskId, mountPoint);

        LogUtility.WriteVerbose("Clone created and attached");

        // get VM info of the destination VM so that it can be saved...
        LogUtility.WriteVerbose("Finding source vm info whose backedup disk was mounted.");
        // This is the guest that owned the backed-up disk, not the VM the clone was attached to.
        var sourceVMId = clonedDisk.VDiskBackupInfo.VDiskInfo.GuestAttachment.GuestInfo.ID;
        if (!VMRepository.FindSourceVMFromPersistence(sourceVMId, out sourceVMInfo))
        {
          LogUtility.WriteLog(eLogLevel.Error, "source vm info <{0}> not found",sourceVMId.ID);
          throw new RAException("ERR_VM_NOT_FOUND_FOR_CLONED_DISK", clonedDisk.ID.Value, sourceVMId.ID);
        }
        LogUtility.WriteVerbose("source vm info found.");
      }
    }
  }
}
