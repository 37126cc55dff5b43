using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    /// <summary>A question with OK (or Yes) and Cancel (or No): the confirmations of the disk and snapshot actions.</summary>
    public class SnapDriveConfirmForm : SnapDriveDialogForm
    {
        public SnapDriveConfirmForm(string caption, string question, bool bYesNo) : base(caption)
        {
            LabelControl text = new LabelControl();
            text.Text = question;
            text.AutoSize = true;
            text.MaximumSize = new Size(380, 0);
            fields.Controls.Add(text);
            fields.SetColumnSpan(text, 2);
            if (bYesNo)
            {
                btnOK.Text = "Yes";
                btnCancel.Text = "No";
                btnCancel.DialogResult = DialogResult.No;
                btnOK.Click += delegate { DialogResult = DialogResult.Yes; };
            }
            ClientSize = new Size(420, 130);
        }
    }

    public class DiskDeleteConfirmForm : SnapDriveConfirmForm
    {
        public DiskDeleteConfirmForm() : base(GlobalConstants.DiskCaption, "Deleting the disk destroys the LUN and all data on it. Do you want to delete the disk?", false) { }
    }

    public class DiskDisconnectConfirmForm : SnapDriveConfirmForm
    {
        public DiskDisconnectConfirmForm() : base(GlobalConstants.DiskCaption, "Do you want to disconnect the disk? Applications using it lose access to it.", false) { }
    }

    public class DiskForceDeleteConfirmForm : SnapDriveConfirmForm
    {
        public DiskForceDeleteConfirmForm() : base(GlobalConstants.DiskCaption, "The disk is in use. Do you want to force the disconnect? Open files on it are closed without saving.", false) { }
    }

    public class RestoreSnapActionConfirmForm : SnapDriveConfirmForm
    {
        public RestoreSnapActionConfirmForm() : base(GlobalConstants.SnapshotCaption, "Restoring the snapshot replaces the disk's current data with the snapshot's. Do you want to restore it?", false) { }
    }

    /// <summary>Answers Yes or No.</summary>
    public class SnapDeleteConfirmForm : SnapDriveConfirmForm
    {
        public SnapDeleteConfirmForm() : base(GlobalConstants.SnapshotCaption, "Do you want to delete the snapshot?", true) { }
    }

    /// <summary>Snapshot names: letters, digits, '_', '-' and '.', at most 128 characters.</summary>
    public static class SnapNameRules
    {
        public static string Check(string name)
        {
            if (name.Length == 0)
                return "Enter a snapshot name.";
            if (name.Length > 128)
                return "A snapshot name has at most 128 characters.";
            foreach (char c in name)
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '-' && c != '.')
                    return "A snapshot name may hold letters, digits, '_', '-' and '.' only.";
            return null;
        }
    }

    /// <summary>Asks the new snapshot's name; a SnapMirror source disk may also start a SnapMirror update.</summary>
    public class SnapCreateForm : SnapDriveDialogForm
    {
        public string SnapName = "";
        public bool m_bInitiateSnapMirUpdate;
        private readonly TextEdit nameEdit;
        private readonly CheckEdit mirrorEdit;

        public SnapCreateForm(bool bSnapMirSrc) : base("Create Snapshot")
        {
            nameEdit = AddText("Snapshot name", "", false);
            mirrorEdit = new CheckEdit();
            mirrorEdit.Text = "Initiate SnapMirror update";
            mirrorEdit.Visible = bSnapMirSrc;
            AddField("", mirrorEdit);
        }

        protected override bool ValidateInput()
        {
            string error = SnapNameRules.Check(nameEdit.Text.Trim());
            if (error != null)
                return Fail(error);
            SnapName = nameEdit.Text.Trim();
            m_bInitiateSnapMirUpdate = mirrorEdit.Visible && mirrorEdit.Checked;
            return true;
        }
    }

    /// <summary>Asks a snapshot's new name; Rename answers Yes.</summary>
    public class SnapRenameForm : SnapDriveDialogForm
    {
        public string NewSnapName;
        private readonly TextEdit nameEdit;

        public SnapRenameForm(string szSnapName) : base("Rename Snapshot")
        {
            AddText("Current name", szSnapName, true);
            nameEdit = AddText("New name", szSnapName, false);
            btnOK.Text = "Rename";
            NewSnapName = szSnapName;
        }

        protected override bool ValidateInput()
        {
            string error = SnapNameRules.Check(nameEdit.Text.Trim());
            if (error != null)
                return Fail(error);
            NewSnapName = nameEdit.Text.Trim();
            DialogResult = DialogResult.Yes;
            return false;
        }
    }

    /// <summary>Tells of a licence that runs out; the user may be reminded again in three days.</summary>
    public class LicenseNotifyForm : SnapDriveDialogForm
    {
        public bool m_bRemindIn3Days;
        private readonly LabelControl messageLabel;
        private readonly CheckEdit remindEdit;

        public LicenseNotifyForm() : base("SnapDrive License")
        {
            messageLabel = new LabelControl();
            messageLabel.MaximumSize = new Size(380, 0);
            fields.Controls.Add(messageLabel);
            fields.SetColumnSpan(messageLabel, 2);
            remindEdit = new CheckEdit();
            remindEdit.Text = "Remind me again in 3 days";
            AddField("", remindEdit);
        }

        public string Message
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        protected override bool ValidateInput()
        {
            m_bRemindIn3Days = remindEdit.Checked;
            return true;
        }
    }

    /// <summary>Registers a storage system by name under the storage systems node.</summary>
    public class StorageSystemRegistrationForm : SnapDriveDialogForm
    {
        private readonly StorageSystemRootNode rootNode;
        private readonly TextEdit nameEdit;

        public StorageSystemRegistrationForm(StorageSystemRootNode rootNode) : base("Add Storage System")
        {
            this.rootNode = rootNode;
            nameEdit = AddText("Storage system name or IP address", "", false);
        }

        protected override bool ValidateInput()
        {
            string name = nameEdit.Text.Trim();
            if (name.Length == 0)
                return Fail("Enter the storage system's name or IP address.");
            if (!rootNode.AddStorageSystem(name))
                return Fail("The storage system " + name + " is already registered.");
            return true;
        }
    }

    /// <summary>Adds a SnapDrive server (name and port) under the SnapDrive root.</summary>
    public class SDServerRegistrationForm : SnapDriveDialogForm
    {
        private readonly SnapDriveRootNode rootNode;
        private readonly TextEdit nameEdit;
        private readonly TextEdit portEdit;

        public SDServerRegistrationForm(SnapDriveRootNode rootNode) : base("Add SnapDrive Server")
        {
            this.rootNode = rootNode;
            nameEdit = AddText("Server name", "", false);
            portEdit = AddText("Port", "808", false);
        }

        protected override bool ValidateInput()
        {
            ushort port;
            if (nameEdit.Text.Trim().Length == 0)
                return Fail("Enter the server's name.");
            if (!ushort.TryParse(portEdit.Text.Trim(), out port) || port == 0)
                return Fail("Enter the port the SnapDrive service listens on.");
            rootNode.AddSnapDriveNode(nameEdit.Text.Trim(), port.ToString());
            return true;
        }
    }

    /// <summary>Read-only facts of a server (about box, licences, transport, ESX credentials).</summary>
    public class SnapDriveServerInfoForm : SnapDriveDialogForm
    {
        public SnapDriveServerInfoForm(string caption, SnapDriveServer server) : base(caption)
        {
            AddText("Server", server.ServerName, true);
            AddText("Host", server.HostName, true);
            AddText("Port", server.PortNo, true);
            btnCancel.Visible = false;
        }
    }

    public class SnapDriveAboutForm : SnapDriveServerInfoForm
    {
        public SnapDriveAboutForm(SnapDriveServer server) : base("About SnapDrive", server) { }
    }

    public class SnapDriveLicenseForm : SnapDriveServerInfoForm
    {
        public SnapDriveLicenseForm(SnapDriveServer server) : base("SnapDrive Licenses", server) { }
    }

    public class TransportProtocolSettingsForm : SnapDriveServerInfoForm
    {
        public TransportProtocolSettingsForm(SnapDriveServer server) : base("Transport Protocol Settings", server) { }
    }

    public class ESXRootCredentialDialog : SnapDriveServerInfoForm
    {
        public ESXRootCredentialDialog(SnapDriveServer server) : base("ESX Server Credentials", server) { }

        /// <summary>Whether ESX credentials can be set here: they cannot, the dialog only shows the server.</summary>
        public static bool ESXRootCredentialDialog_Enabled()
        {
            return false;
        }
    }
}
