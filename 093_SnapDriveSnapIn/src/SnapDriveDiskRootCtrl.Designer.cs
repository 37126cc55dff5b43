using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace SnapDriveSnapIn
{
    public partial class SnapDriveDiskRootCtrl
    {
        /// <summary>
        /// Builds the disk view: the header (picture, title, disk count, refresh progress), the disk
        /// tree (one row per disk, its snapshot types and snapshots below) and the tabs with the
        /// focused disk's details, snapshots, operation status and space reclaimer status.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SmallImageList = new ImageList(components);
            defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(components);
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            DetailsGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            DiskListGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            OverviewGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            RefreshLayOutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            repositoryItemProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();

            pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            HeaderLabel = new DevExpress.XtraEditors.LabelControl();
            LunCountLabel = new DevExpress.XtraEditors.LabelControl();
            RefreshLabel = new DevExpress.XtraEditors.LabelControl();
            ProgressBarCtrl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            pictureEdit1.Size = new Size(32, 32);
            pictureEdit1.Location = new Point(4, 4);
            HeaderLabel.Text = "Disks";
            HeaderLabel.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);
            HeaderLabel.Location = new Point(44, 4);
            LunCountLabel.Location = new Point(44, 26);
            RefreshLabel.Location = new Point(300, 6);
            ProgressBarCtrl.Location = new Point(300, 24);
            ProgressBarCtrl.Size = new Size(200, 14);
            panelControl2.Dock = DockStyle.Top;
            panelControl2.Height = 46;
            panelControl2.Controls.AddRange(new Control[] { pictureEdit1, HeaderLabel, LunCountLabel, RefreshLabel, ProgressBarCtrl });

            DiskTreeList = new DevExpress.XtraTreeList.TreeList();
            VirtualDiskName = Column("VirtualDiskName", "Disk", 180);
            FilerName = Column("FilerName", "Storage System", 110);
            FilerPath = Column("FilerPath", "Storage System Path", 200);
            LUNSize = Column("LUNSize", "Size", 80);
            MountPoint = Column("MountPoint", "Mount Points", 100);
            BackedBySnapshotPath = Column("BackedBySnapshotPath", "Backed by Snapshot", 120);
            SnapMirror = Column("SnapMirror", "SnapMirror", 80);
            DiskType = Column("DiskType", "Disk Type", 80);
            DiskSerialNumber = Column("DiskSerialNumber", "Serial Number", 110);
            ParitionType = Column("ParitionType", "Partition Type", 80);
            RestoreStatus = Column("RestoreStatus", "Restore Status", 80);
            Description = Column("Description", "Description", 150);
            DiskTreeList.Columns.AddRange(new TreeListColumn[] { VirtualDiskName, FilerName, FilerPath, LUNSize, MountPoint,
                BackedBySnapshotPath, SnapMirror, DiskType, DiskSerialNumber, ParitionType, RestoreStatus, Description });
            treeListColumn1 = new TreeListColumn();
            treeListColumn2 = new TreeListColumn();
            treeListColumn3 = new TreeListColumn();
            treeListColumn4 = new TreeListColumn();
            treeListColumn5 = new TreeListColumn();
            treeListColumn6 = new TreeListColumn();
            treeListColumn7 = new TreeListColumn();
            treeListColumn8 = new TreeListColumn();
            treeListColumn9 = new TreeListColumn();
            treeListColumn10 = new TreeListColumn();
            treeListColumn11 = new TreeListColumn();
            treeListColumn12 = new TreeListColumn();
            DiskTreeList.Dock = DockStyle.Fill;
            DiskTreeList.ImageList = SmallImageList;
            DiskTreeList.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(DiskTreeList_BeforeExpand);
            DiskTreeList.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(DiskTreeList_CompareNodeValues);
            DiskTreeList.ShowTreeListMenu += new DevExpress.XtraTreeList.TreeListMenuEventHandler(DiskTreeList_ShowTreeListMenu);
            DiskTreeList.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(treeList1_BeforeFocusNode);
            DiskTreeList.CreateCustomNode += new DevExpress.XtraTreeList.CreateCustomNodeEventHandler(treeList1_CreateCustomNode);
            DiskTreeList.Enter += new System.EventHandler(DiskTreeList_Enter);
            DiskTreeList.MouseClick += new MouseEventHandler(DiskTreeList_MouseClick);
            DiskTreeList.MouseUp += new MouseEventHandler(DiskTreeList_MouseUp);

            DiskRootTabControl = new DevExpress.XtraTab.XtraTabControl();
            DiskDetailsTabPage = Page("Disk Details");
            SnapshotTabPage = Page("Snapshots");
            OperationStatusPage = Page("Operation Status");
            SpaceReclaimStatusPage = Page("Space Reclaimer");
            xtraTabPage1 = Page("");
            xtraTabPage2 = Page("");
            DiskRootTabControl.Dock = DockStyle.Fill;
            DiskRootTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { DiskDetailsTabPage, SnapshotTabPage, OperationStatusPage, SpaceReclaimStatusPage });
            DiskRootTabControl.Enter += new System.EventHandler(DiskRootTabControl_Enter);

            DiskDetailsGrid = new DevExpress.XtraGrid.GridControl();
            DiskDetailsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            Grid(DiskDetailsGrid, DiskDetailsView, DiskDetailsTabPage);
            DiskDetailsGrid.Enter += new System.EventHandler(DiskDetailsGrid_Enter);
            snapGrid = new DevExpress.XtraGrid.GridControl();
            snapGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            Grid(snapGrid, snapGridView, SnapshotTabPage);
            snapGrid.Enter += new System.EventHandler(snapGrid_Enter);
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            Grid(gridControl1, gridView1, xtraTabPage1);
            gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(gridView1_CustomRowCellEdit);
            gridControl2 = new DevExpress.XtraGrid.GridControl();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            Grid(gridControl2, gridView2, xtraTabPage2);
            simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton4 = new DevExpress.XtraEditors.SimpleButton();

            operationStatusControl = new OperationStatusControl();
            operationStatusControl.Enter += new System.EventHandler(operationStatusControl_Enter);
            OperationStatusPanel = new DevExpress.XtraEditors.PanelControl();
            OperationStatusPanel.Dock = DockStyle.Fill;
            OperationStatusPanel.Enter += new System.EventHandler(OperationStatusPanel_Enter);
            labelProgressMessage = new DevExpress.XtraEditors.LabelControl();
            labelProgressMessage.Location = new Point(8, 8);
            progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            progressBarControl.Location = new Point(8, 30);
            progressBarControl.Size = new Size(300, 18);
            OperationStatusPanel.Controls.AddRange(new Control[] { labelProgressMessage, progressBarControl });
            SpaceReclaimStatusPage.Controls.Add(OperationStatusPanel);

            DiskBarManager = new DevExpress.XtraBars.BarManager(components);
            DiskBarManager.Form = this;
            DiskBarManager.Images = SmallImageList;
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            DiskPopUpMenu = new DevExpress.XtraBars.PopupMenu(components);
            DiskPopUpMenu.Manager = DiskBarManager;
            DiskPopUpMenu.BeforePopup += new System.EventHandler(DiskPopUpMenu_BeforePopup);
            DiskPopUpMenu.Popup += new System.EventHandler(DiskPopUpMenu_CloseUp);

            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            split.Panel1.Controls.Add(DiskTreeList);
            split.Panel2.Controls.Add(DiskRootTabControl);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Controls.Add(split);
            layoutControl1.Controls.Add(panelControl2);
            layoutControl1.Root = layoutControlGroup1;
            layoutControlItem1.Control = panelControl2;
            layoutControlItem2.Control = DiskTreeList;
            layoutControlItem3.Control = DiskRootTabControl;
            Controls.Add(layoutControl1);
            Name = "SnapDriveDiskRootCtrl";
            Size = new Size(900, 600);
            CursorChanged += new System.EventHandler(SnapDriveDiskRootCtrl_CursorChanged);
        }

        private static TreeListColumn Column(string fieldName, string caption, int width)
        {
            TreeListColumn column = new TreeListColumn();
            column.FieldName = fieldName;
            column.Name = fieldName;
            column.Caption = caption;
            column.Width = width;
            return column;
        }

        private static DevExpress.XtraTab.XtraTabPage Page(string text)
        {
            DevExpress.XtraTab.XtraTabPage page = new DevExpress.XtraTab.XtraTabPage();
            page.Text = text;
            return page;
        }

        private static void Grid(DevExpress.XtraGrid.GridControl grid, DevExpress.XtraGrid.Views.Grid.GridView view, Control parent)
        {
            grid.Dock = DockStyle.Fill;
            grid.MainView = view;
            grid.ViewCollection.Add(view);
            parent.Controls.Add(grid);
        }
    }
}
