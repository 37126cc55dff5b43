/*
 * MMC view for the disk root scope node and for a single disk node, hosting a
 * SnapDriveDiskRootCtrl. OnInitialize must run first, because it sets scopeNode and rootctrl,
 * which the other overrides use. It then subscribes the control's handlers to the scope node's
 * events and fills the control: from the server's cached LUN list if the view had been closed, by
 * asking the root node to refresh otherwise, or with the one disk of a disk node.
 * OnSelectionAction maps the action's Tag text to a delegator object built around the selected
 * disk and the server's host name, and starts it. OnShow and OnHide restore and save the control's
 * layout, and OnShutdown unsubscribes the handlers and saves the layout.
 */
using System ;
using System.Windows.Forms ;
using System.Collections.Generic ;
using System.ComponentModel ;
using Microsoft.ManagementConsole ;

using DevExpress.XtraEditors ;
using SDManagedInterfaces;

/* The root folder view */
namespace SnapDriveSnapIn
{
    //***************************************************************************
    // Main View for the Disk list   
    //***************************************************************************
    public class SnapDriveDiskRootView : SnapDriveGenericView
    {
        #region "Protected Members" 
        /// <summary>
        /// Set from base.ScopeNode in OnInitialize; it stays null if the scope node is not a
        /// SnapDriveGenericNode.
        /// </summary>
        protected SnapDriveGenericNode scopeNode = null;
        /// <summary>
        /// Hosted control, cast from base.Control in OnInitialize; OnSelectionAction and OnRefresh
        /// use it without a null check.
        /// </summary>
        protected SnapDriveDiskRootCtrl rootctrl = null;

        #endregion

        #region "Subscribe/Publish"

        public delegate void SubscribeControlDelegate(bool bSubscribe);

        /// <summary>
        /// When called off the snap-in's thread, re-invokes itself there through Invoke and
        /// returns, so the event wiring runs once, on that thread.
        /// </summary>
        public void SubscribeControl(bool bSubscribe)
        {
            try
            {
                if (this.SnapIn.InvokeRequired)
                {
                    this.SnapIn.Invoke(new SubscribeControlDelegate(this.SubscribeControl), new object[] { bSubscribe });
                    return;
                }

                // Calling this with true twice attaches every handler twice. Removal with new
                // delegate instances works because C# delegates compare equal when they share the
                // same target and method.
                if (bSubscribe)
                {
                    scopeNode.SetOpStatus += new SetOperationStatus(rootctrl.SetOperationStatus);
                    scopeNode.CallMessage += new CallbackMessage(rootctrl.CallbackMessage);
                    scopeNode.DeleteDummyNode += new DeleteDummyNodeDelegate(rootctrl.DeleteDummyNode);
                    scopeNode.InsertVirtualDisk += new InsertVirtualDiskDelegate(rootctrl.InsertVirtualDisk);
                    scopeNode.ManageActionItem += new ManageActionItemStateDelegate(rootctrl.ManageActionItemState);
                    scopeNode.CleanupFailedOp +=new CleanupFailedOpDelegate(rootctrl.CleanupFailedOperation);
                }
                else
                {
                    scopeNode.SetOpStatus -= new SetOperationStatus(rootctrl.SetOperationStatus);
                    scopeNode.CallMessage -= new CallbackMessage(rootctrl.CallbackMessage);
                    scopeNode.DeleteDummyNode -= new DeleteDummyNodeDelegate(rootctrl.DeleteDummyNode);
                    scopeNode.InsertVirtualDisk -= new InsertVirtualDiskDelegate(rootctrl.InsertVirtualDisk);
                    scopeNode.ManageActionItem -= new ManageActionItemStateDelegate(rootctrl.ManageActionItemState);
                    scopeNode.CleanupFailedOp -= new CleanupFailedOpDelegate(rootctrl.CleanupFailedOperation);
                }
            }
            catch (Exception Ex)
            {
                // Any failure, including a null scopeNode or rootctrl, is reported in a message
                // box instead of being thrown.
                System.Windows.Forms.MessageBox.Show(Ex.Message);
            }

        }

