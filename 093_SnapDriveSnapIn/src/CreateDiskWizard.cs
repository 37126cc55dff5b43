/*
 * Builds a Windows Forms wizard for creating a disk on a given server, on top of WizardFormBase.
 * The server-bound constructor first creates one DiskCreateInfo for that server. It then registers
 * thirteen step pages under distinct string keys, and each page receives the wizard itself so it
 * can reach that shared object through diskCreateInfo. InitializeComponent runs after the steps
 * are added and resizes and positions the panels, buttons and layout items declared in the base
 * form.
 */
namespace SnapDriveSnapIn
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using SDManagedInterfaces;

    public class CreateDiskWizard : WizardFormBase
    {
        /// <summary>
        /// Each key is the name one page is registered under through AddStep, and all thirteen
        /// values differ from one another.
        /// </summary>
        public static string szCreateDiskWizard = "CreateDiskWizard";
        public static string szCreateDiskWizWelcomePage = "Welcome";
        public static string szCreateDiskWizPathPage = "Select Disk Path";
        public static string szCreateDiskWizDiskTypePage = "Select Disk Type";
        public static string szCreateDiskWizClusterPropPage = "Cluster Nodes";
        public static string szCreateDiskDriveSizePage = "Select Drive Size";
        public static string szCreateDiskSnapSchedPage = "Snap Sched";
        public static string szCreateDiskInitiatorsPage = "Select Initiator";
        public static string szCreateDiskTwoNodeInitiatorsPage = "Select Two Node Initiator";
        public static string szCreateDiskWiziGroupManagementPage = "Select IGroup Management Type";
        public static string szCreateDiskiGroupSelectionPage = "Select iGroup";
        public static string szCreateDiskIGroupClusterSelectionPage = "Select Cluster iGroup";
        public static string szCreateDiskWizClusterGroupPage = "Select Cluster Group";
        public static string szCreateDiskWizFinishPage = "Finish";
        /// <summary>
        /// Create state shared by every page; only the server-bound constructor sets it, so it
        /// stays null when the parameterless constructor is used.
        /// </summary>
        private DiskCreateInfo diskcreateInfo;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Adds no steps and creates no DiskCreateInfo, so diskCreateInfo returns null on an
        /// instance built this way.
        /// </summary>
        public CreateDiskWizard()
        {
            this.InitializeComponent();
            base.Name = szCreateDiskWizard;
            this.Text = "Create Disk Wizard";
        }

        public CreateDiskWizard(SnapDriveServer svr) : base(svr)
        {
            this.diskcreateInfo = new DiskCreateInfo(svr);
            // AddStep receives the pages in this sequence, from the welcome page through to the
            // finish page.
            base.AddStep(new DiskWizWelcomePage(this), szCreateDiskWizWelcomePage);
            base.AddStep(new CreateDiskWizPathPage(this), szCreateDiskWizPathPage);
            base.AddStep(new CreateDiskWizDiskTypePage(this), szCreateDiskWizDiskTypePage);
            base.AddStep(new DiskWizClusterPropPage(this), szCreateDiskWizClusterPropPage);
            base.AddStep(new CreateDiskWizVDDriveSizePage(this), szCreateDiskDriveSizePage);
            base.AddStep(new CreateDiskWizSnapSchedOffPage(this), szCreateDiskSnapSchedPage);
            base.AddStep(new DiskInitiatorsOneNodePage(this), szCreateDiskInitiatorsPage);
            base.AddStep(new DiskWizIGroupManagementTypePage(this), szCreateDiskWiziGroupManagementPage);
            base.AddStep(new DiskInitiatorsTwoNodePage(this), szCreateDiskTwoNodeInitiatorsPage);
            base.AddStep(new IGroupSelectionPage(this), szCreateDiskiGroupSelectionPage);
            base.AddStep(new IGroupClusterSelectionPage(this), szCreateDiskIGroupClusterSelectionPage);
            base.AddStep(new DiskWizClusterGroupPage(this), szCreateDiskWizClusterGroupPage);
            base.AddStep(new DiskWizFinishPage(this), szCreateDiskWizFinishPage);
            // Runs after the steps are added and adjusts controls that already exist in the base
            // form; it creates none of them.
            this.InitializeComponent();
            base.Name = szCreateDiskWizard;
            this.Text = "Create Disk Wizard";
            // Gives the Next button initial focus, so pressing Enter on the first page acts on it.
            this.btnNext.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so the check skips the call while it is null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes are in hex: the client area is 0x233 by 0x175, or 563 by 373 pixels. The Back,
        /// Next and Cancel buttons sit at x 281, 362 and 443, each 81 apart. The fixed split gives
        /// the sidebar 127 pixels and the step panel 419 of the 550-pixel middle panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlGroup1.BeginInit();
            this.layoutControlGroup2.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.BottomPanel.BeginInit();
            this.BottomPanel.SuspendLayout();
            this.layoutControlGroup3.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.TopPanel.BeginInit();
            this.TopPanel.SuspendLayout();
            this.TopLogo.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.panelControl2.BeginInit();
            this.panelControl2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.StepPanel.BeginInit();
            this.layoutControlItem5.BeginInit();
            this.layoutControl1.BeginInit();
            this.layoutControl1.SuspendLayout();
            base.SuspendLayout();
            this.layoutControlGroup1.Size = new System.Drawing.Size(0x233, 0x175);
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0x150);
            this.layoutControlGroup2.Size = new System.Drawing.Size(0x231, 0x23);
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
            this.layoutControlItem3.Size = new System.Drawing.Size(0x231, 0x23);
            this.BottomPanel.Location = new System.Drawing.Point(7, 0x154);
            this.BottomPanel.Size = new System.Drawing.Size(550, 0x1f);
            this.btnNext.Location = new System.Drawing.Point(0x16a, 4);
            this.btnBack.Location = new System.Drawing.Point(0x119, 4);
            this.btnCancel.Location = new System.Drawing.Point(0x1bb, 4);
            this.layoutControlGroup3.Size = new System.Drawing.Size(0x231, 0x38);
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(0x231, 0x38);
            this.TopPanel.Location = new System.Drawing.Point(7, 4);
            this.TopPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TopPanel.Size = new System.Drawing.Size(550, 0x33);
            this.TopSubLabel.Location = new System.Drawing.Point(0x15, 20);
            this.TopSubLabel.Size = new System.Drawing.Size(470, 14);
            this.TopLabel.Location = new System.Drawing.Point(11, 2);
            this.TopLabel.Size = new System.Drawing.Size(0x19e, 0x12);
            this.TopLogo.Dock = DockStyle.Right;
            this.TopLogo.Location = new System.Drawing.Point(500, 2);
            this.TopLogo.Size = new System.Drawing.Size(0x30, 0x2f);
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(0x231, 0x118);
            this.panelControl2.BorderStyle = BorderStyles.NoBorder;
            this.panelControl2.CausesValidation = false;
            this.panelControl2.Location = new System.Drawing.Point(7, 60);
            this.panelControl2.Size = new System.Drawing.Size(550, 0x113);
            this.splitContainer1.CausesValidation = false;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Panel2.CausesValidation = false;
            this.splitContainer1.Size = new System.Drawing.Size(550, 0x113);
            this.splitContainer1.SplitterDistance = 0x7f;
            this.splitContainer1.TabStop = false;
            this.StepPanel.BorderStyle = BorderStyles.NoBorder;
            this.StepPanel.CausesValidation = false;
            this.StepPanel.Size = new System.Drawing.Size(0x1a3, 0x113);
            this.SideBarPanel.Margin = new Padding(0);
            this.SideBarPanel.Size = new System.Drawing.Size(0x7f, 0x113);
            this.layoutControl1.CausesValidation = false;
            this.layoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControl1.Size = new System.Drawing.Size(0x233, 0x175);
            this.layoutControl1.Controls.SetChildIndex(this.TopPanel, 0);
            this.layoutControl1.Controls.SetChildIndex(this.panelControl2, 0);
            this.layoutControl1.Controls.SetChildIndex(this.BottomPanel, 0);
            base.ClientSize = new System.Drawing.Size(0x233, 0x175);
            base.MinimizeBox = false;
            base.Name = "CreateDiskWizard";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.layoutControlGroup1.EndInit();
            this.layoutControlGroup2.EndInit();
            this.layoutControlItem3.EndInit();
            this.BottomPanel.EndInit();
            this.BottomPanel.ResumeLayout(false);
            this.layoutControlGroup3.EndInit();
            this.layoutControlItem1.EndInit();
            this.TopPanel.EndInit();
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.TopLogo.EndInit();
            this.layoutControlItem2.EndInit();
            this.panelControl2.EndInit();
            this.panelControl2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.StepPanel.EndInit();
            this.layoutControlItem5.EndInit();
            this.layoutControl1.EndInit();
            this.layoutControl1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Read-only access to the shared create state that the pages use to read and fill in the
        /// disk parameters.
        /// </summary>
        public DiskCreateInfo diskCreateInfo
        {
            get
            {
                return this.diskcreateInfo;
            }
        }

    }
}
