/*
 * Handles snapshot actions and display upkeep for a virtual-disk tree shown in an MMC form view.
 * For a focused tree node, the code walks up from a snapshot entry to its snapshot-type node
 * (tagged with SnapData) and then to its disk node (tagged with VDInfo). It builds a SnapOperation
 * from those tags and passes it to a delegator or command object, which it then starts. On
 * selection, action-pane entries and popup-menu buttons are rebuilt together and are disabled
 * while the scope node reports busy. Refresh start and end calls toggle a marquee progress bar and
 * the LUN count, and the shared bCreateSnap flag stops expansion from reloading the snapshot list
 * while a create is being prepared.
 */
using System;
using SDManagedInterfaces;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using Microsoft.ManagementConsole;
using DevExpress.XtraBars;


namespace SnapDriveSnapIn
{
    public partial class SnapDriveDiskRootCtrl : UserControl, IFormViewControl
    {
// Functions that are used in the implementation
public void SnapshotCreateTriggered()
{
    // Two focus cases are handled: a snapshot-type node, whose disk data sits on its parent, or a
    // disk node, whose snapshot type sits on its first child.
    TreeListNode node = DiskTreeList.FocusedNode;
    if (node != null && node is SnapTreeNode)
    {
        // With bCreateSnap set, DiskTreeList_BeforeExpand skips RefreshSnapShotList, so expanding
        // here only opens the node without reloading its snapshot list; the flag is cleared
        // straight afterwards.
        bCreateSnap = true;
        if (!node.Expanded)
            node.Expanded = true;


        bCreateSnap = false;

        TreeListNode pnode = node.ParentNode;
        if (pnode != null)
        {
            VDInfo vdinfo = (VDInfo)pnode.Tag;
            if (vdinfo != null)
            {

                SnapData snapdata = (SnapData)node.Tag;
                // This writes to the SnapData object held in the node's Tag, so the change is
                // visible to any later code that reads that tag.
                snapdata.operationType = SDOperationType.SnapCreate;

                // An empty snapshot name is passed for a create; the operation carries the disk,
                // the snapshot type from the tag, and the server host name.
                SnapCreateDelegator sc = new SnapCreateDelegator(scopeNode.server, new SnapOperation(SDOperationType.SnapCreate, SDOperationStatus.OperationStarted, vdinfo, "", snapdata.snapType, scopeNode.server.HostName));
                sc.Start();
            }
        }
    }
    else
        if (node != null && node is DiskTreeNode)
        {
            if (!node.Expanded)
                node.Expanded = true;

            TreeListNode tn = null;
            // A disk with no children leaves tn null, and then no create is started further down.
            if (node.Nodes.Count > 0)
                tn = node.Nodes[0];

            // just do the trick of force expanding snap shot child node - to get the type of snapshot
            if (tn != null)
            {
                // The same flag guard as above lets the child expand without triggering a
                // snapshot-list refresh.
                bCreateSnap = true;
                if (!tn.Expanded)
                    tn.Expanded = true;
                bCreateSnap = false;
            }

            if (node != null)
            {
                VDInfo vdinfo = (VDInfo)node.Tag;

                if (vdinfo != null && tn != null)
                {
                    // The snapshot type comes from the first child's SnapData, so the create uses
                    // whichever type node is listed first under the disk.
                    SnapData snapdata = (SnapData)tn.Tag;
                    snapdata.operationType = SDOperationType.SnapCreate;

                    SnapCreateDelegator sc = new SnapCreateDelegator(scopeNode.server, new SnapOperation(SDOperationType.SnapCreate, SDOperationStatus.OperationStarted, vdinfo, "", snapdata.snapType, scopeNode.server.HostName));
                    sc.Start();
                }
            }
        }
}



private void actionCreateSnapShot_Triggered(object sender, ActionEventArgs e)
{
    SnapshotCreateTriggered();
}

private void actionDeleteSnapShot_Triggered(object sender, ActionEventArgs e)
{
    DeleteSnapshotTriggered();

}
private void DeleteSnapshotTriggered()
{
    // The focused node is kept in the snapOperationNode field, so the status and cleanup callbacks
    // wired below can work on the same node after the asynchronous operation returns.
    snapOperationNode = DiskTreeList.FocusedNode;
    if (snapOperationNode != null)
    {
        /*
         * snapOperationNode.Tag should contain ISnapSvc"x" -SnapSVCStat3 or SnapSVCStat2
         * snapOperationNode.ParentNode.Tag should contain  SnapData object
         * snapOperationNode.ParentNode.ParentNode.Tag should contain  VDInfo object
         */
        VDInfo vdinfo = null;
        TreeListNode patchtlnode = snapOperationNode.ParentNode;
        // The focused node must be three levels deep: snapshot entry, snapshot-type node, disk
        // node. Any other depth or parent type returns without doing anything.
        TreeListNode diskpatchtlnode = patchtlnode.ParentNode;
        if (diskpatchtlnode != null && diskpatchtlnode is DiskTreeNode)
        {
            vdinfo = (VDInfo)diskpatchtlnode.Tag;
        }
        else
            return;  // this should not happpen

        if (vdinfo == null)
            return;

        // The explicit cast needs the Tag to be a SnapSVCStat3 or null; a null tag (a placeholder
        // entry) skips the delete.
        SnapSVCStat3 snapinfo = (SnapSVCStat3)snapOperationNode.Tag;
        if (snapinfo != null)
        {
            SnapData snapdata = (SnapData)patchtlnode.Tag;
            SnapDeleteDelegator sd = new SnapDeleteDelegator(scopeNode.server, new SnapOperation(SDOperationType.SnapDelete, SDOperationStatus.OperationStarted, vdinfo, snapinfo.snapName, snapdata.snapType, scopeNode.server.HostName));
            // Status updates and cleanup after a failed delete are routed back to this control's
            // SetOperationStatus and CleanupFailedOperation.
            sd.SetOperationStatus += new SetOperationStatus(SetOperationStatus);
            sd.CleanupFailedOp += new CleanupFailedOpDelegate(CleanupFailedOperation);
            sd.Start();
        }
    }
}

private void RenameSnapshotTriggered()
{
    // Uses the same node-depth rules as delete, and also stores the focused node in the field for
    // the callbacks.
    snapOperationNode = DiskTreeList.FocusedNode;
    if (snapOperationNode != null)
    {
        /*
        * snapOperationNode.Tag should contain ISnapSvc"x" -SnapSVCStat3 or SnapSVCStat2
        * snapOperationNode.ParentNode.Tag should contain  SnapData object
        * snapOperationNode.ParentNode.ParentNode.Tag should contain  VDInfo object
        */
        VDInfo vdinfo = null;
        TreeListNode patchtlnode = snapOperationNode.ParentNode;
        TreeListNode diskpatchtlnode = patchtlnode.ParentNode;
        if (diskpatchtlnode != null && diskpatchtlnode is DiskTreeNode)
        {
            vdinfo = (VDInfo)diskpatchtlnode.Tag;
        }
        else
            return;  // this should not happpen

        if (vdinfo == null)
            return;

        SnapSVCStat3 snapinfo = (SnapSVCStat3)snapOperationNode.Tag;
        if (snapinfo != null)
        {
            SnapData snapdata = (SnapData)patchtlnode.Tag;
            SnapOperation op = new SnapOperation(SDOperationType.SnapRename, SDOperationStatus.OperationStarted, vdinfo, snapinfo.snapName, snapdata.snapType, scopeNode.server.HostName);
            // Unlike delete, the rename delegator also receives this control.
            SnapRenameDelegator sr = new SnapRenameDelegator(scopeNode.server, op, this);
            sr.SetOperationStatus += new SetOperationStatus(SetOperationStatus);
            sr.CleanupFailedOp += new CleanupFailedOpDelegate(CleanupFailedOperation);
            sr.Start();
        }
    }
}

private void actionRenameSnapShot_Triggered(object sender, ActionEventArgs e)
{
    RenameSnapshotTriggered();

}

private void RestoreSnapshotTriggered()
{
    // Stored in a local rather than the field, and no status or cleanup callbacks are attached to
    // the restore delegator.
    TreeListNode snapOperationNode = DiskTreeList.FocusedNode;
    if (snapOperationNode != null)
    {
        /*
         * snapOperationNode.Tag should contain ISnapSvc"x" -SnapSVCStat3 or SnapSVCStat2
         * snapOperationNode.ParentNode.Tag should contain  SnapData object
         * snapOperationNode.ParentNode.ParentNode.Tag should contain  VDInfo object
         */
        VDInfo vdinfo = null;
        TreeListNode patchtlnode = snapOperationNode.ParentNode;
        // Reaches the disk node by two ParentNode steps, matching the snapshot entry, type node,
        // disk layout the other handlers expect.
        TreeListNode diskpatchtlnode = snapOperationNode.ParentNode.ParentNode;
        if (diskpatchtlnode != null && diskpatchtlnode is DiskTreeNode)
        {
            vdinfo = (VDInfo)diskpatchtlnode.Tag;
        }
        else
            return;  // this should not happpen

        if (vdinfo == null)
            return;

        SnapSVCStat3 snapinfo = (SnapSVCStat3)snapOperationNode.Tag;
        if (snapinfo != null)
        {
            SnapData snapdata = (SnapData)patchtlnode.Tag;
            SnapRestoreDelegator sr = new SnapRestoreDelegator(scopeNode.server, new SnapOperation(SDOperationType.SnapRestore, SDOperationStatus.OperationStarted, vdinfo, snapinfo.snapName, snapdata.snapType, scopeNode.server.HostName));
            sr.Start();
        }
    }

}
private void actionRestoreSnapShot_Triggered(object sender, ActionEventArgs e)
{
    RestoreSnapshotTriggered();
}

/// <summary>
/// Rebuilds the actions pane for a selected snapshot-type node: display name, Refresh verb and help
/// topic are always set, while the popup menu is cleared and refilled only for the types that can
/// create.
/// </summary>
private void AddSnapShotActionItems(eSnapShotNodeType data)
{
    parentview.SelectionData.ActionsPaneItems.Clear();
    parentview.SelectionData.DisplayName = SnapData2String.ToString(data);
    parentview.SelectionData.Update(parentview.SelectionData.DisplayName, false, null, null);
    parentview.SelectionData.EnabledStandardVerbs = StandardVerbs.Refresh;

    // The help topic has the form "<help path>::/<topic id>".
    string topic = String.Format("{0}::/{1}", HelpConstants.GetHelpPathName(), HelpConstants.IDS_SNAPSHOT_BASE_TOPIC);
    parentview.SelectionData.HelpTopic = topic;

    // Create is offered only for primary or regular snapshots; other snapshot type nodes
    // get refresh only.
    if (data == eSnapShotNodeType.e_PrimarySnapshots || data == eSnapShotNodeType.e_RegularSnapShots)
    {
        DiskBarManager.Items.Clear();
        DiskPopUpMenu.ClearLinks();

        BarButtonItem barButtonItem = new BarButtonItem();
        barButtonItem.Caption = "Create Snapshot...";
        barButtonItem.ImageIndex = 53;
        barButtonItem.Id = 0;
        // Both the popup button and the action pane entry are disabled while the scope node is
        // busy, so no second operation can start from here.
        barButtonItem.Enabled = (scopeNode.IsBusy()) ? false : true;
        DiskPopUpMenu.AddItem(barButtonItem);


        Microsoft.ManagementConsole.Action a = new Microsoft.ManagementConsole.Action("Create Snapshot...", "Create Snapshot...");
        a.ImageIndex = 64;
        parentview.SelectionData.ActionsPaneItems.Add(a);
        a.Enabled = (scopeNode.IsBusy()) ? false : true;
        a.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionCreateSnapShot_Triggered);
    }
}
/// <summary>
/// Rebuilds the actions pane and popup menu for a single snapshot entry. A null snapinfo means a
/// placeholder node, which gets only a title and no verbs.
/// </summary>
private void AddSnapShotListActionItems(string selectionName, SnapSVCStat3 snapinfo, eSnapShotNodeType data)
{

    bool bBackup = true;
    string title = "";
    if (snapinfo == null)  // Must be Dummy tag object
    {
        title = "Name: " + selectionName;
        parentview.SelectionData.ActionsPaneItems.Clear();
        parentview.SelectionData.DisplayName = title;
        parentview.SelectionData.Update(parentview.SelectionData.DisplayName, false, null, null);
        parentview.SelectionData.EnabledStandardVerbs = StandardVerbs.None;
        return;
    }

    // Snapshots of the basic, capture, local or mixed kinds get a title but no actions. The popup
    // menu is still cleared below, so it ends up empty.
    if (snapinfo.eTypeOfSnapShot == M_ESnapShotType.M_BASIC ||
            snapinfo.eTypeOfSnapShot == M_ESnapShotType.M_CAPTURE ||
                snapinfo.eTypeOfSnapShot == M_ESnapShotType.M_LOCAL ||
                    snapinfo.eTypeOfSnapShot == M_ESnapShotType.M_MIXED)
    {
        bBackup = false;
    }

    title = "Name: " + selectionName;
    parentview.SelectionData.ActionsPaneItems.Clear();
    parentview.SelectionData.DisplayName = title;
    parentview.SelectionData.Update(parentview.SelectionData.DisplayName, false, null, null);
    parentview.SelectionData.EnabledStandardVerbs = StandardVerbs.None;

    // Clearing both the bar manager items and the popup links here stops buttons from an earlier
    // selection from carrying over.
    DiskBarManager.Items.Clear();
    DiskPopUpMenu.ClearLinks();
    if (bBackup)
    {
        // Popup button ids follow insertion order. For example, a primary snapshot gets Restore 0,
        // Rename 1, Delete 2, SnapVault Update 3, and an entry of any other node type gets only
        // Rename 0, Delete 1.
        int popupitemid = 0;
        if (data == eSnapShotNodeType.e_PrimarySnapshots || data == eSnapShotNodeType.e_RegularSnapShots)
        {
            // Restore disk
            Microsoft.ManagementConsole.Action action = new Microsoft.ManagementConsole.Action("Restore Disk...", "Restore Disk...");
            action.ImageIndex = 88;
            parentview.SelectionData.ActionsPaneItems.Add(action);
            action.Enabled = (scopeNode.IsBusy()) ? false : true;
            action.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionRestoreSnapShot_Triggered);

            BarButtonItem barButtonItem = new BarButtonItem();
            barButtonItem.Caption = "Restore Disk...";
            barButtonItem.ImageIndex = 54;
            barButtonItem.Id = popupitemid;
            barButtonItem.Enabled = (scopeNode.IsBusy()) ? false : true;
            DiskPopUpMenu.AddItem(barButtonItem);
            popupitemid++;
        }

        // Rename
        Microsoft.ManagementConsole.Action action2 = new Microsoft.ManagementConsole.Action("Rename...", "Rename...");
        action2.ImageIndex = 72;
        parentview.SelectionData.ActionsPaneItems.Add(action2);
        action2.Enabled = (scopeNode.IsBusy()) ? false : true;
        action2.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionRenameSnapShot_Triggered);

