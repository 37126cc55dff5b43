using System;
using System.Collections.Generic;
using System.ComponentModel;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// A status message for an operation, shown by the operation status tree on the machine it
    /// came from.
    /// </summary>
    public delegate void CallbackMessage(SDOperation operation, string sMachineName, string sMessage);
    /// <summary>
    /// Removes the placeholder row of a disk being created; the bool says whether the next row is
    /// focused afterwards.
    /// </summary>
    public delegate void DeleteDummyNodeDelegate(bool bFocusNextNode);
    public delegate void CleanupFailedOpDelegate(SDOperation currentoperation);

    public class ValidateFailedEventArgs : EventArgs
    {
        public string Message;
        public ValidateFailedEventArgs(string message) { Message = message; }
    }

    public class IUnknownObtainedEventArgs : EventArgs
    {
        public object IUnknown;
        public IUnknownObtainedEventArgs(object iUnknown) { IUnknown = iUnknown; }
    }

    public class FolderSelChangedEventArgs : EventArgs
    {
        public string Path;
        public FolderSelChangedEventArgs(string path) { Path = path; }
    }

    public enum ECheckStatus { eNotChecked = 0, eChecked, eDisabled }

    public enum DiskWizardType { CreateDisk = 0, ConnectDisk }

    public enum EPATHMANAGEMENTOPERATION { PATH_MANAGEMENT_ADD = 0, PATH_MANAGEMENT_REMOVE }

    /// <summary>
    /// One igroup in the igroup selection list, with the state of its check box.
    /// </summary>
    public class IGroupListItem
    {
        public ECheckStatus eIGroupCheckStatus;
        public IGroupInformation iGroupInfo;
    }

    /// <summary>
    /// One progress line of an operation: its text and whether it reports progress or failure.
    /// </summary>
    public class SDOperationData
    {
        public string sMessage;
        public SDOperationStatus progress;

        public SDOperationData(string sMessage, SDOperationStatus progress)
        {
            this.sMessage = sMessage;
            this.progress = progress;
        }
    }

    /// <summary>
    /// The progress lines of one operation on one host, kept per machine that reported them, so
    /// that a view opened later can rebuild the operation status tree.
    /// </summary>
    public class SDOperationProgress
    {
        public string sHostName;
        public SDOperation sdoperation;
        public Dictionary<String, List<SDOperationData>> machineOperationMap = new Dictionary<String, List<SDOperationData>>();

        public SDOperationProgress(string sHostName, SDOperation sdoperation)
        {
            this.sHostName = sHostName;
            this.sdoperation = sdoperation;
        }

        public void AddOperationProgressMessage(string szMachineName, SDOperationData data)
        {
            List<SDOperationData> messages;
            if (!machineOperationMap.TryGetValue(szMachineName, out messages))
            {
                messages = new List<SDOperationData>();
                machineOperationMap.Add(szMachineName, messages);
            }
            messages.Add(data);
        }
    }

    /// <summary>
    /// Base of the operations that run off the console thread: Start asks the user what it needs,
    /// Run talks to the service. Status and messages go to the disk root node of the server's
    /// instance, and to whoever else subscribes.
    /// </summary>
    public abstract class ThreadDelegator
    {
        public event SetOperationStatus SetOperationStatus;
        public event CallbackMessage CallbackMessage;
        public event CleanupFailedOpDelegate CleanupFailedOp;

        protected SnapDriveServer svr;
        protected SnapDriveInstanceNode snapDriveInstanceNode;
        protected BackgroundWorker worker;

        public ThreadDelegator(SnapDriveServer svr) : this(svr, false)
        {
        }

        /// <summary>
        /// bSubscriberOnly leaves the disk root node out: the caller subscribes its own handlers.
        /// </summary>
        public ThreadDelegator(SnapDriveServer svr, bool bSubscriberOnly)
        {
            this.svr = svr;
            snapDriveInstanceNode = SnapDriveInstanceList.GetUniqueInstance().GetSnapDriveInstance(svr.ServerName);
            if (!bSubscriberOnly && snapDriveInstanceNode != null)
            {
                SetOperationStatus += snapDriveInstanceNode.SnapDriveDiskRootNode.SetOperationStatus;
                CallbackMessage += snapDriveInstanceNode.SnapDriveDiskRootNode.CallbackMessage;
            }
        }

        public virtual bool Start()
        {
            return true;
        }

        public virtual void Run()
        {
        }

        public virtual void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Run();
        }

        public virtual void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        protected virtual void Fire_SetOperationStatus(SDOperation op)
        {
            SetOperationStatus?.Invoke(op);
            if (op.OperationStatus == SDOperationStatus.OperationFailed)
                CleanupFailedOp?.Invoke(op);
        }

        protected virtual void Fire_CallbackMessage(SDOperation operation, string sMachineName, string sMessage)
        {
            CallbackMessage?.Invoke(operation, sMachineName, sMessage);
        }
    }
}
