/*
 * Status and kind codes for operations; both enums start at zero, so a default value reads as
 * OperationDone and NoOperation.
 */
using System;

namespace SnapDriveSnapIn
{
    #region SetOperation Status Delegate

    public enum SDOperationStatus { OperationDone = 0, OperationStarted, OperationNotStarted, OperationProgress, OperationFailed, OperationAborted }
    /// <summary>
    /// Members after NoOperation count up by one, so DiskCreate is 1 and SnapVaultUpdate is 18.
    /// </summary>
    public enum SDOperationType { NoOperation = 0, DiskCreate, DiskConnect, DiskDelete, DiskDisconnect, DiskForceDisconnect, DiskExpand, DiskRefresh, DiskEnumeration,
                                  SnapRestore, SnapCreate, SnapRename, SnapRefresh, SnapDelete, ChangeDriveLetterPath, PathManagement, SpaceReclaimer, SnapMirrorUpdate, SnapVaultUpdate };

    #endregion

}
