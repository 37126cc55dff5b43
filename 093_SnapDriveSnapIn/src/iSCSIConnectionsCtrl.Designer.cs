namespace SnapDriveSnapIn
{
    partial class iSCSIConnectionsCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iSCSIConnectionsCtrl));
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.sessionInfoGrid = new DevExpress.XtraGrid.GridControl();
            this.sessionInfoGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TargetHeaderLabel = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.iSCSITargetConnectionsTreeList = new DevExpress.XtraTreeList.TreeList();
            this.TargetName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.NoofLuns = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.sessionDetailslGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.SmallImageList = new System.Windows.Forms.ImageList(this.components);
            this.iSCSIConnectionsPopUpMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.iSCSIConnectionsBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sessionInfoGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sessionInfoGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSCSITargetConnectionsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sessionDetailslGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSCSIConnectionsPopUpMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSCSIConnectionsBarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListColumn9
            // 
            resources.ApplyResources(this.treeListColumn9, "treeListColumn9");
            this.treeListColumn9.FieldName = "treeListColumn5";
            this.treeListColumn9.Name = "treeListColumn9";
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "Lun Path";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // treeListColumn6
            // 
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "treeListColumn6";
            this.treeListColumn6.Name = "treeListColumn6";
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "treeListColumn4";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // emptySpaceItem2
            // 
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem1";
            this.emptySpaceItem2.Size = new System.Drawing.Size(998, 368);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // treeListColumn7
            // 
            resources.ApplyResources(this.treeListColumn7, "treeListColumn7");
            this.treeListColumn7.FieldName = "VirtualDisk";
            this.treeListColumn7.Name = "treeListColumn7";
            // 
            // treeListColumn10
            // 
            resources.ApplyResources(this.treeListColumn10, "treeListColumn10");
            this.treeListColumn10.FieldName = "Lun Path";
            this.treeListColumn10.Name = "treeListColumn10";
            // 
            // treeListColumn8
            // 
            resources.ApplyResources(this.treeListColumn8, "treeListColumn8");
            this.treeListColumn8.FieldName = "treeListColumn6";
            this.treeListColumn8.Name = "treeListColumn8";
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "VirtualDisk";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.xtraTabControl1);
            this.layoutControl1.Controls.Add(this.TargetHeaderLabel);
            this.layoutControl1.Controls.Add(this.pictureEdit1);
            this.layoutControl1.Controls.Add(this.iSCSITargetConnectionsTreeList);
            this.layoutControl1.Cursor = System.Windows.Forms.Cursors.SizeNS;
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.LookAndFeel.SkinName = "Lilian";
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.LookAndFeel.SkinName = "iMaginary";
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.sessionInfoGrid);
            this.xtraTabPage1.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPage1.Image")));
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // sessionInfoGrid
            // 
            this.sessionInfoGrid.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.sessionInfoGrid, "sessionInfoGrid");
            this.sessionInfoGrid.EmbeddedNavigator.Name = "";
            this.sessionInfoGrid.LookAndFeel.SkinName = "iMaginary";
            this.sessionInfoGrid.MainView = this.sessionInfoGridView;
            this.sessionInfoGrid.Name = "sessionInfoGrid";
            this.sessionInfoGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.sessionInfoGridView});
            // 
            // sessionInfoGridView
            // 
            this.sessionInfoGridView.Appearance.EvenRow.BackColor = System.Drawing.Color.Transparent;
            this.sessionInfoGridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Transparent;
            this.sessionInfoGridView.Appearance.EvenRow.BorderColor = System.Drawing.Color.White;
            this.sessionInfoGridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.sessionInfoGridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.sessionInfoGridView.Appearance.EvenRow.Options.UseBorderColor = true;
            this.sessionInfoGridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.sessionInfoGridView.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(227, 230, 232);
            this.sessionInfoGridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.sessionInfoGridView.Appearance.OddRow.Options.UseBackColor = true;
            this.sessionInfoGridView.Appearance.OddRow.Options.UseForeColor = true;
            this.sessionInfoGridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.Transparent;
            this.sessionInfoGridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.Transparent;
            this.sessionInfoGridView.Appearance.RowSeparator.BorderColor = System.Drawing.Color.Transparent;
            this.sessionInfoGridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.sessionInfoGridView.Appearance.RowSeparator.Options.UseBorderColor = true;
            this.sessionInfoGridView.Appearance.VertLine.BackColor = System.Drawing.Color.Transparent;
            this.sessionInfoGridView.Appearance.VertLine.BackColor2 = System.Drawing.Color.Transparent;
            this.sessionInfoGridView.Appearance.VertLine.BorderColor = System.Drawing.Color.Transparent;
            this.sessionInfoGridView.Appearance.VertLine.Options.UseBackColor = true;
            this.sessionInfoGridView.Appearance.VertLine.Options.UseBorderColor = true;
            this.sessionInfoGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.sessionInfoGridView.GridControl = this.sessionInfoGrid;
            this.sessionInfoGridView.Name = "sessionInfoGridView";
            this.sessionInfoGridView.OptionsBehavior.Editable = false;
            this.sessionInfoGridView.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.sessionInfoGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.sessionInfoGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.sessionInfoGridView.OptionsView.ShowColumnHeaders = false;
            this.sessionInfoGridView.OptionsView.ShowDetailButtons = false;
            this.sessionInfoGridView.OptionsView.ShowGroupPanel = false;
            this.sessionInfoGridView.OptionsView.ShowHorzLines = false;
            this.sessionInfoGridView.OptionsView.ShowIndicator = false;
            this.sessionInfoGridView.OptionsView.ShowVertLines = false;
            this.sessionInfoGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sessionInfoGridView_MouseDown);
            // 
            // TargetHeaderLabel
            // 
            this.TargetHeaderLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TargetHeaderLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.TargetHeaderLabel, "TargetHeaderLabel");
            this.TargetHeaderLabel.Name = "TargetHeaderLabel";
            this.TargetHeaderLabel.StyleController = this.layoutControl1;
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.StyleController = this.layoutControl1;
            // 
            // iSCSITargetConnectionsTreeList
            // 
            this.iSCSITargetConnectionsTreeList.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.iSCSITargetConnectionsTreeList.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
            this.iSCSITargetConnectionsTreeList.Appearance.EvenRow.BorderColor = System.Drawing.Color.White;
            this.iSCSITargetConnectionsTreeList.Appearance.EvenRow.Options.UseBackColor = true;
            this.iSCSITargetConnectionsTreeList.Appearance.EvenRow.Options.UseBorderColor = true;
            this.iSCSITargetConnectionsTreeList.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(227, 230, 232);
            this.iSCSITargetConnectionsTreeList.Appearance.OddRow.Options.UseBackColor = true;
            this.iSCSITargetConnectionsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.TargetName,
            this.NoofLuns});
            this.iSCSITargetConnectionsTreeList.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.iSCSITargetConnectionsTreeList, "iSCSITargetConnectionsTreeList");
            this.iSCSITargetConnectionsTreeList.Name = "iSCSITargetConnectionsTreeList";
            this.iSCSITargetConnectionsTreeList.OptionsBehavior.Editable = false;
            this.iSCSITargetConnectionsTreeList.OptionsView.EnableAppearanceEvenRow = true;
            this.iSCSITargetConnectionsTreeList.OptionsView.EnableAppearanceOddRow = true;
            this.iSCSITargetConnectionsTreeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.iSCSITargetConnectionsTreeList_MouseUp);
            this.iSCSITargetConnectionsTreeList.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.treeList1_BeforeFocusNode);
            this.iSCSITargetConnectionsTreeList.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.treeList1_BeforeExpand);
            this.iSCSITargetConnectionsTreeList.ShowTreeListMenu += new DevExpress.XtraTreeList.TreeListMenuEventHandler(this.iSCSITargetConnectionsTreeList_ShowTreeListMenu);
            this.iSCSITargetConnectionsTreeList.CreateCustomNode += new DevExpress.XtraTreeList.CreateCustomNodeEventHandler(this.treeList1_CreateCustomNode);
            // 
            // TargetName
            // 
            resources.ApplyResources(this.TargetName, "TargetName");
            this.TargetName.FieldName = "TargetName";
            this.TargetName.Name = "TargetName";
            this.TargetName.OptionsColumn.AllowMove = false;
            // 
            // NoofLuns
            // 
            resources.ApplyResources(this.NoofLuns, "NoofLuns");
            this.NoofLuns.FieldName = "No. of LUNs";
            this.NoofLuns.Name = "NoofLuns";
            this.NoofLuns.OptionsColumn.AllowMove = false;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.sessionDetailslGroup,
            this.layoutControlGroup4,
            this.splitterItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(943, 811);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup3.AppearanceGroup.ForeColor = System.Drawing.Color.Black;
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.AppearanceGroup.Options.UseForeColor = true;
            this.layoutControlGroup3.CaptionImageIndex = 6;
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            this.layoutControlGroup3.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup3.ExpandButtonVisible = true;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(931, 74);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.pictureEdit1;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(56, 50);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(56, 50);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(56, 50);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.TargetHeaderLabel;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(56, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(869, 50);
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // sessionDetailslGroup
            // 
            this.sessionDetailslGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sessionDetailslGroup.AppearanceGroup.ForeColor = System.Drawing.Color.Black;
            this.sessionDetailslGroup.AppearanceGroup.Options.UseFont = true;
            this.sessionDetailslGroup.AppearanceGroup.Options.UseForeColor = true;
            resources.ApplyResources(this.sessionDetailslGroup, "sessionDetailslGroup");
            this.sessionDetailslGroup.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.sessionDetailslGroup.ExpandButtonVisible = true;
            this.sessionDetailslGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.sessionDetailslGroup.Location = new System.Drawing.Point(0, 329);
            this.sessionDetailslGroup.Name = "sessionDetailslGroup";
            this.sessionDetailslGroup.Size = new System.Drawing.Size(931, 470);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.xtraTabControl1;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(925, 446);
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup4.AppearanceGroup.ForeColor = System.Drawing.Color.Black;
            this.layoutControlGroup4.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup4.AppearanceGroup.Options.UseForeColor = true;
            this.layoutControlGroup4.CaptionImageIndex = 7;
            resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
            this.layoutControlGroup4.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup4.ExpandButtonVisible = true;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 74);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(931, 247);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.iSCSITargetConnectionsTreeList;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(925, 223);
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitterItem1
            // 
            resources.ApplyResources(this.splitterItem1, "splitterItem1");
            this.splitterItem1.Location = new System.Drawing.Point(0, 321);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(931, 8);
            // 
            // treeListColumn5
            // 
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "treeListColumn5";
            this.treeListColumn5.Name = "treeListColumn5";
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Filer Name";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(998, 368);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // treeListColumn11
            // 
            resources.ApplyResources(this.treeListColumn11, "treeListColumn11");
            this.treeListColumn11.FieldName = "Filer Name";
            this.treeListColumn11.Name = "treeListColumn11";
            // 
            // treeListColumn12
            // 
            resources.ApplyResources(this.treeListColumn12, "treeListColumn12");
            this.treeListColumn12.FieldName = "treeListColumn4";
            this.treeListColumn12.Name = "treeListColumn12";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "iMaginary";
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // SmallImageList
            // 
            this.SmallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.SmallImageList, "SmallImageList");
            this.SmallImageList.TransparentColor = System.Drawing.Color.Teal;
            // 
            // iSCSIConnectionsPopUpMenu
            // 
            this.iSCSIConnectionsPopUpMenu.Manager = this.iSCSIConnectionsBarManager;
            this.iSCSIConnectionsPopUpMenu.Name = "iSCSIConnectionsPopUpMenu";
            this.iSCSIConnectionsPopUpMenu.BeforePopup += new System.EventHandler(this.iSCSIConnectionsPopUpMenu_BeforePopup);
            // 
            // iSCSIConnectionsBarManager
            // 
            this.iSCSIConnectionsBarManager.DockControls.Add(this.barDockControlTop);
            this.iSCSIConnectionsBarManager.DockControls.Add(this.barDockControlBottom);
            this.iSCSIConnectionsBarManager.DockControls.Add(this.barDockControlLeft);
            this.iSCSIConnectionsBarManager.DockControls.Add(this.barDockControlRight);
            this.iSCSIConnectionsBarManager.Form = this;
            this.iSCSIConnectionsBarManager.Images = this.SmallImageList;
            this.iSCSIConnectionsBarManager.MaxItemId = 0;
            this.iSCSIConnectionsBarManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSCSIConnectionsBarManager_ItemClick);
            // 
            // iSCSIConnectionsCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "iSCSIConnectionsCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sessionInfoGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sessionInfoGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSCSITargetConnectionsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sessionDetailslGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSCSIConnectionsPopUpMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iSCSIConnectionsBarManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraTreeList.TreeList iSCSITargetConnectionsTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TargetName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup sessionDetailslGroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private System.Windows.Forms.ImageList SmallImageList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn NoofLuns;
        private DevExpress.XtraEditors.LabelControl TargetHeaderLabel;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.GridControl sessionInfoGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView sessionInfoGridView;
        private DevExpress.XtraBars.PopupMenu iSCSIConnectionsPopUpMenu;
        private DevExpress.XtraBars.BarManager iSCSIConnectionsBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
