/*
 * Represents one snapshot list under a disk node as an MMC scope node, starting snapshot create
 * and refresh work through delegator objects and reacting to the SDOperation status notifications
 * that come back. Busy state combines this node's own flag with the parent disk node's, so actions
 * stay disabled while either is working. An error flag links the node to the parent's
 * CleanupFailedOp event, so clearing a failure on the parent also clears it here. Status changes
 * update the icon, action enablement and status bar, and snapshot operations are re-fired as
 * events to whatever view control has subscribed.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Permissions;
using System.ComponentModel;
using Microsoft.ManagementConsole;
using SDManagedInterfaces;

using SDManagedResources;
using SDManagedAdaptor;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Scope node for one snapshot category of a disk; its view is SnapShotView hosting
    /// SnapShotCtrl.
    /// </summary>
    public class SnapShotNode : SnapDriveGenericNode
    {       
        #region members
        public AsyncStatus  m_AsyncStatus;
        /// <summary>
        /// Owning disk node; supplies the virtual disk for operations, the combined busy state, the
        /// root lookup and the CleanupFailedOp event.
        /// </summary>
        public SnapDriveDiskNode parent;
        /// <summary>
        /// Status-bar item started by Refresh and completed by SetOperationStatus when a
        /// SnapRefresh operation finishes or fails.
        /// </summary>
        public Microsoft.ManagementConsole.CustomStatus snapStatus = new Microsoft.ManagementConsole.CustomStatus();
        private eSnapShotNodeType snapShotNodeType;
        public eSnapShotNodeType SnapShotNodeType
        {
            get { return snapShotNodeType; }
            set { snapShotNodeType = value; }
        }

        #endregion

        #region Node state
        public SnapDriveDiskRootNode GetDiskRootNode()
        {
            return parent.GetDiskRootNode();
        }

        /// <summary>
        /// Sets only this node's flag; IsBusy still reports true while the parent is busy, so
        /// SetBusy(false) alone does not re-enable actions.
        /// </summary>
        public override void SetBusy(bool b)
        {
            m_busy = b;
        }

        /// <summary>
        /// While an error is set, the node listens to the parent's CleanupFailedOp so a cleanup on
        /// the parent clears this node's error too; clearing detaches it again (a new delegate with
        /// the same target and method removes the earlier one).
        /// </summary>
        public override void SetError(bool bError)
        {
            base.SetError(bError);
            if (bError)
            {
                parent.CleanupFailedOp += new CleanupFailedOpDelegate(ParentScopeNode_CleanupFailedOperation);
                return;
            }
            parent.CleanupFailedOp -= new CleanupFailedOpDelegate(ParentScopeNode_CleanupFailedOperation);
        }

        /// <summary>
        /// Run whenever the actions pane activates, so enablement reflects both this node's and the
        /// parent's busy state at that moment.
        /// </summary>
        public override void ManageActionItemState()
        {
            foreach (Microsoft.ManagementConsole.Action action in ActionsPaneItems)
            {
                action.Enabled = !IsBusy();
            }
        }

        public override bool IsBusy()
        {
            return m_busy || parent.IsBusy();
        }

        /// <summary>
        /// Parent-triggered cleanup: clearing the error also detaches this handler, then the
        /// cleanup is relayed to subscribed views.
        /// </summary>
        private void ParentScopeNode_CleanupFailedOperation(SDOperation currentoperation)
        {
            SetError(false);
            Fire_CleanupFailedOperation(currentoperation);
        }

        /// <summary>
        /// Moves the call onto the snap-in thread first; does nothing unless an error is pending.
        /// When one is, it clears it, notifies views and passes the cleanup up to the parent.
        /// </summary>
        public override void CleanupFailedOperation(SDOperation currentoperation)
        {
            if (SnapIn.InvokeRequired)
            {
                SnapIn.Invoke(new CleanupFailedOpDelegate(this.CleanupFailedOperation), currentoperation);
                return;
            }
            if (IsErrorOccured)
            {
                SetError(false);
                ParentScopeNode_CleanupFailedOperation(currentoperation);
                parent.CleanupFailedOperation(currentoperation);
            }
        }

        /// <summary>
        /// Any status first clears a pending failure. Started disables all actions and marks the
        /// node busy except for SpaceReclaimer; the enum's default value is handled as completion
        /// and re-enables actions; OperationFailed does the same but also sets the error so the
        /// next operation or parent cleanup clears it. Only SnapOperation instances change the icon
        /// and are re-fired to views.
        /// </summary>
        public override void SetOperationStatus(SDOperation operation)
        {
            CleanupFailedOperation(operation);
            if (operation.OperationStatus == SDOperationStatus.OperationStarted)
            {
                // A started SpaceReclaimer leaves the busy flag alone but still disables the
                // actions below.
                if (operation.OperationType != SDOperationType.SpaceReclaimer)
                    SetBusy(true);
                if (operation is SnapOperation)
                {
                    this.ImageIndex = this.SelectedImageIndex = 74;
                    Fire_SetOperationStatus(operation);
                }
                foreach (Microsoft.ManagementConsole.Action action in ActionsPaneItems)
                {
                    action.Enabled = false;
                }
            }
            else if (default(SDOperationStatus) == operation.OperationStatus)
            {
                SetBusy(false);
                if (operation is SnapOperation)
                {
                    // Restores the icon index the constructor sets.
                    this.ImageIndex = this.SelectedImageIndex = 58;
                    if (operation.OperationType == SDOperationType.SnapRefresh)
                        snapStatus.Complete("Snapshot enumeration completed", true);
                    Fire_SetOperationStatus(operation);
                }
                foreach (Microsoft.ManagementConsole.Action action in ActionsPaneItems)
                {
                    action.Enabled = true;
                }
            }
            else if (operation.OperationStatus == SDOperationStatus.OperationFailed)
            {
                SetBusy(false);
                if (operation is SnapOperation)
                {
                    this.ImageIndex = this.SelectedImageIndex = 58;
                    if (operation.OperationType == SDOperationType.SnapRefresh)
                        snapStatus.Complete("Snapshot enumeration failed to complete", true);
                    // Error is set after the busy flag is cleared, so the failed state persists
                    // until CleanupFailedOperation runs.
                    SetError(true);
                    Fire_SetOperationStatus(operation);
                }
                foreach (Microsoft.ManagementConsole.Action action in ActionsPaneItems)
                {
                    action.Enabled = true;
                }
            }
        }

        public override void CallbackMessage(SDOperation operation, string sMachineName, string sMessage)
        {
            Fire_CallbackMessage(operation, sMachineName, sMessage);
        }
        #endregion

        #region Construction and Population
        /// <summary>
        /// Help topic, display name and actions depend on the node type; the parent must be set
        /// before any operation, since parent.virtualDisk is read when one starts.
        /// </summary>
        public SnapShotNode(SnapDriveDiskNode parent, SnapDriveServer svr, eSnapShotNodeType snapShotNodeType)
            : base(svr, true)
        {            
            string sHelpHostTopic = string.Format("{0}::/{1}", HelpConstants.GetHelpPathName(), HelpConstants.IDS_SNAPSHOT_BASE_TOPIC);
            this.HelpTopic = sHelpHostTopic;

            this.parent = parent;
            server = svr;
            
            this.ImageIndex = this.SelectedImageIndex = 58;

            this.snapShotNodeType = snapShotNodeType;
            DisplayName = SnapData2String.ToString(snapShotNodeType);

            //Node supports standard RefreshScopeItem verb
            //these verbs appears in toolbar....
            EnabledStandardVerbs = StandardVerbs.Refresh;

            //"Create Snapshot..."
            if (default(eSnapShotNodeType) == snapShotNodeType || eSnapShotNodeType.e_PrimarySnapshots == snapShotNodeType)
            {
                // The tag string is what SnapShotView.OnSelectionAction switches on, so both must
                // stay identical.
                Microsoft.ManagementConsole.Action actionCreateSnapShot = new Microsoft.ManagementConsole.Action("Create Snapshot...", "Create Snapshot...", 64, (object)"Create Snapshot...");
                actionCreateSnapShot.ImageIndex = 64;
                actionCreateSnapShot.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionCreateSnapShot_Triggered);
                this.ActionsPaneItems.Add(actionCreateSnapShot);
            }

            //view associated with this node    
            FormViewDescription fvDesc = new FormViewDescription();
            fvDesc.DisplayName = svr.ServerName; 
            fvDesc.ViewType = typeof(SnapShotView);
            fvDesc.ControlType = typeof(SnapShotCtrl);
            this.ViewDescriptions.Add(fvDesc);
            this.ViewDescriptions.DefaultIndex = 0;
            // Re-evaluates action enablement each time the actions pane activates.
            this.ActionsActivated += new EventHandler(SnapShotNode_ActionsActivated);
        }

        private void SnapShotNode_ActionsActivated(object sender, EventArgs e)
        {
            ManageActionItemState();
        }
        #endregion
    
        #region actions
                
        //Create Database Snapshot.........
        private void actionCreateSnapShot_Triggered(object sender, Microsoft.ManagementConsole.ActionEventArgs e)
        {
            // Create passes the server's HostName, while Refresh passes ServerName.
            SnapOperation snapOperation = new SnapOperation(SDOperationType.SnapCreate, SDOperationStatus.OperationStarted, parent.virtualDisk, SnapShotNodeType, server.HostName);
            SnapCreateDelegator snapCreateDelegator = new SnapCreateDelegator(server, snapOperation);
            snapCreateDelegator.Start();
        }
        #endregion
    
        #region Overrides
        protected override void OnExpand(AsyncStatus status)
        {
            try
            {
                base.OnExpand(status);                
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.Message);
            }
        }
        #endregion
    
        public delegate void RefreshDelegate();
        /// <summary>
        /// Marshals to the snap-in thread, then skips entirely if this node or its parent is busy,
        /// so overlapping enumerations are not started.
        /// </summary>
        public override void Refresh()//OnAction Refresh happend
        {
            try
            {
                if (SnapIn.InvokeRequired)
                {
                    SnapIn.Invoke(new RefreshDelegate(this.Refresh));//Reflect the changes on UI 
                    return;
                }
                if (IsBusy())
                    return;

                //decorate associated node status bar with custome message... and show it on TaskPad
                snapStatus.Title = "Status:";                
                snapStatus.Start(this);                
                snapStatus.ReportProgress(0, 0, "Enumerating Snapshots");
                SnapOperation snapOperation = new SnapOperation(SDOperationType.SnapRefresh, SDOperationStatus.OperationStarted, parent.virtualDisk, "", SnapShotNodeType, server.ServerName);
                SnapRefreshDelegator snapRefreshDelegator = new SnapRefreshDelegator(server, snapOperation);
                // Busy is set before Start so a refresh arriving meanwhile is ignored; a false
                // return from Start is treated as the operation not having begun, so the flag is
                // cleared again.
                SetBusy(true);
                if(!snapRefreshDelegator.Start())
                    SetBusy(false);
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.Message);
            }
        }
        //Called on pressing refresh button in toolbar..., Context sensitive refresh
        protected override void OnRefresh(AsyncStatus status)
        {
            try
            {
                base.OnRefresh(status);
                status.EnableManualCompletion();
                if (IsBusy())
                {
                    status.Complete("", true);
                    return;
                }
                status.Complete("Loading Snapshot List", true);
                Refresh();                
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }
        }
    }
}