        BarButtonItem barButtonItem2 = new BarButtonItem();
        barButtonItem2.Caption = "Rename...";
        barButtonItem2.ImageIndex = 55;
        // The post-increment assigns the current id first and then advances the counter for the
        // next button.
        barButtonItem2.Id = popupitemid++;
        barButtonItem2.Enabled = (scopeNode.IsBusy()) ? false : true;
        DiskPopUpMenu.AddItem(barButtonItem2);

        // Delete
        Microsoft.ManagementConsole.Action action3 = new Microsoft.ManagementConsole.Action("Delete...", "Delete...");
        action3.ImageIndex = 79;
        parentview.SelectionData.ActionsPaneItems.Add(action3);
        action3.Enabled = (scopeNode.IsBusy()) ? false : true;
        action3.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionDeleteSnapShot_Triggered);


        BarButtonItem barButtonItem3 = new BarButtonItem();
        barButtonItem3.Caption = "Delete...";
        barButtonItem3.ImageIndex = 56;
        barButtonItem3.Id = popupitemid++;
        barButtonItem3.Enabled = (scopeNode.IsBusy()) ? false : true;
        DiskPopUpMenu.AddItem(barButtonItem3);

        // SnapVault Update is offered for primary snapshots only, not for regular ones.
        if (data == eSnapShotNodeType.e_PrimarySnapshots)
        {
            // Update SV Backups
            Microsoft.ManagementConsole.Action action4 = new Microsoft.ManagementConsole.Action("SnapVault Update", "SnapVault Update");
            action4.ImageIndex = 94;
            parentview.SelectionData.ActionsPaneItems.Add(action4);
            action4.Enabled = (scopeNode.IsBusy()) ? false : true;
            action4.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionSnapVaultUpdate_Triggered);

            BarButtonItem barButtonItem4 = new BarButtonItem();
            barButtonItem4.Caption = "SnapVault Update";
            barButtonItem4.ImageIndex = 59;
            barButtonItem4.Id = popupitemid++;
            barButtonItem4.Enabled = (scopeNode.IsBusy()) ? false : true;
            DiskPopUpMenu.AddItem(barButtonItem4);
        }
    }
}
private void actionSnapVaultUpdate_Triggered(object sender, ActionEventArgs e)
{
    SnapVaultUpdateTriggered();
}
/// <summary>
/// Uses the same three-level node layout as restore. The command gets the selected snapshot's name
/// and its type node's snapshot type.
/// </summary>
private void SnapVaultUpdateTriggered()
{
    TreeListNode snapOperationNode = DiskTreeList.FocusedNode;
    if (snapOperationNode != null)
    {
        VDInfo vdinfo = null;
        TreeListNode pararentnode = snapOperationNode.ParentNode;
        TreeListNode diskpatchtlnode = pararentnode.ParentNode;
        if (diskpatchtlnode != null && diskpatchtlnode is DiskTreeNode)
        {
            vdinfo = (VDInfo)diskpatchtlnode.Tag;
        }
        else
            return;  // this should not happpen

        if (vdinfo == null)
            return;

        SnapSVCStat3 snapinfo = (SnapSVCStat3)snapOperationNode.Tag;
        if (snapinfo != null)
        {
            SnapData snapdata = (SnapData)pararentnode.Tag;
            SnapVaultUpdateCommand sc = new SnapVaultUpdateCommand(scopeNode.server, new SnapOperation(SDOperationType.SnapVaultUpdate, SDOperationStatus.OperationStarted, vdinfo, snapinfo.snapName, snapdata.snapType, scopeNode.server.HostName));
            sc.Start();
        }
    }
}