        public delegate void UnSubscribeControlDelegate();
        public void UnSubscribeControl()
        {
            try
            {
                if (this.SnapIn.InvokeRequired)
                {
                    this.SnapIn.Invoke(new UnSubscribeControlDelegate(this.UnSubscribeControl), null);
                    return;
                }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message);
            }

        }

        #endregion

        #region "Overriden Functions"

        //*************************************
        // On Selection function
        protected override void OnSelectionAction(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            base.OnSelectionAction(action, status);
            // Dispatches on the action's Tag, which must be a string or null; a null Tag falls
            // through to default. Each disk case builds an operation for the disk selected in the
            // control and the server's host name, then starts a delegator for it.
            switch ((string)action.Tag)
            {
                case "Create Snapshot...":
                    rootctrl.SnapshotCreateTriggered();
                    break;

                case "Update SnapMirror":
                    {
                        SnapMirrorUpdateDelegator del = new SnapMirrorUpdateDelegator(scopeNode.server, new DiskOperation(SDOperationType.SnapMirrorUpdate, rootctrl.GetSelectedDiskNode(), scopeNode.server.HostName));
                        del.Start();
                    }break;

                case "Disconnect Disk...":
                    {
                        // Normal disconnect: the final false is the only difference from the force
                        // case below.
                        DisconnectDelegator del = new DisconnectDelegator(scopeNode.server, new DiskOperation(SDOperationType.DiskDisconnect, rootctrl.GetSelectedDiskNode(), scopeNode.server.HostName), false);
                        del.Start();
                    }break;

                case "Force Disconnect Disk...":
                    {
                        // Same as the normal disconnect, except that true is passed as the last
                        // argument.
                        DisconnectDelegator del = new DisconnectDelegator(scopeNode.server, new DiskOperation(SDOperationType.DiskDisconnect, rootctrl.GetSelectedDiskNode(), scopeNode.server.HostName), true);
                        del.Start();
                    }break;

                case "Delete Disk...":
                    {
                        DiskDeleteDelegator del = new DiskDeleteDelegator(scopeNode.server, new DiskOperation(SDOperationType.DiskDelete, rootctrl.GetSelectedDiskNode(), scopeNode.server.HostName));
                        del.Start();
                    }break;

                case "Expand Disk...":
                    {
                        DiskExpandDelegator del = new DiskExpandDelegator(scopeNode.server, new DiskOperation(SDOperationType.DiskExpand, rootctrl.GetSelectedDiskNode(), scopeNode.server.HostName));
                        del.Start();
                    }break;
                    
                case "Change Drive Letter and Paths...":
                    {
                        ChangeDriveLetterDelegator del = new ChangeDriveLetterDelegator(scopeNode.server, new DiskOperation(SDOperationType.ChangeDriveLetterPath, rootctrl.GetSelectedDiskNode(), scopeNode.server.HostName));
                        // Both outcomes of Start end with a break, so its result does not change
                        // the flow.
                        if (del.Start())
                            break;
                    } break;
                    
                case "Add/Remove Initiator...":
                    AddRemoveInitiatorDelegate obj = new AddRemoveInitiatorDelegate(scopeNode.server, new PathManagementOperation(rootctrl.GetSelectedDiskNode(), scopeNode.server.HostName));
                    obj.Start();
                    break;
               
                case "Start Space Reclaimer...":
                    // Also checks the display name, compared case-insensitively. If the Tag
                    // matches but the display name differs, nothing is started.
                    if(String.Compare(action.DisplayName , "Start Space Reclaimer...", true) == 0)
                    {
                        SpaceReclaimerDelegator del = new SpaceReclaimerDelegator(scopeNode.server, new SpaceReclaimOperation(SDOperationStatus.OperationNotStarted, rootctrl.GetSelectedDiskNode(), scopeNode.server.HostName, 0, false));
                        del.Start();
                    }
                    break;
               case "Stop Space Reclaimer...":
                    if (String.Compare(action.DisplayName, "Stop Space Reclaimer...", true) == 0)
                    {
                        // Same as the start case, except that the last argument is true instead of
                        // false.
                        SpaceReclaimerDelegator del = new SpaceReclaimerDelegator(scopeNode.server, new SpaceReclaimOperation(SDOperationStatus.OperationNotStarted, rootctrl.GetSelectedDiskNode(), scopeNode.server.HostName, 0, true));
                        del.Start();
                    }
                    break;
               default:
                    break;
            }
        }

