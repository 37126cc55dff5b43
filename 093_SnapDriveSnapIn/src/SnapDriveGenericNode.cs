/*
 * Base scope node for SnapDrive nodes, holding a server reference and busy and error flags. Its UI
 * helpers check SnapIn.InvokeRequired and re-call themselves on the MMC thread, so worker threads
 * can show message boxes, dialogs and a progress form. The Fire_ methods raise the node's events
 * the same way, always on the MMC thread. The progress form pairs two calls: ShowProgressForm
 * signals ProgressWaitEvt just before its modal ShowDialog, and CloseProgressForm waits on that
 * event before closing. The virtual hooks at the end are empty here for subclasses to override.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

using DevExpress.XtraEditors;

using Microsoft.ManagementConsole;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    public class SnapDriveGenericNode : ScopeNode
    {
        #region Member Variables
        public delegate void ShowProgressFormDelegate(string szMessage, string szCaption, System.Drawing.Size size);
        public delegate void CloseProgressFormDelegate();
        public delegate DialogResult ShowMessageBoxDelegate(string szMessage, string szCaption, MessageBoxButtons button, MessageBoxIcon icon);
        public delegate void ShowDelegate(System.Windows.Forms.Form form);
        public delegate DialogResult ShowDialogDelegate(System.Windows.Forms.Form form); 

        public delegate void Fire_ManageActionItemStateDelegate();
        public delegate void Fire_SetOperationStatusDelegate(SDOperation op);
        public delegate void Fire_DeleteDummyNodeDelegate(bool bFocusNextNode);
        public delegate void Fire_InsertVirtualDiskDelegate(SDManagedInterfaces.VDInfo info, SDOperation operation, bool bDummy);
        public delegate void Fire_CallbackMessageDelegate(SDOperation operation, string sMachineName, string sMessage);
        public delegate void Fire_SetVolumeMountPointsDelegate(string szmountPoints);

        /// <summary>
        /// Manual-reset and unsignaled at first. The only Reset is followed at once by Set, so
        /// after the first ShowProgressForm it stays signaled and later waits return immediately.
        /// </summary>
        public ManualResetEvent ProgressWaitEvt = new ManualResetEvent(false);
        /// <summary>
        /// Written by SnapDriveGenericView: false in OnInitialize, true in OnShutdown.
        /// </summary>
        public bool bViewClosed = false;

        public SDManagedInterfaces.SnapDriveServer server = null;
        /// <summary>
        /// Read by IsBusy. The base SetBusy does not write it; FilerInstanceNode's override does.
        /// </summary>
        public bool m_busy = false;
        public SnapDriveWaitDialogForm sdprogressWaitForm = null;
        #endregion

        #region EventHandlers
        /// <summary>
        /// Backing fields for the custom event accessors below. The Fire_ methods read them
        /// directly, which plain field-like events would not allow from a subclass.
        /// </summary>
        private ManageActionItemStateDelegate ManageActionItemEvent = null;
        private CallbackMessage CallMessageEvent = null;
        private SetOperationStatus SetOpStatusEvent = null;
        private DeleteDummyNodeDelegate DeleteDummyNodeEvent = null;
        private InsertVirtualDiskDelegate InsertVirtualDiskEvent = null;
        private SetVolumeMountPointDelegate SetVolumeMountPointEvent = null;
        private CleanupFailedOpDelegate CleanupFailedOpEvent = null;
        #endregion

        #region Events
        public event ManageActionItemStateDelegate ManageActionItem
        {
            add { ManageActionItemEvent += value; }
            remove { ManageActionItemEvent -= value; }
        }
        public event CallbackMessage CallMessage
        {
            add { CallMessageEvent += value; }
            remove { CallMessageEvent -= value; }
        }
        public event SetOperationStatus SetOpStatus
        {
            add { SetOpStatusEvent += value; }
            remove { SetOpStatusEvent -= value; }
        }
        public event DeleteDummyNodeDelegate DeleteDummyNode
        {
            add { DeleteDummyNodeEvent += value; }
            remove { DeleteDummyNodeEvent -= value; }
        }
        public event InsertVirtualDiskDelegate InsertVirtualDisk
        {
            add { InsertVirtualDiskEvent += value; }
            remove { InsertVirtualDiskEvent -= value; }
        }

        public event SetVolumeMountPointDelegate SetVolumeMountPoint
        {
            add { SetVolumeMountPointEvent += value; }
            remove { SetVolumeMountPointEvent -= value; }
        }

        public event CleanupFailedOpDelegate CleanupFailedOp
        {
            add { CleanupFailedOpEvent += value; }
            remove { CleanupFailedOpEvent -= value; }
        }
        #endregion		

        /// <summary>
        /// Set only through SetError and read through IsErrorOccured.
        /// </summary>
        public bool bErrorOccured = false;
        public bool IsErrorOccured
        {
            get { return bErrorOccured; }
        }

        /// <summary>
        /// Only the two constructors taking svr set server; the others leave it null.
        /// hideExpandIcon is passed straight to ScopeNode.
        /// </summary>
        public SnapDriveGenericNode(SDManagedInterfaces.SnapDriveServer svr)
        {
            server = svr;
        }

        public SnapDriveGenericNode(SDManagedInterfaces.SnapDriveServer svr, bool hideExpandIcon)
            : base(hideExpandIcon)
        {
            server = svr;
        }

        public SnapDriveGenericNode()
            : base()
        {
        }

        public SnapDriveGenericNode(bool hideExpandIcon)
            : base(hideExpandIcon)
        {
        }

        public DialogResult ShowMessageBox(string szMessage, string szCaption, MessageBoxButtons button, MessageBoxIcon icon)
        {
            try
            {
                // Invoke is synchronous, so the worker thread gets the DialogResult back; the
                // re-entered call runs on the MMC thread, where InvokeRequired is false.
                if (SnapIn.InvokeRequired)
                {
                    return (DialogResult)SnapIn.Invoke(new ShowMessageBoxDelegate(this.ShowMessageBox), new Object[] { szMessage, szCaption, button, icon });
                }

                DialogResult result = DevExpress.XtraEditors.XtraMessageBoxEx.Show(szMessage, szCaption, button, icon);
                return result;
            }
            catch (System.Exception e)
            {
                LogUtility.WriteLog("ShowMessageBox failed reason = " + e.Message);
            }
        
            // Any exception is logged and reported as DialogResult.None, so callers cannot tell a
            // failure from no choice made.
            return DialogResult.None;
        }

        public void ShowProgressForm(string szMessage, string szCaption, Size size)
        {
            try
            {
                if (SnapIn.InvokeRequired)
                {
                    // BeginInvoke rather than Invoke, because ShowDialog below blocks until the
                    // form closes; posting lets the worker go on and later call CloseProgressForm.
                    SnapIn.BeginInvoke(new ShowProgressFormDelegate(this.ShowProgressForm), new System.Object[] { szMessage, szCaption, size });
                    return;
                }
                LogUtility.WriteLog("Before calling ProgressWaitEvt.Set");
                // Signaled before ShowDialog because ShowDialog does not return while the form is
                // open; a Set after it would leave CloseProgressForm waiting forever.
                ProgressWaitEvt.Reset();
                ProgressWaitEvt.Set();
                LogUtility.WriteLog("ProgressWaitEvt.Set Finished");
                //Check whether form is disposed before calling ShowDialog
                if (this.sdprogressWaitForm != null && this.sdprogressWaitForm.IsDisposed == false)
                {
                    LogUtility.WriteLog("ProgressForm is not disposed, disposing.");
                    this.sdprogressWaitForm.Dispose();
                }

                this.sdprogressWaitForm = new SnapDriveWaitDialogForm(szMessage, szCaption, size);
                // Modal: this runs a nested message loop on the MMC thread, which is what lets the
                // Invoke from CloseProgressForm run while the form is up.
                this.sdprogressWaitForm.ShowDialog();
            }
            catch (System.Exception e)
            {
                LogUtility.WriteLog("ShowProgressForm failed reason = " + e.Message);
            }
        }

        public void CloseProgressForm()
        {
            try
            {
                LogUtility.WriteLog("Waiting for WaitOne..");
                // Blocks the caller until ShowProgressForm has started on the MMC thread, so the
                // close is not marshaled ahead of the show.
                ProgressWaitEvt.WaitOne();
                LogUtility.WriteLog("WaitOne.. released");
                if (SnapIn.InvokeRequired)
                {
                    LogUtility.WriteLog("CloseProgressForm called from different thread");
                    // The re-entered call waits again, but the event is still signaled, so it goes
                    // straight to the close branch.
                    SnapIn.Invoke(new CloseProgressFormDelegate(this.CloseProgressForm));
                    return;
                }
                else
                {
                    LogUtility.WriteLog("CloseProgressForm method called on main thread");
                    //If already disposed no need to close the form.
                    if (sdprogressWaitForm != null && sdprogressWaitForm.IsDisposed == true)
                    {
                        LogUtility.WriteLog("CloseProgressForm::Control already disposed");
                        return;
                    }
                    // A null or hidden form is left alone; only a visible one is closed.
                    if (this.sdprogressWaitForm != null && this.sdprogressWaitForm.Visible == true)
                    {
                        LogUtility.WriteLog("Is visible, so let's close it");
                        this.sdprogressWaitForm.Close();
                        LogUtility.WriteLog("Closed");
                    }
                }
            }
            catch (System.Exception e)
            {
                LogUtility.WriteLog("CloseProgressForm failed reason = " + e.Message);
            }
        }

        public System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.Form form)
        {
            try
            {
                if (SnapIn.InvokeRequired)
                {
                    // Same synchronous marshaling as ShowMessageBox; the form is shown through the
                    // MMC console. Any failure is logged and returns DialogResult.None.
                    return (DialogResult)SnapIn.Invoke(new ShowDialogDelegate(this.ShowDialog), new System.Object[] { form });
                }

                System.Windows.Forms.DialogResult result = SnapIn.Console.ShowDialog(form);
                return result;
            }
            catch (System.Exception e)
            {
                LogUtility.WriteLog("ShowDialog failed reason = " + e.Message);
            }
            return DialogResult.None;
        }

        public void Show(System.Windows.Forms.Form form)
        {
            try
            {
                if (SnapIn.InvokeRequired)
                {
                    // Marshaled with Invoke as well, so the caller waits until the console call on
                    // the MMC thread has returned.
                    SnapIn.Invoke(new ShowDelegate(this.Show), new System.Object[] { form });
                    return;
                }

                SnapIn.Console.Show(form);
            }
            catch (System.Exception e)
            {
                LogUtility.WriteLog("ShowDialog failed reason = " + e.Message);
            }
        }

        #region Fire_Events
        /// <summary>
        /// Each Fire_ method follows this shape: marshal synchronously to the MMC thread, copy the
        /// backing field to a local, then call it only if subscribers exist. The copy keeps a
        /// concurrent unsubscribe between the null check and the call from leaving a null delegate.
        /// </summary>
        protected virtual void Fire_DeleteDummyNode(bool bFocusNextNode)
        {
            if ((SnapIn.InvokeRequired))
            {
                SnapIn.Invoke(new Fire_DeleteDummyNodeDelegate(Fire_DeleteDummyNode), new object[] { bFocusNextNode });
                return;
            }
            DeleteDummyNodeDelegate DeleteDummyNodeHandler = DeleteDummyNodeEvent;
            if ((DeleteDummyNodeHandler != null))
            {
                DeleteDummyNodeHandler(bFocusNextNode);
            }
        }

        protected virtual void Fire_ManageActionItemState()
        {
            if ((SnapIn.InvokeRequired))
            {
                // The empty object array matches the delegate's empty parameter list.
                SnapIn.Invoke(new Fire_ManageActionItemStateDelegate(Fire_ManageActionItemState), new object[] { });
                return;
            }
            ManageActionItemStateDelegate ManageActionItemHandler = ManageActionItemEvent;
            if ((ManageActionItemHandler != null))
            {
                ManageActionItemHandler();
            }
        }
        
        protected virtual void Fire_SetOperationStatus(SDOperation op)
        {
            if ((SnapIn.InvokeRequired))
            {
                SnapIn.Invoke(new Fire_SetOperationStatusDelegate(Fire_SetOperationStatus), new object[] { op });
                return;
            }
            SetOperationStatus SetOpStatusHandle = SetOpStatusEvent;
            if ((SetOpStatusHandle != null))
            {
                SetOpStatusHandle(op);
            }
        }

        protected virtual void Fire_InsertVirtualDisk(SDManagedInterfaces.VDInfo info, SDOperation operation, bool bDummy)
        {
            if ((SnapIn.InvokeRequired))
            {
                SnapIn.Invoke(new Fire_InsertVirtualDiskDelegate(Fire_InsertVirtualDisk), new object[] { info, operation, bDummy });
                return;
            }
            InsertVirtualDiskDelegate InsertVirtualDiskHandler = InsertVirtualDiskEvent;
            if ((InsertVirtualDiskHandler != null))
            {
                InsertVirtualDiskHandler(info, operation, bDummy);
            }
        }

		protected virtual void Fire_CallbackMessage(SDOperation operation, string sMachineName, string sMessage)
		{
			if ((SnapIn.InvokeRequired))
			{
				SnapIn.Invoke(new Fire_CallbackMessageDelegate(Fire_CallbackMessage), new object[] { operation, sMachineName, sMessage });
				return;
			}
			CallbackMessage CallMessageHandler = CallMessageEvent;
			if ((CallMessageHandler != null))
			{
                CallMessageHandler(operation, sMachineName, sMessage);
			}
		}

        protected virtual void Fire_SetVolumeMountPoints(string szmountPoints)
        {
            if ((SnapIn.InvokeRequired))
            {
                SnapIn.Invoke(new Fire_SetVolumeMountPointsDelegate(Fire_SetVolumeMountPoints), new object[] { szmountPoints});
                return;
            }
            SetVolumeMountPointDelegate SetVolumeMountpointHandler = SetVolumeMountPointEvent;
            if ((SetVolumeMountpointHandler != null))
            {
                SetVolumeMountpointHandler(szmountPoints);
            }
        }

        protected virtual void Fire_CleanupFailedOperation(SDOperation currentoperation)
        {
            if ((SnapIn.InvokeRequired))
            {
                // CleanupFailedOpDelegate itself is used for marshaling, since its signature
                // matches this method.
                SnapIn.Invoke(new CleanupFailedOpDelegate(Fire_CleanupFailedOperation), new object[] { currentoperation });
                return;
            }
            CleanupFailedOpDelegate CleanupFailedOpHandler = CleanupFailedOpEvent;
            if ((CleanupFailedOpHandler != null))
            {
                CleanupFailedOpHandler(currentoperation);
            }
        }
        #endregion

        #region Functions
        #region Generic Functions
        /// <summary>
        /// Empty hooks for subclasses. FilerInstanceNode overrides SetOperationStatus and
        /// CallbackMessage with empty bodies, and overrides SetBusy, IsBusy and
        /// ManageActionItemState with real ones.
        /// </summary>
        public virtual void SetOperationStatus(SDOperation operation)
        {
        }

        public virtual void CleanupFailedOperation(SDOperation currentoperation)
        {
        }

        public virtual void CallbackMessage(SDOperation operation, string sMachineName, string sMessage)
        {
        }

        /// <summary>
        /// The argument is ignored here, so m_busy stays false unless a subclass override writes
        /// it.
        /// </summary>
        public virtual void SetBusy(bool busy)
        {
        }

        /// <summary>
        /// FilerInstanceNode enables or disables every action pane item from this value in
        /// ManageActionItemState.
        /// </summary>
        public virtual bool IsBusy()
        {
            return m_busy;
        }

        /// <summary>
        /// Stored as given; IsErrorOccured returns it until the next call.
        /// </summary>
        public virtual void SetError(bool bError)
        {
            bErrorOccured = bError;
        }

        public virtual void ManageActionItemState()
        {
        }

        /// <summary>
        /// No-op here. FilerInstanceNode overrides it to raise its root-refresh event on the MMC
        /// thread, which reaches FilerInstanceView.Refresh.
        /// </summary>
        public virtual void Refresh()
        {
        }

        #endregion
        #endregion
    }
}
