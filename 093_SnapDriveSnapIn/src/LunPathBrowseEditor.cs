/*
 * Provides an MRU text editor that completes filer paths as the user types. AddFilerNode loads a
 * filer's volume list and turns completion on. On each edit, Properties_EditValueChanging takes
 * the text up to the last "/" as a base directory. When that base differs from Tag, which holds
 * the base whose entries are currently listed, it either lists volumes or asks the server for the
 * directory's contents through AddPath, then opens the popup. The flags bPasted,
 * bCopiedFromBrowserCtrl and bEmptyAlready each make one edit skip completion. Every committed
 * value is pushed back to the FilerBrowserCtrl given to InitializeControl.
 */
namespace SnapDriveSnapIn
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using SDManagedInterfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class LunPathBrowseEditor : MRUEdit
    {
        private IContainer components;
        public SnapDriveServer server = null;
        private ToolTipController toolTipController1;
        private DXErrorProvider ErrorProvider;
        private RepositoryItemMRUEdit MRUproperties;

        public LunPathBrowseEditor()
        {
            this.InitializeComponent();
            this.KeyDown += new KeyEventHandler(this.LunPathBrowseEditor_KeyDown);
        }

        /// <summary>
        /// Resets the list and Tag, stores the filer and its volumes, and lists those volumes. It
        /// sets bInitialized last, which is what makes EditValueChanging start completing.
        /// </summary>
        public void AddFilerNode(string szFilerName, List<VolumeInfo> pVolBuffer)
        {
            base.Properties.Items.Clear();
            if (this.Tag != null)
            {
                this.Tag = "";
            }
            this.FilerName = szFilerName;
            this.pVolBuffer = pVolBuffer;
            this.AddVolumes();
            this.bInitialized = true;
        }

        /// <summary>
        /// sbase ends in "/". If its root volume is a storage root, the method returns without
        /// touching the list or Tag. Otherwise it fetches the directory listing and builds items as
        /// sbase plus the entry name, for example "/a/b/" plus "c" gives "/a/b/c".
        /// </summary>
        private void AddPath(string sbase)
        {
            if (this.FilerName.Length != 0)
            {
                List<FileInfo> pFileList = null;
                string szRootVol = this.filerbrowser.GetRootVolumeName(sbase);
                if (this.pVolBuffer != null)
                {
                    foreach (VolumeInfo info in this.pVolBuffer)
                    {
                        if ((info.name == szRootVol) && info.bIsItStorageRoot)
                        {
                            return;
                        }
                    }
                }
                string path = sbase;
                try
                {
                    LUNProvisioningClientFactory.CreateInstance(this.filerbrowser.Server).channel.GetFileList(this.FilerName, szRootVol, path, out pFileList);
                }
                catch (Exception exception)
                {
                    // On a failed listing the error is logged, and the list and Tag are cleared. A
                    // later edit with the same base therefore differs from Tag and tries the
                    // server again.
                    SDExceptionHandler handler = new SDExceptionHandler(exception);
                    SDManagedInterfaces.LogUtility.WriteLog(handler.sdResult._message);
                    base.Properties.Items.Clear();
                    this.Tag = "";
                    return;
                }
                // A null listing leaves both the old items and Tag in place.
                if (pFileList != null)
                {
                    base.Properties.Items.Clear();
                    foreach (FileInfo info in pFileList)
                    {
                        // "." and ".." are skipped. Directories and LUN clones are listed only
                        // when viewType is 0, streams are always listed, and LUNs and all other
                        // types are never listed.
                        if ((info.name != ".") && (info.name != ".."))
                        {
                            if ((info.filetype == M_FileType.eFile_type_directory) && (this.filerbrowser.viewType == 0))
                            {
                                base.Properties.Items.Add(sbase + info.name);
                            }
                            else if (info.filetype != M_FileType.eFile_type_lun)
                            {
                                if (info.filetype == M_FileType.eFile_type_stream)
                                {
                                    base.Properties.Items.Add(sbase + info.name);
                                }
                                else if ((this.filerbrowser.viewType == 0) && (info.filetype == M_FileType.M_FileType_LUN_CLONE))
                                {
                                    base.Properties.Items.Add(sbase + info.name);
                                }
                            }
                        }
                    }
                    // Caching the base here lets later keystrokes within the same directory skip
                    // the server call.
                    this.Tag = sbase;
                    this.ShowPopup();
                }
            }
        }

        /// <summary>
        /// Lists every volume that is neither a clone nor a storage root, each prefixed with
        /// VOLDELIMITER, and marks Tag as the volume level. It does nothing when no filer is set;
        /// with a null volume buffer it clears the items but leaves Tag unchanged.
        /// </summary>
        private void AddVolumes()
        {
            try
            {
                if (this.FilerName.Length != 0)
                {
                    base.Properties.Items.Clear();
                    if (this.pVolBuffer != null)
                    {
                        foreach (VolumeInfo info in this.pVolBuffer)
                        {
                            if (!info.bIsItClone && !info.bIsItStorageRoot)
                            {
                                base.Properties.Items.Add(FilerBrowserCtrl.VOLDELIMITER + info.name);
                            }
                        }
                        this.Tag = FilerBrowserCtrl.VOLDELIMITER;
                    }
                }
            }
            catch (Exception exception)
            {
                SDExceptionHandler handler = new SDExceptionHandler(exception);
                SDManagedInterfaces.LogUtility.WriteLog(handler.sdResult._message);
                this.Focus();
            }
        }

        /// <summary>
        /// An empty error text removes the error indicator.
        /// </summary>
        public void ClearError()
        {
            this.ErrorProvider.SetError(this, "");
            base.Refresh();
        }

        public void ClosePopupEditor()
        {
            this.ClosePopup(PopupCloseMode.Normal);
        }

        public void InitializeComponent()
        {
            this.components = new Container();
            this.MRUproperties = new RepositoryItemMRUEdit();
            this.toolTipController1 = new ToolTipController(this.components);
            this.ErrorProvider = new DXErrorProvider(this.components);
            this.MRUproperties.BeginInit();
            ((ISupportInitialize) this.ErrorProvider).BeginInit();
            base.SuspendLayout();
            this.MRUproperties.Name = "MRUproperties";
            this.MRUproperties.ButtonClick += new ButtonPressedEventHandler(this.Properties_ButtonClick);
            base.CloseUp += new CloseUpEventHandler(this.LunPathBrowseEditor_CloseUp);
            base.SelectedIndexChanged += new EventHandler(this.LunPathBrowseEditor_SelectedIndexChanged);
            base.EditValueChanging += new ChangingEventHandler(this.Properties_EditValueChanging);
            base.EditValueChanged += new EventHandler(this.LunPathBrowseEditor_EditValueChanged);
            this.MRUproperties.EndInit();
            ((ISupportInitialize) this.ErrorProvider).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// bPasted is reset on every command key. For Ctrl+V and a second key combination it is set
        /// and false is returned, so the key passes on to normal handling and the resulting edit
        /// skips completion.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            this.bPasted = false;
            if ((keyData == (Keys.V | Keys.Control)) || (keyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift)))
            {
                this.bPasted = true;
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Undoes AddFilerNode; clearing bInitialized turns completion off until the next
        /// AddFilerNode.
        /// </summary>
        public void RemoveFilerNode()
        {
            base.Properties.Items.Clear();
            if (this.Tag != null)
            {
                this.Tag = "";
            }
            this.FilerName = string.Empty;
            this.pVolBuffer = null;
            this.bInitialized = false;
        }

        /// <summary>
        /// Marks the editor with a critical error and clears the list and Tag, but keeps the typed
        /// text. If that text is exactly VOLDELIMITER, the volumes are listed again.
        /// </summary>
        public void SetError(string szErrorText)
        {
            this.ErrorProvider.SetError(this, szErrorText, ErrorType.Critical);
            this.Focus();
            string text = this.Text;
            base.Properties.Items.Clear();
            if (this.Tag != null)
            {
                this.Tag = "";
            }
            this.Text = text;
            if (text == FilerBrowserCtrl.VOLDELIMITER)
            {
                this.AddVolumes();
            }
        }

        private void LunPathBrowseEditor_CloseUp(object sender, CloseUpEventArgs e)
        {
            TextEdit ed = sender as TextEdit;
            // BeginInvoke defers the caret move until the current message is processed. The caret
            // then ends up after the chosen item's text, with nothing selected.
            ed.BeginInvoke(new MethodInvoker(delegate {
                ed.SelectionLength = 0;
                ed.SelectionStart = ed.Text.Length;
                ed.SelectedText = "";
            }));
        }

        private void LunPathBrowseEditor_EditValueChanged(object sender, EventArgs e)
        {
            if (this.filerbrowser != null)
            {
                // The null check covers the case where InitializeControl has not yet supplied a
                // browser control.
                this.filerbrowser.SetVolumePath(base.Text, false);
            }
        }

        private void LunPathBrowseEditor_KeyDown(object sender, KeyEventArgs e)
        {
            TextEdit ed = sender as TextEdit;
            // Up and Down move through the popup list, and the same deferred caret move keeps the
            // cursor at the end of the text.
            if ((e.KeyData == Keys.Down) || (e.KeyData == Keys.Up))
            {
                ed.BeginInvoke(new MethodInvoker(delegate {
                    ed.SelectionLength = 0;
                    ed.SelectionStart = ed.Text.Length;
                    ed.SelectedText = "";
                }));
            }
        }

        private void LunPathBrowseEditor_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        public bool Initialized
        {
            get
            {
                return this.bInitialized;
            }
        }

        /// <summary>
        /// Must be called before any completion that reaches AddPath, since AddPath calls into
        /// filerbrowser without a null check.
        /// </summary>
        public void InitializeControl(FilerBrowserCtrl filerbrowser)
        {
            try
            {
                this.filerbrowser = filerbrowser;
                base.Properties.Items.Clear();
            }
            catch (Exception exception)
            {
                SDManagedInterfaces.LogUtility.WriteLog("LunPathBrowseEditor::InitializeControl thrown an exception reason " + exception.Message);
            }
        }

        public string LunPathSelected
        {
            get
            {
                string szLunPath = "";
                System.Diagnostics.Trace.WriteLine("LunPath in LunPathBrowser called");
                // The getter returns the current text with surrounding whitespace trimmed.
                string str2 = this.Text.Trim();
                szLunPath = str2;
                System.Diagnostics.Trace.WriteLine("LunPath in LunPathBrowser returned value = " + szLunPath);
                return szLunPath;
            }
            set
            {
                // Setting the flag makes the next EditValueChanging only clear it, so a path
                // placed by the browser control is not treated as typing.
                this.bCopiedFromBrowserCtrl = true;
                base.Properties.Items.Clear();
                if (this.Tag != null)
                {
                    this.Tag = "";
                }
                this.Text = value;
                if (value == FilerBrowserCtrl.VOLDELIMITER)
                {
                    this.AddVolumes();
                }
            }
        }

        private void Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
        }

        /// <summary>
        /// Example: for "/vol/vol1/d" the last "/" is at index 9, so sbase is "/vol/vol1/". If Tag
        /// holds a different base, AddPath fetches that directory; otherwise the cached list is
        /// only shown again.
        /// </summary>
        private void Properties_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (this.bInitialized)
            {
                if (!this.bPasted)
                {
                    if (this.bCopiedFromBrowserCtrl)
                    {
                        this.bCopiedFromBrowserCtrl = false;
                    }
                    else
                    {
                        string sloldval = "";
                        string slnewval = "";
                        // Consumes the one edit caused by clearing Text in the no-slash branch
                        // below.
                        if (this.bEmptyAlready)
                        {
                            this.bEmptyAlready = false;
                        }
                        else
                        {
                            if (e.NewValue != null)
                            {
                                slnewval = e.NewValue.ToString();
                            }
                            if (e.OldValue != null)
                            {
                                sloldval = e.OldValue.ToString();
                            }
                            string str = string.Format("EV calledold = {0} new = {1}\n", sloldval, slnewval);
                            System.Diagnostics.Trace.WriteLine(str);
                            int index = slnewval.LastIndexOf("/");
                            if (index != -1)
                            {
                                // A slash directly before the last slash, as in "/a//", cancels
                                // the edit. The index != 0 test keeps index - 1 from becoming -1.
                                if ((index != 0) && (slnewval[index - 1].ToString() == @"/"))
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                else
                                {
                                    string sbase = slnewval.Substring(0, index + 1);
                                    System.Diagnostics.Trace.WriteLine("sbase = " + sbase);
                                    string sTag = "";
                                    if (this.Tag != null)
                                    {
                                        sTag = this.Tag.ToString();
                                    }
                                    // Partial or complete volume-prefix text shows the volume
                                    // list, reloading it only if Tag does not already mark the
                                    // volume level.
                                    if ((slnewval == FilerBrowserCtrl.VOLDELIMITER) || (slnewval == "/vol") || (((slnewval == "/vo") || (slnewval == "/v")) || (slnewval == "/")))
                                    {
                                        if (sTag != FilerBrowserCtrl.VOLDELIMITER)
                                        {
                                            this.AddVolumes();
                                        }
                                        this.ShowPopup();
                                        return;
                                    }
                                    if (sTag != sbase)
                                    {
                                        if (sbase == FilerBrowserCtrl.VOLDELIMITER)
                                        {
                                            this.AddVolumes();
                                            // Returns without opening the popup.
                                            return;
                                        }
                                        else if (sbase.Length == 0)
                                        {
                                            base.Properties.Items.Clear();
                                            this.Tag = "";
                                        }
                                        else
                                        {
                                            this.AddPath(sbase);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Text with no "/" at all is replaced by an empty value, and the
                                // volume list is offered. bEmptyAlready makes the edit caused by
                                // this assignment skip completion.
                                this.AddVolumes();
                                this.bEmptyAlready = true;
                                this.Text = "";
                            }
                            this.ShowPopup();
                        }
                    }
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("Properties_EditValueChanging pasted is true, so returning");
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("Properties_EditValueChanging not initialized, so returning");
            }
        }

        /// <summary>
        /// Each of these three flags is checked and cleared in Properties_EditValueChanging.
        /// </summary>
        private bool bCopiedFromBrowserCtrl;
        private bool bEmptyAlready;
        private bool bInitialized;
        private bool bPasted;
        /// <summary>
        /// While this is empty, AddVolumes and AddPath leave the list untouched.
        /// </summary>
        private string FilerName = string.Empty;
        private FilerBrowserCtrl filerbrowser;
        private List<VolumeInfo> pVolBuffer;
    }
}
