using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// The operation status page of the disk and snapshot views: the progress tree of the
    /// operation on show and, when it failed, a bar to copy the details or to dismiss the failed
    /// operation (UserIgnoredError).
    /// </summary>
    public class OperationStatusControl : XtraUserControl
    {
        public event ErrorDetailsClosed UserIgnoredError;

        private readonly OperationStatusTreeView treeView;
        private readonly PanelControl errorPanel;
        private SDOperation sdOperation;
        private SDOperationProgress sdOperationProgress;
        private bool bInitialized;

        public OperationStatusControl()
        {
            treeView = new OperationStatusTreeView();
            treeView.Dock = DockStyle.Fill;
            errorPanel = new PanelControl();
            errorPanel.Dock = DockStyle.Bottom;
            errorPanel.Height = 32;
            errorPanel.Visible = false;
            LabelControl errorLabel = new LabelControl();
            errorLabel.Text = "The operation failed.";
            errorLabel.Location = new Point(8, 9);
            SimpleButton copyButton = new SimpleButton();
            copyButton.Text = "Copy details";
            copyButton.Location = new Point(200, 4);
            copyButton.Click += delegate { treeView.CopyToClipBoard(); };
            SimpleButton ignoreButton = new SimpleButton();
            ignoreButton.Text = "Ignore";
            ignoreButton.Location = new Point(290, 4);
            ignoreButton.Click += delegate
            {
                errorPanel.Visible = false;
                UserIgnoredError?.Invoke(sdOperation);
            };
            errorPanel.Controls.Add(errorLabel);
            errorPanel.Controls.Add(copyButton);
            errorPanel.Controls.Add(ignoreButton);
            Controls.Add(treeView);
            Controls.Add(errorPanel);
        }

        public SDOperation SDOperation
        {
            get { return sdOperation; }
            set { sdOperation = value; }
        }

        /// <summary>The stored progress lines replayed into the tree, or null.</summary>
        public SDOperationProgress SDOperationProgress
        {
            get { return sdOperationProgress; }
            set { sdOperationProgress = value; }
        }

        public bool Initialized
        {
            get { return bInitialized; }
        }

        /// <summary>Places the control on the page that shows it.</summary>
        public void SetParent(Control parent)
        {
            Dock = DockStyle.Fill;
            parent.Controls.Add(this);
        }

        /// <summary>
        /// Shows the given operation: its server nodes, then any stored progress. The mode names
        /// the view (DiskRootNode, DiskNode, ...) the operation is shown in.
        /// </summary>
        public void InitializeTreeView(SDOperation operation, SDOperationProgress progress, string szMode)
        {
            sdOperation = operation;
            sdOperationProgress = progress;
            errorPanel.Visible = false;
            treeView.Initialize(this);
            bInitialized = true;
        }

        /// <summary>Adds a progress line; false when no operation is on show yet.</summary>
        public bool CallbackMessage(SDOperation operation, string sMachineName, string sMessage)
        {
            if (!bInitialized)
                return false;
            return treeView.CallbackMessage(operation, sMachineName, sMessage);
        }

        public void EnableErrorStatus(bool bEnable)
        {
            errorPanel.Visible = bEnable;
        }

        public void Clear()
        {
            treeView.Clear();
            sdOperation = null;
            sdOperationProgress = null;
            errorPanel.Visible = false;
            bInitialized = false;
        }
    }
}