private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
{
}
/// <summary>
/// Ends a disk refresh: it hides the detail tabs, replaces the progress bar with the last refresh
/// time, and re-enables the disk list that RefreshStart disabled.
/// </summary>
public void RefreshEnd()
{
    DiskDetailsTabPage.PageVisible = OperationStatusPage.PageVisible = SnapshotTabPage.PageVisible = SpaceReclaimStatusPage.PageVisible = false;
    ShowLabelProgress(VirtualDiskConstants.LastModifiedTimeString + " " + scopeNode.server.LastDiskRefreshTime);
    LunCountLabel.Visible = true;
    DisplayLunCount();
    DiskListGroup.Enabled = true;
}

private void DisplayLunCount()
{
    // A null LUN list is shown as zero LUNs.
    int nCount = 0;
    if (scopeNode.server.Lunlist != null)
    {
        nCount = scopeNode.server.Lunlist.Count;
    }
    LunCountLabel.Text = "Total LUNs: " + nCount.ToString();
}

/// <summary>
/// Starts a refresh: it empties the server's LUN list, redraws the controls from that empty list,
/// and disables the disk group. Calling ShowLabelProgress with an empty string switches the label
/// area to the marquee progress bar.
/// </summary>
public void RefreshStart()
{
    // The control may already be disposed or the view closed when this callback arrives, so the
    // method logs and returns instead of touching the UI.
    if (this.IsDisposed || scopeNode.bViewClosed)
    {
        LogUtility.WriteLog("RefreshStart:: Control already disposed");
        return;
    }

    if (scopeNode.server.Lunlist != null)
    {
        scopeNode.server.Lunlist.Clear();
    }
    LunCountLabel.Visible = false;
    parentview.SelectionData.Clear();
    PopulateControls(scopeNode.server.Lunlist);
    DiskListGroup.Enabled = false;
    ShowLabelProgress("");
}

