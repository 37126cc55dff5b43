/*
 * Partial UserControl code that keeps the disk tree, its snapshot child nodes, the detail tab
 * pages and the MMC actions pane in step with the focused node and with running operations. Focus
 * changes arrive in treeList1_BeforeFocusNode, which dispatches on the node kind (disk, snapshot
 * category, single snapshot) to fill details, choose visible tab pages and rebuild actions through
 * AddDiskActionItems. Category nodes are created by CreateSnapNodes and filled by
 * RefreshSnapShotList, which either lists given snapshots or starts a background refresh; the
 * bClearNodes flag is set while it clears children so the focus handler ignores those transitions.
 * SetOperationIcon changes node images as operations start, progress, fail or finish.
 * UpdateActionState and UpdateMenuState apply the same disabling rules to actions-pane items and
 * bar buttons, matched by their display text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using DevExpress.XtraBars;
using SnapDriveSnapIn;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    public partial class SnapDriveDiskRootCtrl : System.Windows.Forms.UserControl
                                        , IFormViewControl
    {
        #region Helper Functions

        /// <summary>
        /// Formats uiDiskSize, treated as megabytes, as text. From 1024 up it scales by 1000/1024
        /// and inserts a decimal point three digits from the right instead of dividing, so 2048
        /// gives 2000 and then "2.000 GB", and 1536 gives 1500 and then "1.500 GB"; below 1024 it
        /// returns the plain value, e.g. "512 MB".
        /// </summary>
        private string GetDiskSize(VDInfo vd)
        {
            // i is declared outside both loops so the second loop resumes at the digit where the
            // first one stopped.
            int i = 0;
            if (vd.uiDiskSize >= 1024)
            {
                // Integer arithmetic truncates; because uiDiskSize is at least 1024 here, the
                // result is at least 1000, so the string has four or more digits and the first
                // loop copies at least one digit before the point.
                ulong DiskSize = vd.uiDiskSize * 1000 / 1024;
                String size = DiskSize.ToString();
                String data = "";

                /* Insert decimal point into disk size */
                for (i = 0; i < size.Length - 3; i++)
                {
                    data += size[i];
                }
                data += ".";

                for (; i < size.Length; i++)
                {
                    data += size[i];
                }

                data += " GB";
                return data;
            }
            else
            {
                /* In MB only */
                return vd.uiDiskSize.ToString() + " MB";
            }
        }

        /// <summary>
        /// Returns the VDInfo held in the Tag of the focused node when that node is a DiskTreeNode;
        /// returns null when the control is disposed, the view is closed, nothing is focused or
        /// another node kind is focused.
        /// </summary>
        public VDInfo GetSelectedDiskNode()
        {
            if (this.IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("GetSelectedDiskNode:: Control already disposed");
                return null;
            }
            VDInfo vd = null;
            TreeListNode node = DiskTreeList.FocusedNode;
            if (node != null && node is DiskTreeNode)
            {
                vd = (VDInfo)node.Tag;
            }
            return vd;
        }

        /// <summary>
        /// Same guards as GetSelectedDiskNode, but answers only when the focused node is a
        /// SnapTreeNode, casting its Tag to SnapSVCStat3.
        /// </summary>
        public SnapSVCStat3 GetSelectedSnapNode()
        {
            if (this.IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("GetSelectedSnapNode:: Control already disposed");
                return null;
            }
            SnapSVCStat3 snap = null;
            TreeListNode node = DiskTreeList.FocusedNode;
            if (node != null && node is SnapTreeNode)
            {
                snap = (SnapSVCStat3)node.Tag;
            }
            return snap;
        }

        /// <summary>
        /// Refreshes what the focused node shows: a SnapTreeNode gets a null list passed to
        /// RefreshSnapShotList, which clears its children and starts a background snapshot refresh,
        /// while a DiskTreeNode triggers a refresh of the whole scope node. Nothing happens while
        /// the scope node is busy or for other node kinds.
        /// </summary>
        public void RefreshSelectedNode()
        {
            if (this.IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("RefreshSelectedNode:: Control already disposed");
                return;
            }
            if (scopeNode.IsBusy())
            {
                return;
            }
            TreeListNode node = DiskTreeList.FocusedNode;
            if (node is SnapTreeNode)
            {
                RefreshSnapShotList((SnapTreeNode)node, null);
            }
            else if (node is DiskTreeNode)
            {
                scopeNode.Refresh();
            }
        }

        /// <summary>
        /// Acts only on failed create or connect operations: the node returned by GetDummyDiskNode,
        /// if there is one, gets image 58, the same image SetOperationIcon sets on disk nodes whose
        /// operation failed.
        /// </summary>
        private void SetDiskCreateConnectIcon(SDOperation operation)
        {
            
            if (operation is DiskCreateOperation || operation is DiskConnectOperation)
            {
                if (operation.OperationStatus == SDOperationStatus.OperationFailed)
                {
                    TreeListNode tn = this.GetDummyDiskNode();
                    if (tn != null)
                    {
                        tn.SelectImageIndex = 58;
                        tn.ImageIndex = 58;
                    }
                }
            }
        }
       
        /// <summary>
        /// Updates tree images to reflect an operation's status. Create and connect operations are
        /// tested before the general DiskOperation branch so they always go to
        /// SetDiskCreateConnectIcon; disk refresh operations leave images unchanged.
        /// </summary>
        private void SetOperationIcon(SDOperation operation)
        {
           if (operation is DiskCreateOperation)
            {
                SetDiskCreateConnectIcon(operation);
                return;
            }
           else if (operation is DiskConnectOperation)
            {
                SetDiskCreateConnectIcon(operation);
                return;
            }
           else if (operation is DiskOperation)
           {
               if (operation.OperationType == SDOperationType.DiskRefresh)
               {
                   return;
               }
               DiskOperation diskOperation = operation as DiskOperation;
               if (diskOperation == null)
               {
                   return;
               }
               // Searches only the top-level nodes for an initialized disk whose serial number
               // matches the operation's disk, updates the first match and stops. Started or
               // in-progress sets image 57, failure image 58, completion the disk's own image; any
               // other status changes nothing.
               foreach (TreeListNode tn in this.DiskTreeList.Nodes)
               {
                   VDInfo v = (VDInfo)tn.Tag;
                   if (v != null && v.bInitialized && diskOperation.VirtualDiskInfo != null && 
                           v.szDiskSerialNum == diskOperation.VirtualDiskInfo.szDiskSerialNum)
                   {
                       if (operation.OperationStatus == SDOperationStatus.OperationStarted ||
                           operation.OperationStatus == SDOperationStatus.OperationProgress)
                       {
                           tn.SelectImageIndex = 57;
                           tn.ImageIndex = 57;

                           break;
                       }
                       else if (operation.OperationStatus == SDOperationStatus.OperationFailed)
                       {
                            tn.SelectImageIndex = 58;
                            tn.ImageIndex = 58;
                            DiskTreeNode diskNode = (DiskTreeNode)tn;
                            // On failure the node's DiskTreeNode_ResetIconEvent handler is added
                            // to al in addition to setting the failure image.
                            this.al += new ResetIconDelegate(diskNode.DiskTreeNode_ResetIconEvent);

                            break;
                       }
                       else if (operation.OperationStatus == SDOperationStatus.OperationDone)
                       {
                           int imageIndex = 0;
                           // The same variable is passed for both ref parameters, so whichever
                           // value GetImageIndex writes last becomes both the normal and the
                           // selected image.
                           v.GetImageIndex(ref imageIndex, ref imageIndex);
                           tn.SelectImageIndex = imageIndex;
                           tn.ImageIndex = imageIndex;

                           break;
                       }
                   }
               }
           }
            else if (operation is SnapOperation)
           {
               // Only rename and delete change images, and only on snapOperationNode, which has to
               // refer to the affected node before this runs; started sets 42, done or failed
               // restores 41, the image RefreshSnapShotList gives consistent snapshots.
               if (operation.OperationType == SDOperationType.SnapRename)
               {
                   if (operation.OperationStatus == SDOperationStatus.OperationStarted)
                   {

                       this.snapOperationNode.SelectImageIndex = 42;
                       this.snapOperationNode.ImageIndex = 42; 
                   }
                   else if (operation.OperationStatus == SDOperationStatus.OperationDone ||
                       operation.OperationStatus == SDOperationStatus.OperationFailed)
                   {
                       this.snapOperationNode.SelectImageIndex = 41;
                       this.snapOperationNode.ImageIndex = 41;
                   }
               }
               else if (operation.OperationType == SDOperationType.SnapDelete)
               {
                   if (operation.OperationStatus == SDOperationStatus.OperationStarted)
                   {

                       this.snapOperationNode.SelectImageIndex = 42;
                       this.snapOperationNode.ImageIndex = 42;
                   }
                   else if (operation.OperationStatus == SDOperationStatus.OperationDone ||
                       operation.OperationStatus == SDOperationStatus.OperationFailed)
                   {
                       this.snapOperationNode.SelectImageIndex = 41;
                       this.snapOperationNode.ImageIndex = 41;
                   }
               }
           }
        }
        #endregion     

        #region Event Handlers

        /// <summary>
        /// Adds snapshot category children under a disk node, only for disks that are not
        /// themselves snapshots and only when the snapshot license check passes. A SnapVault
        /// primary gets two categories, primary and secondary; any other disk gets one regular
        /// category. Each category's Tag is a SnapData holding its type, which the focus handler
        /// and RefreshSnapShotList read back, and HasChildren is set so the node can be expanded
        /// before any snapshots are loaded.
        /// </summary>
        private void CreateSnapNodes(TreeListNode nodeParent, VDInfo vd)
        {
            SnapDriveInstanceNode snapinstance = SnapDriveInstanceList.GetUniqueInstance()
                        .GetSnapDriveInstance(scopeNode.server.ServerName);
            if (vd.bSnapShot == false)
            {
                if (snapinstance.CheckLicenseInfo(M_EModuleName.SNAP_LICENSE))
                {
                    if (vd.bSnapVaultPrimary)
                    {
                        TreeListNode noderegularsnapshot = null;
                        noderegularsnapshot = this.DiskTreeList.AppendNode(new object[] { SnapData2String.ToString(eSnapShotNodeType.e_PrimarySnapshots), null, null }, nodeParent.Id);
                        noderegularsnapshot.SelectImageIndex = 41;
                        noderegularsnapshot.ImageIndex = 41;
                        noderegularsnapshot.HasChildren = true;
                        noderegularsnapshot.Tag = new SnapData(eSnapShotNodeType.e_PrimarySnapshots);

                        noderegularsnapshot = this.DiskTreeList.AppendNode(new object[] { SnapData2String.ToString(eSnapShotNodeType.e_SecondarySnapshots), null, null }, nodeParent.Id);
                        noderegularsnapshot.SelectImageIndex = 41;
                        noderegularsnapshot.ImageIndex = 41;
                        noderegularsnapshot.HasChildren = true;
                        noderegularsnapshot.Tag = new SnapData(eSnapShotNodeType.e_SecondarySnapshots);
                        return;
                    }
                    else
                    {
                        TreeListNode noderegularsnapshot = null;
                        noderegularsnapshot = this.DiskTreeList.AppendNode(new object[] { SnapData2String.ToString(eSnapShotNodeType.e_RegularSnapShots), null, null }, nodeParent.Id);
                        noderegularsnapshot.SelectImageIndex = 41;
                        noderegularsnapshot.ImageIndex = 41;
                        noderegularsnapshot.HasChildren = true;
                        noderegularsnapshot.Tag = new SnapData(eSnapShotNodeType.e_RegularSnapShots);
                    }
                }
            }
        }

        /**
         * This event will be triggered whenever the user Changes selection in treeview
         */

        private void treeList1_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {
            
            // Disk node: fill details, the actions pane and the context menu, then pick tab pages
            // from any operation still pending on this disk. A pending create or connect shows
            // only the operation status page; a space reclaim shows details plus a 0 to 100
            // progress bar; any other operation shows details and status; no operation shows
            // details alone.
            if (e.Node is DiskTreeNode)
            {
                TreeListColumn treeListColumn = DiskTreeList.Columns["VirtualDiskName"];
                SetDiskDetails((VDInfo)e.Node.Tag);
                AddDiskActionItems(e.Node.GetDisplayText(treeListColumn), (VDInfo)e.Node.Tag);

                /* Set Right click Context menus */
                SetDiskMenuItems((VDInfo)e.Node.Tag);

                SDOperationProgress opProgress = null;
                // The lookup is keyed by host name and the disk's VDInfo; opProgress comes back
                // with the found operation and is handed to the status control below.
                DiskOperation diskOp = SDOperationProgressHolder.GetUniqueInstance().FindDiskOperation(this.scopeNode.server.HostName,
                    (VDInfo)e.Node.Tag, out opProgress);
                if (diskOp != null)
                {
                    if (diskOp is DiskCreateOperation || diskOp is DiskConnectOperation)
                    {
                        this.DiskDetailsTabPage.PageVisible = false;
                        this.SnapshotTabPage.PageVisible = false;
                        this.SpaceReclaimStatusPage.PageVisible = false;
                        this.OperationStatusPage.PageVisible = true;
                        
                        return;
                    }
                }
                if (diskOp != null && diskOp is SpaceReclaimOperation)
                {
                    SpaceReclaimOperation spaceOp = diskOp as SpaceReclaimOperation;
                    // bAborted only chooses the message text; the progress bar is still set from
                    // dwProgress in both cases.
                    if (spaceOp.bAborted)
                    {
                        String abortString = SDManagedResources.SDResourceAccessor.GetString(SDManagedResources.MessageConstants.IDS_SPACERECLAIMER_ABORT);
                        this.labelProgressMessage.Text = abortString;
                    }
                    else
                    {
                        String progressString = SDManagedResources.SDResourceAccessor.GetString(SDManagedResources.MessageConstants.IDS_SPACERECLAIMER_PROGRESS);
                        this.labelProgressMessage.Text = progressString;
                    } 
                    this.DiskDetailsTabPage.PageVisible = true;
                    this.SpaceReclaimStatusPage.PageVisible = true;
                    this.DiskRootTabControl.SelectedTabPage = SpaceReclaimStatusPage;
                    this.progressBarControl.Properties.Minimum = 0;
                    this.progressBarControl.Properties.Maximum = 100;
                    this.progressBarControl.EditValue = spaceOp.dwProgress;
                    LogUtility.WriteLog("edit value is " + spaceOp.dwProgress.ToString());
                    this.progressBarControl.Refresh();
                }

                else if (diskOp != null && diskOp != null)
                {
                    this.DiskDetailsTabPage.PageVisible = true;
                    this.SnapshotTabPage.PageVisible = false;
                    this.SpaceReclaimStatusPage.PageVisible = false;
                    this.OperationStatusPage.PageVisible = true;

                    // The status control is initialized only once; later focus changes to a disk
                    // with a running operation leave its existing content in place.
                    if (!this.operationStatusControl.Initialized)
                    {
                        this.operationStatusControl.InitializeTreeView(diskOp, opProgress, bDiskRootMode ? "DiskRootNode":"DiskNode");
                    }
                }
                else
                {
                    this.DiskDetailsTabPage.PageVisible = true;
                    this.SnapshotTabPage.PageVisible = false;
                    this.SpaceReclaimStatusPage.PageVisible = false;
                    this.OperationStatusPage.PageVisible = false;
                }
            }
            else if (e.Node is SnapTreeNode)
            {
                // Snapshot category node: its SnapData tag selects the category actions, every
                // page except disk details is hidden, and the details shown are those of the
                // parent disk, which the cast requires to be a DiskTreeNode.
                SnapData node = (SnapData)e.Node.Tag;
                if (node != null)
                {
                    /* Snap Root Node */

                   eSnapShotNodeType eSnapType = node.snapType;
                   AddSnapShotActionItems(eSnapType);
                   this.SnapshotTabPage.PageVisible = false;
                   this.SpaceReclaimStatusPage.PageVisible = false;
                   this.OperationStatusPage.PageVisible = false;
                }

                if (e.Node.ParentNode != null)
                {
                    DiskTreeNode diskParentNode = (DiskTreeNode)e.Node.ParentNode;
                    if (diskParentNode != null)
                    {
                        VDInfo diskInfo = (VDInfo)diskParentNode.Tag;

                        SetDiskDetails(diskInfo);
                    }
                }
            }
            else if (e.Node is SnapTreeListNode)
            {
                // Individual snapshot node. RefreshSnapShotList sets bClearNodes while it clears
                // children, and focus moving off those removed nodes is ignored here.
                if (bClearNodes == true)
                {
                    return;
                }
                TreeListColumn treeListColumn = DiskTreeList.Columns["VirtualDiskName"];
                

                SetSnapShotDetails((SnapSVCStat3)e.Node.Tag);
                // The parent is the category node, so its SnapData tag supplies the snapshot type
                // used for the actions.
                SnapData parentNode = (SnapData)e.Node.ParentNode.Tag;
                eSnapShotNodeType eSnapType = parentNode.snapType;
               
                SnapSVCStat3 snapInfo = (SnapSVCStat3)e.Node.Tag;

                SDOperationProgress opProgress = null;
                SnapOperation snapOp = SDOperationProgressHolder.GetUniqueInstance().FindSnapOperation(this.scopeNode.server.HostName, snapInfo, out opProgress);

                // A node with a null tag has no snapshot data, so it is shown like a snapshot
                // being created: operation status page selected, snapshot details hidden.
                if (snapInfo == null)
                {
                    AddSnapShotListActionItems(e.Node.GetDisplayText(treeListColumn), null, eSnapShotNodeType.e_RegularSnapShots);
                    this.SnapshotTabPage.PageVisible = false;
                    this.OperationStatusPage.PageVisible = true;
                    this.DiskRootTabControl.SelectedTabPage = this.OperationStatusPage;
                    this.SpaceReclaimStatusPage.PageVisible = false;
                    return;
                }

                // A pending create hides snapshot details; a pending restore keeps them and also
                // shows status. In both cases the actions get a null snapshot and the regular type
                // rather than the node's own values.
                if (snapOp != null && snapOp.OperationType == SDOperationType.SnapCreate)
                {
                    AddSnapShotListActionItems(e.Node.GetDisplayText(treeListColumn), null, eSnapShotNodeType.e_RegularSnapShots);
                    this.SnapshotTabPage.PageVisible = false;
                    this.OperationStatusPage.PageVisible = true;
                    this.DiskRootTabControl.SelectedTabPage = this.OperationStatusPage;
                    this.SpaceReclaimStatusPage.PageVisible = false;
                    return;
                }
				else if (snapOp != null && snapOp.OperationType == SDOperationType.SnapRestore)
				{
					AddSnapShotListActionItems(e.Node.GetDisplayText(treeListColumn), null, eSnapShotNodeType.e_RegularSnapShots);
					this.SnapshotTabPage.PageVisible = true;
					this.OperationStatusPage.PageVisible = true;
                    this.DiskRootTabControl.SelectedTabPage = this.OperationStatusPage;
                    this.SpaceReclaimStatusPage.PageVisible = false;
                    if (!this.operationStatusControl.Initialized)
						this.operationStatusControl.InitializeTreeView(snapOp, opProgress, bDiskRootMode ? "DiskRootNode" : "DiskNode");
				}
                else
                {
                    // With no pending create or restore, the actions use the real snapshot and its
                    // category's type, and only the snapshot page is shown.
                    AddSnapShotListActionItems(e.Node.GetDisplayText(treeListColumn), snapInfo, eSnapType);
                    this.SnapshotTabPage.PageVisible = true;
                    this.OperationStatusPage.PageVisible = false;
                    this.SpaceReclaimStatusPage.PageVisible = false;

                }
            }
            else
            {
                // Any other node kind hides every page.
                this.DiskDetailsTabPage.PageVisible = false;
                this.SnapshotTabPage.PageVisible = false;
                this.OperationStatusPage.PageVisible = false;
                this.SpaceReclaimStatusPage.PageVisible = false;
            }
        }

        /**
         * This methods check the snapshot version to 
         * show invalid snaps which had problems during
         * creation or were restored.
         */

        private bool ConsistentSnap(SnapSVCStat3 snapinfo)
        {
            bool bConsistentSnap = true;

            // Exactly these four snapshot types count as inconsistent; every other value,
            // including any not listed, counts as consistent.
            if (snapinfo.eTypeOfSnapShot == M_ESnapShotType.SNAPRESTORE_ROLLBACK ||
                snapinfo.eTypeOfSnapShot == M_ESnapShotType.SNAPSHOTCREATION ||
                snapinfo.eTypeOfSnapShot == M_ESnapShotType.SNAPSHOT_INVALID_YET ||
                snapinfo.eTypeOfSnapShot == M_ESnapShotType.SEQUENTIAL_SNAPSHOT_CREATION)
            {
                bConsistentSnap = false;
            }

            return bConsistentSnap;
        }

        /// <summary>
        /// Rebuilds the children of a snapshot category node. With a list, each snapshot becomes a
        /// child tagged with its SnapSVCStat3 and drawn with image 41, or 34 when ConsistentSnap
        /// rejects it; an empty list leaves no children. With a null list the children are only
        /// cleared and a SnapRefreshDelegator is started for the parent disk and the category's
        /// type, so this call does not fill the node itself.
        /// </summary>
        protected void RefreshSnapShotList(SnapTreeNode snapParentNode,
                List<SDManagedInterfaces.SnapSVCStat3> snapList)
        {
            // The cursor is captured so the finally block restores it whether or not loading
            // throws.
            Cursor currentCursor = Cursor.Current;

            try
            {
                // BeginUnboundLoad and EndUnboundLoad bracket the changes so the tree is updated
                // once rather than after every appended node.
                this.DiskTreeList.BeginUnboundLoad();
                // bClearNodes must be true during Clear so treeList1_BeforeFocusNode ignores focus
                // landing on nodes being removed; it is reset straight after.
                bClearNodes = true;
                snapParentNode.Nodes.Clear();
                bClearNodes = false;

                if(snapList != null )
                {
                    foreach (SnapSVCStat3 snapInfo in snapList)
                    {
                        int imageIndex = 41;
                        if (ConsistentSnap(snapInfo) == false)
                        {
                            // Red colored Snap = Quiesced/Invalid Snapshot
                            imageIndex = 34;
                        }

                        TreeListNode node = this.DiskTreeList.AppendNode(new object[] { snapInfo.snapName, null, null }, snapParentNode);
                        node.Tag = snapInfo;
                        node.SelectImageIndex = imageIndex;
                        node.ImageIndex = imageIndex;
                    }
                }
                else
                {
                    // This path requires the category node to sit directly under a DiskTreeNode
                    // tagged with VDInfo, and to carry a SnapData tag of its own.
                    DiskTreeNode parentNode = (DiskTreeNode)snapParentNode.ParentNode;
                    VDInfo diskNode = (VDInfo)parentNode.Tag;
                    SnapData node = (SnapData)snapParentNode.Tag;
                    eSnapShotNodeType eSnapType = node.snapType;
                    // The operation only describes the refresh: started status, the parent disk,
                    // an empty name, the category type and the host name.
                    SnapOperation dummySnapOperation = new SnapOperation(
                        SDOperationType.SnapRefresh,
                        SDOperationStatus.OperationStarted,
                        diskNode,
                        "",
                        eSnapType,
                        scopeNode.server.HostName);
                    SnapRefreshDelegator srd = new 
                        SnapRefreshDelegator (this.scopeNode.server,
                                                    dummySnapOperation);
                    srd.Start();
                }

                this.DiskTreeList.EndUnboundLoad();
            }
            catch (System.Exception ex)
            {
                // Any failure is shown to the user in a message box instead of propagating.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
                  
        }

        /// <summary>
        /// Rebuilds the MMC actions pane for a selected disk. Calls from another thread are re-sent
        /// through the snap-in's Invoke with the same arguments, and the disposed check runs after
        /// that hop. Nothing changes outside disk root mode. The pane is cleared and given the
        /// name, status text, Refresh verb and help topic; an uninitialized disk stops there with
        /// no actions. Otherwise the disk actions are added, enabled only when the scope node is
        /// not busy, space reclaim items follow, and UpdateActionState may then disable each of
        /// them.
        /// </summary>
        private void AddDiskActionItems(string selectionName,
                                    VDInfo vdInfo)
        {
            if (scopeNode.SnapIn.InvokeRequired)
            {
                scopeNode.SnapIn.Invoke(new AddDiskActionItemsDelegate(this.AddDiskActionItems), new object[] { selectionName, vdInfo });
                return;
            }
            if (this.IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("AddDiskActionItems:: Control already disposed");
                return;
            }
            /* Right click menus in Information pane */
            if (this.DiskRootMode == false)
            {
                return;
            }

            bool bDiskIsEnabled = !scopeNode.IsBusy();

            parentview.SelectionData.ActionsPaneItems.Clear();

            parentview.SelectionData.DisplayName = selectionName;
            // update the status bar
            parentview.SelectionData.Update(parentview.SelectionData.DisplayName, false,
                                            null, null);
            parentview.SelectionData.EnabledStandardVerbs = StandardVerbs.Refresh;

            // The help path has the form helpfile::/topic, the form HTML Help uses to address a
            // topic inside a compiled help file.
            string helpPath = String.Format(@"{0}::/{1}", HelpConstants.GetHelpPathName(), HelpConstants.IDS_VLD_BASE_TOPIC);
            parentview.SelectionData.HelpTopic = helpPath;

            if (vdInfo != null && (vdInfo.bInitialized == false))
            {
                /* Disk Not Initialized yet, return */
                return;
            }
            // The fourth constructor argument is the action's tag and repeats the display name;
            // UpdateActionState matches actions by DisplayName, so these strings must stay
            // identical to the ones it tests.
            Microsoft.ManagementConsole.Action snapAction =
                new Microsoft.ManagementConsole.Action("Create Snapshot...", "Create Snapshot...", 
                  64, "Create Snapshot...");
            snapAction.ImageIndex = 64;
            parentview.SelectionData.ActionsPaneItems.Add(snapAction);
            snapAction.Enabled = bDiskIsEnabled;

            Microsoft.ManagementConsole.Action extendAction =
                    new Microsoft.ManagementConsole.Action("Expand Disk...", "Expand Disk...", 
                    68, "Expand Disk...");
            extendAction.ImageIndex = 68;
            parentview.SelectionData.ActionsPaneItems.Add(extendAction);
            extendAction.Enabled = bDiskIsEnabled;

            Microsoft.ManagementConsole.Action deleteAction =
                new Microsoft.ManagementConsole.Action("Delete Disk...", "Delete Disk...", 66, 
                    "Delete Disk...");
            deleteAction.ImageIndex = 80;
            parentview.SelectionData.ActionsPaneItems.Add(deleteAction);
            deleteAction.Enabled = bDiskIsEnabled;

            Microsoft.ManagementConsole.Action disconnectAction =
                new Microsoft.ManagementConsole.Action("Disconnect Disk...", "Disconnect Disk...", 
                    86,
                    "Disconnect Disk...");
            disconnectAction.ImageIndex = 86;
            parentview.SelectionData.ActionsPaneItems.Add(disconnectAction);
            disconnectAction.Enabled = bDiskIsEnabled;

            Microsoft.ManagementConsole.Action disconnectForceAction =
                new Microsoft.ManagementConsole.Action("Force Disconnect Disk...", "Force Disconnect Disk...", 
                    85, "Force Disconnect Disk...");
            disconnectForceAction.ImageIndex = 85;
            parentview.SelectionData.ActionsPaneItems.Add(disconnectForceAction);
            disconnectAction.Enabled = bDiskIsEnabled;

            Microsoft.ManagementConsole.Action UpdateSnapMirrorAction =
               new Microsoft.ManagementConsole.Action("Update SnapMirror", "Update SnapMirror",
                   43,
                   "Update SnapMirror");
            UpdateSnapMirrorAction.ImageIndex = 43;
            parentview.SelectionData.ActionsPaneItems.Add(UpdateSnapMirrorAction);
            UpdateSnapMirrorAction.Enabled = bDiskIsEnabled;




            Microsoft.ManagementConsole.Action changeDLAction =
                       new Microsoft.ManagementConsole.Action("Change Drive Letter and Paths...", "Change Drive Letter and Paths...", 55, "Change Drive Letter and Paths...");
            changeDLAction.ImageIndex = 55;
            parentview.SelectionData.ActionsPaneItems.Add(changeDLAction);
            changeDLAction.Enabled = bDiskIsEnabled;

            Microsoft.ManagementConsole.Action changeIgroupAction =
                       new Microsoft.ManagementConsole.Action("Add/Remove Initiator...", "Add/Remove Initiator...", 71, "Add/Remove Initiator...");
            changeIgroupAction.ImageIndex = 71;
            parentview.SelectionData.ActionsPaneItems.Add(changeIgroupAction);
            changeIgroupAction.Enabled = bDiskIsEnabled;

            CreateSpaceReclaimationActionItems(vdInfo);

            // Runs after every item, including the space reclaim ones, is in the pane, so each
            // action passes through the same rules.
            foreach (Microsoft.ManagementConsole.Action id in parentview.SelectionData.ActionsPaneItems)
            {
                UpdateActionState(id, vdInfo);
            }
        }

        /// <summary>
        /// Applies ordered rules to one action; the first rule that matches returns. It never sets
        /// Enabled to true, so an action keeps the value AddDiskActionItems gave it unless a rule
        /// disables it. Every action is disabled when the scope node is busy, the disk has no
        /// volume name, or the snapshot license check fails.
        /// </summary>
        private bool UpdateActionState(Microsoft.ManagementConsole.Action id, VDInfo info)
        {
            bool bVolumeNameExists = false; // for disk only

            SnapDriveInstanceNode snapinstance = SnapDriveInstanceList.GetUniqueInstance()
                        .GetSnapDriveInstance(scopeNode.server.ServerName);

            // Despite its name, bVolumeNameExists ends up true when szVolumeName is null or empty,
            // and that case disables the action.
            if (info.szVolumeName != null &&
                info.szVolumeName.Length > 0)
            {
                bVolumeNameExists = false;
            }
            else
                bVolumeNameExists = true;

            if ((scopeNode.IsBusy()) || (bVolumeNameExists))
            {
                id.Enabled = false;
                return true;
            }

            if (snapinstance.CheckLicenseInfo(M_EModuleName.SNAP_LICENSE) == false)
            {
                id.Enabled = false;
                return false;
            }

            // Add/Remove Initiator... needs MPIO on the server; without it the action is disabled
            // before any later rule is tried.
            if (id.DisplayName == "Add/Remove Initiator..."
                                &&
                                scopeNode.server.MPIOPresent == false)
            {
                id.Enabled = false;
                return true;
            }

            // Update SnapMirror is disabled on disks that are not SnapMirror sources; on a source
            // that is not a snapshot it returns early, skipping the boot-disk and snapshot rules
            // below.
            if (info.bSnapMirSrc == false)
            {
                if (id.DisplayName == "Update SnapMirror")
                {
                    id.Enabled = false;
                    return true;
                }
            }
            else
            {
                if(id.DisplayName == "Update SnapMirror" && info.bSnapShot == false)
                    return true;
            }

            // Space reclaim: both items need hole punch support; while a reclaim runs only Stop
            // stays enabled, otherwise only Start.
            if ("Start Space Reclaimer..." == id.DisplayName || "Stop Space Reclaimer..." == id.DisplayName)
            {
                if (info.bHolePunchSupported == false)
                {
                    id.Enabled = false;
                    return false;
                }
                if (info.bHolePunchProgress == true)
                {
                    if ("Start Space Reclaimer..." == id.DisplayName)
                    {
                        id.Enabled = false;
                        return false;
                    }
                }
                else if ("Stop Space Reclaimer..." == id.DisplayName)
                {
                    id.Enabled = false;
                    return false;
                }
            }

            if (info.bBootOrSystemDisk)
            {
                // We don't want to allow these operations if this is the 
                // boot or system disk
                if (id.DisplayName != "Create Snapshot..." &&
                    id.DisplayName != "Add/Remove Initiator..." &&
                    id.DisplayName != "Start Space Reclaimer..." &&
                    id.DisplayName != "Stop Space Reclaimer...")
                {
                    id.Enabled = false;
                    return false;
                }
            }
            // On a snapshot disk only the two disconnect actions and the drive letter action
            // survive. Example: for a licensed, idle, named snapshot disk that is neither a mirror
            // source nor a boot disk, Expand Disk... passes every earlier rule and is disabled
            // here.
            if (info.bSnapShot == true)
            {
                if (id.DisplayName != "Disconnect Disk..." &&
                    id.DisplayName != "Force Disconnect Disk..." &&
                    id.DisplayName != "Change Drive Letter and Paths...")
                {
                    id.Enabled = false;
                    return true;
                }
            }
            
            return true;
        }
        
        /// <summary>
        /// Same rules in the same order as UpdateActionState, applied to a bar button matched by
        /// Caption; a rule changed in one should be changed in the other so the context menu and
        /// the actions pane agree.
        /// </summary>
        private bool UpdateMenuState(DevExpress.XtraBars.BarButtonItem id, VDInfo info)
        {
            bool bVolumeNameExists = false; // for disk only

            SnapDriveInstanceNode snapinstance = SnapDriveInstanceList.GetUniqueInstance()
                        .GetSnapDriveInstance(scopeNode.server.ServerName);

            // As in UpdateActionState, bVolumeNameExists is true for a missing or empty volume
            // name, which disables the button.
            if (info.szVolumeName != null &&
                info.szVolumeName.Length > 0)
            {
                bVolumeNameExists = false;
            }
            else
                bVolumeNameExists = true;

            if ((scopeNode.IsBusy()) || (bVolumeNameExists))
            {
                id.Enabled = false;
                return true;
            }

            if (snapinstance.CheckLicenseInfo(M_EModuleName.SNAP_LICENSE) == false)
            {
                id.Enabled = false;
                return false;
            }

            if (id.Caption == "Add/Remove Initiator..."
                                &&
                                scopeNode.server.MPIOPresent == false)
            {
                id.Enabled = false;
                return true;
            }

            // A SnapMirror source that is not a snapshot returns here with the button's current
            // Enabled value, bypassing the space reclaim, boot-disk and snapshot rules.
            if (info.bSnapMirSrc == false)
            {
                if (id.Caption == "Update SnapMirror")
                {
                    id.Enabled = false;
                    return true;
                }
            }
            else
            {
                if (id.Caption == "Update SnapMirror" && info.bSnapShot == false)
                    return true;
            }

            if ("Start Space Reclaimer..." == id.Caption || "Stop Space Reclaimer..." == id.Caption)
            {
                if (info.bHolePunchSupported == false)
                {
                    id.Enabled = false;
                    return false;
                }
                if (info.bHolePunchProgress == true)
                {
                    if ("Start Space Reclaimer..." == id.Caption)
                    {
                        id.Enabled = false;
                        return false;
                    }
                }
                else if ("Stop Space Reclaimer..." == id.Caption)
                {
                    id.Enabled = false;
                    return false;
                }
            }

            // On a boot or system disk only snapshot creation, initiator changes and the two space
            // reclaim items can stay enabled.
            if (info.bBootOrSystemDisk)
            {
                // We don't want to allow these operations if this is the 
                // boot or system disk
                if (id.Caption != "Create Snapshot..." &&
                    id.Caption != "Add/Remove Initiator..." &&
                    id.Caption != "Start Space Reclaimer..." &&
                    id.Caption != "Stop Space Reclaimer...")
                {
                    id.Enabled = false;
                    return false;
                }
            }
            if (info.bSnapShot == true)
            {
                if (id.Caption != "Disconnect Disk..." &&
                    id.Caption != "Force Disconnect Disk..." &&
                    id.Caption != "Change Drive Letter and Paths...")
                {
                    id.Enabled = false;
                    return true;
                }
            }

            return true;
        }

        #endregion

    }
}
