/*
 * Shows an about dialog: a fixed-size, topmost window centred on screen, whose caption, message,
 * version and URL texts are set by callers through the public setters before it is shown.
 * InitializeComponent creates every control through its setter, so the setters that manage click
 * handlers hook them as each control is created. On the first Shown event, ArrangeLayout sizes and
 * stacks the labels from their current texts and then sets the form height. The OK button closes
 * the form. The hidden "More" button raises the handlers registered with AddDismissed. Clicking
 * the URL label opens its text only when that text starts with "http".
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DnsBlacklistCheck
{
    [DesignerGenerated]
    internal sealed class AboutForm : Form
    {
        private IContainer components;
        private Label _titleLabel;
        private Label _messageLabel;
        private Label _prefixLabel;
        private Label _versionLabel;
        private Label _urlCaptionLabel;
        private Label _urlLabel;
        private Button _closeButton;
        private Panel _buttonPanel;
        private PictureBox _iconPicture;
        private LinkLabel _websiteLink;
        private Label _creditCaptionLabel;
        private Label _creditLabel;
        private PictureBox _logoPicture;
        private Button _extraButton;
        /// <summary>
        /// Invocation list for the "More" button, changed lock-free by AddDismissed/RemoveDismissed
        /// and read by ExtraButton_Click; null when no handler is registered.
        /// </summary>
        private DismissedHandler _dismissed;

        public delegate void DismissedHandler(object sender, EventArgs e);

        public AboutForm()
        {
            // Hooking Shown before the controls exist is fine, because Shown fires later when the
            // form is displayed, and only the first time, so ArrangeLayout runs once.
            Shown += AboutForm_Shown;
            InitializeComponent();
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // The finally block ensures base disposal still happens if disposing the container
                // throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Layout is suspended while properties are set so the controls are not re-laid out after
        /// each change; the positions here are starting values that ArrangeLayout mostly overrides.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            SetTitleLabel(new Label());
            SetMessageLabel(new Label());
            SetPrefixLabel(new Label());
            SetVersionLabel(new Label());
            SetUrlCaptionLabel(new Label());
            SetUrlLabel(new Label());
            SetCloseButton(new Button());
            SetButtonPanel(new Panel());
            SetExtraButton(new Button());
            SetWebsiteLink(new LinkLabel());
            SetCreditCaptionLabel(new Label());
            SetCreditLabel(new Label());
            SetLogoPicture(new PictureBox());
            SetIconPicture(new PictureBox());
            GetButtonPanel().SuspendLayout();
            ((ISupportInitialize)GetLogoPicture()).BeginInit();
            ((ISupportInitialize)GetIconPicture()).BeginInit();
            SuspendLayout();
            // 
            // TitleLabel
            // 
            GetTitleLabel().AutoSize = true;
            GetTitleLabel().Location = new Point(54, 29);
            GetTitleLabel().Name = "TitleLabel";
            GetTitleLabel().Size = new Size(41, 13);
            GetTitleLabel().TabIndex = 0;
            GetTitleLabel().Text = "Title";
            // 
            // MessageLabel
            // 
            GetMessageLabel().Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GetMessageLabel().Location = new Point(54, 47);
            GetMessageLabel().Name = "MessageLabel";
            GetMessageLabel().Size = new Size(193, 13);
            GetMessageLabel().TabIndex = 0;
            GetMessageLabel().Text = "Message";
            // 
            // PrefixLabel
            // 
            GetPrefixLabel().AutoSize = true;
            GetPrefixLabel().Location = new Point(54, 69);
            GetPrefixLabel().Name = "PrefixLabel";
            GetPrefixLabel().Size = new Size(22, 26);
            GetPrefixLabel().TabIndex = 0;
            GetPrefixLabel().Text = "Ver:";
            // 
            // VersionLabel
            // 
            GetVersionLabel().AutoSize = true;
            GetVersionLabel().Location = new Point(82, 69);
            GetVersionLabel().Name = "VersionLabel";
            GetVersionLabel().Size = new Size(55, 26);
            GetVersionLabel().TabIndex = 0;
            GetVersionLabel().Text = "1.0.0.0";
            // 
            // UrlCaptionLabel
            // 
            GetUrlCaptionLabel().AutoSize = true;
            GetUrlCaptionLabel().Location = new Point(54, 161);
            GetUrlCaptionLabel().Name = "UrlCaptionLabel";
            GetUrlCaptionLabel().Size = new Size(47, 13);
            GetUrlCaptionLabel().TabIndex = 0;
            GetUrlCaptionLabel().Text = "Info:";
            // 
            // UrlLabel
            // 
            GetUrlLabel().Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GetUrlLabel().Location = new Point(54, 178);
            GetUrlLabel().Name = "UrlLabel";
            GetUrlLabel().Size = new Size(193, 13);
            GetUrlLabel().TabIndex = 0;
            GetUrlLabel().Text = "Url";
            // 
            // CloseButton
            // 
            GetCloseButton().Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            GetCloseButton().Location = new Point(185, 11);
            GetCloseButton().Name = "CloseButton";
            GetCloseButton().Size = new Size(75, 23);
            GetCloseButton().TabIndex = 1;
            GetCloseButton().Text = "OK";
            GetCloseButton().UseVisualStyleBackColor = true;
            // 
            // ButtonPanel
            // 
            GetButtonPanel().BackColor = SystemColors.Control;
            GetButtonPanel().Controls.Add(GetExtraButton());
            GetButtonPanel().Controls.Add(GetCloseButton());
            GetButtonPanel().Dock = DockStyle.Bottom;
            GetButtonPanel().Location = new Point(0, 255);
            GetButtonPanel().Name = "ButtonPanel";
            GetButtonPanel().Size = new Size(272, 42);
            GetButtonPanel().TabIndex = 2;
            // 
            // ExtraButton
            // 
            GetExtraButton().Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            GetExtraButton().Location = new Point(12, 11);
            GetExtraButton().Name = "ExtraButton";
            GetExtraButton().Size = new Size(75, 23);
            GetExtraButton().TabIndex = 2;
            GetExtraButton().Text = "More";
            GetExtraButton().UseVisualStyleBackColor = true;
            GetExtraButton().Visible = false;
            // 
            // WebsiteLink
            // 
            GetWebsiteLink().AutoSize = true;
            GetWebsiteLink().Location = new Point(96, 134);
            GetWebsiteLink().Name = "WebsiteLink";
            GetWebsiteLink().Size = new Size(79, 13);
            GetWebsiteLink().TabIndex = 4;
            GetWebsiteLink().TabStop = true;
            GetWebsiteLink().Text = "Website";
            // 
            // CreditCaptionLabel
            // 
            GetCreditCaptionLabel().AutoSize = true;
            GetCreditCaptionLabel().Location = new Point(54, 118);
            GetCreditCaptionLabel().Name = "CreditCaptionLabel";
            GetCreditCaptionLabel().Size = new Size(159, 13);
            GetCreditCaptionLabel().TabIndex = 0;
            GetCreditCaptionLabel().Text = "Credits:";
            // 
            // CreditLabel
            // 
            GetCreditLabel().AutoSize = true;
            GetCreditLabel().Location = new Point(54, 134);
            GetCreditLabel().Name = "CreditLabel";
            GetCreditLabel().Size = new Size(44, 13);
            GetCreditLabel().TabIndex = 0;
            GetCreditLabel().Text = "Credit";
            // 
            // LogoPicture
            // 
            GetLogoPicture().Anchor = AnchorStyles.Top | AnchorStyles.Right;
            GetLogoPicture().BackgroundImage = (Image)resources.GetObject("LogoPicture.BackgroundImage");
            GetLogoPicture().BackgroundImageLayout = ImageLayout.None;
            GetLogoPicture().Location = new Point(210, 4);
            GetLogoPicture().Name = "LogoPicture";
            GetLogoPicture().Size = new Size(58, 38);
            GetLogoPicture().TabIndex = 5;
            GetLogoPicture().TabStop = false;
            // 
            // IconPicture
            // 
            GetIconPicture().Image = ImageResources.GetIconBitmap();
            GetIconPicture().Location = new Point(3, 4);
            GetIconPicture().Name = "IconPicture";
            GetIconPicture().Size = new Size(38, 78);
            GetIconPicture().TabIndex = 3;
            GetIconPicture().TabStop = false;
            // 
            // AboutForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(272, 297);
            Controls.Add(GetLogoPicture());
            Controls.Add(GetWebsiteLink());
            Controls.Add(GetIconPicture());
            Controls.Add(GetMessageLabel());
            Controls.Add(GetVersionLabel());
            Controls.Add(GetPrefixLabel());
            Controls.Add(GetUrlLabel());
            Controls.Add(GetCreditCaptionLabel());
            Controls.Add(GetCreditLabel());
            Controls.Add(GetUrlCaptionLabel());
            Controls.Add(GetTitleLabel());
            Controls.Add(GetButtonPanel());
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "AboutForm";
            TopMost = true;
            GetButtonPanel().ResumeLayout(false);
            ((ISupportInitialize)GetLogoPicture()).EndInit();
            ((ISupportInitialize)GetIconPicture()).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal Label GetTitleLabel()
        {
            return _titleLabel;
        }

        internal void SetTitleLabel(Label value)
        {
            _titleLabel = value;
        }

        internal Label GetMessageLabel()
        {
            return _messageLabel;
        }

        internal void SetMessageLabel(Label value)
        {
            _messageLabel = value;
        }

        internal Label GetPrefixLabel()
        {
            return _prefixLabel;
        }

        internal void SetPrefixLabel(Label value)
        {
            _prefixLabel = value;
        }

        internal Label GetVersionLabel()
        {
            return _versionLabel;
        }

        internal void SetVersionLabel(Label value)
        {
            _versionLabel = value;
        }

        internal Label GetUrlCaptionLabel()
        {
            return _urlCaptionLabel;
        }

        internal void SetUrlCaptionLabel(Label value)
        {
            _urlCaptionLabel = value;
        }

        internal Label GetUrlLabel()
        {
            return _urlLabel;
        }

        /// <summary>
        /// Detaches the handler from the old control before replacing it and attaches it to the new
        /// one, so a control is never hooked twice; passing null only detaches. The close, website
        /// and extra setters follow the same pattern.
        /// </summary>
        internal void SetUrlLabel(Label value)
        {
            if (_urlLabel != null)
            {
                _urlLabel.Click -= UrlLabel_Click;
            }
            _urlLabel = value;
            if (_urlLabel != null)
            {
                _urlLabel.Click += UrlLabel_Click;
            }
        }

        internal Button GetCloseButton()
        {
            return _closeButton;
        }

        internal void SetCloseButton(Button value)
        {
            if (_closeButton != null)
            {
                _closeButton.Click -= CloseButton_Click;
            }
            _closeButton = value;
            if (_closeButton != null)
            {
                _closeButton.Click += CloseButton_Click;
            }
        }

        internal Panel GetButtonPanel()
        {
            return _buttonPanel;
        }

        internal void SetButtonPanel(Panel value)
        {
            _buttonPanel = value;
        }

        internal PictureBox GetIconPicture()
        {
            return _iconPicture;
        }

        internal void SetIconPicture(PictureBox value)
        {
            _iconPicture = value;
        }

        internal LinkLabel GetWebsiteLink()
        {
            return _websiteLink;
        }

        internal void SetWebsiteLink(LinkLabel value)
        {
            if (_websiteLink != null)
            {
                _websiteLink.LinkClicked -= WebsiteLink_LinkClicked;
            }
            _websiteLink = value;
            if (_websiteLink != null)
            {
                _websiteLink.LinkClicked += WebsiteLink_LinkClicked;
            }
        }

        internal Label GetCreditCaptionLabel()
        {
            return _creditCaptionLabel;
        }

        internal void SetCreditCaptionLabel(Label value)
        {
            _creditCaptionLabel = value;
        }

        internal Label GetCreditLabel()
        {
            return _creditLabel;
        }

        internal void SetCreditLabel(Label value)
        {
            _creditLabel = value;
        }

        internal PictureBox GetLogoPicture()
        {
            return _logoPicture;
        }

        internal void SetLogoPicture(PictureBox value)
        {
            _logoPicture = value;
        }

        internal Button GetExtraButton()
        {
            return _extraButton;
        }

        internal void SetExtraButton(Button value)
        {
            if (_extraButton != null)
            {
                _extraButton.Click -= ExtraButton_Click;
            }
            _extraButton = value;
            if (_extraButton != null)
            {
                _extraButton.Click += ExtraButton_Click;
            }
        }

        /// <summary>
        /// These setters must be called before the form is shown, since ArrangeLayout measures the
        /// texts only once, on Shown.
        /// </summary>
        public void SetWindowTitle(string value)
        {
            Text = value;
        }

        public void SetMessageText(string value)
        {
            GetMessageLabel().Text = value;
        }

        public void SetPrefixText(string value)
        {
            GetPrefixLabel().Text = value;
        }

        public void SetVersionText(string value)
        {
            GetVersionLabel().Text = value;
        }

        public void SetUrlText(string value)
        {
            GetUrlLabel().Text = value;
        }

        public bool GetExtraButtonVisible()
        {
            return GetExtraButton().Visible;
        }

        public void SetExtraButtonVisible(bool value)
        {
            GetExtraButton().Visible = value;
        }

        /// <summary>
        /// Compare-and-swap loop: combines the handler with a snapshot and stores the result only
        /// if the field still holds that snapshot; otherwise it retries with the newer value, so
        /// concurrent adds are not lost. Adding the same handler twice puts it in the list twice.
        /// </summary>
        public void AddDismissed(DismissedHandler handler)
        {
            DismissedHandler current = _dismissed;
            DismissedHandler previous;
            do
            {
                previous = current;
                DismissedHandler combined = (DismissedHandler)Delegate.Combine(previous, handler);
                current = System.Threading.Interlocked.CompareExchange(ref _dismissed, combined, previous);
            }
            while (current != previous);
        }

        /// <summary>
        /// Same retry loop as AddDismissed; Delegate.Remove drops the last occurrence of the
        /// handler, leaves the list unchanged if the handler is absent, and yields null when the
        /// last handler goes.
        /// </summary>
        public void RemoveDismissed(DismissedHandler handler)
        {
            DismissedHandler current = _dismissed;
            DismissedHandler previous;
            do
            {
                previous = current;
                DismissedHandler reduced = (DismissedHandler)Delegate.Remove(previous, handler);
                current = System.Threading.Interlocked.CompareExchange(ref _dismissed, reduced, previous);
            }
            while (current != previous);
        }

        private void ArrangeLayout()
        {
            // With the designer sizes (prefix left 54, width 22; version left 82, width 55), width
            // = 108 + 55 + 50 = 213, giving a left margin on each side plus the prefix-and-version
            // row.
            Width = GetPrefixLabel().Left * 2 + GetVersionLabel().Width
                    + (GetVersionLabel().Left - GetPrefixLabel().Left + GetPrefixLabel().Width);
            // The message label keeps the same margin on both sides, e.g. 213 − 108 = 105.
            GetMessageLabel().Width = Width - GetMessageLabel().Left * 2;

            int lines = 1;
            // The wrap count is the measured single-line text width divided by the label width,
            // rounded up; a 250px text in a 105px label gives 3 lines. Empty text gives 0, so the
            // label height becomes 0.
            lines = (int)Math.Ceiling(Graphics.FromHwnd(GetMessageLabel().Handle)
                        .MeasureString(GetMessageLabel().Text, GetMessageLabel().Font).ToSize().Width
                        / (double)GetMessageLabel().Width);
            // Multiplies the current height, which assumes the single-line height set in the
            // designer; this relies on ArrangeLayout running only once.
            GetMessageLabel().Height = GetMessageLabel().Height * lines;

            // A URL-like text is styled as a link, using the same "http" test as UrlLabel_Click.
            if (GetUrlLabel().Text.StartsWith("http"))
            {
                GetUrlCaptionLabel().Text = "Website:";
                GetUrlLabel().Font = new Font(GetUrlLabel().Font.FontFamily, GetUrlCaptionLabel().Font.Size, FontStyle.Underline);
                GetUrlLabel().ForeColor = Color.Blue;
            }

            // Multi-line text is counted by its pieces plus one, e.g. "a\nb" gives 3 lines. The
            // "Details:" caption replaces "Website:", and only in this branch does the logo stay
            // visible.
            if (GetUrlLabel().Text.Contains("\n"))
            {
                lines = GetUrlLabel().Text.Split('\n').Length + 1;
                GetUrlCaptionLabel().Text = "Details:";
            }
            else
            {
                // Single-line text is hidden from the logo and measured for wrapping the same way
                // as the message.
                GetLogoPicture().Visible = false;
                lines = (int)Math.Ceiling(Graphics.FromHwnd(GetUrlLabel().Handle)
                            .MeasureString(GetUrlLabel().Text, GetUrlLabel().Font).ToSize().Width
                            / (double)GetUrlLabel().Width);
            }
            GetUrlLabel().Height = GetUrlLabel().Height * lines;

            // The version row sits 20px below the message's bottom edge, with the version label
            // placed directly right of the prefix.
            GetPrefixLabel().Location = new Point(GetPrefixLabel().Left, GetMessageLabel().Top + GetMessageLabel().Height + 20);
            GetVersionLabel().Location = new Point(GetPrefixLabel().Left + GetPrefixLabel().Width, GetPrefixLabel().Top);

            // The credit rows and website link appear only when the version text contains "beta"
            // in any letter case.
            GetCreditCaptionLabel().Visible = GetVersionLabel().Text.ToLower().Contains("beta");
            GetCreditLabel().Visible = GetVersionLabel().Text.ToLower().Contains("beta");
            GetWebsiteLink().Visible = GetVersionLabel().Text.ToLower().Contains("beta");

            if (GetCreditCaptionLabel().Visible)
            {
                // Credits are stacked between the version row and the URL caption, each block
                // separated by 20px, with the link to the right of the credit text.
                GetCreditCaptionLabel().Location = new Point(GetUrlCaptionLabel().Left, GetVersionLabel().Top + GetVersionLabel().Height + 20);
                GetCreditLabel().Location = new Point(GetUrlCaptionLabel().Left, GetCreditCaptionLabel().Top + GetCreditCaptionLabel().Height);
                GetWebsiteLink().Location = new Point(GetCreditLabel().Left + GetCreditLabel().Width, GetCreditLabel().Top);
                GetUrlCaptionLabel().Location = new Point(GetUrlCaptionLabel().Left, GetCreditLabel().Top + GetCreditLabel().Height + 20);
            }
            else
            {
                GetUrlCaptionLabel().Location = new Point(GetUrlCaptionLabel().Left, GetVersionLabel().Top + GetVersionLabel().Height + 20);
            }

            // The URL sits 2px under its caption; both are hidden when the URL text is empty.
            GetUrlLabel().Location = new Point(GetUrlCaptionLabel().Left, GetUrlCaptionLabel().Top + GetUrlCaptionLabel().Height + 2);
            GetUrlCaptionLabel().Visible = GetUrlLabel().Text != string.Empty;
            GetUrlLabel().Visible = GetUrlLabel().Text != string.Empty;

            if (GetUrlLabel().Text != string.Empty)
            {
                // E.g. URL top 150, height 26 and panel 42 give a height of 258; without a URL the
                // form ends near the hidden caption's top instead.
                Height = GetUrlLabel().Top + GetUrlLabel().Height + GetButtonPanel().Height + 40;
                return;
            }
            Height = GetUrlCaptionLabel().Top + GetButtonPanel().Height + 20;
        }

        private void ExtraButton_Click(object sender, EventArgs e)
        {
            // Copies the field to a local so that a concurrent RemoveDismissed cannot null it
            // between the check and the call; the button is passed as sender.
            DismissedHandler handler = _dismissed;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AboutForm_Shown(object sender, EventArgs e)
        {
            ArrangeLayout();
        }

        private void UrlLabel_Click(object sender, EventArgs e)
        {
            if (GetUrlLabel().Text.StartsWith("http"))
            {
                // Hands the label text to Process.Start unchanged; the only check made is the
                // "http" prefix.
                Process.Start(GetUrlLabel().Text);
            }
        }

        private void WebsiteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a fixed web address, regardless of any label text.
            Process.Start("https://www.software.example/");
        }
    }
}
