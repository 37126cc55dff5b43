using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// A small modal window with a message and a running progress bar, closed by the node once
    /// the operation it waits for is done.
    /// </summary>
    public class SnapDriveWaitDialogForm : XtraForm
    {
        private LabelControl messageLabel;
        private MarqueeProgressBarControl progressBar;

        public SnapDriveWaitDialogForm(string szMessage, string szCaption, Size size)
        {
            messageLabel = new LabelControl();
            messageLabel.Text = szMessage;
            messageLabel.Dock = DockStyle.Top;
            progressBar = new MarqueeProgressBarControl();
            progressBar.Dock = DockStyle.Bottom;
            progressBar.Height = 16;
            Controls.Add(messageLabel);
            Controls.Add(progressBar);
            Text = szCaption;
            ClientSize = new Size(Math.Max(size.Width, 200), Math.Max(size.Height, 20) + 20);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
        }
    }

    /// <summary>
    /// Base of the small dialogs: an OK and a Cancel button at the bottom, the fields above.
    /// </summary>
    public class SnapDriveDialogForm : XtraForm
    {
        protected SimpleButton btnOK;
        protected SimpleButton btnCancel;
        protected TableLayoutPanel fields;

        public SnapDriveDialogForm(string caption)
        {
            Text = caption;
            fields = new TableLayoutPanel();
            fields.Dock = DockStyle.Fill;
            fields.ColumnCount = 2;
            fields.AutoSize = true;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            btnCancel = new SimpleButton();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK = new SimpleButton();
            btnOK.Text = "OK";
            btnOK.Click += delegate { if (ValidateInput()) DialogResult = DialogResult.OK; };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(fields);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 200);
        }

        protected Control AddField(string label, Control control)
        {
            LabelControl text = new LabelControl();
            text.Text = label;
            control.Width = 220;
            fields.Controls.Add(text);
            fields.Controls.Add(control);
            return control;
        }

        protected TextEdit AddText(string label, string value, bool readOnly)
        {
            TextEdit edit = new TextEdit();
            edit.Text = value;
            edit.ReadOnly = readOnly;
            AddField(label, edit);
            return edit;
        }

        /// <summary>Checks the input before OK closes the dialog; false keeps it open.</summary>
        protected virtual bool ValidateInput()
        {
            return true;
        }

        protected bool Fail(string message)
        {
            XtraMessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }

    /// <summary>
    /// Asks by how much a disk grows, in MB, within the limits the service reported.
    /// </summary>
    public class ExpandDiskForm : SnapDriveDialogForm
    {
        private const ulong MB = 1024 * 1024;
        public ulong uiExpandSize;
        private readonly VDExpandInfo vdexpInfo;
        private readonly TextEdit sizeEdit;

        public ExpandDiskForm(SnapDriveServer svr, VDExpandInfo vdexpInfo) : base("Expand Disk")
        {
            this.vdexpInfo = vdexpInfo;
            AddText("Current size (MB)", (vdexpInfo.uiDiskSize / MB).ToString(), true);
            AddText("Minimum expansion (MB)", (vdexpInfo.uiMinExpSize / MB).ToString(), true);
            AddText("Maximum expansion (MB)", (MaxExpandSize / MB).ToString(), true);
            sizeEdit = AddText("Expand by (MB)", (vdexpInfo.uiMinExpSize / MB).ToString(), false);
        }

        private ulong MaxExpandSize
        {
            get { return vdexpInfo.bSpaceReserved ? vdexpInfo.uiMaxSnapExpSize : vdexpInfo.uiMaxNoSnapExpSize; }
        }

        protected override bool ValidateInput()
        {
            ulong size;
            if (!ulong.TryParse(sizeEdit.Text, out size))
                return Fail("Enter the expansion size in MB.");
            size *= MB;
            if (size < vdexpInfo.uiMinExpSize || size > MaxExpandSize)
                return Fail(String.Format("The expansion size must be between {0} MB and {1} MB.", vdexpInfo.uiMinExpSize / MB, MaxExpandSize / MB));
            uiExpandSize = size;
            return true;
        }
    }

    /// <summary>
    /// Shows how much space a reclaim on the disk frees and asks for the time it may run, in
    /// minutes.
    /// </summary>
    public class NTFSHolePunchNotificationForm : SnapDriveDialogForm
    {
        public uint m_TimeOut;
        private readonly TextEdit timeOutEdit;

        public NTFSHolePunchNotificationForm(M_VDStatistics statistics) : base("Space Reclaimer")
        {
            AddText("Disk", statistics.lpszUNCDiskPath, true);
            AddText("LUN size on host (MB)", (statistics.uiTotalLUNSizeonHost >> 20).ToString(), true);
            AddText("Used on host (MB)", (statistics.nOccupiedSizeonHost >> 20).ToString(), true);
            AddText("Used on storage system (MB)", (statistics.nOccupiedSizeonFiler >> 20).ToString(), true);
            timeOutEdit = AddText("Run for at most (minutes)", "60", false);
        }

        protected override bool ValidateInput()
        {
            if (!uint.TryParse(timeOutEdit.Text, out m_TimeOut) || m_TimeOut == 0)
                return Fail("Enter the number of minutes the space reclaimer may run.");
            return true;
        }
    }

    public enum ChangeDriveLetterUserActionType { NoOperation = 0, AddOperation, ChangeOperation, DeleteOperation }

    /// <summary>
    /// Adds, changes or removes a drive letter or mount point of a volume. strNewMount is the
    /// path to add, szText the one selected for change or removal.
    /// </summary>
    public class ChangeDriveLetterPathForm : SnapDriveDialogForm
    {
        public ChangeDriveLetterUserActionType UserActionType = ChangeDriveLetterUserActionType.NoOperation;
        public string strNewMount = "";
        public string szText = "";
        public string pVolumeName;
        private readonly ListBox pathList;
        private readonly TextEdit newMountEdit;
        private readonly ComboBoxEdit actionEdit;

        public ChangeDriveLetterPathForm(SnapDriveServer svr, VDSysInfoBuffer vdSysinfoBuffer, ref List<string> volume_path_names, string szVolumeName, bool bShared)
            : base("Change Drive Letter and Paths")
        {
            pVolumeName = szVolumeName;
            pathList = new ListBox();
            pathList.Height = 80;
            foreach (string path in volume_path_names)
                pathList.Items.Add(path);
            if (pathList.Items.Count > 0)
                pathList.SelectedIndex = 0;
            AddField("Paths", pathList);
            actionEdit = new ComboBoxEdit();
            actionEdit.Properties.Items.AddRange(new object[] { "Add", "Change", "Remove" });
            actionEdit.SelectedIndex = 0;
            AddField("Action", actionEdit);
            newMountEdit = AddText("New drive letter or path", "", false);
            ClientSize = new Size(420, 260);
        }

        protected override bool ValidateInput()
        {
            szText = pathList.SelectedItem as string ?? "";
            strNewMount = newMountEdit.Text.Trim();
            switch (actionEdit.SelectedIndex)
            {
                case 0:
                    UserActionType = ChangeDriveLetterUserActionType.AddOperation;
                    break;
                case 1:
                    UserActionType = ChangeDriveLetterUserActionType.ChangeOperation;
                    break;
                default:
                    UserActionType = ChangeDriveLetterUserActionType.DeleteOperation;
                    return szText.Length > 0 || Fail("Select the path to remove.");
            }
            if (strNewMount.Length == 0)
                return Fail("Enter a drive letter or a mount point path.");
            if (UserActionType == ChangeDriveLetterUserActionType.ChangeOperation && szText.Length == 0)
                return Fail("Select the path to change.");
            return true;
        }
    }
}