/// <summary>
/// An empty string shows the marquee progress bar and blanks the label. Any other text hides the
/// bar and shows the text instead.
/// </summary>
private void ShowLabelProgress(String s)
{
    if (this.IsDisposed || scopeNode.bViewClosed)
    {
        LogUtility.WriteLog("ShowLabelProgress:: Control already disposed");
        return;
    }

    if (!this.InvokeRequired)
    {
        if (s.Length == 0)
        {
            ProgressBarCtrl.Visible = true;
            ProgressBarCtrl.Properties.ShowTitle = true;
            ProgressBarCtrl.Text = VirtualDiskConstants.RefreshString;
            ProgressBarCtrl.Properties.MarqueeAnimationSpeed = 100;

            ProgressBarCtrl.Show();
            RefreshLabel.Text = "";
            return;
        }
        ProgressBarCtrl.Visible = false;
        ProgressBarCtrl.Hide();
        RefreshLabel.Text = s;
    }
    else
    {
        // When called off the UI thread, the method reposts itself through BeginInvoke. That call
        // queues the update and returns without waiting for it.
        ShowLabelProgressDelegate d = new ShowLabelProgressDelegate(ShowLabelProgress);
        this.BeginInvoke(d, new Object[] { s });
    }
}

private void SnapDriveDiskRootCtrl_CursorChanged(object sender, EventArgs e)
{
}

