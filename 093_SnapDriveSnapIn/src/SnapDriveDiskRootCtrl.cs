/*
 * Shows the MMC form view for the disk root node: a DevExpress tree of LUNs with snapshot child
 * nodes, tab pages for details, snapshots, operation status and space reclaim status, and a popup
 * menu whose items start disk and snapshot operations through delegator objects. Initialize binds
 * the control to its parent SnapDriveDiskRootView and that view's scope node, styles the grids and
 * columns, builds the registry path for the column layout and then restores that layout. Callbacks
 * from other threads arrive through DeleteDummyNode, DeleteDiskTreeDiskNode, UpdateDiskInfo and
 * SetSpaceReclaimerState. Each of them moves the call onto the UI thread, returns early if the
 * view is gone, and finds a top-level disk node by its VDInfo tag. When the status control reports
 * that the user dismissed a failed operation, placeholder nodes are removed, the one-shot icon
 * reset handlers run and the scope node cleans up the operation.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

using Microsoft.ManagementConsole;

using SDManagedInterfaces;
using SDManagedResources;

namespace SnapDriveSnapIn
{
    public partial class SnapDriveDiskRootCtrl : System.Windows.Forms.UserControl, IFormViewControl
    {
        /// <summary>
        /// Backing field for LayoutModified. It is made public so other code can read or clear it
        /// directly. The sort and column-width handlers set it to true, and Initialize resets it to
        /// false after the saved layout has been restored.
        /// </summary>
        public bool bLayoutModified;
        private SnapDriveDiskRootView parentview;
        private SnapDriveGenericNode scopeNode;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;

        private bool bClearNodes;
        /// <summary>
        /// Set to true inside Initialize once the tab pages, the status control and the menu
        /// handler are wired, so callers can tell whether the control is ready for use.
        /// </summary>
        public bool bInitialized;
        public bool bCreateSnap;
        /// <summary>
        /// Stores the ResetIconEvent subscribers. operationStatusControl_UserIgnoredError invokes
        /// the whole list and then sets it to null, so each subscription fires at most once and has
        /// to be added again for the next operation.
        /// </summary>
        private ResetIconDelegate resetIconHandlers;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private System.Windows.Forms.ImageList SmallImageList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraTab.XtraTabControl DiskRootTabControl;
        private DevExpress.XtraTab.XtraTabPage DiskDetailsTabPage;
        private DevExpress.XtraTab.XtraTabPage SnapshotTabPage;
        private DevExpress.XtraTreeList.TreeList DiskTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn VirtualDiskName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn FilerName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn FilerPath;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup DetailsGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup DiskListGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl HeaderLabel;
        private DevExpress.XtraLayout.LayoutControlGroup OverviewGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.GridControl snapGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView snapGridView;
        private DevExpress.XtraTab.XtraTabPage OperationStatusPage;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.GridControl DiskDetailsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView DiskDetailsView;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.MarqueeProgressBarControl ProgressBarCtrl;
        private DevExpress.XtraEditors.LabelControl RefreshLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup RefreshLayOutGroup;
        private DevExpress.XtraTab.XtraTabPage SpaceReclaimStatusPage;
        private DevExpress.XtraEditors.PanelControl OperationStatusPanel;
        private DevExpress.XtraEditors.LabelControl labelProgressMessage;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
        private OperationStatusControl operationStatusControl;
        private DevExpress.XtraEditors.LabelControl LunCountLabel;
        private DevExpress.XtraBars.BarManager DiskBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu DiskPopUpMenu;
        private DevExpress.XtraTreeList.Columns.TreeListColumn LUNSize;
        private DevExpress.XtraTreeList.Columns.TreeListColumn BackedBySnapshotPath;
        private DevExpress.XtraTreeList.Columns.TreeListColumn SnapMirror;
        private DevExpress.XtraTreeList.Columns.TreeListColumn DiskType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn DiskSerialNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ParitionType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn RestoreStatus;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Description;
        private DevExpress.XtraTreeList.Columns.TreeListColumn MountPoint;

        /// <summary>
        /// Uses explicit add and remove accessors marked Synchronized. Each add or remove then
        /// takes the instance lock, so two subscriptions made at the same time from different
        /// threads cannot overwrite each other in resetIconHandlers.
        /// </summary>
        public event ResetIconDelegate ResetIconEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { resetIconHandlers += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { resetIconHandlers -= value; }
        }

        public bool LayoutModified
        {
            set
            {
                this.bLayoutModified = value;
            }
            get
            {
                return this.bLayoutModified;
            }
        }

        /// <summary>
        /// The setter also expands RefreshLayOutGroup when the value is true and collapses it when
        /// false. Initialize reads bDiskRootMode to choose the header text, so the value must be
        /// set before Initialize runs for the header to match.
        /// </summary>
        public bool DiskRootMode
        {
            set
            {
                bDiskRootMode = value;
                this.RefreshLayOutGroup.Expanded = bDiskRootMode;
            }
            get
            {
                return bDiskRootMode;
            }
        }

        DevExpress.XtraTreeList.Nodes.TreeListNode snapOperationNode = null;

        /// <summary>
        /// Exposes the status control that Initialize attaches to the operation status page, so
        /// other code can report progress through it.
        /// </summary>
        public OperationStatusControl OPStatusControl
        {
            get
            {
                return operationStatusControl;
            }
        }



        /// <summary>
        /// The FormView calls this when it hosts the control. The order of steps matters here. The
        /// tab pages must be fetched before DisableStatusBarControls hides them. The registry path
        /// must be formatted before RestoreControlLayOut reads it. The width and sort handlers are
        /// attached only after the layout is restored, so restoring it does not mark the layout as
        /// modified.
        /// </summary>
        void IFormViewControl.Initialize(FormView parentSelectionFormView)
        {
            // Pixels of this teal colour in the logo bitmap are made transparent before the image
            // is put in pictureEdit1.
            Color color = Color.FromArgb(0, 128, 128);
            Bitmap emptyImage = SDResourceAccessor.GetBitmap("SnapDriveServerLogo_32");
            emptyImage.MakeTransparent(color);
            pictureEdit1.Image = emptyImage;
            // Reading Handle creates the window handle if it does not exist yet. It is logged in
            // hex, so a handle of 4660 is logged as 0x1234.
            string strHandle = String.Format("0x{0:X}", this.Handle);
            LogUtility.WriteLog("SnapDriveDiskRootCtrl::Initialize called with value = " + strHandle);
                   
            // The tab page fields are rebound by position. DiskRootTabControl must therefore keep
            // its pages in this order: details, snapshots, operation status, space reclaim.
            // Reordering the pages would make later code show or hide the wrong page.
            this.DiskDetailsTabPage = this.DiskRootTabControl.TabPages[0];
            this.SnapshotTabPage = this.DiskRootTabControl.TabPages[1];
            this.OperationStatusPage = this.DiskRootTabControl.TabPages[2];
            this.SpaceReclaimStatusPage = this.DiskRootTabControl.TabPages[3]; 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "iMaginary";
            // The cast throws if the control is hosted by any other view type. The code also
            // expects the view's scope node to be a SnapDriveGenericNode, because scopeNode.server
            // and scopeNode.bViewClosed are used throughout.
            this.parentview = (SnapDriveDiskRootView)parentSelectionFormView;
            this.scopeNode = this.parentview.ScopeNode as SnapDriveGenericNode;
            // Two progress-bar editors are created and added to snapGrid's RepositoryItems so that
            // snapGridView cells can use them as editors. The CustomRowCellEdit handler is
            // subscribed just before this.
            repositoryItemProgressBar1 = new RepositoryItemProgressBar();
            repositoryItemProgressBar2 = new RepositoryItemProgressBar();
            this.snapGridView.CustomRowCellEdit += gridView2_CustomRowCellEdit;
            // Add new ProgressBar instance to the data grid's RepositoryItems collection.
            this.snapGrid.RepositoryItems.AddRange(new RepositoryItem[] {this.repositoryItemProgressBar1, this.repositoryItemProgressBar2});

            // Both bars run from 0 to 100 with PercentView on, so a cell value of 45 is drawn as a
            // bar 45 percent full.
            this.repositoryItemProgressBar1.EndColor = Color.Khaki;
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.StartColor = Color.Chocolate;
            this.repositoryItemProgressBar1.Minimum = 0;
            this.repositoryItemProgressBar1.Maximum = 100;
            this.repositoryItemProgressBar1.PercentView = true;

            this.repositoryItemProgressBar2.EndColor = Color.Khaki;
            this.repositoryItemProgressBar2.Name = "repositoryItemProgressBar2";
            this.repositoryItemProgressBar2.StartColor = Color.Chocolate;
            this.repositoryItemProgressBar2.Minimum = 0;
            this.repositoryItemProgressBar2.Maximum = 100;
            this.repositoryItemProgressBar2.PercentView = true;

            // Turning off UseDefaultLookAndFeel makes these editors and the tab control use their
            // own skin names instead of the skin set on defaultLookAndFeel1.
            this.repositoryItemProgressBar1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemProgressBar1.LookAndFeel.SkinName = "Carame";

            this.repositoryItemProgressBar2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemProgressBar2.LookAndFeel.SkinName = "Carame";

            this.DiskRootTabControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DiskRootTabControl.LookAndFeel.SkinName = "Liquid Sky";

            this.repositoryItemProgressBar1.ShowTitle = true;
            this.repositoryItemProgressBar2.ShowTitle = true;

            // In disk root mode the header names the server, taken from scopeNode.server, so the
            // scope node must already have its server set at this point.
            if (bDiskRootMode)
            {
                this.HeaderLabel.Text = "LUNs mapped to the server " + scopeNode.server.ServerName + " are listed below. Expand the disk view to display the list of Snapshot copies.";
            }
            else
            {
                this.HeaderLabel.Text = "Expand the disk view to display the list of Snapshot copies.";
            }

            // Turns on alternating even and odd row appearance in both grids. For the tree, only
            // the focused row is highlighted, not the focused cell.
            DiskDetailsView.OptionsView.EnableAppearanceEvenRow = true;
            DiskDetailsView.OptionsView.EnableAppearanceOddRow = true;
            this.snapGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.snapGridView.OptionsView.EnableAppearanceOddRow = true;
            DiskTreeList.OptionsSelection.EnableAppearanceFocusedRow = true;
            DiskTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;

            DiskTreeList.OptionsBehavior.Editable = false;
            DiskTreeList.OptionsView.ShowHorzLines = true;
            DiskTreeList.OptionsView.ShowVertLines = true;

            // Sets the tree to read-only. The ShowingEditor handler then limits editing in the
            // details grid to a single cell.
            DiskDetailsView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.DiskDetailsView_ShowingEditor);
            // Every tab page and the marquee progress bar start hidden.
            DisableStatusBarControls();
            // The status control is placed on the operation status page. Its UserIgnoredError
            // event is hooked so that failed operations can be cleaned up when the user dismisses
            // them.
            operationStatusControl.SetParent(this.OperationStatusPage);
            operationStatusControl.UserIgnoredError += new ErrorDetailsClosed(operationStatusControl_UserIgnoredError);
            bInitialized = true;
            // Every popup menu item is handled by DiskBarManager_ItemClick, which chooses the
            // action from the item's caption.
            DiskBarManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DiskBarManager_ItemClick);

            // Sets default captions and widths for the disk tree columns. Only the first four
            // columns are visible, and LUNSize sorts in descending order. RestoreControlLayOut
            // runs later, so whatever it applies from the registry overrides these defaults.
            VirtualDiskName.Caption = "Disk Identification";
            VirtualDiskName.Width = 153;

            FilerName.Caption = "Storage System";
            FilerName.Width = 110;

            FilerPath.Caption = "Path";
            FilerPath.Width = 220;
            
            LUNSize.Caption = "LUN Size";
            LUNSize.Visible = true;
            LUNSize.SortOrder = SortOrder.Descending;
            LUNSize.Width = 74;

            MountPoint.Caption = "Mount Point";
            MountPoint.Visible = false;
            

            BackedBySnapshotPath.Caption = "Backed By Snapshot Path";
            BackedBySnapshotPath.Visible = false;
            
            SnapMirror.Caption = "SnapMirror";
            SnapMirror.Visible = false;

            DiskType.Caption = "Disk Type";
            DiskType.Visible = false;
            
            DiskSerialNumber.Caption = "Disk Serial Number";
            DiskSerialNumber.Visible = false;

            ParitionType.Caption = "Parition Type";
            ParitionType.Visible = false;
            
            RestoreStatus.Caption = "Restore Status";
            RestoreStatus.Visible = false;

            Description.Caption = "Description";
            Description.Visible = false;


            // we need to check this path as a function of the snapdrive type first by calling the 
            // server manager

            SnapDriveServerManager manager = SnapDriveServerManager.GetUniqueInstance();
            // The local server's OEM name is inserted into the {0} placeholder of
            // registryColumnLayoutPath. The first OEM constant is replaced by its full name and
            // the second by itself. Any other OEM name leaves oemName at its initial value.
            SnapDriveServer localServer = manager.GetLocalSDServerInstance();
            if (localServer != null)
            {
                string oemName = "";
                if (localServer.OEMName == SnapDriveServer.GALDALOR_STR)
                {
                    oemName = SnapDriveServer.GaldaLorFullName;
                }
                else if (localServer.OEMName == SnapDriveServer.IBM_STR)
                {
                    oemName = SnapDriveServer.IBM_STR;
                }
                registryColumnLayoutPath = String.Format(registryColumnLayoutPath, oemName);
            }
            else
            {
                // When there is no local server, a fixed HKLM path is used without any formatting.
                registryColumnLayoutPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\ObdaLin\SnapDrive\DiskListColumnLayout";
            }
            LogUtility.WriteLog("the registry path for the column format is " + registryColumnLayoutPath);
            
            // Must run after registryColumnLayoutPath is final, because the saved column layout is
            // read from that path.
            RestoreControlLayOut();
            
            //hide the expand, collapse button on overview heading.
            this.OverviewGroup.ExpandButtonVisible = false;
            // Attached after the layout is restored. From here on, only the user resizing or
            // sorting columns sets LayoutModified.
            DiskTreeList.ColumnWidthChanged += new DevExpress.XtraTreeList.ColumnWidthChangedEventHandler(this.DiskTreeList_ColumnWidthChanged);
            DiskTreeList.EndSorting += new System.EventHandler(this.DiskTreeList_EndSorting);
            LayoutModified = false;

            // Both grids get the same selection settings: multi-row selection by whole row, a
            // full-row focus rectangle, and no separate focused-cell or focused-row appearance.
            this.DiskDetailsView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.DiskDetailsView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.DiskDetailsView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.DiskDetailsView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.DiskDetailsView.OptionsSelection.MultiSelect = true;
            this.DiskDetailsView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            this.DiskDetailsView.OptionsSelection.InvertSelection = true;

            this.snapGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.snapGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.snapGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.snapGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.snapGridView.OptionsSelection.MultiSelect = true;
            this.snapGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            this.snapGridView.OptionsSelection.InvertSelection = true;
        }

        /// <summary>
        /// A sort in the disk tree marks the column layout as changed.
        /// </summary>
        private void DiskTreeList_EndSorting(object sender, EventArgs e)
        {
            Trace.WriteLine("DiskTreeList_EndSorting");
            LayoutModified = true;
        }

        /// <summary>
        /// Resizing a disk tree column also marks the column layout as changed.
        /// </summary>
        private void DiskTreeList_ColumnWidthChanged(object sender, DevExpress.XtraTreeList.ColumnChangedEventArgs e)
        {
            Trace.WriteLine("DiskTreeList_ColumnWidthChanged");
            LayoutModified = true;
        }

        /// <summary>
        /// Chooses the action by exact caption text, and there is no default case. If a menu
        /// caption is renamed without changing the matching string here, that menu item silently
        /// does nothing. Disk operations are built from GetSelectedDiskNode and the server's host
        /// name, then started with Start().
        /// </summary>
        private void DiskBarManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            switch (e.Item.Caption)
            {
                case "Restore Disk...":
                    RestoreSnapshotTriggered();
                    break;

                case "Rename...":
                    RenameSnapshotTriggered();
                    break;

                case "Delete...":
                    DeleteSnapshotTriggered();
                    break;

                case "SnapVault Update":
                    SnapVaultUpdateTriggered();
                    break;

                case "Create Snapshot...":
                    SnapshotCreateTriggered();
                    break;

                case "Update SnapMirror":
                    // SnapMirror update runs on the selected disk node as a DiskOperation of type
                    // SnapMirrorUpdate.
                    SnapMirrorUpdateDelegator snapMirrorUpdateDelegator = new SnapMirrorUpdateDelegator(scopeNode.server,
                        new DiskOperation(SDOperationType.SnapMirrorUpdate, GetSelectedDiskNode(),scopeNode.server.HostName));
                    snapMirrorUpdateDelegator.Start();
                    break;

                case "Disconnect Disk...":
                    // Normal disconnect. The final false is the only difference from the Force
                    // Disconnect case below, which passes true.
                    DisconnectDelegator disconnectDelegator = new DisconnectDelegator(scopeNode.server,
                        new DiskOperation(SDOperationType.DiskDisconnect, GetSelectedDiskNode(), scopeNode.server.HostName),false);
                    disconnectDelegator.Start();
                    break;

                case "Force Disconnect Disk...":
                    // Same DiskDisconnect operation as above, but the final flag is true to
                    // request a forced disconnect.
                    DisconnectDelegator delegator = new DisconnectDelegator(scopeNode.server,
                        new DiskOperation(SDOperationType.DiskDisconnect, GetSelectedDiskNode(), scopeNode.server.HostName), true);
                    delegator.Start();
                    break;

                case "Delete Disk...":
                    DiskDeleteDelegator diskDeleteDelegator = new DiskDeleteDelegator(scopeNode.server,
                        new DiskOperation(SDOperationType.DiskDelete, GetSelectedDiskNode(), scopeNode.server.HostName));
                    diskDeleteDelegator.Start();
                    break;

                case "Expand Disk...":
                    DiskExpandDelegator diskExpandDelegator = new DiskExpandDelegator(scopeNode.server,
                        new DiskOperation(SDOperationType.DiskExpand, GetSelectedDiskNode(), scopeNode.server.HostName));
                    diskExpandDelegator.Start();
                    break;

                case "Change Drive Letter and Paths...":
                    ChangeDriveLetterDelegator changeDriveLetterDelegator = new ChangeDriveLetterDelegator(
                                                                        scopeNode.server,
                                                                        new DiskOperation(SDOperationType.ChangeDriveLetterPath, GetSelectedDiskNode(), scopeNode.server.HostName));
                    changeDriveLetterDelegator.Start();              
                    break;

                case "Add/Remove Initiator...":
                    AddRemoveInitiatorDelegate addRemoveInitiatorDelegate = new AddRemoveInitiatorDelegate(scopeNode.server, new PathManagementOperation(GetSelectedDiskNode(), scopeNode.server.HostName));
                    addRemoveInitiatorDelegate.Start();
                    break;

                case "Start Space Reclaimer...":
                    if (String.Compare(e.Item.Caption, "Start Space Reclaimer...", true) == 0)
                    {
                        // Starting the space reclaimer passes OperationNotStarted, 0 and a final
                        // false. The Stop case below differs only in passing true.
                        SpaceReclaimerDelegator spaceReclaimerDelegatorStart = new SpaceReclaimerDelegator(scopeNode.server, new SpaceReclaimOperation(SDOperationStatus.OperationNotStarted, GetSelectedDiskNode(), scopeNode.server.HostName, 0, false));
                        spaceReclaimerDelegatorStart.Start();
                    }
                    break;

                case "Stop Space Reclaimer...":
                    if (String.Compare(e.Item.Caption, "Stop Space Reclaimer...", true) == 0)
                    {
                        // Stopping the space reclaimer uses the same SpaceReclaimerDelegator. The
                        // final true marks this as a stop request.
                        SpaceReclaimerDelegator spaceReclaimerDelegatorStop = new SpaceReclaimerDelegator(scopeNode.server, new SpaceReclaimOperation(SDOperationStatus.OperationNotStarted, GetSelectedDiskNode(), scopeNode.server.HostName, 0, true));
                        spaceReclaimerDelegatorStop.Start();
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs when the user dismisses the error of a failed operation. The type checks are tested
        /// in order, so an operation that matches an earlier branch never reaches a later one. The
        /// scope node cleanup at the end runs in every case, including when no branch matched.
        /// </summary>
        private void operationStatusControl_UserIgnoredError(SDOperation sdOperation)
        {
            if (sdOperation is DiskCreateOperation)
            {
                // A failed disk create leaves a placeholder disk node, which is a VDInfo that is
                // not yet initialized. The node is removed and focus moves to the first disk.
                DeleteDummyNode(true);
            }
            else if (sdOperation is DiskConnectOperation)
            {
                DeleteDummyNode(true);
            }
            else if (sdOperation is DiskOperation)
            {
                // Any other disk operation only restores the node icons. The handler list is
                // cleared after the call, so these handlers fire once.
                if (null != resetIconHandlers)
                {
                    resetIconHandlers();
                    resetIconHandlers = null;
                }
            }
            else if (sdOperation is SnapOperation)
            {
                // Finds the snapshot node for this operation. If there is no such node, or it has
                // no parent disk node, no icons are reset and nothing is removed.
                DevExpress.XtraTreeList.Nodes.TreeListNode snapNode = FindSnapListNode((SnapOperation)sdOperation);

                if (snapNode != null)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode diskNode = snapNode.ParentNode;

                    if (diskNode != null)
                    {
                        // A failed snapshot create also removes its placeholder snapshot node from
                        // the parent disk node after resetting icons. Other snapshot operations
                        // only reset the icons.
                        if (sdOperation.OperationType == SDOperationType.SnapCreate)
                        {
                            if (null != resetIconHandlers)
                            {
                                resetIconHandlers();
                                resetIconHandlers = null;
                            }

                            diskNode.Nodes.Remove(snapNode);
                        }
                        else
                        {
                            if (null != resetIconHandlers)
                            {
                                resetIconHandlers();
                                resetIconHandlers = null;
                            }
                        }
                    }
                }
            }

            // Cleanup of the scope node's record of the operation happens after the tree has been
            // adjusted.
            scopeNode.CleanupFailedOperation(sdOperation);
        }

        /// <summary>
        /// Hides all four tab pages and the marquee progress bar. Initialize calls this so the
        /// pages only appear once other code makes them visible.
        /// </summary>
        private void DisableStatusBarControls()
        {
            this.DiskDetailsTabPage.PageVisible = false;

            this.SnapshotTabPage.PageVisible = false;
            this.OperationStatusPage.PageVisible = false;
            this.SpaceReclaimStatusPage.PageVisible = false;

            this.ProgressBarCtrl.Visible = false;
            this.ProgressBarCtrl.Hide();
        }

        /// <summary>
        /// Only the Value cell of the row whose Key is "Description" can be edited. Every other
        /// cell cancels its editor. A row with a null Key also fails the comparison and is
        /// cancelled.
        /// </summary>
        private void DiskDetailsView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DiskDetailsView.FocusedColumn.FieldName.ToString() == "Value")
            {
                string key = (string)DiskDetailsView.GetRowCellValue(DiskDetailsView.FocusedRowHandle, "Key");

                if (key != "Description")
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    e.Cancel = false;
                    return;
                }
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Returns the first top-level node whose VDInfo tag has bInitialized set to false, or null
        /// if there is none. Nodes with a null tag are skipped. The direct cast means every
        /// top-level tag is expected to be a VDInfo.
        /// </summary>
        public DevExpress.XtraTreeList.Nodes.TreeListNode GetDummyDiskNode()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode foundNode = null;
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode diskNode in DiskTreeList.Nodes)
            {
                SDManagedInterfaces.VDInfo VDInfo = (SDManagedInterfaces.VDInfo)diskNode.Tag;
                if (VDInfo != null && !VDInfo.bInitialized)
                {
                    foundNode = diskNode;
                    break;
                }
            }
            return foundNode;
        }

        /// <summary>
        /// Invoke runs this again on the UI thread and waits for it, and the current call then
        /// returns. The operation status page is hidden in every case. If there is no placeholder
        /// disk node, the first snapshot node with a null tag is removed instead.
        /// </summary>
        public void DeleteDummyNode(bool bFocusNextNode)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DeleteDummyNodeDelegate(DeleteDummyNode), new object[] { bFocusNextNode });
                return;
            }
            // Stops here once the control has been disposed or the scope node reports the view
            // closed, so a late callback does not touch controls that have been torn down.
            if (this.IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("DeleteDummyNode:: Control already disposed");
                return;
            }
            DevExpress.XtraTreeList.Nodes.TreeListNode foundNode = GetDummyDiskNode();
            this.OperationStatusPage.PageVisible = false;
            if (foundNode != null)
            {
                DiskTreeList.Nodes.Remove(foundNode);
                //if we need to focus the first node, then set the focus.
                if (bFocusNextNode && DiskTreeList.Nodes.Count > 0)
                {
                  // After the placeholder is removed, the first disk gets the focused node and
                  // focused column, and its VDInfo fills the details grid.
                  if( null != DiskTreeList.Nodes[0])
                  {
          

                    DiskTreeList.FocusedNode = DiskTreeList.Nodes[0];

                    DiskTreeList.FocusedColumn = DiskTreeList.Columns[0];
                    DiskTreeList.SetFocusedNode(DiskTreeList.Nodes[0]);
                    SetDiskDetails((SDManagedInterfaces.VDInfo)DiskTreeList.Nodes[0].Tag);
                  }
                }
            }
            else
            {
                // Searches only the children of expanded second-level nodes under each disk. The
                // first snapshot node whose tag is null counts as the placeholder, and the method
                // returns as soon as it removes that node.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode diskNode in DiskTreeList.Nodes)
                {
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in diskNode.Nodes)
                        {
                            
                            if (subNode.Expanded)
                            {
                                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode snapNode in subNode.Nodes)
                                {
                                    SnapTreeListNode childNode = (SnapTreeListNode)snapNode;
                                    if (childNode != null)
                                    {
                                        SDManagedInterfaces.SnapSVCStat3 snapInfo = (SDManagedInterfaces.SnapSVCStat3)childNode.Tag;
                                        if (snapInfo == null)
                                        {
                                            // The display text of the VirtualDiskName column is
                                            // read before the node is removed, so the log can name
                                            // the snapshot.
                                            DevExpress.XtraTreeList.Columns.TreeListColumn firstColumn = DiskTreeList.Columns["VirtualDiskName"];
                                            string snapDisplayName = childNode.GetDisplayText(firstColumn);
                                            LogUtility.WriteLog("DeleteDummyNode deleted the entry for the snapshot = " + snapDisplayName);
                                            subNode.Nodes.Remove(childNode);
                                            return;
                                        }
                                    }

                                }
                            }
                        }
                }
            }
        }

        /// <summary>
        /// Matches a disk by comparing szDiskSerialNum strings. A match is removed from the tree
        /// and from the server's Lunlist, and the LUN count label is then refreshed.
        /// </summary>
        public void DeleteDiskTreeDiskNode(SDManagedInterfaces.VDInfo info)
        {
            if (DiskTreeList.InvokeRequired)
            {
                DiskTreeList.Invoke(new DeleteDiskTreeNodeDelegate(DeleteDiskTreeDiskNode), new object[] { info });
                return;
            }
            if (this.IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("DeleteDiskTreeDiskNode:: Control already disposed");
                return;
            }
            DevExpress.XtraTreeList.Nodes.TreeListNode foundNode = null;
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode diskNode in DiskTreeList.Nodes)
            {
                SDManagedInterfaces.VDInfo VDInfo = (SDManagedInterfaces.VDInfo)diskNode.Tag;
                if (VDInfo != null && VDInfo.szDiskSerialNum == info.szDiskSerialNum)
                {
                    foundNode = diskNode;
                    break;
                }
            }

            if (foundNode != null)
            {
                DiskTreeList.Nodes.Remove(foundNode);
                scopeNode.server.Lunlist.Remove(info);
                DisplayLunCount();
            }
            //for clearing the disk list view if we dont have any disks after deletion.
            if (DiskTreeList.Nodes.Count == 0)
            {
                this.parentview.SelectionData.Clear();
            }
        }

        /// <summary>
        /// Marshals to the UI thread and checks for disposal in the same way as
        /// DeleteDiskTreeDiskNode. The matching node's tag is replaced with the new info, the node
        /// is focused and the details grid is refilled. If no disk matches the serial number,
        /// nothing changes.
        /// </summary>
        public void UpdateDiskInfo(SDManagedInterfaces.VDInfo info)
        {
            if (DiskTreeList.InvokeRequired)
            {
                DiskTreeList.Invoke(new UpdateDiskInfoDelegate(UpdateDiskInfo), new object[] { info });
                return;
            }
            if (this.IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("UpdateDiskInfo:: Control already disposed");
                return;
            }
            DevExpress.XtraTreeList.Nodes.TreeListNode foundNode = null;
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode diskNode in DiskTreeList.Nodes)
            {
                SDManagedInterfaces.VDInfo VDInfo = (SDManagedInterfaces.VDInfo)diskNode.Tag;
                if (VDInfo != null && VDInfo.szDiskSerialNum == info.szDiskSerialNum)
                {
                    foundNode = diskNode;
                    break;
                }
            }

            if (foundNode != null)
            {
                foundNode.Tag = info;
                DiskTreeList.FocusedNode = foundNode;
                DiskTreeList.SetFocusedNode(foundNode);
                
                SetDiskDetails(info);
            }
        }

        /// <summary>
        /// The argument only supplies the serial number to match. The bHolePunchProgress flag is
        /// set on the VDInfo read from the matching node's tag.
        /// </summary>
        public void SetSpaceReclaimerState(SDManagedInterfaces.VDInfo info, bool bState)
        {
            if (DiskTreeList.InvokeRequired)
            {
                DiskTreeList.Invoke(new SetSpaceReclaimerStateDelegate(SetSpaceReclaimerState), new object[] { info, bState });
                return;
            }
            if (this.IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("SetSpaceReclaimerState:: Control already disposed");
                return;
            }
            DevExpress.XtraTreeList.Nodes.TreeListNode foundNode = null;
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode diskNode in DiskTreeList.Nodes)
            {
                SDManagedInterfaces.VDInfo VDInfo = (SDManagedInterfaces.VDInfo)diskNode.Tag;
                if (VDInfo != null && VDInfo.szDiskSerialNum == info.szDiskSerialNum)
                {
                    foundNode = diskNode;
                    break;
                }
            }

            if (foundNode != null)
            {
                SDManagedInterfaces.VDInfo toSetInfo = (SDManagedInterfaces.VDInfo)foundNode.Tag;
                toSetInfo.bHolePunchProgress = bState;
            }
        }

        /// <summary>
        /// Runs only when the focused node is a SnapTreeNode with SnapData in its tag. It adds
        /// action items for that snapshot type and hides the snapshot tab page.
        /// </summary>
        private void EnableLocalRefreshSelectionData()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode focusedNode = DiskTreeList.FocusedNode;
            if (focusedNode is SnapTreeNode)
            {
                SnapData snapData = (SnapData)focusedNode.Tag;
                if (snapData != null)
                {
                    eSnapShotNodeType snapType = snapData.snapType;
                    AddSnapShotActionItems(snapType);
                    this.SnapshotTabPage.PageVisible = false;
                }
            }
        }
    }
}
