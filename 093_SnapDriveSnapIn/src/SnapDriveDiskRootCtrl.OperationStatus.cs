/*
 * Moves the disk root view through the life of disk, snapshot and space reclaimer operations.
 * SetOperationStatus handles each status change and CallbackMessage handles each progress message;
 * both can be entered from any thread, re-enter themselves on the UI thread through Invoke, and do
 * nothing once the control is disposed or the view is closed. Depending on operation type and
 * status they show or hide the operation status and space reclaim tabs, update or remove tree
 * nodes, and feed the embedded status control. The Actions pane and the disk popup menu are
 * rebuilt from the focused tree node and disabled while the scope node is busy. Start/stop
 * reclaimer state comes from the disk info flag and from operations found in the shared
 * SDOperationProgressHolder for this server's host name.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.ManagementConsole;
using SDManagedInterfaces;
using SDManagedResources;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace SnapDriveSnapIn
{
    public partial class SnapDriveDiskRootCtrl : UserControl, IFormViewControl
    {
        #region Private variables
        // The reset handlers of the snapshot rows marked failed; run once, then cleared.
        private ResetIconDelegate al;
        #endregion

        #region Public members
        /// <summary>
        /// Resets the view after a failed operation: runs the pending reset handlers, drops this
        /// host's failed progress from the shared holder, clears the status control, hides the
        /// status tab and finally calls DeleteDummyNode(true).
        /// </summary>
        public void CleanupFailedOperation(SDOperation currentoperation)
        {
            // Once disposed or closed, the controls can no longer be touched, so the method
            // returns before anything is reset, and the failed progress stays in the holder.
            if (IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("CleanupFailedOperation:: Control already disposed");
                return;
            }

            if (al != null)
            {
                // Calls every handler chained onto the delegate. Setting it to null right after
                // means a second cleanup runs nothing, and later failures start a fresh chain.
                al();
                al = null;
            }

            SDOperationProgressHolder.GetUniqueInstance().RemoveFailedOperationProgress(scopeNode.server.HostName);

            if (operationStatusControl != null)
            {
                operationStatusControl.Clear();
            }

            if (OperationStatusPage != null)
                OperationStatusPage.PageVisible = false;

            DeleteDummyNode(true);
        }

        /// <summary>
        /// Syncs the Actions pane with the busy state. Every Action among the pane items is enabled
        /// or disabled, and items of other kinds are skipped by the type check. If the focused node
        /// is a disk with a VDInfo tag, the disk action items and the popup menu are then rebuilt
        /// for that disk.
        /// </summary>
        public void ManageActionItemState()
        {
            if (IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("ManageActionItemState:: Control already disposed");
                return;
            }

            int i;
            Microsoft.ManagementConsole.Action action;
            for (i = 0; i < parentview.SelectionData.ActionsPaneItems.Count; i++)
            {
                if (parentview.SelectionData.ActionsPaneItems[i] is Microsoft.ManagementConsole.Action)
                {
                    action = (Microsoft.ManagementConsole.Action) parentview.SelectionData.ActionsPaneItems[i];
                    // While the scope node reports busy, every action is disabled; they come back
                    // only when this method runs again after the busy state ends.
                    action.Enabled = scopeNode.IsBusy() ? false : true;
                }
            }

            VDInfo info = null;
            TreeListNode node = DiskTreeList.FocusedNode;
            if (node != null)
            {
                // get a SD object associated with node
                if (node is DiskTreeNode)
                {
                    info = (VDInfo) node.Tag;
                    // The text shown in the VirtualDiskName column is passed along as the disk's
                    // name for the action items.
                    TreeListColumn column = DiskTreeList.Columns["VirtualDiskName"];
                    if (info != null)
                    {
                        AddDiskActionItems(node.GetDisplayText(column), info);

                        SetDiskMenuItems(info);
                    }
                }
            }
        }

        public void ManageFocusedActionItemState()
        {
        }

        /// <summary>
        /// Applies a finished rename to snapOperationNode. It writes the new name into the name
        /// column, refocuses the node, copies the name into the node's SnapSVCStat3 tag, redraws
        /// the snapshot details, and rebuilds the snapshot action items using the snapshot type
        /// from the parent node's SnapData.
        /// </summary>
        private void OnRenameSnapshotDone(SnapOperation operation)
        {
            if (snapOperationNode != null)
            {
                TreeListColumn column = DiskTreeList.Columns["VirtualDiskName"];
                snapOperationNode.SetValue(column, operation.SnapNewName);

                DiskTreeList.FocusedNode = snapOperationNode;
                DiskTreeList.FocusedColumn = DiskTreeList.Columns[0];
                DiskTreeList.SetFocusedNode(snapOperationNode);

                SnapSVCStat3 snap = (SnapSVCStat3) snapOperationNode.Tag;
                if (snap != null)
                {
                    // The tag must carry the new name as well as the cell, because CallbackMessage
                    // matches operations to the focused snapshot by snapName and FindSnapListNode
                    // matches by display text.
                    snap.snapName = operation.SnapNewName;

                    SetSnapShotDetails(snap);
                }

                SnapData snapdata = null;
                TreeListNode SnapDataNode = snapOperationNode.ParentNode;
                if (SnapDataNode != null)
                {
                    snapdata = (SnapData)SnapDataNode.Tag;
                }

                AddSnapShotListActionItems(snapOperationNode.GetDisplayText(column), (SnapSVCStat3) snapOperationNode.Tag, snapdata.snapType);
            }

            return;
        }

        /// <summary>
        /// Main status handler. After SetOperationIcon, it branches on OperationStatus (started,
        /// done, failed, aborted) and then on operation type. Within each status the first matching
        /// type test wins, so the create, connect and space reclaim cases are checked ahead of the
        /// general DiskOperation case.
        /// </summary>
        public void SetOperationStatus(SDOperation operation)
        {
            if (InvokeRequired)
            {
                // call sync it not already in the right thread
                Invoke(new SetOperationStatusDelegate(SetOperationStatus), new object[] {operation});
                return;
            }

            if (IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("SetOperationStatus:: Control already disposed");
                return;
            }

            string sLog = string.Format("SetOperationStatus called thread id = {0}, this.IsDisposed  = {1}, this.scopeNode.bViewClosed = {2}, DiskRootMode = {3}",
                                         Thread.CurrentThread.ManagedThreadId, IsDisposed, scopeNode.bViewClosed, DiskRootMode);
            LogUtility.WriteLog(sLog);

            // The icon is updated for every status and type, including those no branch below
            // handles.
            SetOperationIcon(operation);

            if (operation.OperationStatus == SDOperationStatus.OperationStarted)
            {
                // For a disk being created, only the operation status tab stays visible and is
                // selected, while the details, snapshot and reclaim tabs are hidden. The status
                // tree starts with no progress object and a node kind chosen by bDiskRootMode. The
                // early return skips the generic branches.
                if (operation is DiskCreateOperation)
                {
                    OperationStatusPage.PageVisible = true;
                    DiskRootTabControl.SelectedTabPage = OperationStatusPage;
                    DiskDetailsTabPage.PageVisible = false;
                    SnapshotTabPage.PageVisible = false;
                    SpaceReclaimStatusPage.PageVisible = false;
                    operationStatusControl.InitializeTreeView(operation, null, bDiskRootMode ? "DiskRootNode" : "DiskNode");
                    return;
                }

                // A connect starts the same way as a create: only the status tab is shown, and the
                // status tree is initialized for the current mode.
                if (operation is DiskConnectOperation)
                {
                    OperationStatusPage.PageVisible = true;
                    DiskRootTabControl.SelectedTabPage = OperationStatusPage;
                    DiskDetailsTabPage.PageVisible = false; 
                    SnapshotTabPage.PageVisible = false; 
                    SpaceReclaimStatusPage.PageVisible = false;
                    operationStatusControl.InitializeTreeView(operation, null, bDiskRootMode ? "DiskRootNode" : "DiskNode");
                    return;
                }

                // SDOperationType.SpaceReclaimer
                if (operation is SpaceReclaimOperation)
                {
                    SpaceReclaimOperation soper = (SpaceReclaimOperation)operation;
                    // The disk is marked as reclaiming in every case. The tab change, message and
                    // action item update happen only when the selected disk has the same serial
                    // number. For example, reclaiming disk "A" while "B" is selected changes only
                    // A's stored state.
                    SetSpaceReclaimerState(soper.VirtualDiskInfo, true);
                    VDInfo selectedvdinfo = GetSelectedDiskNode();
                    if (selectedvdinfo != null && selectedvdinfo.szDiskSerialNum == soper.VirtualDiskInfo.szDiskSerialNum)
                    {
                        string msg = SDResourceAccessor.GetString(MessageConstants.IDS_SPACERECLAIMER_PROGRESS);
                        labelProgressMessage.Text = msg;
                        SpaceReclaimStatusPage.PageVisible = true;
                        DiskRootTabControl.SelectedTabPage = SpaceReclaimStatusPage;
                        SetSpaceReclaimationActionItem(selectedvdinfo);
                    }
                }
                else if (operation is DiskOperation)
                {
                    DiskOperation disk = (DiskOperation)operation;

                    // A refresh covers the whole disk list rather than one disk, so it skips the
                    // per-disk update and tab switch and goes to RefreshStart in the switch below.
                    if (disk.OperationType != SDOperationType.DiskRefresh)
                    {
                        // update the disk node data
                        UpdateDiskInfo(disk.VirtualDiskInfo);

                        VDInfo selectedvdinfo = GetSelectedDiskNode();
                        if (selectedvdinfo != null && selectedvdinfo.szDiskSerialNum == disk.VirtualDiskInfo.szDiskSerialNum)
                        {
                            OperationStatusPage.PageVisible = true;
                            DiskRootTabControl.SelectedTabPage = OperationStatusPage;

                            SpaceReclaimStatusPage.PageVisible = false;
                        }
                    }

                    // Disconnect, delete, SnapMirror update, path management and expand all start
                    // the status tree the same way. Any other type not listed, such as
                    // ChangeDriveLetterPath, gets no status tree at start.
                    switch (disk.OperationType)
                    {
                        case SDOperationType.DiskDisconnect:
                            operationStatusControl.InitializeTreeView(operation, null, bDiskRootMode ? "DiskRootNode" : "DiskNode");
                            break;

                        case SDOperationType.DiskDelete:
                            operationStatusControl.InitializeTreeView(operation, null, bDiskRootMode ? "DiskRootNode" : "DiskNode");
                            break;

                        case SDOperationType.SnapMirrorUpdate:
                            operationStatusControl.InitializeTreeView(operation, null, bDiskRootMode ? "DiskRootNode" : "DiskNode");
                            break;

                        case SDOperationType.PathManagement:
                            operationStatusControl.InitializeTreeView(operation, null, bDiskRootMode ? "DiskRootNode" : "DiskNode");
                            break;

                        case SDOperationType.DiskExpand:
                            operationStatusControl.InitializeTreeView(operation, null, bDiskRootMode ? "DiskRootNode" : "DiskNode");
                            break;

                        case SDOperationType.DiskRefresh:
                            RefreshStart();
                            break;
                    }
                }
                else if (operation is SnapOperation)
                {
                    switch (operation.OperationType)
                    {
                        case SDOperationType.SnapRestore:
                        case SDOperationType.SnapCreate:
                            // The status tree is initialized even when the snapshot list node
                            // isn't found or isn't focused. Those checks only decide whether the
                            // status tab is shown.
                            operationStatusControl.InitializeTreeView(operation, null, bDiskRootMode ? "DiskRootNode" : "DiskNode");

                            TreeListNode snapListNode = FindSnapListNode((SnapOperation)operation);
                            if (snapListNode != null)
                            {
                                SpaceReclaimStatusPage.PageVisible = false;
                                if (snapListNode.Focused)
                                {
                                    OperationStatusPage.PageVisible = true;
                                    DiskRootTabControl.SelectedTabPage = OperationStatusPage;
                                }
                            }
                            break;

                        case SDOperationType.SnapRefresh:
                            // For a snapshot refresh only the lookup runs, and its result is
                            // discarded.
                            FindSnapListNode((SnapOperation)operation);
                            break;

                    }
                }
            }
            else if (operation.OperationStatus == SDOperationStatus.OperationDone)
            {
                // A finished create or connect hides both monitoring tabs, repaints the tab
                // control so the hidden pages disappear at once, and then updates the disk node
                // from the operation's disk info.
                if (operation is DiskCreateOperation)
                {
                    DiskCreateOperation disk = (DiskCreateOperation)operation;

                    // Hide the tab used by the client to monitor operations
                    SpaceReclaimStatusPage.PageVisible = false;
                    OperationStatusPage.PageVisible = false;
                    DiskRootTabControl.Refresh();

                    // update the disk node data
                    UpdateDiskInfo(disk.VirtualDiskInfo);
                }
                else if (operation is DiskConnectOperation)
                {
                    DiskConnectOperation disk = (DiskConnectOperation)operation;

                    // Hide the tab used by the client to monitor operations
                    SpaceReclaimStatusPage.PageVisible = false;
                    OperationStatusPage.PageVisible = false;
                    DiskRootTabControl.Refresh();

                    // update the disk node data
                    UpdateDiskInfo(disk.VirtualDiskInfo);
                }
                else if (operation is SpaceReclaimOperation)
                {
                    // hide the tab used by the client to monitor operations
                    SpaceReclaimOperation soper = (SpaceReclaimOperation) operation;
                    // The reclaiming mark is cleared for the disk in every case. The progress bar
                    // is reset to zero and the tab hidden only when that disk is the one selected.
                    SetSpaceReclaimerState(soper.VirtualDiskInfo, false);
                    VDInfo selectedvdinfo = GetSelectedDiskNode();
                    if (selectedvdinfo != null && selectedvdinfo.szDiskSerialNum == soper.VirtualDiskInfo.szDiskSerialNum)
                    {
                        progressBarControl.EditValue = 0;
                        progressBarControl.Refresh();
                        SpaceReclaimStatusPage.PageVisible = false; 
                        SetSpaceReclaimationActionItem(selectedvdinfo);
                    }
                }
                else if (operation is DiskOperation)
                {
                    DiskOperation disk = (DiskOperation)operation;
                    
                    // Refresh is excluded here, as in the started branch, so a finished refresh
                    // leaves the tabs as they are.
                    if (disk.OperationType != SDOperationType.DiskRefresh)
                    {
                        // Hide the tab used by the client to monitor operations
                        OperationStatusPage.PageVisible = false;
                        SpaceReclaimStatusPage.PageVisible = false; ;
                        DiskRootTabControl.Refresh();
                    }

                    switch (disk.OperationType)
                    {
                        case SDOperationType.DiskDisconnect:
                            // Disconnect and delete take the disk's node out of the tree, using
                            // the operation's vdInfo.
                            DeleteDiskTreeDiskNode(disk.vdInfo);
                            break;

                        case SDOperationType.DiskDelete:
                            DeleteDiskTreeDiskNode(disk.vdInfo);
                            break;

                        case SDOperationType.DiskExpand:
                            UpdateDiskInfo(disk.vdInfo);
                            break;

                        case SDOperationType.SnapMirrorUpdate:
                            // no updates required 
                            break;

                        case SDOperationType.PathManagement:
                            // no updates required for change file paths/add file paths since 
                            // there is no corresponding UI for these operations
                            break;

                        case SDOperationType.DiskRefresh:
                            // A finished refresh repopulates the tree from the server's LUN list
                            // only in disk root mode. RefreshEnd runs before PopulateControls.
                            if (DiskRootMode)
                            {
                                RefreshEnd();
                                PopulateControls(scopeNode.server.Lunlist);
                            }
                            break;
                        // ChangeDriveLetterPath is handled only on completion, where the volume
                        // mount points are reapplied from the operation.
                        case SDOperationType.ChangeDriveLetterPath:
                            // refresh.
                            SetVolumeMountPoints(disk);
                            break;
                    }
                }
                else if (operation is SnapOperation)
                {
                    switch (operation.OperationType)
                    {
                        case SDOperationType.SnapRestore:
                        case SDOperationType.SnapCreate:
                            // When the snapshot list node is found, both monitoring tabs are
                            // hidden and the snapshot tab is selected, so the user sees the
                            // updated list. If no node is found, the tabs are left unchanged.
                            TreeListNode snapListNode = FindSnapListNode((SnapOperation)operation);
                            if (snapListNode != null)
                            {
                                SpaceReclaimStatusPage.PageVisible = false;
                                OperationStatusPage.PageVisible = false;
                                DiskRootTabControl.Refresh();
                                DiskRootTabControl.SelectedTabPage = SnapshotTabPage;
                            }
                            break;

                        case SDOperationType.SnapRefresh:
                            FindSnapListNode((SnapOperation)operation);
                            break;

                        case SDOperationType.SnapDelete:
                            // The node is removed through its parent's collection. A node with no
                            // parent is left in place.
                            if (snapOperationNode != null && snapOperationNode.ParentNode != null)
                            {
                                snapOperationNode.ParentNode.Nodes.Remove(snapOperationNode);
                            }
                            break;

                        case SDOperationType.SnapRename:
                            SnapOperation sop = (SnapOperation)operation;
                            OnRenameSnapshotDone(sop);
                            break;
                    }
                }
                // The status control is cleared after every completed operation, whatever its
                // type. SnapMirror and path management also pass through here, even though their
                // switch cases do nothing.
                operationStatusControl.Clear();
            }
            else if (operation.OperationStatus == SDOperationStatus.OperationFailed)
            {
                // SDOperationType.SpaceReclaimer
                if (operation is SpaceReclaimOperation)
                {
                    SpaceReclaimOperation soper = (SpaceReclaimOperation) operation;
                    VDInfo selectedvdinfo = GetSelectedDiskNode();
                    // The reclaiming mark is cleared in every case. For the selected disk the tab
                    // is hidden, the bar reset to zero and the action item switched back. Unlike
                    // the done path, no Refresh call is made here.
                    SetSpaceReclaimerState(soper.VirtualDiskInfo, false);
                    if (selectedvdinfo != null && selectedvdinfo.szDiskSerialNum == soper.VirtualDiskInfo.szDiskSerialNum)
                    {
                        SpaceReclaimStatusPage.PageVisible = false;
                        progressBarControl.EditValue = 0;
                        SetSpaceReclaimationActionItem(selectedvdinfo);
                    }
                }
                else
                {
                    // A failed create or connect keeps the status tab visible and selected, and
                    // the status control isn't cleared, so its messages stay on screen. In this
                    // class, CleanupFailedOperation is what later clears the control and hides the
                    // tab.
                    if (operation is DiskCreateOperation) 
                    {
                        DiskOperation disk = (DiskOperation)operation;

                        // Make refresh node visible on error
                        OperationStatusPage.PageVisible = true;
                        DiskRootTabControl.SelectedTabPage = OperationStatusPage;
                    }
                    else if (operation is DiskConnectOperation)
                    {
                        DiskOperation disk = (DiskOperation)operation;

                        // Make refresh node visible on error
                        OperationStatusPage.PageVisible = true;
                        DiskRootTabControl.SelectedTabPage = OperationStatusPage;
                    }
                    else if (operation is DiskOperation)
                    {
                        DiskOperation disk = (DiskOperation)operation;

                        // update the disk node data
                        if (disk.OperationType != SDOperationType.DiskRefresh)
                        {
                            UpdateDiskInfo(disk.VirtualDiskInfo);

                            VDInfo selectedvdinfo = GetSelectedDiskNode();
                            if (selectedvdinfo != null && selectedvdinfo.szDiskSerialNum == disk.VirtualDiskInfo.szDiskSerialNum)
                            {
                                // Leave the refresh node visible on error
                                OperationStatusPage.PageVisible = true;
                                DiskRootTabControl.SelectedTabPage = OperationStatusPage;
                            }
                        }

                        // A failed refresh ends the refresh state and empties the whole tree
                        // rather than leaving a partial list.
                        if (disk.OperationType == SDOperationType.DiskRefresh)
                        {
                            RefreshEnd();
                            DiskTreeList.Nodes.Clear();
                        }
                    }
                    else if (operation is SnapOperation)
                    {
                        switch (operation.OperationType)
                        {
                            case SDOperationType.SnapRestore:
                            case SDOperationType.SnapCreate:
                                TreeListNode snapListNode = FindSnapListNode((SnapOperation)operation);
                                if (snapListNode != null)
                                {
                                    SpaceReclaimStatusPage.PageVisible = false;
                                    // On failure the status tab is shown only while the snapshot
                                    // list node is focused. Unlike at start, the selected tab
                                    // isn't changed; the tab control is only repainted.
                                    if (snapListNode.Focused)
                                    {
                                        OperationStatusPage.PageVisible = true;
                                        DiskRootTabControl.Refresh();
                                    }
                                }
                                break;

                            case SDOperationType.SnapRefresh:
                                FindSnapListNode((SnapOperation)operation);
                                break;
                        }
                    }
                }
            }
            else if (operation.OperationStatus == SDOperationStatus.OperationAborted)
            {
                // SDOperationType.SpaceReclaimer
                if (operation is SpaceReclaimOperation)
                {
                    SpaceReclaimOperation soper = (SpaceReclaimOperation)operation;
                    VDInfo selectedvdinfo = GetSelectedDiskNode();
                    if (selectedvdinfo != null && selectedvdinfo.szDiskSerialNum == soper.VirtualDiskInfo.szDiskSerialNum)
                    {
                        string msg = SDResourceAccessor.GetString(MessageConstants.IDS_SPACERECLAIMER_PROGRESS);
                        labelProgressMessage.Text = msg;
                        SpaceReclaimStatusPage.PageVisible = true;
                        SetSpaceReclaimationActionItem(selectedvdinfo);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the disk popup menu from scratch. Existing bar items and links are cleared
        /// first so repeated calls don't pile up items. The items are then added in a fixed order,
        /// and all but the reclaimer item are disabled while the scope node is busy.
        /// </summary>
        private void SetDiskMenuItems(VDInfo info)
        {
            bool isItemEnabled = scopeNode.IsBusy() ? false : true;

            DiskBarManager.Items.Clear();

            DiskPopUpMenu.ClearLinks();

            // Each item carries a distinct Id and image index. Create Snapshot is 8, the disk
            // commands are 0 to 6, and the reclaimer is 7.
            BarButtonItem barButtonItemPort = new BarButtonItem();
            barButtonItemPort.Caption = "Create Snapshot...";
            barButtonItemPort.ImageIndex = 53;
            barButtonItemPort.Id = 8;
            barButtonItemPort.Enabled = isItemEnabled;
            DiskPopUpMenu.AddItem(barButtonItemPort);

            BarButtonItem barButtonItemComputer = new BarButtonItem();
            barButtonItemComputer.Caption = "Expand Disk...";
            barButtonItemComputer.ImageIndex = 44;
            barButtonItemComputer.Id = 0;
            barButtonItemComputer.Enabled = isItemEnabled;
            DiskPopUpMenu.AddItem(barButtonItemComputer);

            BarButtonItem barButtonItemBackup = new BarButtonItem();
            barButtonItemBackup.Caption = "Delete Disk...";
            barButtonItemBackup.ImageIndex = 45;
            barButtonItemBackup.Id = 1;
            barButtonItemBackup.Enabled = isItemEnabled;
            DiskPopUpMenu.AddItem(barButtonItemBackup);

            BarButtonItem barButtonItemPower = new BarButtonItem();
            barButtonItemPower.Caption = "Disconnect Disk...";
            barButtonItemPower.ImageIndex = 46;
            barButtonItemPower.Id = 2;
            barButtonItemPower.Enabled = isItemEnabled;
            DiskPopUpMenu.AddItem(barButtonItemPower);

            BarButtonItem barButtonItemForceDisconnect = new BarButtonItem();
            barButtonItemForceDisconnect.Caption = "Force Disconnect Disk...";
            barButtonItemForceDisconnect.ImageIndex = 47;
            barButtonItemForceDisconnect.Id = 3;
            barButtonItemForceDisconnect.Enabled = isItemEnabled;
            DiskPopUpMenu.AddItem(barButtonItemForceDisconnect);

            BarButtonItem barButtonItemSnapMirrorUpdate = new BarButtonItem();
            barButtonItemSnapMirrorUpdate.Caption = "Update SnapMirror";
            barButtonItemSnapMirrorUpdate.ImageIndex = 48;
            barButtonItemSnapMirrorUpdate.Id = 4;
            barButtonItemSnapMirrorUpdate.Enabled = isItemEnabled;
            DiskPopUpMenu.AddItem(barButtonItemSnapMirrorUpdate);

            BarButtonItem barButtonItemPathManagement = new BarButtonItem();
            barButtonItemPathManagement.Caption = "Change Drive Letter and Paths...";
            barButtonItemPathManagement.ImageIndex = 49;
            barButtonItemPathManagement.Id = 5;
            barButtonItemPathManagement.Enabled = isItemEnabled;
            DiskPopUpMenu.AddItem(barButtonItemPathManagement);

            BarButtonItem barButtonItemAddRemoveInitiator = new BarButtonItem();
            barButtonItemAddRemoveInitiator.Caption = "Add/Remove Initiator...";
            barButtonItemAddRemoveInitiator.ImageIndex = 50;
            barButtonItemAddRemoveInitiator.Id = 6;
            barButtonItemAddRemoveInitiator.Enabled = isItemEnabled;
            DiskPopUpMenu.AddItem(barButtonItemAddRemoveInitiator);

            // Only one of the start and stop reclaimer items exists at a time, chosen by
            // bHolePunchProgress. Both use Id 7. Neither is given the busy-based Enabled value.
            if (!info.bHolePunchProgress)
            {
                BarButtonItem barButtonItemStartSpaceReclaimer = new BarButtonItem();
                barButtonItemStartSpaceReclaimer.Caption = "Start Space Reclaimer...";
                barButtonItemStartSpaceReclaimer.ImageIndex = 51;
                barButtonItemStartSpaceReclaimer.Id = 7;
                DiskPopUpMenu.AddItem(barButtonItemStartSpaceReclaimer);
            }
            else
            {
                BarButtonItem barButtonItemStopSpaceReclaimer = new BarButtonItem();
                barButtonItemStopSpaceReclaimer.Caption = "Stop Space Reclaimer...";
                barButtonItemStopSpaceReclaimer.ImageIndex = 52;
                barButtonItemStopSpaceReclaimer.Id = 7;
                DiskPopUpMenu.AddItem(barButtonItemStopSpaceReclaimer);
            }
        }

        /// <summary>
        /// Adds one reclaimer action to the Actions pane. Start uses image 90 and is added when no
        /// reclaim is in progress on the disk. Otherwise Stop uses image 91, and its enabled state
        /// depends on the operation the shared holder finds for this host and disk.
        /// </summary>
        private void CreateSpaceReclaimationActionItems(VDInfo info)
        {
            Microsoft.ManagementConsole.Action actionStartSpaceReclaimer;
            if (!info.bHolePunchProgress)
            {
                actionStartSpaceReclaimer = new Microsoft.ManagementConsole.Action("Start Space Reclaimer...", "Start Space Reclaimer...", 90, "Start Space Reclaimer...");
                actionStartSpaceReclaimer.ImageIndex = 90;
                parentview.SelectionData.ActionsPaneItems.Add(actionStartSpaceReclaimer);
            }
            else
            {
                // get access to the opers
                SDOperationProgress opProgress = null;
                DiskOperation oper = SDOperationProgressHolder.GetUniqueInstance().FindDiskOperation(scopeNode.server.HostName, info, out opProgress);

                SpaceReclaimOperation oper2 = null;
                bool bDisabled = false;
                // Stop is disabled only if the found operation is a SpaceReclaimOperation whose
                // bAborted flag is set. If no operation is found or it has another type, Stop
                // stays enabled.
                if (oper is SpaceReclaimOperation)
                {
                    oper2 = (SpaceReclaimOperation)oper;
                    if (oper2.bAborted)
                        bDisabled = true;
                }

                actionStartSpaceReclaimer = new Microsoft.ManagementConsole.Action("Stop Space Reclaimer...", "Stop Space Reclaimer...", 91, "Stop Space Reclaimer...");
                actionStartSpaceReclaimer.ImageIndex = 91;
                actionStartSpaceReclaimer.Enabled = bDisabled ? false : true;
                parentview.SelectionData.ActionsPaneItems.Add(actionStartSpaceReclaimer);
            }
        }

        /// <summary>
        /// Updates the existing reclaimer action in place instead of adding one. It renames the
        /// first Action whose display name contains "Space Reclaimer", so an action named by
        /// CreateSpaceReclaimationActionItems must already be in the pane. If none is found,
        /// nothing changes.
        /// </summary>
        private void SetSpaceReclaimationActionItem(VDInfo info)
        {
            int imageindex = 53;
            string name= "Start Space Reclaimer...";
            bool isdisabled = false;

            // change existing Actions items
            if (info.bHolePunchProgress)
            {
                // get access to the opers
                SDOperationProgress opProgress = null;
                DiskOperation oper = SDOperationProgressHolder.GetUniqueInstance().FindDiskOperation(scopeNode.server.HostName, info, out opProgress);

                SpaceReclaimOperation oper2 = null;
                // Here the abort test uses the operation's status rather than bAborted. For
                // example, with a reclaim in progress and its status OperationAborted, the action
                // becomes "Stop Space Reclaimer..." and is disabled.
                if (oper is SpaceReclaimOperation)
                {
                    oper2 = (SpaceReclaimOperation)oper;
                    if (oper2.OperationStatus == SDOperationStatus.OperationAborted)
                        isdisabled = true;
                }

                name = "Stop Space Reclaimer...";

                imageindex = 53;
            }

            // The break after the first match means only one reclaimer action is updated even if
            // several names contain the phrase.
            foreach (object item in parentview.SelectionData.ActionsPaneItems)
            {
                Microsoft.ManagementConsole.Action action = item as Microsoft.ManagementConsole.Action;
                if (action != null && action.DisplayName.Contains("Space Reclaimer"))
                {
                    action.DisplayName = name;
                    action.Tag = name;
                    action.Description = name;
                    action.ImageIndex = imageindex;
                    action.Enabled = isdisabled ? false : true;
                    break;
                }
            }
        }

        /// <summary>
        /// Looks up the shared progress record for whatever is focused in the tree. A snapshot node
        /// is looked up by its SnapSVCStat3 tag, and a disk node by the selected disk's VDInfo.
        /// With no focus or another node kind, it returns null. Otherwise it returns whatever the
        /// holder writes to the out parameter.
        /// </summary>
        private SDOperationProgress FindFocusedOperationProgress()
        {
            SDOperationProgress prog = null;

            // get the selected node
            TreeListNode node = DiskTreeList.FocusedNode;
            if (node != null)
            {
                // get a SD object associated with node
                if (node is SnapTreeListNode)
                {
                    SnapSVCStat3 snap = (SnapSVCStat3)node.Tag;
                    SDOperationProgressHolder.GetUniqueInstance().FindSnapOperation(scopeNode.server.HostName, snap, out prog);
                }
                else if (node is DiskTreeNode)
                {
                    VDInfo info = GetSelectedDiskNode();
                    SDOperationProgressHolder.GetUniqueInstance().FindDiskOperation(scopeNode.server.HostName, info, out prog);
                }
            }

            return prog;
        }

        /// <summary>
        /// Handles each progress message from a running operation on the UI thread. The message is
        /// offered to the status control first, and if the control returns false, the status tree
        /// is initialized for the operation instead. The type branches then decide whether the
        /// status or reclaim tab is shown for the current selection.
        /// </summary>
        public void CallbackMessage(SDOperation operation, string sMachineName, string sMessage)
        {
            if (InvokeRequired)
            {
                // call sync it not already in the right thread
                Invoke(new CallbackMessageDelegate(CallbackMessage), new object[] {operation, sMachineName, sMessage});
                return;
            }

            if (IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("CallbackMessage:: Control already disposed");
                return;
            }

            if (operation is DiskCreateOperation)
            {
                DiskOperation disk = (DiskOperation)operation;

                VDInfo selectedvdinfo = GetSelectedDiskNode();
           
                // For create and connect, the status tab is visible only while the selected disk
                // is not yet initialized. It is hidden for an initialized disk, and left unchanged
                // when no disk is selected.
                if (selectedvdinfo != null && !selectedvdinfo.bInitialized)
                OperationStatusPage.PageVisible = true;
                else if (selectedvdinfo != null)
                    OperationStatusPage.PageVisible = false;

                if (!operationStatusControl.CallbackMessage(operation, sMachineName, sMessage))
                {
                    // Create and connect start the tree with no progress object. The general disk
                    // and snapshot branches below pass the focused node's progress instead.
                    operationStatusControl.InitializeTreeView(operation, null, bDiskRootMode ? "DiskRootNode" : "DiskNode");
                }
            }
            else if (operation is DiskConnectOperation)
            {
                VDInfo selectedvdinfo = GetSelectedDiskNode();
                if (selectedvdinfo != null && !selectedvdinfo.bInitialized)
                    OperationStatusPage.PageVisible = true;
                else if (selectedvdinfo != null)
                    OperationStatusPage.PageVisible = false;

                if (!operationStatusControl.CallbackMessage(operation, sMachineName, sMessage))
                {
                    operationStatusControl.InitializeTreeView(operation, null, bDiskRootMode ? "DiskRootNode" : "DiskNode");
                }
            }
            else if (operation is SpaceReclaimOperation)
            {
                // The bar is updated only for SpaceReclaimer messages with OperationProgress
                // status on the selected disk. With Maximum set to 100, dwProgress is shown as a
                // percentage; a value of 40 fills the bar to 40%.
                if (operation.OperationType == SDOperationType.SpaceReclaimer)
                {
                    SpaceReclaimOperation soper = (SpaceReclaimOperation)operation;
                    VDInfo selectedvdinfo = GetSelectedDiskNode();
                    if (selectedvdinfo != null && selectedvdinfo.szDiskSerialNum == soper.VirtualDiskInfo.szDiskSerialNum)
                    {
                        if (soper.OperationStatus == SDOperationStatus.OperationProgress)
                        {
                            string msg = SDResourceAccessor.GetString(MessageConstants.IDS_SPACERECLAIMER_PROGRESS);
                            labelProgressMessage.Text = msg;
                            SpaceReclaimStatusPage.PageVisible = true;
                            DiskRootTabControl.SelectedTabPage = SpaceReclaimStatusPage;
                            SetSpaceReclaimationActionItem(selectedvdinfo);
                            progressBarControl.Properties.Maximum = 100;
                            progressBarControl.EditValue = soper.dwProgress;
                        }
                    }
                }
            }
            else if (operation is DiskOperation)
            {
                DiskOperation disk = (DiskOperation)operation;

                VDInfo selectedvdinfo = GetSelectedDiskNode();

                if (!operationStatusControl.CallbackMessage(operation, sMachineName, sMessage))
                {
                    operationStatusControl.InitializeTreeView(operation, FindFocusedOperationProgress(), bDiskRootMode ? "DiskRootNode" : "DiskNode");
                }

                // The status control receives the message whatever is selected. The status tab is
                // brought forward only when the message's disk matches the selected disk's serial
                // number.
                if (selectedvdinfo != null && selectedvdinfo.szDiskSerialNum == disk.VirtualDiskInfo.szDiskSerialNum)
                {
                    OperationStatusPage.PageVisible = true;
                    DiskRootTabControl.SelectedTabPage = OperationStatusPage;
                }
            }
            else if (operation is SnapOperation)
            {
                SnapOperation snapoper = (SnapOperation)operation;

                SnapSVCStat3 selectedsnap = null;

                TreeListNode node = DiskTreeList.FocusedNode;

                if (!operationStatusControl.CallbackMessage(operation, sMachineName, sMessage))
                {
                    operationStatusControl.InitializeTreeView(operation, FindFocusedOperationProgress(), bDiskRootMode ? "DiskRootNode" : "DiskNode");
                }

                if (node != null)
                {
                    // check if we are dealing with a snapshot
                    if (node is SnapTreeListNode)
                    {
                        selectedsnap = (SnapSVCStat3)node.Tag;

                        // A snapshot node without a tag is the node FindSnapListNode matches for a
                        // snapshot being created. With such a node focused, every snapshot message
                        // brings up the status tab, and the name check is skipped.
                        if (selectedsnap == null)
                        {
                            SpaceReclaimStatusPage.PageVisible = false;
                            OperationStatusPage.PageVisible = true;
                            DiskRootTabControl.SelectedTabPage = OperationStatusPage;
                            return;
                        }

                        // Otherwise the tab is shown only when the message is for the focused
                        // snapshot, matched by name. For example, a message for "snap2" while
                        // "snap1" is focused changes no tabs.
                        if (snapoper.SnapName == selectedsnap.snapName)
                        {
                            SpaceReclaimStatusPage.PageVisible = false;
                            OperationStatusPage.PageVisible = true;
                            DiskRootTabControl.SelectedTabPage = OperationStatusPage;
                        }
                    }
                }

            }
        }
        #endregion

        #region Private members
        /// <summary>
        /// Searches only the direct children of nodeSnapParent and returns the first match, or null
        /// if there is none or there are no children. For SnapCreate it skips every child that has
        /// a tag and returns the first child without one; that case never reaches the name
        /// comparison. For other types it compares the VirtualDiskName display text with SnapName.
        /// For example, with children "s1" and "s2", a restore of "s2" returns the second child.
        /// </summary>
        private TreeListNode FindSnapListNode(TreeListNode nodeSnapParent, SnapOperation oper)
        {
            TreeListNode foundNode = null;

            foreach (TreeListNode node in nodeSnapParent.Nodes)
            {
                TreeListColumn column = DiskTreeList.Columns["VirtualDiskName"];
                string displayName = node.GetDisplayText(column);

                if (oper.OperationType == SDOperationType.SnapCreate)
                {
                    var snap = (SnapSVCStat3) node.Tag;
                    if (snap != null)
                    {
                        continue;
                    }
                    else
                    {
                        foundNode = node;
                        break;
                    }
                }
                
                if (displayName == oper.SnapName)
                {
                    foundNode = node;
                    break;
                }
            }

            return foundNode;
        }
        #endregion
    }
}