/// <summary>
/// Expanding a snapshot-type node reloads its snapshot list, but not while the scope node is busy
/// or a snapshot create is expanding nodes itself.
/// </summary>
private void DiskTreeList_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
{
    if (e.Node is SnapTreeNode && scopeNode.IsBusy() == false && bCreateSnap == false)
    {
        RefreshSnapShotList((SnapTreeNode)e.Node,null);
    }
}
// if VD is mounted, updated in list
public void SetVolumeMountPoints(DiskOperation op)
{
    if (this.IsDisposed || scopeNode.bViewClosed)
    {
        LogUtility.WriteLog("SetVolumeMountPoints:: Control already disposed");
        return;
    }
    if (op == null)
        return;

    // The mount point string is taken from the operation before the matching disk node is looked
    // up.
    string mp = op.VirtualDiskInfo.MountPoints;
    TreeListNode diskNode = null;
    // Only the top-level nodes are searched, matching on disk serial number; the first match wins.
    foreach (TreeListNode tln in DiskTreeList.Nodes)
    {
        VDInfo vd = (VDInfo)tln.Tag;
        if(vd != null)
        if (vd.szDiskSerialNum == op.VirtualDiskInfo.szDiskSerialNum)
        {
            diskNode = tln;
            break;
        }
    }

    if (diskNode != null)
    {
        if (diskNode is DiskTreeNode)
        {
            VDInfo vdinfo = (VDInfo)diskNode.Tag;
            vdinfo.MountPoints = mp;
            // The modified flag is set on the VDInfo held by the tree node, not on the operation's
            // copy.
            vdinfo.bMountPointModified = true;

            TreeListColumn col = DiskTreeList.Columns["VirtualDiskName"];
            diskNode.SetValue(col, vdinfo.VirtualDiskName);
            TreeListColumn col2 = DiskTreeList.Columns["Mount Point"];
            diskNode.SetValue(col2, vdinfo.szMountPoints); 

            // From here the details pane is filled from the operation's VDInfo, while the tree
            // node keeps its own tag object.
            vdinfo = op.VirtualDiskInfo;

            DiskTreeList.FocusedNode = diskNode;
            DiskTreeList.SetFocusedNode(diskNode);
            SetDiskDetails(vdinfo);
        }
    }
}

