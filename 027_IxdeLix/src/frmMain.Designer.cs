using System.Diagnostics;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace IxdeLix
{
	
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]public class frmMain : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusStrip _StatusStrip1;
		private System.Windows.Forms.MenuStrip _MenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem _LoginToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _EndeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _EvteToLoginToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel _StatuslabelConnect;
		private System.Windows.Forms.ListView _lvVms;
		private System.Windows.Forms.PictureBox _PictureBox1;
		private System.Windows.Forms.Label _Label1;
		private System.Windows.Forms.Label _Label2;
		private System.Windows.Forms.Label _Label3;
		private System.Windows.Forms.Button _pbRefresh;
		private System.Windows.Forms.ToolStripMenuItem _EvteToLogoutToolStripMenuItem;
		private System.Windows.Forms.Label _lbcomment;
		private VIClient.VIClient Client;
		private VimApi.AboutInfo AboutClient;
		private dlgLogin Loginbox;
		private bool bConnect;

		public frmMain()
		{
			Load += frmMain_Load;
			Client = new VIClient.VIClient();
			Loginbox = new dlgLogin();
			InitializeComponent();
		}

        //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Für den Windows Form-Designer ist die folgende Prozedur erforderlich
		//Kann mit dem Windows Form-Designer modifiziert werden.
		//Verwenden Sie nicht den Code-Editor zur Bearbeitung.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatuslabelConnect = new System.Windows.Forms.ToolStripStatusLabel();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.LoginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EvteToLoginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EvteToLogoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EndeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lvVms = new System.Windows.Forms.ListView();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.pbRefresh = new System.Windows.Forms.Button();
            this.lbcomment = new System.Windows.Forms.Label();
            this.StatusStrip1.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatuslabelConnect});
            this.StatusStrip1.Location = new System.Drawing.Point(0, 450);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(876, 22);
            this.StatusStrip1.TabIndex = 0;
            this.StatusStrip1.Text = "StatusStrip1";
            // 
            // StatuslabelConnect
            // 
            this.StatuslabelConnect.Name = "StatuslabelConnect";
            this.StatuslabelConnect.Size = new System.Drawing.Size(0, 17);
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoginToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(876, 24);
            this.MenuStrip1.TabIndex = 1;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // LoginToolStripMenuItem
            // 
            this.LoginToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EvteToLoginToolStripMenuItem,
            this.EvteToLogoutToolStripMenuItem,
            this.EndeToolStripMenuItem});
            this.LoginToolStripMenuItem.Name = "LoginToolStripMenuItem";
            this.LoginToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.LoginToolStripMenuItem.Text = "&Login";
            // 
            // EvteToLoginToolStripMenuItem
            // 
            this.EvteToLoginToolStripMenuItem.Name = "EvteToLoginToolStripMenuItem";
            this.EvteToLoginToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.EvteToLoginToolStripMenuItem.Text = "EvteTo Login";
            // 
            // EvteToLogoutToolStripMenuItem
            // 
            this.EvteToLogoutToolStripMenuItem.Name = "EvteToLogoutToolStripMenuItem";
            this.EvteToLogoutToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.EvteToLogoutToolStripMenuItem.Text = "EvteTo Logout";
            // 
            // EndeToolStripMenuItem
            // 
            this.EndeToolStripMenuItem.Name = "EndeToolStripMenuItem";
            this.EndeToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.EndeToolStripMenuItem.Text = "Quit";
            // 
            // lvVms
            // 
            this.lvVms.AllowColumnReorder = true;
            this.lvVms.FullRowSelect = true;
            this.lvVms.GridLines = true;
            this.lvVms.Location = new System.Drawing.Point(0, 132);
            this.lvVms.MultiSelect = false;
            this.lvVms.Name = "lvVms";
            this.lvVms.ShowGroups = false;
            this.lvVms.Size = new System.Drawing.Size(876, 315);
            this.lvVms.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvVms.TabIndex = 2;
            this.lvVms.UseCompatibleStateImageBehavior = false;
            this.lvVms.View = System.Windows.Forms.View.Details;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(0, 24);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(468, 109);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 4;
            this.PictureBox1.TabStop = false;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(587, 24);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(158, 25);
            this.Label1.TabIndex = 5;
            this.Label1.Text = "BRANELOR VMStatus";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(523, 49);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(277, 13);
            this.Label2.TabIndex = 6;
            this.Label2.Text = "Copyright 2007, Jane Example Calreza-Solutions GmbH";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(598, 63);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(137, 13);
            this.Label3.TabIndex = 7;
            this.Label3.Text = "jane.example@calreza.example";
            // 
            // pbRefresh
            // 
            this.pbRefresh.Enabled = false;
            this.pbRefresh.Location = new System.Drawing.Point(474, 110);
            this.pbRefresh.Name = "pbRefresh";
            this.pbRefresh.Size = new System.Drawing.Size(145, 23);
            this.pbRefresh.TabIndex = 8;
            this.pbRefresh.Text = "Refresh";
            this.pbRefresh.UseVisualStyleBackColor = true;
            // 
            // lbcomment
            // 
            this.lbcomment.AutoSize = true;
            this.lbcomment.Location = new System.Drawing.Point(523, 81);
            this.lbcomment.Name = "lbcomment";
            this.lbcomment.Size = new System.Drawing.Size(285, 13);
            this.lbcomment.TabIndex = 9;
            this.lbcomment.Text = "runs only on Virtual Center 2.5 or EvteTo ESX3.5 or higher";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(876, 472);
            this.Controls.Add(this.lbcomment);
            this.Controls.Add(this.pbRefresh);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.lvVms);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.MenuStrip1);
            this.MainMenuStrip = this.MenuStrip1;
            this.Name = "frmMain";
            this.Text = "Form1";
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        internal virtual System.Windows.Forms.StatusStrip StatusStrip1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _StatusStrip1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _StatusStrip1 = value;
            }
        }
        internal virtual System.Windows.Forms.MenuStrip MenuStrip1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _MenuStrip1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _MenuStrip1 = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStripMenuItem LoginToolStripMenuItem
        {
            [DebuggerNonUserCode()]
            get
            {
                return _LoginToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _LoginToolStripMenuItem = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStripMenuItem EndeToolStripMenuItem
        {
            [DebuggerNonUserCode()]
            get
            {
                return _EndeToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_EndeToolStripMenuItem != null)
                {
                    _EndeToolStripMenuItem.Click -= EndeToolStripMenuItem_Click;
                }
                _EndeToolStripMenuItem = value;
                if (_EndeToolStripMenuItem != null)
                {
                    _EndeToolStripMenuItem.Click += EndeToolStripMenuItem_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripMenuItem EvteToLoginToolStripMenuItem
        {
            [DebuggerNonUserCode()]
            get
            {
                return _EvteToLoginToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_EvteToLoginToolStripMenuItem != null)
                {
                    _EvteToLoginToolStripMenuItem.Click -= EvteToLoginToolStripMenuItem_Click;
                }
                _EvteToLoginToolStripMenuItem = value;
                if (_EvteToLoginToolStripMenuItem != null)
                {
                    _EvteToLoginToolStripMenuItem.Click += EvteToLoginToolStripMenuItem_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripStatusLabel StatuslabelConnect
        {
            [DebuggerNonUserCode()]
            get
            {
                return _StatuslabelConnect;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _StatuslabelConnect = value;
            }
        }
        internal virtual System.Windows.Forms.ListView lvVms
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lvVms;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_lvVms != null)
                {
                    _lvVms.SelectedIndexChanged -= lvVms_SelectedIndexChanged;
                    _lvVms.MouseDoubleClick -= lvVms_MouseDoubleClick;
                    _lvVms.ColumnClick -= lvVms_ColumnClick;
                }
                _lvVms = value;
                if (_lvVms != null)
                {
                    _lvVms.SelectedIndexChanged += lvVms_SelectedIndexChanged;
                    _lvVms.MouseDoubleClick += lvVms_MouseDoubleClick;
                    _lvVms.ColumnClick += lvVms_ColumnClick;
                }
            }
        }
        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _PictureBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _PictureBox1 = value;
            }
        }
		internal virtual System.Windows.Forms.Label Label1
		{
			[DebuggerNonUserCode()]
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set
			{
				if (_Label1 != null)
				{
					_Label1.Click -= Label1_Click;
				}
				_Label1 = value;
				if (_Label1 != null)
				{
					_Label1.Click += Label1_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.Label Label2
		{
			[DebuggerNonUserCode()]
			get
			{
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set
			{
				_Label2 = value;
			}
		}
		internal virtual System.Windows.Forms.Label Label3
		{
			[DebuggerNonUserCode()]
			get
			{
				return _Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set
			{
				_Label3 = value;
			}
		}
		internal virtual System.Windows.Forms.Button pbRefresh
		{
			[DebuggerNonUserCode()]
			get
			{
				return _pbRefresh;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set
			{
				if (_pbRefresh != null)
				{
					_pbRefresh.Click -= dfRefresh_Click;
				}
				_pbRefresh = value;
				if (_pbRefresh != null)
				{
					_pbRefresh.Click += dfRefresh_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem EvteToLogoutToolStripMenuItem
		{
			[DebuggerNonUserCode()]
			get
			{
				return _EvteToLogoutToolStripMenuItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set
			{
				if (_EvteToLogoutToolStripMenuItem != null)
				{
					_EvteToLogoutToolStripMenuItem.Click -= EvteToLogoutToolStripMenuItem_Click;
				}
				_EvteToLogoutToolStripMenuItem = value;
				if (_EvteToLogoutToolStripMenuItem != null)
				{
					_EvteToLogoutToolStripMenuItem.Click += EvteToLogoutToolStripMenuItem_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.Label lbcomment
		{
			[DebuggerNonUserCode()]
			get
			{
				return _lbcomment;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set
			{
				_lbcomment = value;
			}
		}
		// Click of Menu item End
		private void EndeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (bConnect) {
				Client.Disconnect();
				pbRefresh.Enabled = false;
				EvteToLogoutToolStripMenuItem.Enabled = false;
				EvteToLoginToolStripMenuItem.Enabled = true;
			}
			Close();
		}
		// Click of Menu Item Login.
		private void EvteToLoginToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.DialogResult result = Loginbox.ShowDialog(this);
			if ((result != System.Windows.Forms.DialogResult.OK)) {
				Client.Disconnect();
				StatuslabelConnect.Text = "Disconnected";
				EvteToLoginToolStripMenuItem.Enabled = true;
				EvteToLogoutToolStripMenuItem.Enabled = false;
			} else {
				StatuslabelConnect.Text = "Connection to " + Loginbox.cmbServername.Text;
				Client.CreateServiceRef("ServiceInstance");
				bConnect = Client.Connect(Loginbox.cmbServername.Text, Loginbox.dfUsername.Text, Loginbox.dfPassword.Text);
				if (bConnect) {
					AboutClient = Client.returnConnectParam();
					StatuslabelConnect.Text = "Connected to: " + Loginbox.cmbServername.Text + "  :  " + AboutClient.fullName;
					getVMs();
					pbRefresh.Enabled = true;
					EvteToLoginToolStripMenuItem.Enabled = false;
					EvteToLogoutToolStripMenuItem.Enabled = true;
				} else {
					StatuslabelConnect.Text = "Connection to " + Loginbox.cmbServername.Text + " has Failed";
					pbRefresh.Enabled = false;
					EvteToLoginToolStripMenuItem.Enabled = true;
					EvteToLogoutToolStripMenuItem.Enabled = false;
				}
			}
		}
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			this.Text = My.MyProject.Application.Info.ProductName + " Version: " + My.MyProject.Application.Info.Version.ToString();
			StatuslabelConnect.Text = "Disconnected";
			lvVms.Columns.Add("Virtual Machine", 200, HorizontalAlignment.Left);
			lvVms.Columns.Add("Operating System", 300, HorizontalAlignment.Left);
			lvVms.Columns.Add("VM Status", 120, HorizontalAlignment.Left);
			lvVms.Columns.Add("VM Tools", 120, HorizontalAlignment.Left);
			lvVms.Columns.Add("Timesyncronization", 120, HorizontalAlignment.Left);
			lvVms.Columns.Add("Object", 0, HorizontalAlignment.Left);
			// Select the item and subitems when selection is made.
			lvVms.FullRowSelect = true;
			EvteToLoginToolStripMenuItem.Enabled = true;
			EvteToLogoutToolStripMenuItem.Enabled = false;
		}
		// Load all Virtual Machines of the Server
		public object getVMs()
		{
			VimApi.ObjectContent objCont = new VimApi.ObjectContent();
			object vmProps = new object();
			VimApi.ManagedObjectReference vmRef = new VimApi.ManagedObjectReference();
			VimApi.GuestInfo vmGuestInfo = new VimApi.GuestInfo();
			VimApi.VirtualMachineRuntimeInfo vmRInfo = new VimApi.VirtualMachineRuntimeInfo();
			VimApi.VirtualMachineConfigInfo vmConfigInfo = new VimApi.VirtualMachineConfigInfo();
			VimApi.OptionValue opValue = new VimApi.OptionValue();
			string syncval = "";

            object results = Client.GetAllVMObjects();
            foreach (VimApi.ObjectContent objCont_loopVariable in (System.Collections.IEnumerable)results)
            {
                objCont = objCont_loopVariable;
                // Event abfangen
                System.Windows.Forms.Application.DoEvents();
                vmRef = objCont.obj;
                vmProps = Client.getProperties(vmRef, new string[] { "guest", "runtime", "config" });
                vmGuestInfo = (VimApi.GuestInfo)(NewLateBinding.LateIndexGet(vmProps, new object[] { 0 }, null));
                vmRInfo = (VimApi.VirtualMachineRuntimeInfo)(NewLateBinding.LateIndexGet(vmProps, new object[] { 1 }, null));
                vmConfigInfo = (VimApi.VirtualMachineConfigInfo)(NewLateBinding.LateIndexGet(vmProps, new object[] { 2 }, null));
                if ((vmGuestInfo != null) & (vmRInfo != null) & (vmConfigInfo != null))
                {
                    VimApi.OptionValue[] OptValue = vmConfigInfo.extraConfig;
                    // change of a text type in your language
                    syncval = "No Data for Timesycronization available";
                    if (vmConfigInfo.tools.syncTimeWithHost)
                    {
                        syncval = "Time syncronization is enabled";
                    }
                    else
                    {
                        syncval = "Time syncronization is disabled";
                    }
					// only non Template is allowed to set
                    if (!vmConfigInfo.template)
                    {
                        ListViewItem tAnzeige = lvVms.Items.Add(objCont.propSet[0].val.ToString());
                        tAnzeige.SubItems.Add(vmConfigInfo.guestFullName.ToString());
                        tAnzeige.SubItems.Add(vmRInfo.powerState.ToString());
                        tAnzeige.SubItems.Add(vmGuestInfo.toolsStatus.ToString());
                        tAnzeige.SubItems.Add(syncval);
                        tAnzeige.SubItems.Add(vmRef.Value);
                        tAnzeige = null;
                    }
                }
            }
			lvVms.Columns[0].Width = -1;
			// Width of -1 indicates auto-size.
			lvVms.Columns[1].Width = -1;
			lvVms.Columns[2].Width = -1;
			lvVms.Columns[3].Width = -1;
			lvVms.Columns[4].Width = -1;
			return null;
		}
		// sorts the list by the clicked column
		private void lvVms_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
            ListViewSorter lvwColumnSorter = new ListViewSorter(e.Column, ListViewSorter.EnumSortOrder.Ascending);
            lvVms.ListViewItemSorter = lvwColumnSorter;
        }
        // In this procedure the Datail window is displayed
        private void lvVms_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            dlgDetail frmDetail = new dlgDetail();
            System.Windows.Forms.DialogResult result;
            // Fill the formular with the values out of the ItemList
            int i = 0;
            if (lvVms.SelectedIndices.Count <= 0) {
                return;
            }
            object itmindex = lvVms.SelectedIndices[0];
            VimApi.ManagedObjectReference vmRef;
            if (Operators.ConditionalCompareObjectGreaterEqual(itmindex, 0, false)) {
                frmDetail.dfVirtuelleMaschine.Text = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(lvVms.Items, null, "Item", new object[] { RuntimeHelpers.GetObjectValue(itmindex) }, null, null, null), null, "Text", new object[0], null, null, null));
                frmDetail.dfBetriebsystem.Text = lvVms.FocusedItem.SubItems[1].Text;
                frmDetail.dfVMStatus.Text = lvVms.FocusedItem.SubItems[2].Text;
                frmDetail.dfVMTools.Text = lvVms.FocusedItem.SubItems[3].Text;
                frmDetail.dfSycronisierung.Text = lvVms.FocusedItem.SubItems[4].Text;
                frmDetail.dfObjeknr.Text = lvVms.FocusedItem.SubItems[5].Text;

            }
            if ((frmDetail.dfSycronisierung.Text == "No Data for Timesycronization available") | (frmDetail.dfSycronisierung.Text == "Keine Zeitsyncronisierung") | (frmDetail.dfSycronisierung.Text == "Time syncronization is disabled")) {
                frmDetail.rbNoSync.Checked = true;
                frmDetail.rbSync.Checked = false;
            } else {
                frmDetail.rbNoSync.Checked = false;
                frmDetail.rbSync.Checked = true;
            }
            frmDetail.Text = "Informationen over the Virtual Machine";
            result = frmDetail.ShowDialog(this);
            if (result == System.Windows.Forms.DialogResult.OK) {
                vmRef = new VimApi.ManagedObjectReference();
                vmRef.type = "VirtualMachine";
                vmRef.Value = frmDetail.dfObjeknr.Text;
                changeSync(vmRef, frmDetail.rbSync.Checked);
            }
        }
		// Selected Items seems not to be used in current Version
		private void lvVms_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
		private void Label1_Click(object sender, System.EventArgs e)
		{
		}
		public VimApi.ManagedObjectReference changeSync(VimApi.ManagedObjectReference vmRef, bool Sync)
		{
			bool found = false;
			VimApi.OptionValue[] optValues;
			VimApi.OptionValue optValue = new VimApi.OptionValue();
			VimApi.ToolsConfigInfo vmtools;
			VimApi.ManagedObjectReference vmTask = new VimApi.ManagedObjectReference();
			VimApi.OptionValue opValue = new VimApi.OptionValue();
			opValue.key = "tools.syncTime";
			opValue.value = Sync;
			// get all existing configuraton options of the VM
			VimApi.VirtualMachineConfigInfo vmConfig = ((VimApi.VirtualMachineConfigInfo)(Client.GetObjectProperty(vmRef, "config")));
			VimApi.VirtualMachineConfigInfo vmNewConfig = new VimApi.VirtualMachineConfigInfo();
			vmtools = new VimApi.ToolsConfigInfo();
			optValues = new VimApi.OptionValue[1];
			optValues[0] = new VimApi.OptionValue();
			optValues[0].key = "tools.syncTime";
			optValues[0].value = Sync.ToString();
            VimApi.VirtualMachineConfigSpec vmConfigSpec = new VimApi.VirtualMachineConfigSpec();
            vmNewConfig.extraConfig = optValues;
			vmtools.syncTimeWithHost = Sync;
			vmtools.syncTimeWithHostSpecified = true;
			vmConfigSpec.tools = vmtools;
			vmConfigSpec.extraConfig = optValues;
			vmTask = Client.ReConfig_VM(vmRef, vmConfigSpec);

			return null;
		}
		// refresh button
		private void dfRefresh_Click(object sender, System.EventArgs e)
		{
			lvVms.Items.Clear();
			getVMs();
		}
		private void EvteToLogoutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			lvVms.Items.Clear();
			Client.Disconnect();
			bConnect = false;
			pbRefresh.Enabled = false;
			StatuslabelConnect.Text = "Disconnected";
			EvteToLoginToolStripMenuItem.Enabled = true;
			EvteToLogoutToolStripMenuItem.Enabled = false;
		}
	}

}
