namespace CustomSensors
{
    using global::Microsoft.VisualBasic;
    using global::System;
    using global::System.Collections;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Drawing;
    using global::System.Runtime.CompilerServices;
    using global::System.Windows.Forms;

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Usage : Form
    {
        private IContainer components;
        [AccessedThroughProperty("lblUsage")]
        private Label _lblUsage;
        [AccessedThroughProperty("lblExplanation")]
        private Label _lblExplanation;
        [AccessedThroughProperty("lblParameters")]
        private Label _lblParameters;
        [AccessedThroughProperty("lblParametersExplanation")]
        private Label _lblParametersExplanation;
        [AccessedThroughProperty("lblReturns")]
        private Label _lblReturns;
        [AccessedThroughProperty("lblReturnValue")]
        private Label _lblReturnValue;
        [AccessedThroughProperty("btnOk")]
        private Button _btnOk;
        [AccessedThroughProperty("pnlBottom")]
        private Panel _pnlBottom;
        [AccessedThroughProperty("pbImage")]
        private PictureBox _pbImage;
        [AccessedThroughProperty("llPassHash")]
        private LinkLabel _llPassHash;
        [AccessedThroughProperty("lblPassHash")]
        private Label _lblPassHash;
        [AccessedThroughProperty("lblPassHash2")]
        private Label _lblPassHash2;
        [AccessedThroughProperty("pbXMLAdvanced")]
        private PictureBox _pbXMLAdvanced;
        private int _PostionLabelsCount;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Usage));
            this.lblUsage = new Label();
            this.lblExplanation = new Label();
            this.lblParameters = new Label();
            this.lblParametersExplanation = new Label();
            this.lblReturns = new Label();
            this.lblReturnValue = new Label();
            this.btnOk = new Button();
            this.pnlBottom = new Panel();
            this.llPassHash = new LinkLabel();
            this.lblPassHash = new Label();
            this.lblPassHash2 = new Label();
            this.pbXMLAdvanced = new PictureBox();
            this.pbImage = new PictureBox();
            this.pnlBottom.SuspendLayout();
            ((ISupportInitialize)this.pbXMLAdvanced).BeginInit();
            ((ISupportInitialize)this.pbImage).BeginInit();
            base.SuspendLayout();
            this.lblUsage.AutoSize = true;
            this.lblUsage.Location = new Point(0x36, 0x1d);
            this.lblUsage.Name = "lblUsage";
            this.lblUsage.Size = new Size(0x29, 13);
            this.lblUsage.TabIndex = 0;
            this.lblUsage.Text = "Usage:";
            this.lblExplanation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblExplanation.Location = new Point(0x36, 0x2f);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new Size(0xc1, 13);
            this.lblExplanation.TabIndex = 0;
            this.lblExplanation.Text = "PingWarning -s=server -w=timout ....";
            this.lblParameters.AutoSize = true;
            this.lblParameters.Location = new Point(0x36, 0x45);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Size = new Size(0x16, 0x1a);
            this.lblParameters.TabIndex = 0;
            this.lblParameters.Text = "-u=\r\n-p=";
            this.lblParametersExplanation.AutoSize = true;
            this.lblParametersExplanation.Location = new Point(0x52, 0x45);
            this.lblParametersExplanation.Name = "lblParametersExplanation";
            this.lblParametersExplanation.Size = new Size(0x37, 0x1a);
            this.lblParametersExplanation.TabIndex = 0;
            this.lblParametersExplanation.Text = "Username\r\nPassword";
            this.lblReturns.AutoSize = true;
            this.lblReturns.Location = new Point(0x36, 0xa1);
            this.lblReturns.Name = "lblReturns";
            this.lblReturns.Size = new Size(0x2f, 13);
            this.lblReturns.TabIndex = 0;
            this.lblReturns.Text = "Returns:";
            this.lblReturnValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblReturnValue.Location = new Point(0x36, 0xb2);
            this.lblReturnValue.Name = "lblReturnValue";
            this.lblReturnValue.Size = new Size(0xc1, 13);
            this.lblReturnValue.TabIndex = 0;
            this.lblReturnValue.Text = "The responsetime in ms";
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(0xb9, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x4b, 0x17);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.pnlBottom.BackColor = SystemColors.Control;
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 0xff);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(0x110, 0x2a);
            this.pnlBottom.TabIndex = 2;
            this.llPassHash.AutoSize = true;
            this.llPassHash.Location = new Point(0x60, 0x86);
            this.llPassHash.Name = "llPassHash";
            this.llPassHash.Size = new Size(0x4f, 13);
            this.llPassHash.TabIndex = 4;
            this.llPassHash.TabStop = true;
            this.llPassHash.Text = "PassHash Tool";
            this.lblPassHash.AutoSize = true;
            this.lblPassHash.Location = new Point(0x36, 0x76);
            this.lblPassHash.Name = "lblPassHash";
            this.lblPassHash.Size = new Size(0x9f, 13);
            this.lblPassHash.TabIndex = 0;
            this.lblPassHash.Text = "* A PassHash can be generated";
            this.lblPassHash2.AutoSize = true;
            this.lblPassHash2.Location = new Point(0x36, 0x86);
            this.lblPassHash2.Name = "lblPassHash2";
            this.lblPassHash2.Size = new Size(0x2c, 13);
            this.lblPassHash2.TabIndex = 0;
            this.lblPassHash2.Text = "with the";
            this.pbXMLAdvanced.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbXMLAdvanced.BackgroundImage = (Image)manager.GetObject("pbXMLAdvanced.BackgroundImage");
            this.pbXMLAdvanced.BackgroundImageLayout = ImageLayout.None;
            this.pbXMLAdvanced.Location = new Point(210, 4);
            this.pbXMLAdvanced.Name = "pbXMLAdvanced";
            this.pbXMLAdvanced.Size = new Size(0x3a, 0x26);
            this.pbXMLAdvanced.TabIndex = 5;
            this.pbXMLAdvanced.TabStop = false;
            this.pbImage.Image = CustomSensors.My.Resources.Resources.VELVIVEL_logo_white_reflection;
            this.pbImage.Location = new Point(3, 4);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new Size(0x26, 0x4a);
            this.pbImage.TabIndex = 3;
            this.pbImage.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x110, 0x129);
            base.Controls.Add(this.pbXMLAdvanced);
            base.Controls.Add(this.llPassHash);
            base.Controls.Add(this.pbImage);
            base.Controls.Add(this.lblExplanation);
            base.Controls.Add(this.lblParametersExplanation);
            base.Controls.Add(this.lblParameters);
            base.Controls.Add(this.lblReturnValue);
            base.Controls.Add(this.lblPassHash);
            base.Controls.Add(this.lblPassHash2);
            base.Controls.Add(this.lblReturns);
            base.Controls.Add(this.lblUsage);
            base.Controls.Add(this.pnlBottom);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Usage";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Usage";
            base.TopMost = true;
            this.pnlBottom.ResumeLayout(false);
            ((ISupportInitialize)this.pbXMLAdvanced).EndInit();
            ((ISupportInitialize)this.pbImage).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        internal virtual Label lblUsage
        {
            get
            {
                return this._lblUsage;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblUsage = value;
            }
        }

        internal virtual Label lblExplanation
        {
            get
            {
                return this._lblExplanation;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblExplanation = value;
            }
        }

        internal virtual Label lblParameters
        {
            get
            {
                return this._lblParameters;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblParameters = value;
            }
        }

        internal virtual Label lblParametersExplanation
        {
            get
            {
                return this._lblParametersExplanation;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblParametersExplanation = value;
            }
        }

        internal virtual Label lblReturns
        {
            get
            {
                return this._lblReturns;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblReturns = value;
            }
        }

        internal virtual Label lblReturnValue
        {
            get
            {
                return this._lblReturnValue;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblReturnValue = value;
            }
        }

        internal virtual Button btnOk
        {
            get
            {
                return this._btnOk;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.btnOk_Click);
                if (this._btnOk != null)
                {
                    this._btnOk.Click -= handler;
                }
                this._btnOk = value;
                if (this._btnOk != null)
                {
                    this._btnOk.Click += handler;
                }
            }
        }

        internal virtual Panel pnlBottom
        {
            get
            {
                return this._pnlBottom;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._pnlBottom = value;
            }
        }

        internal virtual PictureBox pbImage
        {
            get
            {
                return this._pbImage;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._pbImage = value;
            }
        }

        internal virtual LinkLabel llPassHash
        {
            get
            {
                return this._llPassHash;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = new LinkLabelLinkClickedEventHandler(this.llPashHash_LinkClicked);
                if (this._llPassHash != null)
                {
                    this._llPassHash.LinkClicked -= handler;
                }
                this._llPassHash = value;
                if (this._llPassHash != null)
                {
                    this._llPassHash.LinkClicked += handler;
                }
            }
        }

        internal virtual Label lblPassHash
        {
            get
            {
                return this._lblPassHash;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblPassHash = value;
            }
        }

        internal virtual Label lblPassHash2
        {
            get
            {
                return this._lblPassHash2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblPassHash2 = value;
            }
        }

        internal virtual PictureBox pbXMLAdvanced
        {
            get
            {
                return this._pbXMLAdvanced;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._pbXMLAdvanced = value;
            }
        }

        public string Caption
        {
            set
            {
                this.Text = value;
            }
        }

        public string Explanation
        {
            set
            {
                this.lblExplanation.Text = value;
            }
        }

        public string Parameters
        {
            set
            {
                this.lblParameters.Text = value;
            }
        }

        public string ParametersExpl
        {
            set
            {
                this.lblParametersExplanation.Text = value;
            }
        }

        public string ReturnValue
        {
            set
            {
                this.lblReturnValue.Text = value;
            }
        }
    }
}
