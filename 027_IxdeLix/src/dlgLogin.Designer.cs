using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace IxdeLix
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class dlgLogin : global::System.Windows.Forms.Form
	{
		//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Wird vom Windows Form-Designer benötigt.
		private System.ComponentModel.IContainer components;
		//Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
		//Das Bearbeiten ist mit dem Windows Form-Designer möglich.
		//Das Bearbeiten mit dem Code-Editor ist nicht möglich.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this._TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this._OK_Button = new System.Windows.Forms.Button();
			this._OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
			this._Cancel_Button = new System.Windows.Forms.Button();
			this._Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
			this._lbServername = new System.Windows.Forms.Label();
			this._lbServername.Click += new System.EventHandler(this.Label1_Click);
			this._lbUsername = new System.Windows.Forms.Label();
			this._dfUsername = new System.Windows.Forms.TextBox();
			this._cmbServername = new System.Windows.Forms.ComboBox();
			this._lbPasswort = new System.Windows.Forms.Label();
			this._dfPassword = new System.Windows.Forms.TextBox();
			this._TableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			//
			//TableLayoutPanel1
			//
			this._TableLayoutPanel1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this._TableLayoutPanel1.ColumnCount = 2;
			this._TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this._TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this._TableLayoutPanel1.Controls.Add(this._OK_Button, 0, 0);
			this._TableLayoutPanel1.Controls.Add(this._Cancel_Button, 1, 0);
			this._TableLayoutPanel1.Location = new System.Drawing.Point(277, 274);
			this._TableLayoutPanel1.Name = "TableLayoutPanel1";
			this._TableLayoutPanel1.RowCount = 1;
			this._TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this._TableLayoutPanel1.Size = new System.Drawing.Size(146, 29);
			this._TableLayoutPanel1.TabIndex = 0;
			//
			//OK_Button
			//
			this._OK_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._OK_Button.Location = new System.Drawing.Point(3, 3);
			this._OK_Button.Name = "OK_Button";
			this._OK_Button.Size = new System.Drawing.Size(67, 23);
			this._OK_Button.TabIndex = 0;
			this._OK_Button.Text = "OK";
			//
			//Cancel_Button
			//
			this._Cancel_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._Cancel_Button.Location = new System.Drawing.Point(76, 3);
			this._Cancel_Button.Name = "Cancel_Button";
			this._Cancel_Button.Size = new System.Drawing.Size(67, 23);
			this._Cancel_Button.TabIndex = 1;
			this._Cancel_Button.Text = "Close";
			//
			//lbServername
			//
			this._lbServername.AutoSize = true;
			this._lbServername.Location = new System.Drawing.Point(12, 9);
			this._lbServername.Name = "lbServername";
			this._lbServername.Size = new System.Drawing.Size(67, 13);
			this._lbServername.TabIndex = 0;
			this._lbServername.Text = "Servername:";
			//
			//lbUsername
			//
			this._lbUsername.AutoSize = true;
			this._lbUsername.Location = new System.Drawing.Point(12, 48);
			this._lbUsername.Name = "lbUsername";
			this._lbUsername.Size = new System.Drawing.Size(58, 13);
			this._lbUsername.TabIndex = 2;
			this._lbUsername.Text = "Username:";
			//
			//dfUsername
			//
			this._dfUsername.Location = new System.Drawing.Point(15, 64);
			this._dfUsername.Name = "dfUsername";
			this._dfUsername.Size = new System.Drawing.Size(155, 20);
			this._dfUsername.TabIndex = 3;
			//
			//cmbServername
			//
			this._cmbServername.FormattingEnabled = true;
			this._cmbServername.Location = new System.Drawing.Point(15, 24);
			this._cmbServername.Name = "cmbServername";
			this._cmbServername.Size = new System.Drawing.Size(155, 21);
			this._cmbServername.TabIndex = 1;
			//
			//lbPasswort
			//
			this._lbPasswort.AutoSize = true;
			this._lbPasswort.Location = new System.Drawing.Point(12, 87);
			this._lbPasswort.Name = "lbPasswort";
			this._lbPasswort.Size = new System.Drawing.Size(56, 13);
			this._lbPasswort.TabIndex = 4;
			this._lbPasswort.Text = "Password:";
			//
			//dfPassword
			//
			this._dfPassword.Location = new System.Drawing.Point(15, 105);
			this._dfPassword.Name = "dfPassword";
			this._dfPassword.Size = new System.Drawing.Size(155, 20);
			this._dfPassword.TabIndex = 5;
			this._dfPassword.UseSystemPasswordChar = true;
			//
			//dlgLogin
			//
			this.AcceptButton = this._OK_Button;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._Cancel_Button;
			this.ClientSize = new System.Drawing.Size(435, 315);
			this.Controls.Add(this._lbPasswort);
			this.Controls.Add(this._dfPassword);
			this.Controls.Add(this._cmbServername);
			this.Controls.Add(this._lbUsername);
			this.Controls.Add(this._dfUsername);
			this.Controls.Add(this._lbServername);
			this.Controls.Add(this._TableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgLogin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Infrastructure Login";
			this._TableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal virtual global::System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
		{
			get { return _TableLayoutPanel1; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TableLayoutPanel1 = value; }
		}
		private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;
		internal virtual global::System.Windows.Forms.Button OK_Button
		{
			get { return _OK_Button; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				if (_OK_Button != null)
				{
					_OK_Button.Click -= OK_Button_Click;
				}
				_OK_Button = value;
				if (_OK_Button != null)
				{
					_OK_Button.Click += OK_Button_Click;
				}
			}
		}
		private System.Windows.Forms.Button _OK_Button;
		internal virtual global::System.Windows.Forms.Button Cancel_Button
		{
			get { return _Cancel_Button; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				if (_Cancel_Button != null)
				{
					_Cancel_Button.Click -= Cancel_Button_Click;
				}
				_Cancel_Button = value;
				if (_Cancel_Button != null)
				{
					_Cancel_Button.Click += Cancel_Button_Click;
				}
			}
		}
		private System.Windows.Forms.Button _Cancel_Button;
		internal virtual global::System.Windows.Forms.Label lbServername
		{
			get { return _lbServername; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				if (_lbServername != null)
				{
					_lbServername.Click -= Label1_Click;
				}
				_lbServername = value;
				if (_lbServername != null)
				{
					_lbServername.Click += Label1_Click;
				}
			}
		}
		private System.Windows.Forms.Label _lbServername;
		internal virtual global::System.Windows.Forms.Label lbUsername
		{
			get { return _lbUsername; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lbUsername = value; }
		}
		private System.Windows.Forms.Label _lbUsername;
		internal virtual global::System.Windows.Forms.TextBox dfUsername
		{
			get { return _dfUsername; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _dfUsername = value; }
		}
		private System.Windows.Forms.TextBox _dfUsername;
		internal virtual global::System.Windows.Forms.ComboBox cmbServername
		{
			get { return _cmbServername; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _cmbServername = value; }
		}
		private System.Windows.Forms.ComboBox _cmbServername;
		internal virtual global::System.Windows.Forms.Label lbPasswort
		{
			get { return _lbPasswort; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lbPasswort = value; }
		}
		private System.Windows.Forms.Label _lbPasswort;
		internal virtual global::System.Windows.Forms.TextBox dfPassword
		{
			get { return _dfPassword; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _dfPassword = value; }
		}
		private System.Windows.Forms.TextBox _dfPassword;

		[System.Diagnostics.DebuggerNonUserCode()]
		public dlgLogin() : base()
		{
			//Dieser Aufruf ist für den Designer erforderlich.
			InitializeComponent();
		}
		private void OK_Button_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void Cancel_Button_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		private void Label1_Click(object sender, System.EventArgs e)
		{

		}
	}

}
