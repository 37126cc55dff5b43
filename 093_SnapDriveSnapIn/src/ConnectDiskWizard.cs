/*
 * Provides a Windows Forms wizard for connecting a disk. The constructor that takes a server
 * creates a DiskConnectInfo for that server, then registers fourteen step pages in a fixed order,
 * each with a static title string. Each page is given the wizard itself, so it can reach the
 * public diskConnectInfo field. Next and Back defer to the base class, and the finish and cancel
 * handlers close the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SnapDriveSnapIn
{
	public class ConnectDiskWizard : WizardFormBase
	{
		#region references
		/// <summary>
		/// Only the server constructor sets this field; after the parameterless constructor it
		/// stays null.
		/// </summary>
		public DiskConnectInfo diskConnectInfo;
		private IContainer components;
		#endregion

		#region constructors
		/// <summary>
		/// Adds no steps and creates no DiskConnectInfo, so this form has an empty step list.
		/// </summary>
		public ConnectDiskWizard()
		{
			InitializeComponent();
		}

		public ConnectDiskWizard(SDManagedInterfaces.SnapDriveServer svr) : base(svr)
		{
			// This is created before any page is constructed.
			diskConnectInfo = new DiskConnectInfo(svr);

			// The order of AddStep calls is the order of the steps, and each title comes from the
			// static strings below.
			AddStep(new DiskWizWelcomePage(this), szConnectDiskWizWelcomePage); 
			AddStep(new ConnectDiskWizPathPage(this), szConnectDiskWizPathPage);
			AddStep(new ConnectDiskUnicodeSettingsPage(this), szConnectUniCodeSettingsPage);
			AddStep(new ConnectDiskWizDiskTypePage(this), szConnectDiskWizDiskTypePage);
			AddStep(new DiskWizClusterPropPage(this), szConnectDiskWizClusterPropPage);
			AddStep(new ConnectDiskWizVDDriveSizePage(this), szConnectDiskDriveSizePage);
			AddStep(new ConnectDiskClusterNamePage(this), szConnectDiskClusterNamePage);
			AddStep(new DiskInitiatorsOneNodePage(this), szConnectDiskInitiatorsPage);
			AddStep(new DiskWizIGroupManagementTypePage(this), szConnectDiskWiziGroupManagementPage);
			AddStep(new DiskInitiatorsTwoNodePage(this), szConnectDiskTwoNodeInitiatorsPage);
			AddStep(new IGroupSelectionPage(this), szConnectDiskiGroupSelectionPage);
			AddStep(new IGroupClusterSelectionPage(this), szConnectDiskIGroupClusterSelectionPage);
			AddStep(new DiskWizClusterGroupPage(this), szConnectDiskWizClusterGroupPage);
			AddStep(new DiskWizFinishPage(this), szConnectDiskWizFinishPage);
			// The designer code sets Name to "ConnectDiskWizard", and the next two lines then
			// replace Name and set the caption.
			InitializeComponent();

			Name = szConnectDiskWizard;
			Text = "Connect Disk Wizard";
			ShowInTaskbar = false;
		}
		#endregion

		#region point of interest: ConnectDiskWizard step class constants
		public static string szConnectDiskWizard = "Connect Disk Wizard";
		public static string szConnectDiskWizWelcomePage = "Welcome";
		public static string szConnectDiskWizPathPage = "Select Disk Path";
		public static string szConnectDiskWizDiskTypePage = "Select Disk Type";
		public static string szConnectDiskWizClusterPropPage = "Cluster Nodes";
		public static string szConnectDiskDriveSizePage = "Select Drive Size";
		public static string szConnectRWSnapPage = "RWSnapPage";
		public static string szConnectUniCodeSettingsPage = "UniCode Settings Page";
		public static string szConnectDiskWiziGroupManagementPage = "Select IGroup Management Type";
		public static string szConnectDiskClusterNamePage = "Cluster Name";
		public static string szConnectDiskInitiatorsPage = "Select Initiator";
		public static string szConnectDiskiGroupSelectionPage = "Select iGroup";
		public static string szConnectDiskIGroupClusterSelectionPage = "Select Cluster iGroup";
		public static string szConnectDiskTwoNodeInitiatorsPage = "Select Two Node Initiator";
		public static string szConnectDiskWizClusterGroupPage = "Select Cluster Group";
		public static string szConnectDiskWizFinishPage = "Finish";		
		#endregion

		#region event handlers
		/// <summary>
		/// Adds nothing to the base navigation.
		/// </summary>
		protected override void OnNextClicked(EventArgs e)
		{
			base.OnNextClicked(e);
		}

		protected override void OnBackClicked(EventArgs e)
		{
			base.OnBackClicked(e);
		}

		/// <summary>
		/// Finish and cancel both just close the form.
		/// </summary>
		private void ConnectDiskWizardMainWiz_FinishClicked(object sender, EventArgs e)
		{
			Close();
		}

		private void ConnectDiskWizardMainWiz_CancelClicked(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each BeginInit and SuspendLayout above is matched by an EndInit or ResumeLayout at the
		/// end, so the new sizes and positions are laid out once in a batch.
		/// </summary>
		private void InitializeComponent()
		{
			((ISupportInitialize)(layoutControlGroup1)).BeginInit();
			((ISupportInitialize)(layoutControlGroup2)).BeginInit();
			((ISupportInitialize)(layoutControlItem3)).BeginInit();
			((ISupportInitialize)(BottomPanel)).BeginInit();
			BottomPanel.SuspendLayout();
			((ISupportInitialize)(layoutControlGroup3)).BeginInit();
			((ISupportInitialize)(layoutControlItem1)).BeginInit();
			((ISupportInitialize)(TopPanel)).BeginInit();
			TopPanel.SuspendLayout();
			((ISupportInitialize)(TopLogo)).BeginInit();
			((ISupportInitialize)(layoutControlItem2)).BeginInit();
			((ISupportInitialize)(panelControl2)).BeginInit();
			panelControl2.SuspendLayout();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			((ISupportInitialize)(StepPanel)).BeginInit();
			((ISupportInitialize)(layoutControlItem5)).BeginInit();
			((ISupportInitialize)(layoutControl1)).BeginInit();
			layoutControl1.SuspendLayout();
			SuspendLayout();
			// 
			// layoutControlGroup1
			// 
			layoutControlGroup1.Size = new Size(563, 373);
			// 
			// layoutControlGroup2
			// 
			layoutControlGroup2.Location = new Point(0, 336);
			layoutControlGroup2.Size = new Size(561, 35);
			// 
			// layoutControlItem3
			// 
			layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			layoutControlItem3.Size = new Size(561, 35);
			// 
			// BottomPanel
			// 
			BottomPanel.Location = new Point(7, 340);
			BottomPanel.Size = new Size(550, 30);
			// 
			// btnNext
			// 
			btnNext.Cursor = Cursors.Arrow;
			btnNext.Location = new Point(362, 4);
			// 
			// btnBack
			// 
			btnBack.Cursor = Cursors.Arrow;
			btnBack.Location = new Point(281, 4);
			// 
			// btnCancel
			// 
			btnCancel.Cursor = Cursors.Arrow;
			btnCancel.Location = new Point(443, 4);
			// 
			// layoutControlGroup3
			// 
			layoutControlGroup3.Size = new Size(561, 56);
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			layoutControlItem1.Size = new Size(561, 56);
			// 
			// TopPanel
			// 
			TopPanel.Location = new Point(7, 4);
			TopPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			TopPanel.Size = new Size(550, 51);
			// 
			// TopSubLabel
			// 
			TopSubLabel.Location = new Point(21, 20);
			TopSubLabel.Size = new Size(470, 14);
			// 
			// TopLabel
			// 
			TopLabel.Location = new Point(11, 2);
			TopLabel.Size = new Size(414, 18);
			// 
			// TopLogo
			// 
			TopLogo.Dock = DockStyle.Right;
			TopLogo.Location = new Point(500, 2);
			TopLogo.Size = new Size(48, 47);
			// 
			// layoutControlItem2
			// 
			layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 2);
			layoutControlItem2.Size = new Size(561, 280);
			// 
			// panelControl2
			// 
			panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl2.Location = new Point(7, 60);
			panelControl2.Size = new Size(550, 275);
			// 
			// splitContainer1
			// 
			splitContainer1.FixedPanel = FixedPanel.Panel1;
			splitContainer1.IsSplitterFixed = true;
			splitContainer1.Location = new Point(0, 0);
			splitContainer1.Size = new Size(550, 275);
			splitContainer1.SplitterDistance = 127;
			splitContainer1.TabStop = false;
			// 
			// StepPanel
			// 
			StepPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			StepPanel.Size = new Size(419, 275);
			// 
			// SideBarPanel
			// 
			SideBarPanel.Margin = new Padding(0);
			SideBarPanel.Size = new Size(127, 275);
			// 
			// layoutControl1
			// 
			layoutControl1.Cursor = Cursors.SizeNS;
			layoutControl1.OptionsFocus.EnableAutoTabOrder = false;
			layoutControl1.Size = new Size(563, 373);
			layoutControl1.Controls.SetChildIndex(TopPanel, 0);
			layoutControl1.Controls.SetChildIndex(panelControl2, 0);
			layoutControl1.Controls.SetChildIndex(BottomPanel, 0);
			// 
			// ConnectDiskWizard
			// 
			ClientSize = new Size(563, 373);
			MinimizeBox = false;
			Name = "ConnectDiskWizard";
			StartPosition = FormStartPosition.CenterScreen;
			((ISupportInitialize)(layoutControlGroup1)).EndInit();
			((ISupportInitialize)(layoutControlGroup2)).EndInit();
			((ISupportInitialize)(layoutControlItem3)).EndInit();
			((ISupportInitialize)(BottomPanel)).EndInit();
			BottomPanel.ResumeLayout(false);
			((ISupportInitialize)(layoutControlGroup3)).EndInit();
			((ISupportInitialize)(layoutControlItem1)).EndInit();
			((ISupportInitialize)(TopPanel)).EndInit();
			TopPanel.ResumeLayout(false);
			TopPanel.PerformLayout();
			((ISupportInitialize)(TopLogo)).EndInit();
			((ISupportInitialize)(layoutControlItem2)).EndInit();
			((ISupportInitialize)(panelControl2)).EndInit();
			panelControl2.ResumeLayout(false);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.ResumeLayout(false);
			((ISupportInitialize)(StepPanel)).EndInit();
			((ISupportInitialize)(layoutControlItem5)).EndInit();
			((ISupportInitialize)(layoutControl1)).EndInit();
			layoutControl1.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
}
