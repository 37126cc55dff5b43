namespace EvteToClient
{
    partial class frmMain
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkLabelEvteToClientcfg = new System.Windows.Forms.LinkLabel();
            this.chkPerfGuests = new System.Windows.Forms.CheckBox();
            this.cbTreeViewChoice = new System.Windows.Forms.ComboBox();
            this.rbTreeView = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.numUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.cbPerfCounters = new System.Windows.Forms.ComboBox();
            this.rbPerfCounters = new System.Windows.Forms.RadioButton();
            this.rbTestApp = new System.Windows.Forms.RadioButton();
            this.chk_lbCimClasses = new System.Windows.Forms.CheckedListBox();
            this.contextMenuStripCIMClassesList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rbCim = new System.Windows.Forms.RadioButton();
            this.rbWebServices = new System.Windows.Forms.RadioButton();
            this.rbDiscovery = new System.Windows.Forms.RadioButton();
            this.btnStart = new System.Windows.Forms.Button();
            this.chkHttp = new System.Windows.Forms.CheckBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblServerName = new System.Windows.Forms.Label();
            this.richTxtMessages = new System.Windows.Forms.RichTextBox();
            this.contextMenuStripTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.findTextInNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.updateDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.updateFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.copyAsTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tvHierarchy = new TreeViewComponent.RTreeView();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.copyTreeAsTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown1)).BeginInit();
            this.contextMenuStripCIMClassesList.SuspendLayout();
            this.contextMenuStripTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(25, 23);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(179, 20);
            this.txtServerName.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.btnStart);
            this.splitContainer1.Panel1.Controls.Add(this.chkHttp);
            this.splitContainer1.Panel1.Controls.Add(this.lblPassword);
            this.splitContainer1.Panel1.Controls.Add(this.txtPassword);
            this.splitContainer1.Panel1.Controls.Add(this.lblUserName);
            this.splitContainer1.Panel1.Controls.Add(this.txtUserName);
            this.splitContainer1.Panel1.Controls.Add(this.lblServerName);
            this.splitContainer1.Panel1.Controls.Add(this.txtServerName);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.richTxtMessages);
            this.splitContainer1.Panel2.Controls.Add(this.tvHierarchy);
            this.splitContainer1.Size = new System.Drawing.Size(735, 816);
            this.splitContainer1.SplitterDistance = 271;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.linkLabelEvteToClientcfg);
            this.groupBox1.Controls.Add(this.chkPerfGuests);
            this.groupBox1.Controls.Add(this.cbTreeViewChoice);
            this.groupBox1.Controls.Add(this.rbTreeView);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numUpDown1);
            this.groupBox1.Controls.Add(this.cbPerfCounters);
            this.groupBox1.Controls.Add(this.rbPerfCounters);
            this.groupBox1.Controls.Add(this.rbTestApp);
            this.groupBox1.Controls.Add(this.chk_lbCimClasses);
            this.groupBox1.Controls.Add(this.rbCim);
            this.groupBox1.Controls.Add(this.rbWebServices);
            this.groupBox1.Controls.Add(this.rbDiscovery);
            this.groupBox1.Location = new System.Drawing.Point(19, 203);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(239, 494);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Task";
            // 
            // linkLabelEvteToClientcfg
            // 
            this.linkLabelEvteToClientcfg.AutoSize = true;
            this.linkLabelEvteToClientcfg.Location = new System.Drawing.Point(108, 102);
            this.linkLabelEvteToClientcfg.Name = "linkLabelEvteToClientcfg";
            this.linkLabelEvteToClientcfg.Size = new System.Drawing.Size(92, 13);
            this.linkLabelEvteToClientcfg.TabIndex = 20;
            this.linkLabelEvteToClientcfg.TabStop = true;
            this.linkLabelEvteToClientcfg.Text = "EvteToClient.cfg";
            this.linkLabelEvteToClientcfg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEvteToClientcfg_LinkClicked);
            // 
            // chkPerfGuests
            // 
            this.chkPerfGuests.AutoSize = true;
            this.chkPerfGuests.Location = new System.Drawing.Point(33, 410);
            this.chkPerfGuests.Name = "chkPerfGuests";
            this.chkPerfGuests.Size = new System.Drawing.Size(122, 17);
            this.chkPerfGuests.TabIndex = 19;
            this.chkPerfGuests.Text = "For Virtual Machines";
            this.chkPerfGuests.UseVisualStyleBackColor = true;
            // 
            // cbTreeViewChoice
            // 
            this.cbTreeViewChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTreeViewChoice.FormattingEnabled = true;
            this.cbTreeViewChoice.Items.AddRange(new object[] {
            "HostsAndClusters",
            "Datastores",
            "VMs"});
            this.cbTreeViewChoice.Location = new System.Drawing.Point(32, 470);
            this.cbTreeViewChoice.Name = "cbTreeViewChoice";
            this.cbTreeViewChoice.Size = new System.Drawing.Size(145, 21);
            this.cbTreeViewChoice.TabIndex = 18;
            this.cbTreeViewChoice.SelectedIndexChanged += new System.EventHandler(this.cbTreeViewChoice_SelectedIndexChanged);
            // 
            // rbTreeView
            // 
            this.rbTreeView.AutoSize = true;
            this.rbTreeView.Location = new System.Drawing.Point(12, 447);
            this.rbTreeView.Name = "rbTreeView";
            this.rbTreeView.Size = new System.Drawing.Size(96, 17);
            this.rbTreeView.TabIndex = 17;
            this.rbTreeView.Text = "Build TreeView";
            this.rbTreeView.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(151, 363);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Min.";
            // 
            // numUpDown1
            // 
            this.numUpDown1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUpDown1.Location = new System.Drawing.Point(111, 356);
            this.numUpDown1.Name = "numUpDown1";
            this.numUpDown1.Size = new System.Drawing.Size(34, 20);
            this.numUpDown1.TabIndex = 15;
            // 
            // cbPerfCounters
            // 
            this.cbPerfCounters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPerfCounters.FormattingEnabled = true;
            this.cbPerfCounters.Items.AddRange(new object[] {
            "CpuUsageAverage",
            "CpuUsageMaximum",
            "CpuUsagemhzAverage",
            "CpuUsagemhzMaximum",
            "CpuReservedCapacityAverage",
            "CpuReadySummation",
            "MemSwapinAverage",
            "MemSwapoutAverage",
            "MemUsageAverage",
            "MemConsumedAverage",
            "MemSwapusedAverage",
            "DiskReadAverage",
            "DiskWriteAverage",
            "DiskUsageAverage",
            "DiskReadLatency",
            "DiskWriteLatency",
            "DiskTotalLatency",
            "DiskQueueLatency",
            "DiskCommandsSummation",
            "DiskCommandsAbortedSummation",
            "DiskBusResets",
            "DiskDeviceLatency",
            "DiskKernelLatency",
            "NetUsageAverage",
            "NetReceivedAverage",
            "NetTransmittedAverage",
            ""});
            this.cbPerfCounters.Location = new System.Drawing.Point(33, 382);
            this.cbPerfCounters.Name = "cbPerfCounters";
            this.cbPerfCounters.Size = new System.Drawing.Size(146, 21);
            this.cbPerfCounters.TabIndex = 14;
            // 
            // rbPerfCounters
            // 
            this.rbPerfCounters.AutoSize = true;
            this.rbPerfCounters.Location = new System.Drawing.Point(13, 356);
            this.rbPerfCounters.Name = "rbPerfCounters";
            this.rbPerfCounters.Size = new System.Drawing.Size(92, 17);
            this.rbPerfCounters.TabIndex = 13;
            this.rbPerfCounters.Text = "Perf. Counters";
            this.rbPerfCounters.UseVisualStyleBackColor = true;
            this.rbPerfCounters.CheckedChanged += new System.EventHandler(this.rbPerfCounters_CheckedChanged);
            // 
            // rbTestApp
            // 
            this.rbTestApp.AutoSize = true;
            this.rbTestApp.Location = new System.Drawing.Point(13, 310);
            this.rbTestApp.Name = "rbTestApp";
            this.rbTestApp.Size = new System.Drawing.Size(125, 17);
            this.rbTestApp.TabIndex = 12;
            this.rbTestApp.Text = "Test Asset Discovery";
            this.rbTestApp.UseVisualStyleBackColor = true;
            // 
            // chk_lbCimClasses
            // 
            this.chk_lbCimClasses.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_lbCimClasses.CheckOnClick = true;
            this.chk_lbCimClasses.ContextMenuStrip = this.contextMenuStripCIMClassesList;
            this.chk_lbCimClasses.FormattingEnabled = true;
            this.chk_lbCimClasses.Location = new System.Drawing.Point(13, 125);
            this.chk_lbCimClasses.Name = "chk_lbCimClasses";
            this.chk_lbCimClasses.Size = new System.Drawing.Size(220, 169);
            this.chk_lbCimClasses.Sorted = true;
            this.chk_lbCimClasses.TabIndex = 11;
            this.chk_lbCimClasses.ThreeDCheckBoxes = true;
            // 
            // contextMenuStripCIMClassesList
            // 
            this.contextMenuStripCIMClassesList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSelectAll,
            this.toolStripMenuItemDeselectAll,
            this.toolStripMenuItem1,
            this.updateToolStripMenuItem,
            this.toolStripMenuItem2,
            this.updateDefaultToolStripMenuItem,
            this.toolStripMenuItem3,
            this.updateFromFileToolStripMenuItem,
            this.toolStripMenuItem4,
            this.copyAsTextToolStripMenuItem});
            this.contextMenuStripCIMClassesList.Name = "contextMenuStripCIMClassesList";
            this.contextMenuStripCIMClassesList.Size = new System.Drawing.Size(163, 160);
            this.contextMenuStripCIMClassesList.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripCIMClassesList_Opening);
            // 
            // toolStripMenuItemSelectAll
            // 
            this.toolStripMenuItemSelectAll.Name = "toolStripMenuItemSelectAll";
            this.toolStripMenuItemSelectAll.Size = new System.Drawing.Size(162, 22);
            this.toolStripMenuItemSelectAll.Text = "Select All";
            this.toolStripMenuItemSelectAll.Click += new System.EventHandler(this.toolStripMenuItemSelectAll_Click);
            // 
            // toolStripMenuItemDeselectAll
            // 
            this.toolStripMenuItemDeselectAll.Name = "toolStripMenuItemDeselectAll";
            this.toolStripMenuItemDeselectAll.Size = new System.Drawing.Size(162, 22);
            this.toolStripMenuItemDeselectAll.Text = "Deselect All";
            this.toolStripMenuItemDeselectAll.Click += new System.EventHandler(this.toolStripMenuItemDeselectAll_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(159, 6);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.updateToolStripMenuItem.Text = "Update All";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // rbCim
            // 
            this.rbCim.AutoSize = true;
            this.rbCim.Location = new System.Drawing.Point(13, 102);
            this.rbCim.Name = "rbCim";
            this.rbCim.Size = new System.Drawing.Size(47, 17);
            this.rbCim.TabIndex = 10;
            this.rbCim.Text = "CIM ";
            this.rbCim.UseVisualStyleBackColor = true;
            this.rbCim.CheckedChanged += new System.EventHandler(this.On_rbCim);
            // 
            // rbWebServices
            // 
            this.rbWebServices.AutoSize = true;
            this.rbWebServices.Location = new System.Drawing.Point(13, 64);
            this.rbWebServices.Name = "rbWebServices";
            this.rbWebServices.Size = new System.Drawing.Size(92, 17);
            this.rbWebServices.TabIndex = 9;
            this.rbWebServices.Text = "Web Services";
            this.rbWebServices.UseVisualStyleBackColor = true;
            // 
            // rbDiscovery
            // 
            this.rbDiscovery.AutoSize = true;
            this.rbDiscovery.Location = new System.Drawing.Point(12, 28);
            this.rbDiscovery.Name = "rbDiscovery";
            this.rbDiscovery.Size = new System.Drawing.Size(138, 17);
            this.rbDiscovery.TabIndex = 8;
            this.rbDiscovery.Text = "ESX/vCenter Discovery";
            this.rbDiscovery.UseVisualStyleBackColor = true;
            this.rbDiscovery.CheckedChanged += new System.EventHandler(this.On_rbDiscovery);
            // 
            // btnStart
            // 
            this.btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.Location = new System.Drawing.Point(25, 713);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(190, 81);
            this.btnStart.TabIndex = 7;
            this.btnStart.Text = "GO";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // chkHttp
            // 
            this.chkHttp.AutoSize = true;
            this.chkHttp.Checked = true;
            this.chkHttp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHttp.Location = new System.Drawing.Point(25, 160);
            this.chkHttp.Name = "chkHttp";
            this.chkHttp.Size = new System.Drawing.Size(71, 17);
            this.chkHttp.TabIndex = 6;
            this.chkHttp.Text = "Use https";
            this.chkHttp.UseVisualStyleBackColor = true;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(25, 118);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(25, 134);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(179, 20);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(25, 63);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(63, 13);
            this.lblUserName.TabIndex = 3;
            this.lblUserName.Text = "User Name:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(25, 79);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(179, 20);
            this.txtUserName.TabIndex = 2;
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new System.Drawing.Point(25, 7);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(125, 13);
            this.lblServerName.TabIndex = 1;
            this.lblServerName.Text = "Server Name/IP Address";
            // 
            // richTxtMessages
            // 
            this.richTxtMessages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richTxtMessages.Location = new System.Drawing.Point(0, 650);
            this.richTxtMessages.Name = "richTxtMessages";
            this.richTxtMessages.Size = new System.Drawing.Size(456, 162);
            this.richTxtMessages.TabIndex = 1;
            this.richTxtMessages.Text = "";
            // 
            // contextMenuStripTreeView
            // 
            this.contextMenuStripTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findTextInNodeToolStripMenuItem,
            this.toolStripMenuItem5,
            this.copyTreeAsTextToolStripMenuItem});
            this.contextMenuStripTreeView.Name = "contextMenuStripTreeView";
            this.contextMenuStripTreeView.Size = new System.Drawing.Size(168, 76);
            this.contextMenuStripTreeView.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTreeView_Opening);
            // 
            // findTextInNodeToolStripMenuItem
            // 
            this.findTextInNodeToolStripMenuItem.Name = "findTextInNodeToolStripMenuItem";
            this.findTextInNodeToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.findTextInNodeToolStripMenuItem.Text = "Find Text in Node";
            this.findTextInNodeToolStripMenuItem.Click += new System.EventHandler(this.findTextInNodeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(159, 6);
            // 
            // updateDefaultToolStripMenuItem
            // 
            this.updateDefaultToolStripMenuItem.Name = "updateDefaultToolStripMenuItem";
            this.updateDefaultToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.updateDefaultToolStripMenuItem.Text = "Update Default";
            this.updateDefaultToolStripMenuItem.Click += new System.EventHandler(this.updateDefaultToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(159, 6);
            // 
            // updateFromFileToolStripMenuItem
            // 
            this.updateFromFileToolStripMenuItem.Name = "updateFromFileToolStripMenuItem";
            this.updateFromFileToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.updateFromFileToolStripMenuItem.Text = "Update from File";
            this.updateFromFileToolStripMenuItem.Click += new System.EventHandler(this.updateFromFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(159, 6);
            // 
            // copyAsTextToolStripMenuItem
            // 
            this.copyAsTextToolStripMenuItem.Name = "copyAsTextToolStripMenuItem";
            this.copyAsTextToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.copyAsTextToolStripMenuItem.Text = "Copy as Text";
            this.copyAsTextToolStripMenuItem.Click += new System.EventHandler(this.copyAsTextToolStripMenuItem_Click);
            // 
            // tvHierarchy
            // 
            this.tvHierarchy.ContextMenuStrip = this.contextMenuStripTreeView;
            this.tvHierarchy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvHierarchy.Location = new System.Drawing.Point(0, 0);
            this.tvHierarchy.Name = "tvHierarchy";
            this.tvHierarchy.Size = new System.Drawing.Size(456, 812);
            this.tvHierarchy.TabIndex = 0;
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(164, 6);
            // 
            // copyTreeAsTextToolStripMenuItem
            // 
            this.copyTreeAsTextToolStripMenuItem.Name = "copyTreeAsTextToolStripMenuItem";
            this.copyTreeAsTextToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.copyTreeAsTextToolStripMenuItem.Text = "Copy as Text";
            this.copyTreeAsTextToolStripMenuItem.Click += new System.EventHandler(this.copyTreeAsTextToolStripMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 816);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmMain";
            this.Text = "EvteTo Client";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown1)).EndInit();
            this.contextMenuStripCIMClassesList.ResumeLayout(false);
            this.contextMenuStripTreeView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.CheckBox chkHttp;
        private System.Windows.Forms.Button btnStart;
        private TreeViewComponent.RTreeView tvHierarchy;
        private System.Windows.Forms.RichTextBox richTxtMessages;
        private System.Windows.Forms.RadioButton rbDiscovery;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbWebServices;
        private System.Windows.Forms.CheckedListBox chk_lbCimClasses;
        private System.Windows.Forms.RadioButton rbCim;
        private System.Windows.Forms.RadioButton rbTestApp;
        private System.Windows.Forms.RadioButton rbPerfCounters;
        private System.Windows.Forms.ComboBox cbPerfCounters;
        private System.Windows.Forms.NumericUpDown numUpDown1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbTreeView;
        private System.Windows.Forms.ComboBox cbTreeViewChoice;
        private System.Windows.Forms.CheckBox chkPerfGuests;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTreeView;
        private System.Windows.Forms.ToolStripMenuItem findTextInNodeToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCIMClassesList;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeselectAll;
        private System.Windows.Forms.LinkLabel linkLabelEvteToClientcfg;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem updateDefaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem updateFromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem copyAsTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem copyTreeAsTextToolStripMenuItem;
    }
}