private void DiskTreeList_Enter(object sender, EventArgs e)
{
    DiskTreeList.Cursor = Cursors.Arrow;
}

private void DiskTreeList_MouseClick(object sender, MouseEventArgs e)
{
    DiskTreeList.Cursor = Cursors.Arrow;
}

private void DiskRootTabControl_Enter(object sender, EventArgs e)
{
    DiskRootTabControl.Cursor = Cursors.Arrow;
}

private void DiskDetailsGrid_Enter(object sender, EventArgs e)
{
    DiskDetailsGrid.Cursor = Cursors.Arrow;
}

private void snapGrid_Enter(object sender, EventArgs e)
{
    snapGrid.Cursor = Cursors.Arrow;
}

private void operationStatusControl_Enter(object sender, EventArgs e)
{
    operationStatusControl.Cursor = Cursors.Arrow;
}

private void OperationStatusPanel_Enter(object sender, EventArgs e)
{
    OperationStatusPanel.Cursor = Cursors.Arrow;
}


/// <summary>
/// When the tree's context menu opens, the Column Chooser entry is made visible and given a click
/// handler that opens the customization form.
/// </summary>
private void DiskTreeList_ShowTreeListMenu(object sender, TreeListMenuEventArgs e)
{
    DevExpress.Utils.Menu.DXSubMenuItem subMenu = (DevExpress.Utils.Menu.DXSubMenuItem)(e.Menu);
    foreach (DevExpress.Utils.Menu.DXMenuItem item in subMenu.Items)
    {
        if (item.Caption == "Column Chooser")
        {
            item.Visible = true;
            item.Click += new EventHandler(item_Click);
            break;
        }
    }
}