        protected override void OnRefresh(Microsoft.ManagementConsole.AsyncStatus status)
        {
            base.OnRefresh(status);
            // Runs after the base refresh and refreshes the node currently selected in the
            // control.
            rootctrl.RefreshSelectedNode();
        }

        //***************************
        // Overriden Component functions
        protected override void OnInitialize(AsyncStatus status)
        {
            // The bViewClosed flag is read before base initialization runs. It decides whether
            // cached data is reused.
            bool bRefresh = false;
            scopeNode = base.ScopeNode as SnapDriveGenericNode;
            if (scopeNode != null)
            {
                bRefresh = scopeNode.bViewClosed;
            }

            base.OnInitialize(status);

            try
            {
                // Throws InvalidCastException if the hosted control is of another type; the catch
                // below reports it.
                rootctrl = (SnapDriveDiskRootCtrl)base.Control;
                SubscribeControl(true);
                
                if (scopeNode is SnapDriveDiskRootNode)
                {
                    rootctrl.DiskRootMode = true;
                    // A view that had been closed is refilled from the server's existing Lunlist;
                    // a new view instead asks the scope node to refresh.
                    if (bRefresh)
                    {
                        rootctrl.RefreshEnd();
                        rootctrl.PopulateControls(scopeNode.server.Lunlist);
                    }
                    else
                    {
                        scopeNode.Refresh();
                    }
                }
                else if (scopeNode is SnapDriveDiskNode)
                {
                    rootctrl.DiskRootMode = false;
                    SnapDriveDiskNode diskNode = (SnapDriveDiskNode)scopeNode;

                    // The single disk is wrapped in a one-element list so the same
                    // PopulateControls path used for the root can display it.
                    List<VDInfo> vdBuffer = new List<VDInfo>();
                    vdBuffer.Add(diskNode.virtualDisk);
                    rootctrl.PopulateControls(vdBuffer);
                }
                
            }
            catch(Exception Ex)
            {
                XtraMessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Stays false until the first OnShow finishes, so the layout is restored only from the
        /// second showing on; OnShutdown resets it.
        /// </summary>
        bool bViewShownOnce = false;

        protected override void OnShow()
        {        
            base.OnShow();
            try
            {
                foreach (Microsoft.ManagementConsole.Action action in SelectionData.ActionsPaneItems)
                {
                    // Every actions-pane item is enabled exactly when the scope node is not busy.
                    // ManageActionItemState below runs afterwards and may then adjust individual
                    // items.
                    action.Enabled = !(scopeNode.IsBusy());
                }

                if (rootctrl != null && rootctrl.bInitialized)
                {
                    if (rootctrl.OPStatusControl != null)
                    {
                        rootctrl.OPStatusControl.Refresh();
                    }

                    if(bViewShownOnce)
                        rootctrl.RestoreControlLayOut();
                }

                if (scopeNode != null)
                {
                    scopeNode.ManageActionItemState();
                }
            }
            catch (Exception Ex)
            {
                XtraMessageBox.Show(Ex.Message);
            }

            // Set after the try block, so it becomes true even if showing raised an exception.
            bViewShownOnce = true;
        }

        protected override void OnHide()
        {
            base.OnHide();
            try
            {
                if (rootctrl != null && rootctrl.bInitialized)
                {                    
                    // The layout is saved only once the control reports it is initialized.
                    // OnShutdown, by contrast, saves whenever rootctrl is not null.
                    rootctrl.SaveControlLayOut();
                }
            }
            catch (Exception Ex)
            {
                XtraMessageBox.Show(Ex.Message);
            }
        }

        #endregion

        protected override void OnShutdown(Microsoft.ManagementConsole.SyncStatus status)
        {
            // UnSubscibe to the events
            SubscribeControl(false);
            if (rootctrl != null)
            {
                rootctrl.SaveControlLayOut();
            }

            base.OnShutdown(status);
            // Resets the flag, so the next initialization and showing of this view does not
            // restore a layout on its first show.
            bViewShownOnce = false;
        }
    }
}
