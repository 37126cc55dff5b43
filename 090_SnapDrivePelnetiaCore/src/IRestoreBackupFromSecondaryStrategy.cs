/*
 * Declares one operation that restores from a SnapVault secondary, given an SMB flag, the
 * resources to restore and their snapshot locators.
 */
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    public interface IRestoreBackupFromSecondaryStrategy
    {
        SDSnapshotRestoreResponse1 RestoreFromSnapVaultSecondary(bool bSMB, RestoreResourceDict snapVaultRestoreResourceDict,
            SnapMirrorRestoreSnapshotLocatorDic snapLocatorFileListDict);             
    }
}
