namespace IxdeLix
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class dlgDetail : global::System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            TableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            OK_Button = new global::System.Windows.Forms.Button();
            Cancel_Button = new global::System.Windows.Forms.Button();
            dfVirtuelleMaschine = new global::System.Windows.Forms.TextBox();
            lbVirtuelleMaschine = new global::System.Windows.Forms.Label();
            dfBetriebsystem = new global::System.Windows.Forms.TextBox();
            lbBetriebsystem = new global::System.Windows.Forms.Label();
            lbVMStatus = new global::System.Windows.Forms.Label();
            dfVMStatus = new global::System.Windows.Forms.TextBox();
            lbVMTools = new global::System.Windows.Forms.Label();
            dfVMTools = new global::System.Windows.Forms.TextBox();
            Label1 = new global::System.Windows.Forms.Label();
            dfSycronisierung = new global::System.Windows.Forms.TextBox();
            dfObjeknr = new global::System.Windows.Forms.TextBox();
            rbSync = new global::System.Windows.Forms.RadioButton();
            rbNoSync = new global::System.Windows.Forms.RadioButton();
            TableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right);
            TableLayoutPanel1.ColumnCount = 2;
            TableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
            TableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
            TableLayoutPanel1.Controls.Add(OK_Button, 0, 0);
            TableLayoutPanel1.Controls.Add(Cancel_Button, 1, 0);
            TableLayoutPanel1.Location = new global::System.Drawing.Point(277, 274);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
            TableLayoutPanel1.Size = new global::System.Drawing.Size(146, 29);
            TableLayoutPanel1.TabIndex = 0;
            // 
            // OK_Button
            // 
            OK_Button.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            OK_Button.Location = new global::System.Drawing.Point(3, 3);
            OK_Button.Name = "OK_Button";
            OK_Button.Size = new global::System.Drawing.Size(67, 23);
            OK_Button.TabIndex = 0;
            OK_Button.Text = "OK";
            // 
            // Cancel_Button
            // 
            Cancel_Button.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            Cancel_Button.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            Cancel_Button.Location = new global::System.Drawing.Point(76, 3);
            Cancel_Button.Name = "Cancel_Button";
            Cancel_Button.Size = new global::System.Drawing.Size(67, 23);
            Cancel_Button.TabIndex = 1;
            Cancel_Button.Text = "Abbrechen";
            // 
            // dfVirtuelleMaschine
            // 
            dfVirtuelleMaschine.Location = new global::System.Drawing.Point(114, 24);
            dfVirtuelleMaschine.Name = "dfVirtuelleMaschine";
            dfVirtuelleMaschine.ReadOnly = true;
            dfVirtuelleMaschine.Size = new global::System.Drawing.Size(309, 20);
            dfVirtuelleMaschine.TabIndex = 1;
            // 
            // lbVirtuelleMaschine
            // 
            lbVirtuelleMaschine.AutoSize = true;
            lbVirtuelleMaschine.Location = new global::System.Drawing.Point(12, 27);
            lbVirtuelleMaschine.Name = "lbVirtuelleMaschine";
            lbVirtuelleMaschine.Size = new global::System.Drawing.Size(83, 13);
            lbVirtuelleMaschine.TabIndex = 2;
            lbVirtuelleMaschine.Text = "Virtual Machine:";
            // 
            // dfBetriebsystem
            // 
            dfBetriebsystem.Location = new global::System.Drawing.Point(114, 50);
            dfBetriebsystem.Name = "dfBetriebsystem";
            dfBetriebsystem.ReadOnly = true;
            dfBetriebsystem.Size = new global::System.Drawing.Size(309, 20);
            dfBetriebsystem.TabIndex = 3;
            // 
            // lbBetriebsystem
            // 
            lbBetriebsystem.AutoSize = true;
            lbBetriebsystem.Location = new global::System.Drawing.Point(12, 53);
            lbBetriebsystem.Name = "lbBetriebsystem";
            lbBetriebsystem.Size = new global::System.Drawing.Size(93, 13);
            lbBetriebsystem.TabIndex = 4;
            lbBetriebsystem.Text = "Operating System:";
            // 
            // lbVMStatus
            // 
            lbVMStatus.AutoSize = true;
            lbVMStatus.Location = new global::System.Drawing.Point(12, 78);
            lbVMStatus.Name = "lbVMStatus";
            lbVMStatus.Size = new global::System.Drawing.Size(56, 13);
            lbVMStatus.TabIndex = 5;
            lbVMStatus.Text = "VMStatus:";
            // 
            // dfVMStatus
            // 
            dfVMStatus.Location = new global::System.Drawing.Point(114, 75);
            dfVMStatus.Name = "dfVMStatus";
            dfVMStatus.ReadOnly = true;
            dfVMStatus.Size = new global::System.Drawing.Size(309, 20);
            dfVMStatus.TabIndex = 6;
            // 
            // lbVMTools
            // 
            lbVMTools.AutoSize = true;
            lbVMTools.Location = new global::System.Drawing.Point(12, 104);
            lbVMTools.Name = "lbVMTools";
            lbVMTools.Size = new global::System.Drawing.Size(52, 13);
            lbVMTools.TabIndex = 7;
            lbVMTools.Text = "VMTools:";
            // 
            // dfVMTools
            // 
            dfVMTools.Location = new global::System.Drawing.Point(114, 101);
            dfVMTools.Name = "dfVMTools";
            dfVMTools.ReadOnly = true;
            dfVMTools.Size = new global::System.Drawing.Size(309, 20);
            dfVMTools.TabIndex = 8;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new global::System.Drawing.Point(12, 131);
            Label1.Name = "Label1";
            Label1.Size = new global::System.Drawing.Size(106, 13);
            Label1.TabIndex = 9;
            Label1.Text = "Timesynchronization:";
            // 
            // dfSycronisierung
            // 
            dfSycronisierung.Location = new global::System.Drawing.Point(114, 128);
            dfSycronisierung.Name = "dfSycronisierung";
            dfSycronisierung.ReadOnly = true;
            dfSycronisierung.Size = new global::System.Drawing.Size(309, 20);
            dfSycronisierung.TabIndex = 10;
            // 
            // dfObjeknr
            // 
            dfObjeknr.Location = new global::System.Drawing.Point(323, 154);
            dfObjeknr.Name = "dfObjeknr";
            dfObjeknr.ReadOnly = true;
            dfObjeknr.Size = new global::System.Drawing.Size(100, 20);
            dfObjeknr.TabIndex = 11;
            dfObjeknr.Visible = false;
            // 
            // rbSync
            // 
            rbSync.AutoSize = true;
            rbSync.Location = new global::System.Drawing.Point(114, 157);
            rbSync.Name = "rbSync";
            rbSync.Size = new global::System.Drawing.Size(118, 17);
            rbSync.TabIndex = 13;
            rbSync.TabStop = true;
            rbSync.Text = "do synchronize time";
            rbSync.UseVisualStyleBackColor = true;
            // 
            // rbNoSync
            // 
            rbNoSync.AutoSize = true;
            rbNoSync.Location = new global::System.Drawing.Point(114, 180);
            rbNoSync.Name = "rbNoSync";
            rbNoSync.Size = new global::System.Drawing.Size(144, 17);
            rbNoSync.TabIndex = 14;
            rbNoSync.TabStop = true;
            rbNoSync.Text = "do NOT synchronize time";
            rbNoSync.UseVisualStyleBackColor = true;
            // 
            // dlgDetail
            // 
            AcceptButton = OK_Button;
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = Cancel_Button;
            ClientSize = new global::System.Drawing.Size(435, 315);
            Controls.Add(rbNoSync);
            Controls.Add(rbSync);
            Controls.Add(dfObjeknr);
            Controls.Add(dfSycronisierung);
            Controls.Add(Label1);
            Controls.Add(dfVMTools);
            Controls.Add(lbVMTools);
            Controls.Add(dfVMStatus);
            Controls.Add(lbVMStatus);
            Controls.Add(lbBetriebsystem);
            Controls.Add(dfBetriebsystem);
            Controls.Add(lbVirtuelleMaschine);
            Controls.Add(dfVirtuelleMaschine);
            Controls.Add(TableLayoutPanel1);
            FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "dlgDetail";
            ShowInTaskbar = false;
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Dialog1";
            TableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        private global::System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;

        internal virtual global::System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TableLayoutPanel1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel1 = value;
            }
        }

        private global::System.Windows.Forms.Button _OK_Button;

        internal virtual global::System.Windows.Forms.Button OK_Button
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _OK_Button;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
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

        private global::System.Windows.Forms.Button _Cancel_Button;

        internal virtual global::System.Windows.Forms.Button Cancel_Button
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Cancel_Button;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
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

        private global::System.Windows.Forms.TextBox _dfVirtuelleMaschine;

        internal virtual global::System.Windows.Forms.TextBox dfVirtuelleMaschine
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _dfVirtuelleMaschine;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dfVirtuelleMaschine = value;
            }
        }

        private global::System.Windows.Forms.Label _lbVirtuelleMaschine;

        internal virtual global::System.Windows.Forms.Label lbVirtuelleMaschine
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lbVirtuelleMaschine;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lbVirtuelleMaschine = value;
            }
        }

        private global::System.Windows.Forms.TextBox _dfBetriebsystem;

        internal virtual global::System.Windows.Forms.TextBox dfBetriebsystem
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _dfBetriebsystem;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dfBetriebsystem = value;
            }
        }

        private global::System.Windows.Forms.Label _lbBetriebsystem;

        internal virtual global::System.Windows.Forms.Label lbBetriebsystem
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lbBetriebsystem;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lbBetriebsystem = value;
            }
        }

        private global::System.Windows.Forms.Label _lbVMStatus;

        internal virtual global::System.Windows.Forms.Label lbVMStatus
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lbVMStatus;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lbVMStatus = value;
            }
        }

        private global::System.Windows.Forms.TextBox _dfVMStatus;

        internal virtual global::System.Windows.Forms.TextBox dfVMStatus
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _dfVMStatus;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dfVMStatus = value;
            }
        }

        private global::System.Windows.Forms.Label _lbVMTools;

        internal virtual global::System.Windows.Forms.Label lbVMTools
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lbVMTools;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lbVMTools = value;
            }
        }

        private global::System.Windows.Forms.TextBox _dfVMTools;

        internal virtual global::System.Windows.Forms.TextBox dfVMTools
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _dfVMTools;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dfVMTools = value;
            }
        }

        private global::System.Windows.Forms.Label _Label1;

        internal virtual global::System.Windows.Forms.Label Label1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        private global::System.Windows.Forms.TextBox _dfSycronisierung;

        internal virtual global::System.Windows.Forms.TextBox dfSycronisierung
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _dfSycronisierung;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dfSycronisierung = value;
            }
        }

        private global::System.Windows.Forms.TextBox _dfObjeknr;

        internal virtual global::System.Windows.Forms.TextBox dfObjeknr
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _dfObjeknr;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dfObjeknr = value;
            }
        }

        private global::System.Windows.Forms.RadioButton _rbSync;

        internal virtual global::System.Windows.Forms.RadioButton rbSync
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _rbSync;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_rbSync != null)
                {
                    _rbSync.CheckedChanged -= rbSync_CheckedChanged;
                }

                _rbSync = value;
                if (_rbSync != null)
                {
                    _rbSync.CheckedChanged += rbSync_CheckedChanged;
                }
            }
        }

        private global::System.Windows.Forms.RadioButton _rbNoSync;

        internal virtual global::System.Windows.Forms.RadioButton rbNoSync
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _rbNoSync;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_rbNoSync != null)
                {
                    _rbNoSync.CheckedChanged -= rbNoSync_CheckedChanged;
                }

                _rbNoSync = value;
                if (_rbNoSync != null)
                {
                    _rbNoSync.CheckedChanged += rbNoSync_CheckedChanged;
                }
            }
        }
    }
}