void item_Click(object sender, EventArgs e)
{
    // The column chooser opens at the cursor and stays topmost. Its closing marks the layout as
    // modified and saves it.
    if (DiskTreeList.CustomizationForm != null)
    {
        DiskTreeList.CustomizationForm.Location = Cursor.Position;
        DiskTreeList.CustomizationForm.Show();
        DiskTreeList.CustomizationForm.TopMost = true;
    

        DiskTreeList.CustomizationForm.FormClosing += new FormClosingEventHandler(CustomizationForm_FormClosing);


    }

}

void CustomizationForm_FormClosing(object sender, FormClosingEventArgs e)
{
    LayoutModified = true;
    SaveControlLayOut();

}

/// <summary>
/// Only a right click with no modifier keys, while the tree is in its regular state, opens the
/// popup.
/// </summary>
private void DiskTreeList_MouseUp(object sender, MouseEventArgs e)
{
   TreeList tl  = sender as TreeList;
   if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None && tl.State == TreeListState.Regular)
   {
       Point localpoint = tl.PointToClient(Control.MousePosition);
       TreeListHitInfo hit = tl.CalcHitInfo(localpoint);
       // For the hit types listed, the clicked node is focused before the popup is shown, so
       // DiskPopUpMenu_BeforePopup and the action handlers act on that node.
       switch (hit.HitInfoType)
       {
           case HitInfoType.Cell:
           case HitInfoType.Button:
           case HitInfoType.Column:
           case HitInfoType.DragNode:
               int topVisibleIndex = tl.TopVisibleNodeIndex;
               tl.FocusedNode = hit.Node;
               DiskPopUpMenu.ShowPopup(Control.MousePosition);
               break;
       }
   }
   
}

private void DiskPopUpMenu_CloseUp(object sender, EventArgs e)
{

}

/// <summary>
/// Just before the popup shows, each menu button is enabled unless the scope node is busy. Disk
/// nodes also pass each button to UpdateMenuState together with the disk's VDInfo.
/// </summary>
private void DiskPopUpMenu_BeforePopup(object sender, EventArgs e)
{
    TreeListNode node = DiskTreeList.FocusedNode;
    if (node != null && node is DiskTreeNode)
    {
        VDInfo vdinfo = (VDInfo)node.Tag;
        foreach (BarButtonItem it in DiskBarManager.Items)
        {
            if (scopeNode.IsBusy())
            {
                it.Enabled = false;
            }
            else
            {
                it.Enabled = true;
                UpdateMenuState(it, vdinfo);
            }
        }
    }
    else
    if (node != null && node is SnapTreeNode)
    {
        foreach (BarButtonItem it in DiskBarManager.Items)
        {
            if (scopeNode.IsBusy())
            {
                it.Enabled = false;
            }
            else
            {
                it.Enabled = true;
            }
        }
    }
    else
    if(node != null && node is SnapTreeListNode)
    {
        foreach(BarButtonItem it in DiskBarManager.Items)
        {
            LogUtility.WriteLog("snaplist menu items are = " + it.Caption);
            if (scopeNode.IsBusy())
            {
                it.Enabled = false;
            }
            else
            {
                it.Enabled = true;
            }
        }
    }
}

