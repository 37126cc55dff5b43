/*
 * Defines the first, exterior-layout page of the Create iSCSI Session wizard. The constructor
 * builds its static labels and registers the page under the wizard's welcome-page name, and
 * activation sets the wizard title and subtitle.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;

namespace SnapDriveSnapIn
{
    public partial class CreateISCSISessionWizWelcomePage : WizardPageBase
    {
        /// <summary>
        /// Name is assigned after InitializeComponent, which sets it to the class name, so the
        /// wizard constant is the value that remains.
        /// </summary>
        public CreateISCSISessionWizWelcomePage(WizardFormBase wiz)
            : base(wiz)
        {
            this.InitializeComponent();
            Name = CreateISCSISessionWiz.szISCSISessionWizWelcomePage;
            LayOut = PageLayOut.Exterior;
        }

        /// <summary>
        /// Sets the header text on every activation, after the base handling has run.
        /// </summary>
        protected override void OnSetActive()
        {
            base.OnSetActive();
            this.Wizard.Title = "Welcome to the Create iSCSI Session Wizard";
            this.Wizard.SubTitle = "This wizard guides you through creating an iSCSI session";
        }

        /// <summary>
        /// Disposes designer components only when called with disposing true, then always passes on
        /// to the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component #regionComponentDesignerGenerated
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblContinuelabel = new System.Windows.Forms.Label();
            this.lblFilerMessage = new System.Windows.Forms.Label();
            this.lblWelcomelabel = new System.Windows.Forms.Label();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(454, 312);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(452, 310);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            this.layoutControlGroup2.TextVisible = true;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem2.Size = new System.Drawing.Size(452, 310);
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.lblContinuelabel);
            this.panelControl2.Controls.Add(this.lblFilerMessage);
            this.panelControl2.Controls.Add(this.lblWelcomelabel);
            this.panelControl2.Location = new System.Drawing.Point(7, 7);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(441, 299);
            this.panelControl2.TabIndex = 5;
            this.panelControl2.Text = "panelControl2";
            // 
            // lblContinuelabel
            // 
            this.lblContinuelabel.AutoSize = true;
            this.lblContinuelabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContinuelabel.Location = new System.Drawing.Point(9, 211);
            this.lblContinuelabel.Name = "lblContinuelabel";
            this.lblContinuelabel.Size = new System.Drawing.Size(138, 14);
            this.lblContinuelabel.TabIndex = 5;
            this.lblContinuelabel.Text = "To continue, click Next.";
            // 
            // lblFilerMessage
            // 
            this.lblFilerMessage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilerMessage.Location = new System.Drawing.Point(4, 131);
            this.lblFilerMessage.Name = "lblFilerMessage";
            this.lblFilerMessage.Size = new System.Drawing.Size(397, 55);
            this.lblFilerMessage.TabIndex = 4;
            this.lblFilerMessage.Text = "This wizard guides you through creating an iSCSI session between a host system ini" +
                "tiator and the Storage System";
            // 
            // lblWelcomelabel
            // 
            this.lblWelcomelabel.AutoSize = true;
            this.lblWelcomelabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcomelabel.Location = new System.Drawing.Point(3, 33);
            this.lblWelcomelabel.Name = "lblWelcomelabel";
            this.lblWelcomelabel.Size = new System.Drawing.Size(331, 16);
            this.lblWelcomelabel.TabIndex = 3;
            this.lblWelcomelabel.Text = "Welcome to the Create iSCSI Session Wizard";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl2);
            this.layoutControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(454, 312);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // CreateISCSISessionWizWelcomePage
            // 
            this.Controls.Add(this.layoutControl1);
            this.Name = "CreateISCSISessionWizWelcomePage";
            this.Size = new System.Drawing.Size(454, 312);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Component #regionComponentDesignerGenerated

        #region Component #regionComponentFields
        
        /// <summary>
        /// Controls that InitializeComponent creates and lays out.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.Label lblContinuelabel;
        private System.Windows.Forms.Label lblFilerMessage;
        private System.Windows.Forms.Label lblWelcomelabel;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        #endregion Component #regionComponentFields
    }
}
