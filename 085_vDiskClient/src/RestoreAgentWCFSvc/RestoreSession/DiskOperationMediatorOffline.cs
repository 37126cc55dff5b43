using vDiskClient;
using GaldaLor.SnapManager;
using RestoreAgentUtils;
using ManagedDiskServices;
using RestoreAgentResources;

namespace RestoreAgentWCFSvc.RestoreSession
{
  /// <summary>Use this class to mount a backup disk for attach or detach operation.
  /// </summary>
  public class DiskOperationMediatorOffline : DiskOperationMediator
  {
    public DiskOperationMediatorOffline(VDiskIdentifier diskId, DiskOperator diskOperator, SourceVMRepository sourceVMRepository, ClonedDiskExpirationController diskExpirationCtlr)
      : base(diskId, diskOperator, sourceVMRepository, diskExpirationCtlr)
    { }


    /// <summary>
    /// No clone is created here. Only a disk already recorded as attached in persistence can be
    /// mounted; otherwise ERR_ATTACHED_DISK_NOT_FOUND is thrown.
    /// </summary>
    protected override void Mount(string backupId, string mountPoint, out HyperVisorVisibleVDiskCloneInfo clonedDisk, out SourceVMInfo sourceVMInfo)
    {
      clonedDisk = null;
      sourceVMInfo = null;

      LogUtility.WriteVerbose("Finding attached disk in offline configuration.");

      // find attached disk from persistence file...
      if (!VMRepository.FindAttachedClonedDiskAndSourceVMFromPersistence(backupId, DiskId, out sourceVMInfo, out clonedDisk))
      {
        LogUtility.WriteVerbose("No attached disk found.");
        throw new RAException("ERR_ATTACHED_DISK_NOT_FOUND", DiskId.Value);
      }

      // The clone returned by DiskOperator replaces the one read from persistence in the out
      // value.
      LogUtility.WriteVerbose("Attached disk found. Mounting it to destination VM.");
      // mount disk to reconnect to VM in case it has been unmounted due to some reason...
      clonedDisk = DiskOperator.MountDisk(clonedDisk, mountPoint);

      LogUtility.WriteVerbose("Disk mounted on destination VM.");
    }
  }
}