/// <summary>
/// While the customization form is open, every column except Disk Identification can be moved. When
/// the form hides, all columns are locked again.
/// </summary>
private void DiskTreeList_ShowCustomizationForm(object sender, EventArgs e)
{
    foreach (TreeListColumn tlc in DiskTreeList.Columns)
    {
        if (tlc.Caption == "Disk Identification")
        {
            tlc.OptionsColumn.AllowMove = false;
        }
        else
        {
            tlc.OptionsColumn.AllowMove = true;
        }

    }

}
private void DiskTreeList_HideCustomizationForm(object sender, EventArgs e)
{
    foreach (TreeListColumn tlc in DiskTreeList.Columns)
    {
        tlc.OptionsColumn.AllowMove = false;

    }
}

/// <summary>
/// Parses a size string with a TB, GB or MB suffix into bytes, using powers of 1024. For example,
/// "2GB" gives 2 × 1024³ = 2147483648. A string with none of these suffixes returns 0.
/// </summary>
private double Convert2Bytes(string szSizeVal)
{
    double lsizeinbytes = 0;

    double dsizeval = 0;

    try
    {
        int index = 0;
        string szLunlinfosize = "";

        if (szSizeVal.Contains("TB"))
        {
            // It's a Terabyte LUN size
            index = szSizeVal.IndexOf("TB", 0);
            // The text before the unit is parsed as a double with the current culture's number
            // format.
            szLunlinfosize = szSizeVal.Substring(0, index);
            dsizeval = Convert.ToDouble(szLunlinfosize);
            lsizeinbytes = (double)dsizeval * 1024 * 1024 * 1024 * 1024;
        }
        else if (szSizeVal.Contains("GB"))
        {
            // It's a gigabyte LUN size
            index = szSizeVal.IndexOf("GB", 0);
            szLunlinfosize = szSizeVal.Substring(0, index);
            dsizeval = Convert.ToDouble(szLunlinfosize);
            lsizeinbytes = (double)dsizeval * 1024 * 1024 * 1024;
        }
        else if (szSizeVal.Contains("MB"))
        {
            // It's a MegaByte LUN size
            index = szSizeVal.IndexOf("MB", 0);
            szLunlinfosize = szSizeVal.Substring(0, index);
            dsizeval = Convert.ToDouble(szLunlinfosize);
            lsizeinbytes = (double)dsizeval * 1024 * 1024;
        }


    }
    catch (Exception ex)
    {
        // On a parse failure the error is shown in a message box and the size is treated as 0.
        XtraMessageBoxEx.Show(ex.Message);
        lsizeinbytes = 0;
    }

    return lsizeinbytes;
}

/// <summary>
/// Sorts the LUN Size column by byte count rather than as text. For example, "512MB" sorts before
/// "1GB" because 536870912 is less than 1073741824.
/// </summary>
private void DiskTreeList_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
{
    if (e.Column.Caption != "LUN Size")
        return;

    try
    {
        // If either value is null, the handler returns without setting e.Result.
        if (e.NodeValue1 == null) return;
        if (e.NodeValue2 == null) return;

        double dblValue1 = Convert2Bytes(e.NodeValue1.ToString());
        double dblValue2 = Convert2Bytes(e.NodeValue2.ToString());

        if (dblValue1 < dblValue2)
        {
            e.Result = -1;
        }
        else if (dblValue1 > dblValue2)
        {
            e.Result = 1;
        }
        else 
        {
            e.Result = 0;
            
        }

        return; // Handled it

    }
    catch (Exception ex)
    {
        XtraMessageBoxEx.Show(ex.Message);
    }

}

/// <summary>
/// Disposes the container of designer-created components, then the base control.
/// </summary>
protected override void Dispose(bool disposing)
{
    if (disposing && components != null)
    {
        components.Dispose();
    }
    base.Dispose(disposing);
}
}
}
