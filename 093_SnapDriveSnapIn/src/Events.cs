/*
 * Delegate signatures and a small interface that carry operation results, path and mount-point
 * changes, disk inserts, icon resets and view events between the snap-in's parts.
 */
using System;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    public delegate void ErrorDetailsClosed(SDOperation sdOperation);

    public enum LunPathExceptionType { LunNameException = 0, LunPathException };
    /// <summary>
    /// The flag says whether the LUN description should also be refreshed for the new path.
    /// </summary>
    public delegate void LunPathChanged(string sFilerName, string szPath, bool bUpdateLunDescription);
    public delegate void SetVolumeMountPointDelegate(string szmountPoints);
    public delegate void SetOperationStatus(SDOperation operation);
    public delegate void InsertVirtualDiskDelegate(VDInfo info, SDOperation op, bool bDummy);

    /// <summary>
    /// Nodes are added and removed only by their name string.
    /// </summary>
    public interface ISnapInRoot
    {
        void AddNode(string sNodeName);
        void RemoveNode(string sNodeName);
    }

    #region Event Args

    public delegate void ResetIconDelegate();
    public delegate void ManageActionItemStateDelegate();

    #endregion

    #region Event
    public delegate void FolderSelChangedEventHandler(Object sender, FolderSelChangedEventArgs e);   
    public delegate void IUnknownObtainedEventHandler(Object sender, IUnknownObtainedEventArgs args);
    public delegate void ValidateFailedEventHandler(Object sender, ValidateFailedEventArgs args);

    #endregion
}
