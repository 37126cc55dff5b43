/*
 * Fills and updates the disk tree of an MMC form view. Each mapped LUN becomes a top-level row,
 * with snapshot groups under it and individual snapshots under those, and a tab control beside the
 * tree shows disk details, snapshot details, space-reclaim progress or operation status.
 * PopulateControls rebuilds the whole tree from a VDInfo list, InsertVirtualDisk appends one disk
 * or a placeholder, and FindSnapListNode reacts to snapshot operation events by changing row icons
 * and refreshing snapshot lists. The public entry points marshal themselves onto the UI thread
 * with Invoke, then stop if the control is disposed or the scope node reports its view closed. Row
 * classes come from treeList1_CreateCustomNode by depth, and every icon index used here is a
 * position in SmallImageList as filled by the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Diagnostics;


using SDManagedInterfaces;
using SDManagedResources;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using Microsoft.ManagementConsole;
using System.Drawing;
using SDManagedAdaptor;

namespace SnapDriveSnapIn
{
    public partial class SnapDriveDiskRootCtrl : UserControl, IFormViewControl
    {


        /// <summary>
        /// When true, the header names the server whose LUNs are listed; when false, a shorter
        /// header is used. It also makes the operation status tree get initialized with
        /// "DiskRootNode" instead of "DiskNode".
        /// </summary>
        public bool bDiskRootMode = true;

        /// <summary>
        /// Loads the icon set into SmallImageList and binds it to the tree, so every ImageIndex in
        /// this class is a position in the order built here.
        /// </summary>
        public SnapDriveDiskRootCtrl()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;

            // The resource accessor is obtained for the SnapDrive resource assembly before any
            // bitmap or string lookup below.
            SDResourceAccessor.GetUniqueInstance("SDManagedResources.SnapDriveResource");
            // Teal (0,128,128) is the mask color: pixels of this color become transparent in every
            // image added with it.
            Color clr = Color.FromArgb(0, 128, 128);
            Bitmap bitmap = SDResourceAccessor.GetBitmap("vda_16");
            SmallImageList.TransparentColor = clr;
            // AddStrip splits the bitmap into as many images as its width holds at the list's
            // image size, so the strip takes the first indices and shifts every later image by
            // that count. New icons must be appended at the end, or the fixed indices used
            // elsewhere in the class would point to different pictures.
            SmallImageList.Images.AddStrip(bitmap);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("ConnectToExistingVirtualDisk"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("diskcreate"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("InconsistentSnapShot"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("space_reclaimer"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("DedicatedLUN"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("ClusteredLUN"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("MirrorDedicatedLUN"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("MirrorClusteredLUN"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("ReadWriteDiskInSnapShot"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("DiskInSnapShot"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("SnapShotWait"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("CreateVirtualDisk"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("ExpandVirtualDisk"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("DeleteVirtualDisk"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("DisconnectVirtualDisk"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("ForceDiscconect"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("updatesnapmirror"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("AddRemoveVolumeMountPoints"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("MapOrRemoveInitiator"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("StartSpaceReclaiming"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("StopSpaceReclaiming"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("CreateTheSnapShot"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("RestoreSnapShot"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("RenameTheSnapShot"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("DeleteSnapShot"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("VirtualDiskWait"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("VirtualDiskFail"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("updatesnapvault"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("BootLUN"), clr);
            SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("DiskInSnapShot_Fail"), clr);

            // The tab page is assigned a separate bitmap with the mask color made transparent on
            // the bitmap itself, since it is set directly rather than taken from SmallImageList.
            Bitmap b = SDResourceAccessor.GetBitmap("DiskInSnapShot");
            b.MakeTransparent(clr);

            SnapshotTabPage.Image = b;
            // SelectImageList is the list that node ImageIndex and SelectImageIndex values index
            // into.
            DiskTreeList.SelectImageList = SmallImageList;
            layoutControl1.UseLocalBindingContext = true;

        }


        /// <summary>
        /// Applies one snapshot operation event to the tree. It finds the disk row by
        /// VirtualDiskName and picks the primary or secondary snapshot group beneath it, then
        /// updates icons, focus and the snapshot list by operation type and status. It returns the
        /// affected snapshot row, or null.
        /// </summary>
        public TreeListNode FindSnapListNode(SnapOperation oper)
        {
            TreeListNode node = null;

            try
            {

                // When called from another thread, the method re-enters itself on the UI thread
                // through Invoke and returns null to this caller, so a returned node is only
                // available when the call is made on the UI thread.
                if (DiskTreeList.InvokeRequired)
                {
                    DiskTreeList.Invoke(new FindSnapListNodeDelegate(FindSnapListNode), new object[] { oper });
                    return null;
                }

                // A closed view or disposed control means events arriving late are logged and
                // ignored instead of touching the tree.
                if (IsDisposed || scopeNode.bViewClosed)
                {
                    LogUtility.WriteLog("FindSnapListNode:: Control already disposed");
                    return null;
                }

                // Only rows created at the tree root are DiskTreeNode instances (see
                // treeList1_CreateCustomNode), so if the match is anything else, or there is no
                // match, nothing below runs and null is returned.
                TreeListNode dnode = DiskTreeList.FindNodeByFieldValue("VirtualDiskName", oper.VirtualDiskInfo.VirtualDiskName);

                TreeListNode snapnode = null;
                if (dnode is DiskTreeNode)
                {
                    // With two or more group children, index 0 is the primary group and index 1
                    // the secondary group. With fewer, only a primary event maps to the first
                    // child; a secondary event leaves snapnode null, which skips every branch
                    // below. A primary event assumes the disk row has at least one child.
                    if (dnode.Nodes.Count > 1)
                    {
                        if (oper.snapShotNodeType == eSnapShotNodeType.e_PrimarySnapshots)
                        {
                            snapnode = dnode.Nodes[0];
                        }
                        else if (oper.snapShotNodeType == eSnapShotNodeType.e_SecondarySnapshots)
                        {
                            snapnode = dnode.Nodes[1];
                        }
                    }
                    else if (oper.snapShotNodeType == eSnapShotNodeType.e_PrimarySnapshots)
                    {
                        snapnode = dnode.Nodes[0];
                    }


                    // A started refresh focuses the group row and gives it icon 42. Done or failed
                    // sets icon 41, and only a successful refresh reloads the group's children
                    // from oper.SnapList.
                    if (snapnode != null && oper.OperationType == SDOperationType.SnapRefresh && oper.OperationStatus == SDOperationStatus.OperationStarted)
                    {
                        DiskTreeList.FocusedNode = snapnode;
                        snapnode.ImageIndex = 42;
                        snapnode.SelectImageIndex = 42;
                    }
                    else if (snapnode != null && oper.OperationType == SDOperationType.SnapRefresh)
                    {
                        if (oper.OperationStatus == SDOperationStatus.OperationDone
                            || oper.OperationStatus == SDOperationStatus.OperationFailed)
                        {
                            snapnode.ImageIndex = 41;
                            snapnode.SelectImageIndex = 41;
                            if (oper.OperationStatus == SDOperationStatus.OperationDone)
                            {
                                // Group rows are created under a DiskTreeNode and therefore are
                                // SnapTreeNode instances, so this cast yields the group itself.
                                RefreshSnapShotList(snapnode as SnapTreeNode, oper.SnapList);
                            }
                        }
                    }

                    // Restore events mark the snapshot row found under the group: icon 42 while
                    // running, 41 when done and 58 on failure. In the started and failed cases the
                    // row is also selected and focused.
                    if (snapnode != null && oper.OperationType == SDOperationType.SnapRestore && oper.OperationStatus == SDOperationStatus.OperationStarted)
                    {
                        node = FindSnapListNode(snapnode, oper);
                        if (node != null)
                        {
                            node.ImageIndex = 42;
                            node.SelectImageIndex = 42;
                            node.Selected = true;
                            DiskTreeList.FocusedNode = node;
                        }
                    }
                    else if (snapnode != null && oper.OperationType == SDOperationType.SnapRestore &&
                        oper.OperationStatus == SDOperationStatus.OperationDone)
                    {
                        node = FindSnapListNode(snapnode, oper);
                        if (node != null)
                        {
                            node.ImageIndex = 41;
                            node.SelectImageIndex = 41;
                        }
                    }
                    else if (snapnode != null && oper.OperationType == SDOperationType.SnapRestore &&
                        oper.OperationStatus == SDOperationStatus.OperationFailed)
                    {
                        node = FindSnapListNode(snapnode, oper);
                        if (node != null)
                        {
                            node.ImageIndex = 58;
                            node.SelectImageIndex = 58;
                            // Only rows under a group are SnapTreeListNode instances; for those,
                            // the row's SnapTreeListNode_ResetIconEvent handler is added to al.
                            SnapTreeListNode snapTreeListNode = node as SnapTreeListNode;

                            if (snapTreeListNode != null)
                            {
                                al += new ResetIconDelegate(snapTreeListNode.SnapTreeListNode_ResetIconEvent);
                            }
                            node.Selected = true;
                            DiskTreeList.FocusedNode = node;
                        }
                    }
                    else if (snapnode != null && oper.OperationType == SDOperationType.SnapCreate && oper.OperationStatus == SDOperationStatus.OperationStarted)
                    {

                        // A started create appends a provisional snapshot row showing only the
                        // name, with a null Tag and no expand button, and selects and focuses it.
                        TreeListNode treelistnode = null;

                        treelistnode = DiskTreeList.AppendNode(new object[] { oper.SnapName, "", "" }, snapnode);
                        treelistnode.Tag = null;
                        treelistnode.SelectImageIndex = 42;
                        treelistnode.ImageIndex = 42;
                        treelistnode.HasChildren = false;
                        treelistnode.Selected = true;
                        DiskTreeList.FocusedNode = treelistnode;
                    }
                    else if (snapnode != null && oper.OperationType == SDOperationType.SnapCreate)
                    {
                        // On success the list is refreshed first and the snapshot row is looked up
                        // afterwards, so the lookup sees the refreshed children. On failure no
                        // refresh happens, and the row found gets icon 58 and a handler added to
                        // al only if it is a SnapTreeListNode.
                        if (oper.OperationStatus == SDOperationStatus.OperationDone
                            || oper.OperationStatus == SDOperationStatus.OperationFailed)
                        {

                            if (oper.OperationStatus == SDOperationStatus.OperationDone)
                            {
                                RefreshSnapShotList(snapnode as SnapTreeNode, oper.SnapList);

                                node = FindSnapListNode(snapnode, oper);
                                if (node != null)
                                {
                                    DiskTreeList.FocusedNode = node;
                                    // A null Tag, such as that of the provisional row, passes
                                    // through the cast and makes SetSnapShotDetails return without
                                    // changes.
                                    SetSnapShotDetails((SDManagedInterfaces.SnapSVCStat3)node.Tag);
                                }


                            }
                            else if (oper.OperationStatus == SDOperationStatus.OperationFailed)
                            {
                                node = FindSnapListNode(snapnode, oper);
                                if (node != null)
                                {
                                    DiskTreeList.FocusedNode = node;
                                    SetSnapShotDetails((SDManagedInterfaces.SnapSVCStat3)node.Tag);

                                    SnapTreeListNode snapTreeListNode = node as SnapTreeListNode;

                                    if (snapTreeListNode != null)
                                    {
                                        node.ImageIndex = 58;
                                        node.SelectImageIndex = 58;
                                        al += new ResetIconDelegate(snapTreeListNode.SnapTreeListNode_ResetIconEvent);
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Any exception, including one from the refresh or detail calls above, is only
                // traced, and whatever node was found so far is still returned.
                Trace.WriteLine(e.Message);

            }
            return node;
        }

        /// <summary>
        /// Adds a top-level placeholder row with fixed text in the name column, the filer name and
        /// path in the next two columns, icon 57 and no expand button. Its Tag is a new VDInfo
        /// built from the filer path.
        /// </summary>
        private void InsertDummyNode(VDInfo info, SDOperation op)
        {
            TreeListNode treelistnode = null;

            if (IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("InsertDummyNode:: Control already disposed");
                return;
            }

            int nimage = 57;
            if (op.OperationType == SDOperationType.DiskConnect)
                nimage = 57;

            treelistnode = DiskTreeList.AppendNode(new object[] { "LUN[]()", info.szFilerName, info.szFilerDiskPath }, null);
            treelistnode.Tag = new VDInfo(info.szFilerDiskPath);
            treelistnode.SelectImageIndex = nimage;
            treelistnode.ImageIndex = nimage;
            treelistnode.HasChildren = false;
            // Selecting and focusing the placeholder brings it into view as soon as it is added.
            treelistnode.Selected = true;
            DiskTreeList.FocusedNode = treelistnode;
        }

        /// <summary>
        /// Writes the tree's column layout to the registry key in registryColumnLayoutPath, but
        /// only when LayoutModified is set. The flag is cleared after the save, so repeated calls
        /// do nothing until it is set again.
        /// </summary>
        public void SaveControlLayOut()
        {
            if (DiskTreeList.InvokeRequired)
            {
                Invoke(new SaveControlLayOutDelegate(SaveControlLayOut));
                return;
            }

            if (IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("SaveControlLayOut:: Control already disposed");
                return;
            }


            // The current cursor is saved so the finally block puts it back even if the registry
            // write throws.
            Cursor cursor = System.Windows.Forms.Cursor.Current;
            try
            {
                if (LayoutModified)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    DiskTreeList.SaveLayoutToRegistry(registryColumnLayoutPath);
                    LayoutModified = false;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }

        /// <summary>
        /// Reads the column layout back from registryColumnLayoutPath on every call, with no check
        /// of LayoutModified; any failure is only traced.
        /// </summary>
        public void RestoreControlLayOut()
        {
            if (DiskTreeList.InvokeRequired)
            {
                Invoke(new RestoreControlLayOutDelegate(RestoreControlLayOut));
                return;
            }

            if (IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("RestoreControlLayOut:: Control already disposed");
                return;
            }


            Cursor cursor = System.Windows.Forms.Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DiskTreeList.RestoreLayoutFromRegistry(registryColumnLayoutPath);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }

        /// <summary>
        /// Rebuilds the whole disk tree from vdBuffer, one top-level row per VDInfo with its
        /// snapshot groups, then focuses the first row and fills its details, actions and menu.
        /// When DiskRootMode is false, it also chooses the visible tab pages from any operation
        /// still running on that disk.
        /// </summary>
        public void PopulateControls(List<VDInfo> vdBuffer)
        {
            try
            {
                if (DiskTreeList.InvokeRequired)
                {
                    Invoke(new PopulateControlDelegate(PopulateControls), new object[] { vdBuffer });
                    return;
                }

                if (IsDisposed || scopeNode.bViewClosed)
                {
                    LogUtility.WriteLog("PopulateControls:: Control already disposed");
                    return;
                }

                // Null or empty input clears the tree and disables the status bar controls.
                if (vdBuffer == null
                    || vdBuffer.Count == 0)
                {
                    DiskTreeList.Nodes.Clear();
                    DisableStatusBarControls();
                    return;
                }


                if (bDiskRootMode)
                {
                    HeaderLabel.Text = "LUNs mapped to the server " + scopeNode.server.ServerName + " are listed below. Expand the disk view to display the list of Snapshot copies.";
                }
                else
                {
                    HeaderLabel.Text = "Expand the disk view to display the list of Snapshot copies.";
                }


                // Clearing, resetting the horizontal scroll and opening an unbound load batch lets
                // the tree redraw once at EndUnboundLoad rather than after every appended row.
                DiskTreeList.ClearNodes();
                DiskTreeList.LeftCoord = 0;
                DiskTreeList.BeginUnboundLoad();

                int i = 0;
                foreach (VDInfo info in vdBuffer)
                {
                    // bInitialized is the flag SetDiskDetails checks before showing anything;
                    // without it, this disk's details would never appear.
                    info.bInitialized = true;
                    List<MountInfo> szMinfoBuffer = info.MountInfoBuffer;
                    if (szMinfoBuffer.Count != 0)
                    {
                        string szPointer = szMinfoBuffer[0].szMountPoint;
                    }

                    int nimage = 0;
                    int nsimage = 0;
                    // GetImageIndex supplies the normal and selected icon indices through its ref
                    // parameters.
                    info.GetImageIndex(ref nimage, ref nsimage);

                    // The Yes/No text shown in the grid is derived from bSnapMirSrc.
                    string status = "No";
                    if (info.bSnapMirSrc == true)
                        status = "Yes";


                    // Restore status text: -1 gives "Normal", a positive value such as 45 gives
                    // "Percentage Completed 45", and 0 or any other negative value leaves the cell
                    // empty.
                    string restore_status = "";
                    if (info.iLunRestoreStatus == -1)
                    {
                        restore_status = "Normal";
                    }
                    else if (info.iLunRestoreStatus > 0)
                    {
                        restore_status = string.Format("Percentage Completed {0}", info.iLunRestoreStatus);
                    }
                    // Rows whose icon type is 8 get no expand button; all others show one so their
                    // snapshot groups can be opened.
                    bool bDummynode = false;
                    if (info != null && info.GetIconType() == 8)
                    {
                        bDummynode = true;
                    }

                    // The value order must match the tree's column order. The third value joins
                    // filer and path, so filer "f1" and path "/vol/v1/lun0" display as
                    // "f1:/vol/v1/lun0".
                    TreeListNode node = DiskTreeList.AppendNode(new object[] {  info.VirtualDiskName, 
                                                                                info.szFilerName, 
                                                                                info.szFilerName + ":" + info.szFilerDiskPath, 
                                                                                info.VirtualDiskSize, 
                                                                                info.szMountPoints, 
                                                                                info.szBackedBySnapPath,
                                                                                status, 
                                                                                info.VirtualDiskType,
                                                                                info.szDiskSerialNum,
                                                                                DiskPartitionType.ToString(info.eLUNPartitionStyle),
                                                                                restore_status, 
                                                                                info.szLunDescription}, null);
                    // The VDInfo is kept as the row's Tag so SetDiskDetails, AddDiskActionItems
                    // and SetDiskMenuItems can read it back from the row.
                    node.Tag = info;
                    node.SelectImageIndex = nsimage;
                    node.ImageIndex = nimage;
                    node.HasChildren = !bDummynode;
                    // CreateSnapNodes runs after the row is in the tree, so children it adds under
                    // this row are created as SnapTreeNode groups by treeList1_CreateCustomNode.
                    CreateSnapNodes(node, info);
                    i++;

                }// for loop ends

                DiskTreeList.EndUnboundLoad();

                // Focus goes to the first disk, and the details grid, action pane and menus are
                // built for that same row.
                if (DiskTreeList.Nodes.Count > 0 && DiskTreeList.Nodes[0] != null)
                {

                    DiskTreeList.FocusedNode = DiskTreeList.Nodes[0];
                    DiskTreeList.FocusedColumn = DiskTreeList.Columns[0];
                    DiskTreeList.SetFocusedNode(DiskTreeList.Nodes[0]);


                    TreeListColumn clskNode = DiskTreeList.Columns["VirtualDiskName"];
                    SetDiskDetails((VDInfo)DiskTreeList.Nodes[0].Tag);
                    AddDiskActionItems(DiskTreeList.Nodes[0].GetDisplayText(clskNode), (VDInfo)DiskTreeList.Nodes[0].Tag);
                    SetDiskMenuItems((VDInfo)DiskTreeList.Nodes[0].Tag);

                    // When DiskRootMode is false, the operation registered for the first disk on
                    // this host, if any, decides which tab pages are visible.
                    if (!DiskRootMode)
                    {
                        SDOperationProgress operprogress = null;
                        DiskOperation oper = SDOperationProgressHolder.GetUniqueInstance().FindDiskOperation(scopeNode.server.HostName, (VDInfo)DiskTreeList.Nodes[0].Tag, out operprogress);
                        if (oper != null)
                        {
                            // A disk being created or connected shows only the operation status
                            // page, and the method returns before the other page choices run.
                            if (oper is DiskCreateOperation || oper is DiskConnectOperation)
                            {
                                DiskDetailsTabPage.PageVisible = false;
                                SnapshotTabPage.PageVisible = false;
                                SpaceReclaimStatusPage.PageVisible = false;
                                OperationStatusPage.PageVisible = true;
                                return;
                            }
                        }

                        // For space reclaiming, the message depends on whether the run was
                        // aborted. The bar runs from 0 to 100 with dwProgress as its value, so 37
                        // fills a little over a third of it.
                        if (oper != null && oper is SpaceReclaimOperation)
                        {
                            SpaceReclaimOperation reclaimerop = (SpaceReclaimOperation)oper;
                            if (reclaimerop.bAborted)
                            {
                                string abrt = SDResourceAccessor.GetString(MessageConstants.IDS_SPACERECLAIMER_ABORT);
                                labelProgressMessage.Text = abrt;
                            }
                            else
                            {
                                string progrs = SDResourceAccessor.GetString(MessageConstants.IDS_SPACERECLAIMER_PROGRESS);
                                labelProgressMessage.Text = progrs;
                            }

                            DiskDetailsTabPage.PageVisible = true;
                            SpaceReclaimStatusPage.PageVisible = true;
                            DiskRootTabControl.SelectedTabPage = SpaceReclaimStatusPage;
                            progressBarControl.Properties.Minimum = 0;
                            progressBarControl.Properties.Maximum = 100;
                            progressBarControl.EditValue = reclaimerop.dwProgress;
                            LogUtility.WriteLog("edit value is " + reclaimerop.dwProgress);
                            progressBarControl.Refresh();
                            SetOperationIcon(oper);

                        }
                        else if (oper != null && oper != null)
                        {
                            // Any other running operation shows disk details and the status page.
                            // The status tree is initialized only while operationStatusControl
                            // reports it is not yet initialized, so later rebuilds keep the
                            // existing tree.
                            DiskDetailsTabPage.PageVisible = true;
                            SnapshotTabPage.PageVisible = false;
                            SpaceReclaimStatusPage.PageVisible = false;
                            OperationStatusPage.PageVisible = true;
                            if (!operationStatusControl.Initialized)
                            {
                                operationStatusControl.InitializeTreeView(oper, operprogress, bDiskRootMode ? "DiskRootNode" : "DiskNode");
                            }
                            SetOperationIcon(oper);
                            DiskRootTabControl.SelectedTabPage = OperationStatusPage;

                        }
                        else
                        {
                            // With no operation found, only the disk details page stays visible.
                            DiskDetailsTabPage.PageVisible = true;
                            SnapshotTabPage.PageVisible = false;
                            SpaceReclaimStatusPage.PageVisible = false;
                            OperationStatusPage.PageVisible = false;
                        }
                    }
                }


            }
            catch (Exception e)
            {

                // Errors here are shown to the user in a message box, whereas FindSnapListNode
                // only traces them.
                XtraMessageBox.Show(e.Message);
            }
            finally
            {
                // The horizontal scroll is reset to the left edge whether the rebuild succeeded or
                // threw.
                DiskTreeList.LeftCoord = 0;
            }
        }


        /// <summary>
        /// Adds one disk to the tree. With bDummy set, only a placeholder row is added. Otherwise
        /// DeleteDummyNode is called, a full row is built the same way as in PopulateControls, and
        /// the disk is added to the server's Lunlist before the LUN count is redisplayed.
        /// </summary>
        public void InsertVirtualDisk(VDInfo info, SDOperation op, bool bDummy)
        {
            TreeListNode treelistnode = null;


            try
            {

                if (DiskTreeList.InvokeRequired)
                {
                    DiskTreeList.Invoke(new InsertVirtualDiskDelegate(InsertVirtualDisk), new object[] { info, op, bDummy });
                    return;
                }

                if (IsDisposed || scopeNode.bViewClosed)
                {
                    LogUtility.WriteLog("InsertVirtualDisk:: Control already disposed");
                    return;
                }

                if (bDummy == true)
                {
                    InsertDummyNode(info, op);
                    return;
                }


                // DeleteDummyNode runs before the null check, so a call with a null info and
                // bDummy false still reaches it, then returns without adding a row.
                DeleteDummyNode(false);

                if (info == null)
                {
                    return;
                }
                // Begin/EndUnboundLoad bracket the append and CreateSnapNodes, so the tree redraws
                // once the row and its children exist.
                DiskTreeList.BeginUnboundLoad();


                List<MountInfo> mbuffer = info.MountInfoBuffer;
                if (mbuffer.Count != 0)
                {
                    string szPointer = mbuffer[0].szMountPoint;
                }
                string status = "No";
                if (info.bSnapMirSrc == true)
                    status = "Yes";

                // Same restore status mapping as PopulateControls, so both paths show identical
                // text for the same value.
                string restore_status = "";
                if (info.iLunRestoreStatus == -1)
                {
                    restore_status = "Normal";
                }
                else if (info.iLunRestoreStatus > 0)
                {
                    restore_status = string.Format("Percentage Completed {0}", info.iLunRestoreStatus);
                }


                int nimage = 0;
                int nsimage = 0;

                bool bDummynode = false;
                // An icon type of 8 again suppresses the expand button.
                if (info != null && info.GetIconType() == 8)
                {
                    bDummynode = true;
                }


                info.GetImageIndex(ref nimage, ref nsimage);

                treelistnode = DiskTreeList.AppendNode(new object[] {   info.VirtualDiskName,
                                                                        info.szFilerName, 
                                                                        info.szFilerName + ":" + info.szFilerDiskPath,
                                                                        info.VirtualDiskSize, 
                                                                        info.szMountPoints, 
                                                                        info.szBackedBySnapPath,
                                                                        status,
                                                                        info.VirtualDiskType,
                                                                        info.szDiskSerialNum,
                                                                        DiskPartitionType.ToString(info.eLUNPartitionStyle),
                                                                        restore_status,
                                                                        info.szLunDescription}, null);
                treelistnode.Tag = info;
                treelistnode.SelectImageIndex = nsimage;
                treelistnode.ImageIndex = nimage;
                treelistnode.HasChildren = !bDummynode;
                CreateSnapNodes(treelistnode, info);                                     

                DiskTreeList.EndUnboundLoad();

                // Lunlist is updated only after the row is built; if an earlier step throws, the
                // catch shows the error and the disk is neither added to Lunlist nor counted.
                scopeNode.server.Lunlist.Add(info);

                DisplayLunCount();

            }
            catch (Exception e)
            {

                XtraMessageBox.Show(e.Message);
            }
        }


        /// <summary>
        /// Fills the disk details grid with key/value rows for one VDInfo and brings that tab to
        /// the front. It hides the tab when there is no disk or no serial number.
        /// </summary>
        public void SetDiskDetails(VDInfo info)
        {
            try
            {
                // Marshals to the grid's UI thread with Invoke when called from another thread.
                if (DiskDetailsGrid.InvokeRequired)
                {
                    DiskDetailsGrid.Invoke(new SetDiskDetailsDelegate(SetDiskDetails), new object[] { info });
                    return;
                }

                if (IsDisposed || scopeNode.bViewClosed)
                {
                    LogUtility.WriteLog("SetDiskDetails:: Control already disposed");
                    return;
                }


                // A null disk hides the page. An uninitialized one returns and leaves the page as
                // it was, and a null or empty serial number hides the page too.
                if (info == null)
                {
                    DiskDetailsTabPage.PageVisible = false;
                    return;
                }


                if (info.bInitialized == false)
                    return;

                if (info.szDiskSerialNum == null || info.szDiskSerialNum.Length == 0)
                {
                    DiskDetailsTabPage.PageVisible = false;
                    return;
                }
                DiskDetailsTabPage.PageVisible = true;
                DiskRootTabControl.SelectedTabPage = DiskDetailsTabPage;


                //Get the buffer to list of strings.

                List<MountInfo> mbuffer = info.MountInfoBuffer;
                string szPointer = "";

                if (mbuffer.Count != 0)
                {
                    szPointer = mbuffer[0].szMountPoint;
                }
                string status = "No";
                if (info.bSnapMirSrc == true)
                    status = "Yes";

                string restore_status = "";
                if (info.iLunRestoreStatus == -1)
                {
                    restore_status = "Normal";
                }
                else if (info.iLunRestoreStatus > 0)
                {
                    restore_status = string.Format("Percentage Completed {0}", info.iLunRestoreStatus);
                }
                // The Key column is read-only and the Value column is left writable, matching the
                // AllowEdit settings on the grid columns below.
                DataTable table = new DataTable("Details");
                DataColumn column0 = new DataColumn("Key");
                column0.Caption = "Key";
                column0.ReadOnly = true;
                table.Columns.Add(column0);
                DataColumn column1 = new DataColumn("Value");
                column1.Caption = "Value";
                column1.ReadOnly = false;
                table.Columns.Add(column1);

                // The grid width is split one quarter to three quarters with integer division: a
                // 401-pixel grid gives columns of 100 and 300.
                int control_width = DiskDetailsGrid.Width;


                // PopulateColumns rebuilds the grid columns from the table, so the width, color
                // and edit settings below are applied to fresh columns on every call.
                DiskDetailsView.PopulateColumns(table);

                GridColumn col1 = DiskDetailsView.Columns["Key"];
                col1.OptionsColumn.AllowEdit = false;
                col1.Width = control_width / 4;
                col1.AppearanceCell.ForeColor = SystemColors.InactiveCaption;
                GridColumn col2 = DiskDetailsView.Columns["Value"];
                col2.OptionsColumn.AllowEdit = true;
                col2.Width = (control_width * 3) / 4;

                //Add a bunch of rows

                string szMountPoint = VirtualDiskConstants.VolumeMountPoint;

                if (szPointer.Length < 1) szPointer += ":\\";

                // Each label gets a trailing colon, and the order of these Add calls is the
                // display order.
                table.Rows.Add(new object[] { szMountPoint + ":", info.szMountPoints });
                table.Rows.Add(new object[] { VirtualDiskConstants.FilerName + ":", info.szFilerName });
                table.Rows.Add(new object[] { VirtualDiskConstants.FilerDiskPath + ":", info.szFilerDiskPath });
                table.Rows.Add(new object[] { VirtualDiskConstants.DiskSize + ":", info.VirtualDiskSize });
                table.Rows.Add(new object[] { VirtualDiskConstants.BackedBySnapPath + ":", info.szBackedBySnapPath });
                table.Rows.Add(new object[] { VirtualDiskConstants.SnapMirrorStatus + ":", status });
                table.Rows.Add(new object[] { VirtualDiskConstants.DiskType + ":", info.VirtualDiskType });
                table.Rows.Add(new object[] { VirtualDiskConstants.DiskSerialNo + ":", info.szDiskSerialNum });
                table.Rows.Add(new object[] { VirtualDiskConstants.PartitionType + ":", DiskPartitionType.ToString(info.eLUNPartitionStyle) });

                // The restore status row is added only when there is text, so a disk whose restore
                // status is 0 shows no such row.
                if (restore_status != string.Empty) table.Rows.Add(new object[] { VirtualDiskConstants.RestoreStatus + ":", restore_status });

                table.Rows.Add(new object[] { VirtualDiskConstants.LunDescription + ":", info.szLunDescription });
                DiskDetailsGrid.DataSource = table;

            }
            catch (Exception e)
            {

                XtraMessageBox.Show(e.Message);
            }

        }

        /// <summary>
        /// Shows one snapshot's name, status, used and total percentages and creation time in a
        /// read-only grid, and brings the Snapshot tab to the front. A null snapshot leaves the tab
        /// untouched.
        /// </summary>
        private void SetSnapShotDetails(SDManagedInterfaces.SnapSVCStat3 info)
        {
            if (info == null)
                return;

            SnapshotTabPage.PageVisible = true;
            DiskRootTabControl.SelectedTabPage = SnapshotTabPage;

            DataTable table = new DataTable("Details");
            DataColumn column0 = new DataColumn("Key");
            column0.Caption = "Key";
            column0.ReadOnly = true;
            table.Columns.Add(column0);
            DataColumn column1 = new DataColumn("Value");
            column1.Caption = "Value";
            column1.ReadOnly = true;
            table.Columns.Add(column1);

            // Both columns are read-only in the table and in the grid, unlike the disk details
            // grid.
            snapGridView.PopulateColumns(table);

            GridColumn col1 = snapGridView.Columns["Key"];
            col1.OptionsColumn.AllowEdit = false;
            col1.AppearanceCell.ForeColor = SystemColors.InactiveCaption;

            GridColumn col2 = snapGridView.Columns["Value"];
            col2.OptionsColumn.AllowEdit = false;

            if (info != null)
            {

                // Trim needs both percent strings to be non-null. An exception here reaches the
                // caller, which in FindSnapListNode is caught and traced.
                string usedperc = info.strPercentUsed.Trim();
                string perctotal = info.strPercentTotal.Trim();

                table.Rows.Add(new object[] { SnapShotConstants.DiskSnapShotName + ":", info.snapName });
                // Status text is derived from eTypeOfSnapShot by SnapShotStatus.GetSnapShotStatus
                // rather than read from a stored string.
                table.Rows.Add(new object[] { SnapShotConstants.SnapshotStatus + ":", SnapShotStatus.GetSnapShotStatus(info.eTypeOfSnapShot) });
                table.Rows.Add(new object[] { SnapShotConstants.PercentageUsed + ":", usedperc });
                table.Rows.Add(new object[] { SnapShotConstants.PercentageTotal + ":", perctotal });
                table.Rows.Add(new object[] { SnapShotConstants.Created + ":", info.strDateTime });
            }

            snapGrid.DataSource = table;

        }


        private void gridView2_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName != "Key")
            {
                switch (e.RowHandle)
                {
                    case 1:
                        break;
                    case 2:
                        break;
                }
            }
        }

        /// <summary>
        /// Chooses the node class by depth when the tree creates a row. Children of a disk row
        /// become SnapTreeNode groups, children of a group become SnapTreeListNode snapshot rows,
        /// and all others, including top-level rows, become DiskTreeNode; FindSnapListNode and the
        /// casts above depend on this mapping.
        /// </summary>
        private void treeList1_CreateCustomNode(object sender, CreateCustomNodeEventArgs e)
        {
            if (e.Owner.ParentNode is DiskTreeNode)
                e.Node = new SnapTreeNode(e.NodeID, e.Owner, e.Owner.ParentNode as DiskTreeNode);
            else if (e.Owner.ParentNode is SnapTreeNode)
                e.Node = new SnapTreeListNode(e.NodeID, e.Owner, e.Owner.ParentNode as SnapTreeNode);
            else
                e.Node = new DiskTreeNode(e.NodeID, e.Owner);
        }

    }
}
