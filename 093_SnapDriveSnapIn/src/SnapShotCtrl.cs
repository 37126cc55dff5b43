/*
 * Shows the snapshot copies of one virtual disk in a management console form view. It lists them
 * in a grid with a state icon per row, shows a key/value details tab and an operation status tab
 * for the focused snapshot, and offers Restore, Rename, Delete and SnapVault Update through both
 * the console actions pane and a right-click menu. Operation commands report back through
 * SetOperationStatus, CallbackMessage and CleanupFailedOperation; these may arrive off the UI
 * thread and are marshalled onto it. The shared snapshotlist is the single source for the grid,
 * details and action lookups. PopulateControl rebuilds the grid from that list each time, and the
 * passed operation only decides row icons and any pending row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.ManagementConsole;
using Action = Microsoft.ManagementConsole.Action;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Columns;
using SDManagedInterfaces;

using System.Diagnostics;
using System.IO;
using DevExpress.Utils.Menu;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// The console hosts this user control as a form view. IFormViewControl.Initialize must run
    /// before any status callback or PopulateControl call, because it sets parentview, scopeNode
    /// and imageCombo, and all three are dereferenced without null checks.
    /// </summary>
    public class SnapShotCtrl : System.Windows.Forms.UserControl, IFormViewControl
    {
        /// <summary>
        /// Form view passed to Initialize; its SelectionData holds the actions pane items and the
        /// display name rebuilt for each focused snapshot.
        /// </summary>
        SnapShotView parentview;
        /// <summary>
        /// Scope node behind the view; supplies the server, the virtual disk, the node type,
        /// IsBusy, and the bViewClosed flag checked before any UI work in a callback.
        /// </summary>
        SnapShotNode scopeNode;
        DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;
        /// <summary>
        /// Editor for the Snapshot column, created in Initialize; PopulateControl refills its items
        /// so that each row's name maps to an icon index in images.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox imageCombo;

        /// <summary>
        /// Current snapshots of the disk. It is replaced by the operation's SnapList when a create
        /// or refresh finishes, cleared when a refresh starts, and edited in place after a delete
        /// or rename. Every lookup by name does a linear search and takes the first match.
        /// </summary>
        private List<SnapSVCStat3> snapshotlist = new List<SnapSVCStat3>();
        /// <summary>
        /// Icon source for imageCombo. The vda_16 strip is added first and four single images
        /// follow, so the icon indices used by PopulateControl depend on this order.
        /// </summary>
        DevExpress.Utils.ImageCollection images;
     

        /// <summary>
        /// Both tab pages start hidden and only appear once a snapshot or an operation is focused.
        /// </summary>
        public SnapShotCtrl()
        {
            InitializeComponent();
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            
            SnapDetailsTabPage.PageVisible = false;
            OperationStatusPage.PageVisible = false;

            SnapshotTabControl.LookAndFeel.UseDefaultLookAndFeel = false;
            SnapshotTabControl.LookAndFeel.SkinName = "Liquid Sky";

            // The status control is handed its page and reports a dismissed error back through
            // UserIgnoredError.
            operationStatusControl.SetParent(OperationStatusPage);
            operationStatusControl.UserIgnoredError += new ErrorDetailsClosed(operationStatusControl_UserIgnoredError);
            // Replaces the grid's built-in right-click menu behaviour; see
            // snapListView_ShowGridMenu.
            snapListView.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(snapListView_ShowGridMenu);
            layoutControl1.UseLocalBindingContext = true;
            snapListView.OptionsCustomization.AllowColumnMoving = false;
            snapListView.OptionsCustomization.AllowFilter = false;
            snapDetailsView.OptionsSelection.EnableAppearanceHideSelection = false;
            snapDetailsView.OptionsSelection.EnableAppearanceFocusedCell = false;
            snapDetailsView.OptionsSelection.EnableAppearanceFocusedRow = false;
            snapDetailsView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            // Cell multi-select with InvertSelection lets a click toggle a cell's selection in the
            // details view, while the focus drawing flags above mute the usual focused-cell look.
            snapDetailsView.OptionsSelection.MultiSelect = true;
            snapDetailsView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            snapDetailsView.OptionsSelection.InvertSelection = true;         
        } // end of constructor


        /// <summary>
        /// Hides the grid's column chooser, grouping, sorting and filter items by matching their
        /// captions exactly. If the right click lands on a data row, that row is focused first and
        /// the snapshot popup opens at the cursor. Focusing the row raises FocusedRowChanged, which
        /// rebuilds the popup's items for that snapshot before it is shown.
        /// </summary>
        void snapListView_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {
            // The grid can raise this with no menu, for example when there is nothing to show for
            // the hit area.
            if (e == null || e.Menu == null || e.Menu.Items == null)
            {
                return;  
            }
            foreach(DXMenuItem right in e.Menu.Items)
            {
                // Writes every caption to the trace output; this is how the captions matched below
                // can be read off at run time.
                System.Diagnostics.Trace.WriteLine(right.Caption.ToString());
                if( right.Caption=="Column Chooser" ||
                    right.Caption=="Group By This Column" ||
                    right.Caption=="Group By Box"  ||
                    right.Caption=="Clear Sorting" ||
                    right.Caption=="Clear Filter")
                {
                    right.Visible=false;
                }
            }
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view != null)
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = e.HitInfo;
                // Group rows have no snapshot behind them, so no menu is shown for them.
                if (hi.InRow && !view.IsGroupRow(hi.RowHandle))
                {
                    view.FocusedRowHandle = hi.RowHandle;
                    this.SnapshotPopupMenu.ShowPopup(Cursor.Position);
                }
            }

        }


     
        /// <summary>
        /// Runs when the user dismisses an error in the status control. Only snapshot operations
        /// are handled: the status page is hidden, the grid is rebuilt with no operation so no
        /// pending or failed icon stays, and the scope node is asked to clean up the failed
        /// operation.
        /// </summary>
        void operationStatusControl_UserIgnoredError(SDOperation sdOperation)
        {
            if(sdOperation is SnapOperation)
            {
                OperationStatusPage.PageVisible = false;
                PopulateControl(null);
                this.scopeNode.CleanupFailedOperation(sdOperation);          
            }
        }

        private void SetOperationIcon(SnapOperation operation)
        {
        }


        
        #region Callback

        /// <summary>
        /// Redraws the grid with the icon for the given operation. Invoke is synchronous, so a
        /// worker thread that calls this waits until the grid has been rebuilt on the UI thread.
        /// </summary>
        public delegate void UpdateSnapshotNodeDelegate(SnapOperation oper);
        public void UpdateSnapshotNode(SnapOperation oper)
        {
       
            if (this.InvokeRequired)
                this.Invoke(new UpdateSnapshotNodeDelegate(this.UpdateSnapshotNode), oper);
            else
            {
                // The view can close while an operation is still running; this returns early
                // instead of touching controls that are gone.
                if (this.IsDisposed || scopeNode.bViewClosed)
                {
                    LogUtility.WriteLog("UpdateSnapshotNode:: Control already disposed");
                    return;
                }
                PopulateControl(oper);
            }

        }


        /// <summary>
        /// Enables or disables every Action in the actions pane from scopeNode.IsBusy. Non-Action
        /// items in the pane are left alone. It runs on each status change, so buttons grey out
        /// while an operation runs and come back afterwards.
        /// </summary>
        private void ManageActionItemState()
        {
            for (int index = 0; index < this.parentview.SelectionData.ActionsPaneItems.Count; index++)
            {
                if (parentview.SelectionData.ActionsPaneItems[index] is Action)
                {
                    Action actionitem = (Action)parentview.SelectionData.ActionsPaneItems[index];
                    actionitem.Enabled = !scopeNode.IsBusy();
                }
            }
        }

        /// <summary>
        /// Shows the footer. An empty string means a refresh is in progress: the marquee bar
        /// appears and the count label is blanked. Any other string is shown as the count; for a
        /// list of 3 snapshots the label reads "Total Snapshots: 3". Unlike the other callbacks,
        /// this checks for disposal before marshalling and uses BeginInvoke, so the caller does not
        /// wait for the footer to change.
        /// </summary>
        private delegate void ShowLabelProgressDelegate(string s);

        private void ShowLabelProgress(string s)
        {
            if (this.IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("ShowLabelProgress:: Control already disposed");
                return;
            }
            if (!this.InvokeRequired)
            {
                if (s.Length == 0)
                {
                    this.ProgressBarCtrl.Visible = true;
                    this.ProgressBarCtrl.Properties.ShowTitle = true;
                    this.ProgressBarCtrl.Text = VirtualDiskConstants.RefreshString;
                    this.ProgressBarCtrl.Properties.MarqueeAnimationSpeed = 100;
                    this.ProgressBarCtrl.Show();
                    this.SnapshotCountLabel.Text = "";
                }
                else
                {
                    this.ProgressBarCtrl.Visible = false;
                    this.ProgressBarCtrl.Hide();
                    this.SnapshotCountLabel.Visible = true;
                    this.SnapshotCountLabel.Text = "Total Snapshots: " +s;
                }                             
            }
            else
            {
                SnapShotCtrl.ShowLabelProgressDelegate showlabelprogressdelegate = new ShowLabelProgressDelegate(this.ShowLabelProgress);
                this.BeginInvoke(showlabelprogressdelegate, s);
            }
        }

        public delegate void SetOperationStatusDelegate(SDOperation operation);
        /// <summary>
        /// Central handler for snapshot operation status, marshalled to the UI thread with a
        /// blocking Invoke. It branches first on status (started, done, failed) and then on
        /// operation type. Each branch refreshes the action enablement, the grid icons, the visible
        /// tab and the footer to match. Operations that are not SnapOperation only get the action
        /// state update.
        /// </summary>
        public void SetOperationStatus(SDOperation operation)
        {
          
            if (this.InvokeRequired)
                this.Invoke(new SetOperationStatusDelegate(this.SetOperationStatus), operation);
            else
            {

                if (this.IsDisposed || scopeNode.bViewClosed)
                {
                    LogUtility.WriteLog("SetOperationStatus:: Control already disposed");
                    return;
                }

                if (operation.OperationStatus == SDOperationStatus.OperationStarted)
                {
                    // Runs before the type branches so that actions are disabled from the moment
                    // an operation starts.
                    ManageActionItemState();
                    if (operation is SnapOperation)
                    {
                        if (operation.OperationType == SDOperationType.SnapRestore ||
                            operation.OperationType == SDOperationType.SnapCreate)
                        {
                            // For restore the focused row gets the busy icon; for create
                            // PopulateControl appends a pending row for the new name and focuses
                            // it.
                            UpdateSnapshotNode((SnapOperation)operation);
                            this.OperationStatusPage.PageVisible = true;
                            this.SnapshotTabControl.SelectedTabPage = OperationStatusPage;
                           // The tree view is reinitialized with no progress object, so any
                           // earlier operation shown there is replaced.
                           this.operationStatusControl.InitializeTreeView(operation, null, "SnapShotNode");
                        }
                        else if (operation.OperationType == SDOperationType.SnapDelete)
                        {
                            SnapOperation snapoperation = (SnapOperation)operation;                            
                            // Rebuilding with the started operation marks the affected row with
                            // the busy icon while the delete or rename runs.
                            PopulateControl(snapoperation);
                        }
                        else if (operation.OperationType == SDOperationType.SnapRename)
                        {
                            SnapOperation snapoperation = (SnapOperation)operation;                            
                            PopulateControl(snapoperation);
                        }
                        else if (operation.OperationType == SDOperationType.SnapRefresh)
                        {
                            // The list is emptied before the refresh results come in, and the
                            // marquee is shown through the empty-string case of ShowLabelProgress.
                            if (this.snapshotlist != null)
                                this.snapshotlist.Clear();
                            ShowLabelProgress("");                            
                        }
                    }
                }
                else if (operation.OperationStatus == SDOperationStatus.OperationDone)
                {
                    ManageActionItemState();
                    if (operation is SnapOperation)
                    {
                        if (operation.OperationType == SDOperationType.SnapRestore)
                        {
                            UpdateSnapshotNode((SnapOperation)operation);
                            this.OperationStatusPage.PageVisible = false;
                            // Restore leaves the list unchanged; the row is redrawn with its done
                            // icon and the status tab is hidden again.
                            this.SnapshotTabControl.Refresh();
                        }
                        else if (operation.OperationType == SDOperationType.SnapCreate)
                        {
                            SnapOperation snapop = (SnapOperation)operation;                            
                            // A finished create carries the full new list. It is taken over before
                            // the redraw so that the new snapshot appears as a normal row rather
                            // than a pending one.
                            this.snapshotlist = snapop.SnapList;
                            UpdateSnapshotNode(snapop);
                            this.OperationStatusPage.PageVisible = false;
                            this.SnapshotTabControl.Refresh();

                            if (snapshotlist != null)
                                ShowLabelProgress(snapshotlist.Count.ToString());
                        }
                        else if (operation.OperationType == SDOperationType.SnapRefresh)
                        {
                            SnapOperation snapop = (SnapOperation)operation;                            
                            // The refreshed list replaces the old one before PopulateControl reads
                            // it.
                            this.snapshotlist = snapop.SnapList;
                            PopulateControl(snapop);

                            if (snapshotlist != null)
                                ShowLabelProgress(snapshotlist.Count.ToString());
                            // FindFocusedOperationProgress rebuilds the grid again, this time with
                            // any operation still tracked for the focused snapshot. If progress is
                            // found, the status tree is reattached to it.
                            SDOperationProgress oper = this.FindFocusedOperationProgress();
                            if (oper != null)
                                operationStatusControl.InitializeTreeView(operation, oper, "SnapShotNode");

                        }
                        else if (operation.OperationType == SDOperationType.SnapDelete)
                        {
                            SnapOperation snapoperation = (SnapOperation)operation;
                            // Delete and rename completion update snapshotlist locally instead of
                            // waiting for a refresh; see OnDeleteSnapshotDone and
                            // OnRenameSnapshotDone.
                            OnDeleteSnapshotDone(snapoperation);
                        }
                        else if (operation.OperationType == SDOperationType.SnapRename)
                        {
                            
                            SnapOperation snapoperation = (SnapOperation)operation;
                            OnRenameSnapshotDone(snapoperation);
                        }
                    }
                   

                    
                }
                else if (operation.OperationStatus == SDOperationStatus.OperationFailed)
                {
                    ManageActionItemState();
                    if (operation is SnapOperation)
                    {
                        if (operation.OperationType == SDOperationType.SnapRestore)
                        {
                            // The redraw gives the restored row the failed icon; for create,
                            // PopulateControl appends the failed name as a row with an empty date.
                            UpdateSnapshotNode((SnapOperation)operation);
                            SnapOperation snapop = (SnapOperation)operation;
                            // The status page is brought forward only when the failed snapshot is
                            // the focused row, so a failure on another snapshot does not pull the
                            // user away from what they are looking at.
                            if (snapop.SnapName == GetSelectedSnapName())
                            {
                                this.OperationStatusPage.PageVisible = true;
                                SnapshotTabControl.SelectedTabPage = OperationStatusPage;
                            }
                            this.SnapshotTabControl.Refresh();
                        }
                        else if (operation.OperationType == SDOperationType.SnapCreate)
                        {
                            UpdateSnapshotNode((SnapOperation)operation);
                            SnapOperation snapop = (SnapOperation)operation;
                            if (snapop.SnapName == GetSelectedSnapName())
                            {
                                this.OperationStatusPage.PageVisible = true;
                                SnapshotTabControl.SelectedTabPage = OperationStatusPage;
                            }
                            this.SnapshotTabControl.Refresh();
                        }
                        else if (operation.OperationType == SDOperationType.SnapDelete)
                        {
                            SnapOperation snapoper = (SnapOperation)operation;
                            // Rebuilding with the failed operation clears the busy icon, because
                            // PopulateControl only sets that icon for operations that have
                            // started.
                            PopulateControl(snapoper);
                        }
                        else if (operation.OperationType == SDOperationType.SnapRename)
                        {
                            SnapOperation snapoper = (SnapOperation)operation;
                            PopulateControl(snapoper);
                        }
                        else if (operation.OperationType == SDOperationType.SnapRefresh)
                        {
                            // A failed refresh leaves the footer empty: snapshotlist was already
                            // cleared when the refresh started, so no count is shown.
                            this.ProgressBarCtrl.Visible = false;
                            this.SnapshotCountLabel.Text = "";
                        }
                    }
                }


            }
        }

        #endregion

        # region IFormViewControl Members

        /// <summary>
        /// The console calls this once, with the hosting view, before the control is used. It binds
        /// parentview and scopeNode, loads the logo, and creates the image combo and its image
        /// collection for the list grid. It also fills SmallImageList for the popup menu and hides
        /// the footer progress bar. The colour 0,128,128 is made transparent in the logo, the image
        /// collection and SmallImageList.
        /// </summary>
        void IFormViewControl.Initialize(FormView parentSelectionFormView)
        {
            Color transparentcolor = Color.FromArgb(0, 128, 128);
            
            Bitmap imagebitmap = SDManagedResources.SDResourceAccessor.GetBitmap("SnapDriveServerLogo_32");
            imagebitmap.MakeTransparent(transparentcolor);
            this.pictureEdit1.Image = imagebitmap;
            // The cast assumes this control is only hosted by a SnapShotView; any other FormView
            // throws here.
            parentview = (SnapShotView)parentSelectionFormView;
            scopeNode = parentview.ScopeNode as SnapShotNode;

         
            
            Bitmap snapplansbmp = SDManagedResources.SDResourceAccessor.GetBitmap("vda_16");
            // Reading MountInfoBuffer dereferences scopeNode.parent.virtualDisk, so both must be
            // set before the view is initialized.
            List<MountInfo> mountpoints = this.scopeNode.parent.virtualDisk.MountInfoBuffer;
            if (mountpoints.Count > 0)
            {
                string mp = mountpoints[0].szMountPoint;
            }

            this.SnapShotHeaderLabel.Text = "Snapshot copies created for the selected disk are shown below. You can perform Snapshot copy operations using the options in the actions pane on the right.";

            // Two percent-style progress editors (0 to 100, title shown) are built in code and
            // registered with the details grid.
            repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            repositoryItemProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();

            snapDetailsView.CustomRowCellEdit +=new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(snapDetailsView_CustomRowCellEdit);

            this.snapDetailsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { 
            this.repositoryItemProgressBar1, this.repositoryItemProgressBar2});
           
            // 
            // repositoryItemProgressBar1
            // 
            repositoryItemProgressBar1.EndColor = System.Drawing.Color.Khaki;
            repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            repositoryItemProgressBar1.StartColor = System.Drawing.Color.Chocolate;
            repositoryItemProgressBar1.Minimum = 0;
            repositoryItemProgressBar1.Maximum = 100;
            repositoryItemProgressBar1.PercentView = true;
            // 
            // repositoryItemProgressBar2
            // 
            repositoryItemProgressBar2.EndColor = System.Drawing.Color.Khaki;
            repositoryItemProgressBar2.Name = "repositoryItemProgressBar2";
            repositoryItemProgressBar2.StartColor = System.Drawing.Color.Chocolate;
            repositoryItemProgressBar2.Minimum = 0;
            repositoryItemProgressBar2.Maximum =  100;
            repositoryItemProgressBar2.PercentView = true;
            
            repositoryItemProgressBar1.LookAndFeel.UseDefaultLookAndFeel = false;
            repositoryItemProgressBar1.LookAndFeel.SkinName = "Caramel";

            repositoryItemProgressBar2.LookAndFeel.UseDefaultLookAndFeel = false;
            repositoryItemProgressBar2.LookAndFeel.SkinName = "Caramel";    
            
            repositoryItemProgressBar1.ShowTitle = true;
            repositoryItemProgressBar2.ShowTitle = true;


            // The image combo is registered on the list grid. PopulateControl clears its items and
            // assigns it as the Snapshot column's editor on every rebuild.
            this.imageCombo = this.snapListGrid.RepositoryItems.Add("ImageComboBoxEdit")
                as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;

            this.images = new DevExpress.Utils.ImageCollection();
            this.images.TransparentColor = transparentcolor;
            // Index order matters here: everything from the strip comes first, then the four
            // images below in this exact order.
            images.AddImageStrip(snapplansbmp);            
            this.images.AddImage(SDManagedResources.SDResourceAccessor.GetImage("InconsistentSnapShot"));            
            this.images.AddImage(SDManagedResources.SDResourceAccessor.GetBitmap("SnapShotWait"));
            this.images.AddImage(SDManagedResources.SDResourceAccessor.GetBitmap("DiskInSnapShot"));
            this.images.AddImage(SDManagedResources.SDResourceAccessor.GetBitmap("VirtualDiskFail"));
            imageCombo.SmallImages = this.images;

            // Row focus drives the details tab, the actions pane and the status tab; see
            // snapListView_FocusedRowChanged.
            snapListView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(snapListView_FocusedRowChanged);
            this.snapListView.OptionsView.EnableAppearanceEvenRow = true;
            this.snapListView.OptionsView.EnableAppearanceOddRow = true;
            this.snapListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.snapDetailsView.OptionsView.EnableAppearanceEvenRow = true;
            this.snapDetailsView.OptionsView.EnableAppearanceOddRow = true;
            this.snapDetailsView.OptionsSelection.EnableAppearanceFocusedCell = false;


            // These four images get indices 0 to 3 in this order. AddSnapItemActionItems uses the
            // same indices for the Restore, Rename, Delete and SnapVault Update popup items.
            this.SmallImageList.Images.Add(SDManagedResources.SDResourceAccessor.GetBitmap("RestoreSnapShot"), transparentcolor);            
            this.SmallImageList.Images.Add(SDManagedResources.SDResourceAccessor.GetBitmap("RenameTheSnapShot"), transparentcolor);
            this.SmallImageList.Images.Add(SDManagedResources.SDResourceAccessor.GetBitmap("DeleteSnapShot"), transparentcolor);
            this.SmallImageList.Images.Add(SDManagedResources.SDResourceAccessor.GetBitmap("updatesnapvault"), transparentcolor);

            // The footer starts empty until a refresh or a count is shown through
            // ShowLabelProgress.
            this.ProgressBarCtrl.Visible = false;
            this.ProgressBarCtrl.Hide();
            this.SnapshotCountLabel.Text = "";
        }

        void snapDetailsView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
        }

        /// <summary>
        /// Passed as the CleanupFailedOp callback to the delete and rename delegators. It rebuilds
        /// the grid with no operation, removes the failed progress entry for this host from the
        /// shared progress holder, clears the status control and hides its page. It returns early
        /// if the view is already closed.
        /// </summary>
        public void CleanupFailedOperation(SDOperation currentoperation)
        {
            if (this.IsDisposed || scopeNode.bViewClosed)
            {
                LogUtility.WriteLog("CleanupFailedOperation:: Control already disposed");
                return;
            }
            this.PopulateControl(null);
            SDOperationProgressHolder.GetUniqueInstance().RemoveFailedOperationProgress(scopeNode.server.HostName);
            if (this.operationStatusControl != null)
            {
                this.operationStatusControl.Clear();
            }
            if (this.OperationStatusPage != null)
            {
                this.OperationStatusPage.PageVisible = false;
            }
        }


        /// <summary>
        /// Returns the Snapshot cell of the focused row, or null when no row is focused or the grid
        /// is empty. Callers compare the result with operation names or use it to look a snapshot
        /// up in snapshotlist.
        /// </summary>
        string GetSelectedSnapName()
        {
 
            object selectedvalue = snapListView.GetRowCellValue(snapListView.FocusedRowHandle, snapListView.Columns["Snapshot"]);
            string snapname = (string) selectedvalue;
            return snapname;
           
        }

        /// <summary>
        /// Runs on every focus change, including focus moves made by FocusSnapshotRow and
        /// PopulateControl. First it fills the details tab and rebuilds the actions for the newly
        /// focused name. Then it asks the shared progress holder whether an operation is tracked
        /// for that snapshot, to decide which tabs are visible.
        /// </summary>
        void snapListView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Base.ColumnView view = sender as DevExpress.XtraGrid.Views.Base.ColumnView;

                object selectedvalue = view.GetRowCellValue(e.FocusedRowHandle, view.Columns["Snapshot"]);
                string snapname = (string)selectedvalue;
                SnapSVCStat3 snapdetails = GetSnapDetails(snapname);

                // A null value means no row is focused. Passing an empty name makes
                // AddSnapItemActionItems find no snapshot and clear the actions pane.
                if (selectedvalue != null)
                {
                    SetSnapShotDetails(snapname);
                    AddSnapItemActionItems(snapname);                    
                }
                else
                {
                    AddSnapItemActionItems("");
                }

                // A row that is found in snapshotlist is an existing snapshot. A restore in flight
                // on it shows both tabs and selects the status tab; the tree view is only
                // initialized once, so progress already shown there is kept.
                if (snapdetails != null)
                {
                    SDOperationProgress oper = null;
                    SnapOperation snapoper = SDOperationProgressHolder.GetUniqueInstance().FindSnapOperation(this.scopeNode.server.ServerName, snapdetails, out oper);
                    if (snapoper != null && snapoper.OperationType == SDOperationType.SnapRestore)
                    {
                        this.SnapDetailsTabPage.PageVisible = true;
                        this.OperationStatusPage.PageVisible = true;
                        SnapshotTabControl.SelectedTabPage = OperationStatusPage;
                        if (this.operationStatusControl.Initialized == false)
                        {
                            operationStatusControl.InitializeTreeView(snapoper, oper, "SnapShotNode");
                        }
                    }
                    else
                    {
                        this.SnapDetailsTabPage.PageVisible = true;
                        this.OperationStatusPage.PageVisible = false;
                        // With no restore in flight, only the details tab is shown.
                        return;
                    }
                }
                else
                {
                    // The focused row is not in snapshotlist, as with the pending row
                    // PopulateControl appends during a create. The holder is queried with a null
                    // snapshot, and only a create operation opens the status page.
                    SDOperationProgress oper = null;
                    SnapOperation snapoper = SDOperationProgressHolder.GetUniqueInstance().FindSnapOperation(this.scopeNode.server.ServerName, snapdetails, out oper);
                    if (snapoper != null && snapoper.OperationType == SDOperationType.SnapCreate)
                    {
                        this.SnapDetailsTabPage.PageVisible = false;
                        this.OperationStatusPage.PageVisible = true;
                        if (this.operationStatusControl.Initialized == false)
                        {
                            operationStatusControl.InitializeTreeView(snapoper, oper, "SnapShotNode");
                        }
                    }
                    else
                    {
                        this.SnapDetailsTabPage.PageVisible = false;
                        this.OperationStatusPage.PageVisible = false;
                    }
                }    
             
        }

        /// <summary>
        /// Looks up the first row, starting at row 0, whose displayed Snapshot text equals
        /// snapName, and focuses it. That focus change raises FocusedRowChanged. If no row matches,
        /// LocateByDisplayText returns the sentinel tested below and the focus stays where it was.
        /// </summary>
        public void FocusSnapshotRow(string snapName)
        {
            DevExpress.XtraGrid.Views.Base.ColumnView view = (DevExpress.XtraGrid.Views.Base.ColumnView)this.snapListGrid.FocusedView;
            DevExpress.XtraGrid.Columns.GridColumn findColumn = view.Columns["Snapshot"];
            if (findColumn != null)
            {
                int findRow = view.LocateByDisplayText(0, findColumn, snapName);
                if (findRow != -999999)
                {
                    view.FocusedRowHandle = findRow;
                    view.FocusedColumn = findColumn;
                }
            }
        }
        

        /// <summary>
        /// Rebuilds the list grid from snapshotlist on every call. The data table and the image
        /// combo items are filled in parallel, one entry per snapshot. The operation, if any, sets
        /// the icon of the row whose name matches it. A create that has started or failed also adds
        /// an extra row for a snapshot that is not in the list yet. Then the row named by the
        /// operation is focused and the details and actions follow the focused row. Any exception
        /// is shown in a message box and not rethrown.
        /// </summary>
        public void PopulateControl(SnapOperation oper)
        {
            try
            {

                DataTable dt = new DataTable("Details");

                DataColumn firstcolumn = new DataColumn("Snapshot");
                firstcolumn.Caption = "SnapShot Name";
                firstcolumn.ReadOnly = true;
                dt.Columns.Add(firstcolumn);

                DataColumn secondcolumn = new DataColumn("Created");
                secondcolumn.Caption = "SnapShot Name";
                secondcolumn.ReadOnly = true;
                dt.Columns.Add(secondcolumn);

                // PopulateColumns recreates the view's columns from the table, which drops the
                // editor set earlier; that is why the image combo is assigned again below.
                this.snapListView.PopulateColumns(dt);

                DevExpress.XtraGrid.Columns.GridColumn snapshotcolumn = this.snapListView.Columns["Snapshot"];
                snapshotcolumn.OptionsColumn.AllowEdit = false;
                snapshotcolumn.OptionsColumn.AllowMove = false;

                DevExpress.XtraGrid.Columns.GridColumn createdcolumn = this.snapListView.Columns["Created"];
                createdcolumn.OptionsColumn.AllowEdit = false;
                createdcolumn.OptionsColumn.AllowMove = false;
                                      

                SnapDriveServerManager manager = SnapDriveServerManager.GetUniqueInstance();

                this.imageCombo.Items.Clear();
                // 34 is the default icon for a row. Each snapshot starts from it again inside the
                // loop, so the icon chosen for one row never carries over to the next.
                int itemIndexInImageData = 34;
                foreach (SnapSVCStat3 snapinfo in this.snapshotlist)
                {
                   
                    itemIndexInImageData = 34;
                    if (oper != null)
                    {
                        // Only a restore changes the icon by status: started gives 33, done gives
                        // 34 and failed gives 35.
                        if (oper.SnapName == snapinfo.snapName)
                        {
                            if (oper.OperationType == SDOperationType.SnapRestore)
                            {
                                if (oper.OperationStatus == SDOperationStatus.OperationStarted)
                                {
                                    itemIndexInImageData = 33;
                                }
                                else if (oper.OperationStatus == SDOperationStatus.OperationDone)
                                {
                                    itemIndexInImageData = 34;
                                }
                                else if (oper.OperationStatus == SDOperationStatus.OperationFailed)
                                {
                                    itemIndexInImageData = 35;
                                } 
                            }


                        }

                    }
                  

                  

                    if (oper != null)
                    {
                        if (oper.SnapName == snapinfo.snapName)
                        {
                            // A rename or delete changes the icon only while it is running (33).
                            // When it is done or has failed, the row falls back to 34.
                            if (oper.OperationType == SDOperationType.SnapRename || oper.OperationType == SDOperationType.SnapDelete)
                            {
                                if (oper.OperationStatus == SDOperationStatus.OperationStarted)
                                {
                                    itemIndexInImageData = 33;
                                }
                            }
                        }
                    }
                    
                    // This check comes last, so an inconsistent snapshot always shows 32, whatever
                    // operation is running on it. For example, a snapshot of type M_ESST_UPDATING
                    // that is being restored still gets 32, not 33.
                    if (!ConsistentSnap(snapinfo))
                    {
                        itemIndexInImageData = 32;
                    }



                    dt.Rows.Add(new object[] { snapinfo.snapName, snapinfo.strDateTime});
              
                    // Combo items are matched to rows by value, so the snapshot name is both the
                    // displayed text and the key. If two snapshots have the same name, the icon of
                    // the first matching item is used for both rows.
                    DevExpress.XtraEditors.Controls.ImageComboBoxItem item = new
                    DevExpress.XtraEditors.Controls.ImageComboBoxItem(snapinfo.snapName, snapinfo.snapName, itemIndexInImageData);
                    this.imageCombo.Items.Add(item);

                }




                // A started create adds a pending row with icon 33; a failed create adds the row
                // with icon 35. In both cases the Created cell is empty, and the row is not in
                // snapshotlist, so the details and action lookups find nothing for it.
                if (oper != null)
                {
                    if (oper.OperationType == SDOperationType.SnapCreate)
                    {
                        if (oper.OperationStatus == SDOperationStatus.OperationStarted)
                        {
                            itemIndexInImageData = 33;
                            dt.Rows.Add(new object[] { oper.SnapName, "" });
                            DevExpress.XtraEditors.Controls.ImageComboBoxItem item = new
                            DevExpress.XtraEditors.Controls.ImageComboBoxItem(oper.SnapName, oper.SnapName, itemIndexInImageData);
                            this.imageCombo.Items.Add(item);
                        }
                        else if (oper.OperationStatus == SDOperationStatus.OperationFailed)
                        {
                            itemIndexInImageData = 35;
                            dt.Rows.Add(new object[] { oper.SnapName, "" });
                            DevExpress.XtraEditors.Controls.ImageComboBoxItem item = new
                            DevExpress.XtraEditors.Controls.ImageComboBoxItem(oper.SnapName, oper.SnapName, itemIndexInImageData);
                            this.imageCombo.Items.Add(item);
                        }
                    }
                    
                }
                




                // Binding the new table replaces the previous rows, so the focused row is reset.
                // The focus step below restores it for the operation's snapshot.
                this.snapListGrid.DataSource = dt;

                imageCombo.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
                DevExpress.XtraGrid.Columns.GridColumn column = this.snapListView.Columns["Snapshot"];
                column.ColumnEdit = imageCombo;

                if (oper != null)
                {
                    if (oper.SnapName != null && oper.SnapName.Length > 0)
                    {
                        this.FocusSnapshotRow(oper.SnapName);
                    }
                }

                // Whatever row ends up focused, by FocusSnapshotRow or by the grid's default, gets
                // its details tab and actions refreshed here, even when the focus did not change
                // and FocusedRowChanged did not fire.
                DevExpress.XtraGrid.Views.Base.ColumnView view = this.snapListView;
                object selectedvalue = view.GetRowCellValue(this.snapListView.FocusedRowHandle, view.Columns["Snapshot"]);
                if (selectedvalue != null)
                {
                    SetSnapShotDetails((string)selectedvalue);
                    AddSnapItemActionItems((string)selectedvalue);
                }

            }
            catch (Exception e)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message);
            }
        }

        private void actionSnapVaultUpdate_Triggered(object sender, ActionEventArgs e)
        {
            SnapVaultUpdateTriggered();
        }

        /// <summary>
        /// Starts a SnapVault update for the focused snapshot if it is in snapshotlist, and does
        /// nothing otherwise. The operation is created in the started state with the disk, node
        /// type and host from the scope node.
        /// </summary>
        private void SnapVaultUpdateTriggered()
        {
            string snapname = GetSelectedSnapName();
            SnapSVCStat3 snapinfo = GetSnapInData(snapname);
            if (snapinfo != null)
            {
                SnapOperation oper = new SnapOperation(SDOperationType.SnapVaultUpdate, SDOperationStatus.OperationStarted, scopeNode.parent.virtualDisk, snapinfo.snapName, scopeNode.SnapShotNodeType, scopeNode.server.HostName);
                SnapVaultUpdateCommand command = new SnapVaultUpdateCommand(scopeNode.server, oper);
                command.Start();
            }
        }

        /// <summary>
        /// Starts deleting the focused snapshot. The delegator reports status through
        /// SetOperationStatus and cleans up through CleanupFailedOperation, so the grid update
        /// comes through those callbacks rather than through this method.
        /// </summary>
        private void DeleteSnapshotTriggered()
        {
            string snapname = GetSelectedSnapName();
            SnapSVCStat3 snapinfo = GetSnapInData(snapname);
            if (snapinfo != null)
            {
                SnapOperation oper = new SnapOperation(SDOperationType.SnapDelete, SDOperationStatus.OperationStarted, scopeNode.parent.virtualDisk, snapinfo.snapName, scopeNode.SnapShotNodeType, scopeNode.server.HostName);
                SnapDeleteDelegator command = new SnapDeleteDelegator(scopeNode.server, oper);
                command.SetOperationStatus += new SetOperationStatus(SetOperationStatus);
                command.CleanupFailedOp += new CleanupFailedOpDelegate(CleanupFailedOperation);
                command.Start();
            }
        }

        /// <summary>
        /// Removes the first list entry whose name matches the deleted snapshot, if one exists,
        /// then rebuilds the grid and updates the count. With a list of 4 snapshots, a successful
        /// delete leaves 3 rows and the footer reads "Total Snapshots: 3".
        /// </summary>
        private void OnDeleteSnapshotDone(SnapOperation op)
        {
            string deletedsnapshotname = op.SnapName;
            SnapSVCStat3 snapshotinfo=null;
            foreach (SnapSVCStat3 snapinfo in this.snapshotlist)
            {
                if (snapinfo.snapName == deletedsnapshotname)
                {
                    snapshotinfo = snapinfo;
                    break;
                }              
            }
            if (snapshotinfo != null)
            {
                snapshotlist.Remove(snapshotinfo);
            }
            PopulateControl(op);
            if (snapshotlist != null)
                ShowLabelProgress(snapshotlist.Count.ToString());
        }

        private void actionDeleteSnapShot_Triggered(object sender, ActionEventArgs e)
        {
            DeleteSnapshotTriggered();                    
        }

        /// <summary>
        /// Starts renaming the focused snapshot. The delegator also receives this control,
        /// alongside the same status and cleanup callbacks that delete uses.
        /// </summary>
        private void RenameSnapshotTriggered()
        {
            string snapname = GetSelectedSnapName();
            SnapSVCStat3 snapinfo = GetSnapInData(snapname);
            if (snapinfo != null)
            {
                SnapOperation oper = new SnapOperation(SDOperationType.SnapRename, SDOperationStatus.OperationStarted, scopeNode.parent.virtualDisk, snapinfo.snapName, scopeNode.SnapShotNodeType, scopeNode.server.HostName);
                SnapRenameDelegator command = new SnapRenameDelegator(scopeNode.server, oper, this);
                command.SetOperationStatus += new SetOperationStatus(SetOperationStatus);
                command.CleanupFailedOp += new CleanupFailedOpDelegate(CleanupFailedOperation);
                command.Start();
            }
        }

        /// <summary>
        /// Renames the matching list entry in place by setting its snapName to SnapNewName, then
        /// rebuilds the grid. PopulateControl focuses by the operation's SnapName, so the details
        /// and actions are then set explicitly for the new name.
        /// </summary>
        private void OnRenameSnapshotDone(SnapOperation operation)
        {
            string renamedsnapshotname = operation.SnapName;
            SnapSVCStat3 snapinfo = null;
            foreach (SnapSVCStat3 snapshotinfo in this.snapshotlist)
            {
                if (snapshotinfo.snapName == renamedsnapshotname)
                {
                    snapinfo = snapshotinfo;
                    snapinfo.snapName = operation.SnapNewName;
                    break;
                }
            }

            PopulateControl(operation);
            SetSnapShotDetails(operation.SnapNewName);
            AddSnapItemActionItems(operation.SnapNewName);
        }

        private void actionRenameSnapShot_Triggered(object sender, ActionEventArgs e)
        {
            RenameSnapshotTriggered();  
        }

        /// <summary>
        /// Starts a restore of the focused disk from the selected snapshot, if that snapshot is in
        /// snapshotlist. No status handlers are attached to this command here, unlike delete and
        /// rename.
        /// </summary>
        private void RestoreSnapshotTriggered()
        {
            string snapname = GetSelectedSnapName();
            SnapSVCStat3 snapinfo = GetSnapInData(snapname);

            if (snapinfo != null)
            {
                SnapRestoreDelegator command = new SnapRestoreDelegator(scopeNode.server, new SnapOperation(SDOperationType.SnapRestore, SDOperationStatus.OperationStarted, scopeNode.parent.virtualDisk, snapinfo.snapName, scopeNode.SnapShotNodeType, scopeNode.server.HostName));
                command.Start();
            }
        }

        private void actionRestoreSnapShot_Triggered(object sender, ActionEventArgs e)
        {
            RestoreSnapshotTriggered();
        }

        /// <summary>
        /// Returns the first entry in snapshotlist whose name equals snapName, or null. A null or
        /// empty name only matches an entry that has that exact name.
        /// </summary>
        private SnapSVCStat3 GetSnapInData(string snapName)
        {
            SnapSVCStat3 snapinfo = null;
            foreach (SnapSVCStat3 snapinfo1 in this.snapshotlist)
            {
                if (snapinfo1.snapName == snapName)
                {
                    snapinfo = snapinfo1;
                    break;
                }
            }

            return snapinfo;
        }

        /// <summary>
        /// Rebuilds the console actions pane and the right-click popup for one snapshot. If no
        /// entry has that name, the selection data is cleared and the popup is left as it was.
        /// Snapshots of the four types that ConsistentSnap also rejects get a display name but no
        /// actions at all. Otherwise Rename and Delete are always added, Restore only for primary
        /// or regular snapshot nodes, and SnapVault Update only for primary ones.
        /// </summary>
        private void AddSnapItemActionItems(string selectionName)
        {
            SnapSVCStat3 snapinfo = null;
            bool restoreenableflag = true;
            foreach (SnapSVCStat3 info in this.snapshotlist)
            {
                if (info.snapName == selectionName)
                {
                    snapinfo = info;
                    break;
                }
            }

            if (snapinfo == null)
            {
                this.parentview.SelectionData.Clear();
                return;
            }
            else if (snapinfo.eTypeOfSnapShot == M_ESnapShotType.M_ESST_SNAPMIRROR_DEST ||
                snapinfo.eTypeOfSnapShot == M_ESnapShotType.M_ESST_INDETERMENT ||
                snapinfo.eTypeOfSnapShot == M_ESnapShotType.M_ESST_SNAPMIRROR_SOURCE ||
                snapinfo.eTypeOfSnapShot == M_ESnapShotType.M_ESST_UPDATING)
            {
                restoreenableflag = false;
            }

            int index = 0;

            String strDisplayName = "Name: " + selectionName;

            this.parentview.SelectionData.ActionsPaneItems.Clear();
            parentview.SelectionData.DisplayName = strDisplayName;
            // The display name must be pushed through Update for the console to show it; only
            // Refresh stays enabled among the standard verbs.
            parentview.SelectionData.Update(parentview.SelectionData.DisplayName, false, null, null);
            parentview.SelectionData.EnabledStandardVerbs = Microsoft.ManagementConsole.StandardVerbs.Refresh;
            string helpTopic1 = string.Format(@"{0}::/{1}", HelpConstants.GetHelpPathName(), HelpConstants.IDS_SNAPSHOT_BASE_TOPIC);
            parentview.SelectionData.HelpTopic = helpTopic1;

            // Bar items and popup links are both cleared so that the menu holds only the items
            // built below for this snapshot.
            this.SnapshotBarManager.Items.Clear();
            this.SnapshotPopupMenu.ClearLinks();

            if (restoreenableflag)
            {
                // Restore is offered only for primary or regular snapshot nodes. Vault update,
                // further down, is offered only for primary ones.
                if (this.scopeNode.SnapShotNodeType == eSnapShotNodeType.e_PrimarySnapshots
                    || this.scopeNode.SnapShotNodeType == eSnapShotNodeType.e_RegularSnapShots)
                {
                    Action actionRestoreSnapShot = new Action("Restore Disk...", "Restore Disk...");
                    actionRestoreSnapShot.ImageIndex = 88;
                    parentview.SelectionData.ActionsPaneItems.Add(actionRestoreSnapShot);
                    actionRestoreSnapShot.Enabled = !this.scopeNode.IsBusy();
                    actionRestoreSnapShot.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionRestoreSnapShot_Triggered);

                    DevExpress.XtraBars.BarButtonItem restoreItem = new DevExpress.XtraBars.BarButtonItem();
                    restoreItem.Caption = "Restore Disk...";
                    restoreItem.ImageIndex = 0;
                    // Ids count up from 0 in the order the items are added. The click handler
                    // matches items by caption, not by id, so the two sets of captions must stay
                    // identical.
                    restoreItem.Id = index;
                    restoreItem.Enabled = !this.scopeNode.IsBusy();
                    this.SnapshotPopupMenu.AddItem(restoreItem);
                    index++;

                }

                Action actionRenameSnapShot = new Action("Rename...", "Rename...");
                actionRenameSnapShot.ImageIndex = 72;
                parentview.SelectionData.ActionsPaneItems.Add(actionRenameSnapShot);
                actionRenameSnapShot.Enabled = !this.scopeNode.IsBusy();
                actionRenameSnapShot.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionRenameSnapShot_Triggered);

                DevExpress.XtraBars.BarButtonItem renameItem = new DevExpress.XtraBars.BarButtonItem();
                renameItem.Caption = "Rename...";
                renameItem.ImageIndex = 1;
                renameItem.Id = index++;
                renameItem.Enabled = !this.scopeNode.IsBusy();
                this.SnapshotPopupMenu.AddItem(renameItem);

                Action actionDelSnapShot = new Action("Delete...", "Delete...");
                actionDelSnapShot.ImageIndex = 79;
                parentview.SelectionData.ActionsPaneItems.Add(actionDelSnapShot);
                actionDelSnapShot.Enabled = !this.scopeNode.IsBusy();
                actionDelSnapShot.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionDeleteSnapShot_Triggered);

                DevExpress.XtraBars.BarButtonItem deleteItem = new DevExpress.XtraBars.BarButtonItem();
                deleteItem.Caption = "Delete...";
                deleteItem.ImageIndex = 2;
                deleteItem.Id = index++;
                deleteItem.Enabled = !this.scopeNode.IsBusy();
                this.SnapshotPopupMenu.AddItem(deleteItem);

            
                if (this.scopeNode.SnapShotNodeType == eSnapShotNodeType.e_PrimarySnapshots)
                {
                    Action actionSnapVaultUpdate = new Action("SnapVault Update", "SnapVault Update");
                    actionSnapVaultUpdate.ImageIndex = 94;
                    parentview.SelectionData.ActionsPaneItems.Add(actionSnapVaultUpdate);
                    actionSnapVaultUpdate.Enabled = !this.scopeNode.IsBusy();
                    actionSnapVaultUpdate.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionSnapVaultUpdate_Triggered);

                    DevExpress.XtraBars.BarButtonItem updateItem = new DevExpress.XtraBars.BarButtonItem();
                    updateItem.Caption = "SnapVault Update";
                    updateItem.ImageIndex = 3;
                    updateItem.Id = index++;
                    updateItem.Enabled = !this.scopeNode.IsBusy();
                    this.SnapshotPopupMenu.AddItem(updateItem);
                }
            }

           
           
            
        }

        /// <summary>
        /// Returns false for null or for the four snapshot types that are mirror, indeterminate or
        /// updating. PopulateControl uses this to choose the inconsistent icon, and
        /// AddSnapItemActionItems rejects the same four types.
        /// </summary>
        private bool ConsistentSnap(SnapSVCStat3 snapinfo)
        {
            if(snapinfo==null)
                return false; 
            bool retvalue = true;
            if(snapinfo.eTypeOfSnapShot == M_ESnapShotType.M_ESST_SNAPMIRROR_DEST || 
               snapinfo.eTypeOfSnapShot == M_ESnapShotType.M_ESST_INDETERMENT ||
               snapinfo.eTypeOfSnapShot == M_ESnapShotType.M_ESST_SNAPMIRROR_SOURCE ||
               snapinfo.eTypeOfSnapShot == M_ESnapShotType.M_ESST_UPDATING)
            {
                retvalue = false;
            }
            return retvalue;
        }

        /// <summary>
        /// Same first-match name search as GetSnapInData, used by the focus handler to tell real
        /// snapshots from pending rows.
        /// </summary>
        private SnapSVCStat3 GetSnapDetails(string snapname)
        {
            SnapSVCStat3 snapshotdetails = null;
            foreach (SnapSVCStat3 snapinfo in this.snapshotlist)
            {
                if (snapinfo.snapName == snapname)
                {
                    snapshotdetails = snapinfo;
                    break;
                }
            }

            return snapshotdetails;
        }

        /// <summary>
        /// Fills the details grid with five key/value rows for the named snapshot: name, status
        /// text, percent used, percent total and creation time. It makes the details tab visible
        /// and selects the first tab page. An unknown name returns without changing the tabs or the
        /// grid.
        /// </summary>
        private void SetSnapShotDetails(string snapname)
        {

            SnapSVCStat3 snapinfo = null;
            foreach (SnapSVCStat3 snapinfo1 in this.snapshotlist)
            {
                if (snapinfo1.snapName == snapname)
                {
                    snapinfo = snapinfo1;
                    break;
                }
            }

            if (snapinfo == null)
                return;
           
            this.SnapDetailsTabPage.PageVisible = true;
            this.SnapshotTabControl.SelectedTabPage = this.SnapshotTabControl.TabPages[0];
            DataTable dt = new DataTable("Details");

            DataColumn firstcolumn = new DataColumn("Key");
            firstcolumn.Caption = "Key";
            firstcolumn.ReadOnly = true;
            dt.Columns.Add(firstcolumn);

            DataColumn secondcolumn = new DataColumn("Value");
            secondcolumn.Caption = "Value";
            secondcolumn.ReadOnly = true;
            dt.Columns.Add(secondcolumn);

            this.snapDetailsView.PopulateColumns(dt);
            DevExpress.XtraGrid.Columns.GridColumn keyColumn = this.snapDetailsView.Columns["Key"];
            keyColumn.OptionsColumn.AllowEdit = false;
            // Keys are drawn in the inactive caption colour so the values stand out; the column
            // headers are hidden in the designer setup.
            keyColumn.AppearanceCell.ForeColor = SystemColors.InactiveCaption; 
            DevExpress.XtraGrid.Columns.GridColumn valueColumn = this.snapDetailsView.Columns["Value"];
            valueColumn.OptionsColumn.AllowEdit = false;


            string strPercentUsed = snapinfo.strPercentUsed.Trim();
            string strPercentTotal = snapinfo.strPercentTotal.Trim();

            dt.Rows.Add(new object[] { SnapShotConstants.DiskSnapShotName + ":", snapinfo.snapName });
            dt.Rows.Add(new object[] { SnapShotConstants.SnapshotStatus + ":", SnapShotStatus.GetSnapShotStatus(snapinfo.eTypeOfSnapShot) });            
            dt.Rows.Add(new object[] { SnapShotConstants.PercentageUsed + ":", strPercentUsed });
            dt.Rows.Add(new object[] { SnapShotConstants.PercentageTotal + ":", strPercentTotal });
            dt.Rows.Add(new object[] { SnapShotConstants.Created + ":", snapinfo.strDateTime });

            this.snapDetailsGrid.DataSource = dt;
        }

        /// <summary>
        /// Looks up the tracked operation and its progress object for the focused snapshot by host
        /// name. As a side effect it rebuilds the grid with that operation, or with none if nothing
        /// is tracked. Callers use the returned progress object to reattach the status tree view.
        /// </summary>
        private SDOperationProgress FindFocusedOperationProgress()
        {
            SDOperationProgress oper = null;
            string snapName = GetSelectedSnapName();
            SnapSVCStat3 snapInfo = this.GetSnapInData(snapName);
            SnapOperation snapoper = SDOperationProgressHolder.GetUniqueInstance().FindSnapOperation(this.scopeNode.server.HostName, snapInfo, out oper);
            this.PopulateControl(snapoper);
            return oper;
        }
        #endregion

        #region Implementation of ISnapCallback

        public delegate void CallbackMessageDelegate(SDOperation operation, string sMachineName, string sMessage);
        
        /// <summary>
        /// Receives progress messages for an operation and forwards them to the status control, on
        /// the UI thread through a blocking Invoke. If the status control does not take the
        /// message, its tree view is initialized for the operation with the focused snapshot's
        /// progress. The status page is brought forward only when the message is about the focused
        /// snapshot.
        /// </summary>
        public void CallbackMessage(SDOperation operation, string sMachineName, string sMessage)
        {
          
            if (this.InvokeRequired)
                this.Invoke(new CallbackMessageDelegate(this.CallbackMessage), operation, sMachineName, sMessage);
            else
            {
                if (this.IsDisposed || scopeNode.bViewClosed)
                {
                    LogUtility.WriteLog("CallbackMessage:: Control already disposed");
                    return;
                }
                if (operation is SnapOperation)
                {
                    SnapOperation snapop = (SnapOperation)operation;
                    if (!this.operationStatusControl.CallbackMessage(operation, sMachineName, sMessage))
                    {
                        operationStatusControl.InitializeTreeView(operation, this.FindFocusedOperationProgress(), "SnapShotNode");                        
                    }
                    if (snapop.SnapName == GetSelectedSnapName())
                    {
                        OperationStatusPage.PageVisible = true;
                        this.SnapshotTabControl.SelectedTabPage = OperationStatusPage;
                    }
                }
            }
        }
        #endregion

        private void operationStatusControl2_Load(object sender, EventArgs e)
        {

        }

        private void snapListGrid_KeyDown(object sender, KeyEventArgs e)
        {
            CheckRefreshPressed(e);
        }

        /// <summary>
        /// KeyData includes the modifier keys, so only a plain F5 triggers a refresh; Ctrl+F5 or
        /// Shift+F5 do not match. Every child control's KeyDown is routed here, so F5 works
        /// wherever the focus is.
        /// </summary>
        private void CheckRefreshPressed(KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                scopeNode.Refresh();
            }
        }

        private void SnapshotTabControl_KeyDown(object sender, KeyEventArgs e)
        {
            CheckRefreshPressed(e);
        }

        private void snapDetailsGrid_KeyDown(object sender, KeyEventArgs e)
        {
            CheckRefreshPressed(e);
        }

        private void operationStatusControl_KeyDown(object sender, KeyEventArgs e)
        {
            CheckRefreshPressed(e);
        }

        private void layoutControl1_KeyDown(object sender, KeyEventArgs e)
        {
            CheckRefreshPressed(e);
        }

        private void SnapShotCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            CheckRefreshPressed(e);
        }

        /// <summary>
        /// Resets the cursor to an arrow whenever the grid gets focus.
        /// </summary>
        private void snapListGrid_Enter(object sender, EventArgs e)
        {
            this.snapListGrid.Cursor = Cursors.Arrow;
        }

        private void snapDetailsGrid_Enter(object sender, EventArgs e)
        {
            this.snapDetailsGrid.Cursor = Cursors.Arrow;
        }

        private void operationStatusControl_Enter(object sender, EventArgs e)
        {
            this.operationStatusControl.Cursor = Cursors.Arrow;
        }

        private void snapListView_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The popup items are built once per focus change, but the busy state can change later. So
        /// every item is enabled or disabled again from IsBusy just before the menu opens.
        /// </summary>
        private void SnapshotPopupMenu_BeforePopup(object sender, EventArgs e)
        {
            foreach (BarButtonItem item in SnapshotBarManager.Items)
            {
                if (this.scopeNode.IsBusy())
                {
                    item.Enabled = false;
                }
                else
                {
                    item.Enabled = true;
                }
            }
        }

        private void SnapshotPopupMenu_Popup(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Dispatches popup clicks by caption text. A caption not listed here does nothing, so any
        /// change to the captions in AddSnapItemActionItems must be made here as well.
        /// </summary>
        private void SnapshotBarManager_ItemClick(object sender, ItemClickEventArgs e)
        {
            switch (e.Item.Caption)
            {
                case "Restore Disk...":
                    {
                        RestoreSnapshotTriggered();
                        break;
                    }
                case "Rename...":
                    {
                        RenameSnapshotTriggered();
                        break;
                    }
                case "Delete...":
                    {
                        DeleteSnapshotTriggered();
                        break;
                    }
                case "SnapVault Update":
                    {
                        SnapVaultUpdateTriggered();
                        break;
                    }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Owns the look-and-feel, bar manager, image list and popup components created with it,
        /// and disposes them in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel2;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl snapListGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView snapListView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl SnapShotHeaderLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraTab.XtraTabControl SnapshotTabControl;
        private DevExpress.XtraTab.XtraTabPage SnapDetailsTabPage;
        private DevExpress.XtraGrid.GridControl snapDetailsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView snapDetailsView;
        private DevExpress.XtraTab.XtraTabPage OperationStatusPage;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private OperationStatusControl operationStatusControl;
        /// <summary>
        /// Owns the popup's bar items; AddSnapItemActionItems clears and refills them, and
        /// SmallImageList supplies their icons.
        /// </summary>
        private DevExpress.XtraBars.BarManager SnapshotBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu SnapshotPopupMenu;
        private System.Windows.Forms.ImageList SmallImageList;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Shows "Total Snapshots: n" after a create, refresh or delete completes; empty while a
        /// refresh runs or after one fails.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl SnapshotCountLabel;
        /// <summary>
        /// Marquee bar shown only while a refresh is in progress; hidden again when the count is
        /// shown or the refresh fails.
        /// </summary>
        private DevExpress.XtraEditors.MarqueeProgressBarControl ProgressBarCtrl;

        /// <summary>
        /// Disposes the components container along with the control; snapshotlist and the
        /// references to the view and scope node are not released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A header group holds the logo and the description label, and a
        /// collapsible group holds the snapshot grid. A splitter separates them from a lower group
        /// with the details and status tab control above the footer panel that holds the marquee
        /// bar and count label. It also connects the KeyDown and Enter handlers of the child
        /// controls and the bar manager that backs the popup menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnapShotCtrl));
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.snapListGrid = new DevExpress.XtraGrid.GridControl();
            this.snapListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.ProgressBarCtrl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.SnapshotCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.SnapshotTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.SnapDetailsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.snapDetailsGrid = new DevExpress.XtraGrid.GridControl();
            this.snapDetailsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.OperationStatusPage = new DevExpress.XtraTab.XtraTabPage();
            this.operationStatusControl = new OperationStatusControl();
            this.SnapShotHeaderLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.defaultLookAndFeel2 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.SnapshotBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.SmallImageList = new System.Windows.Forms.ImageList(this.components);
            this.SnapshotPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.snapListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.snapListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressBarCtrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnapshotTabControl)).BeginInit();
            this.SnapshotTabControl.SuspendLayout();
            this.SnapDetailsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.snapDetailsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.snapDetailsView)).BeginInit();
            this.OperationStatusPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnapshotBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnapshotPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup4.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup4.CaptionImageIndex = 7;
            resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
            this.layoutControlGroup4.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup4.ExpandButtonVisible = true;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 74);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(931, 228);
            this.layoutControlGroup4.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.snapListGrid;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem2.Size = new System.Drawing.Size(925, 204);
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // snapListGrid
            // 
            this.snapListGrid.EmbeddedNavigator.Name = "";
            resources.ApplyResources(this.snapListGrid, "snapListGrid");
            this.snapListGrid.MainView = this.snapListView;
            this.snapListGrid.Name = "snapListGrid";
            this.snapListGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.snapListView});
            this.snapListGrid.Enter += new System.EventHandler(this.snapListGrid_Enter);
            this.snapListGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.snapListGrid_KeyDown);
            // 
            // snapListView
            // 
            this.snapListView.Appearance.EvenRow.BackColor = System.Drawing.Color.Transparent;
            this.snapListView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Transparent;
            this.snapListView.Appearance.EvenRow.BorderColor = System.Drawing.Color.Transparent;
            this.snapListView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.snapListView.Appearance.EvenRow.Options.UseBackColor = true;
            this.snapListView.Appearance.EvenRow.Options.UseBorderColor = true;
            this.snapListView.Appearance.EvenRow.Options.UseForeColor = true;
            this.snapListView.Appearance.OddRow.BackColor = System.Drawing.Color.Transparent;
            this.snapListView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.snapListView.Appearance.OddRow.Options.UseBackColor = true;
            this.snapListView.Appearance.OddRow.Options.UseForeColor = true;
            this.snapListView.GridControl = this.snapListGrid;
            this.snapListView.Name = "snapListView";
            this.snapListView.OptionsView.ShowGroupPanel = false;
            this.snapListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.snapListView_MouseDown);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.CaptionImageIndex = 6;
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            this.layoutControlGroup3.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(931, 74);
            this.layoutControlGroup3.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.pictureEdit1;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(56, 50);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(56, 50);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem1.Size = new System.Drawing.Size(56, 50);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.StyleController = this.layoutControl1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.panelControl2);
            this.layoutControl1.Controls.Add(this.SnapshotTabControl);
            this.layoutControl1.Controls.Add(this.SnapShotHeaderLabel);
            this.layoutControl1.Controls.Add(this.pictureEdit1);
            this.layoutControl1.Controls.Add(this.snapListGrid);
            this.layoutControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.LookAndFeel.SkinName = "Lilian";
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.layoutControl1_KeyDown);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.ProgressBarCtrl);
            this.panelControl2.Controls.Add(this.SnapshotCountLabel);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.MaximumSize = new System.Drawing.Size(0, 34);
            this.panelControl2.Name = "panelControl2";
            // 
            // ProgressBarCtrl
            // 
            resources.ApplyResources(this.ProgressBarCtrl, "ProgressBarCtrl");
            this.ProgressBarCtrl.Name = "ProgressBarCtrl";
            this.ProgressBarCtrl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProgressBarCtrl.Properties.Appearance.Options.UseFont = true;
            this.ProgressBarCtrl.Properties.Appearance.Options.UseTextOptions = true;
            this.ProgressBarCtrl.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.ProgressBarCtrl.Properties.LookAndFeel.SkinName = "Money Twins";
            this.ProgressBarCtrl.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // SnapshotCountLabel
            // 
            this.SnapshotCountLabel.Appearance.Font = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SnapshotCountLabel.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.SnapshotCountLabel.Appearance.Options.UseFont = true;
            this.SnapshotCountLabel.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.SnapshotCountLabel, "SnapshotCountLabel");
            this.SnapshotCountLabel.Name = "SnapshotCountLabel";
            // 
            // SnapshotTabControl
            // 
            this.SnapshotTabControl.AppearancePage.Header.Image = ((System.Drawing.Image)(resources.GetObject("SnapshotTabControl.AppearancePage.Header.Image")));
            this.SnapshotTabControl.AppearancePage.Header.Options.UseImage = true;
            resources.ApplyResources(this.SnapshotTabControl, "SnapshotTabControl");
            this.SnapshotTabControl.Name = "SnapshotTabControl";
            this.SnapshotTabControl.SelectedTabPage = this.SnapDetailsTabPage;
            this.SnapshotTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.SnapDetailsTabPage,
            this.OperationStatusPage});
            this.SnapshotTabControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SnapshotTabControl_KeyDown);
            // 
            // SnapDetailsTabPage
            // 
            this.SnapDetailsTabPage.Controls.Add(this.snapDetailsGrid);
            this.SnapDetailsTabPage.Image = ((System.Drawing.Image)(resources.GetObject("SnapDetailsTabPage.Image")));
            this.SnapDetailsTabPage.Name = "SnapDetailsTabPage";
            resources.ApplyResources(this.SnapDetailsTabPage, "SnapDetailsTabPage");
            // 
            // snapDetailsGrid
            // 
            resources.ApplyResources(this.snapDetailsGrid, "snapDetailsGrid");
            this.snapDetailsGrid.EmbeddedNavigator.Name = "";
            this.snapDetailsGrid.LookAndFeel.SkinName = "iMaginary";
            this.snapDetailsGrid.MainView = this.snapDetailsView;
            this.snapDetailsGrid.Name = "snapDetailsGrid";
            this.snapDetailsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.snapDetailsView});
            this.snapDetailsGrid.Enter += new System.EventHandler(this.snapDetailsGrid_Enter);
            this.snapDetailsGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.snapDetailsGrid_KeyDown);
            // 
            // snapDetailsView
            // 
            this.snapDetailsView.Appearance.EvenRow.BackColor = System.Drawing.Color.Transparent;
            this.snapDetailsView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Transparent;
            this.snapDetailsView.Appearance.EvenRow.BorderColor = System.Drawing.Color.White;
            this.snapDetailsView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.snapDetailsView.Appearance.EvenRow.Options.UseBackColor = true;
            this.snapDetailsView.Appearance.EvenRow.Options.UseBorderColor = true;
            this.snapDetailsView.Appearance.EvenRow.Options.UseForeColor = true;
            this.snapDetailsView.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.snapDetailsView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.snapDetailsView.Appearance.OddRow.Options.UseBackColor = true;
            this.snapDetailsView.Appearance.OddRow.Options.UseForeColor = true;
            this.snapDetailsView.Appearance.RowSeparator.BackColor = System.Drawing.Color.Transparent;
            this.snapDetailsView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.Transparent;
            this.snapDetailsView.Appearance.RowSeparator.BorderColor = System.Drawing.Color.Transparent;
            this.snapDetailsView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.snapDetailsView.Appearance.RowSeparator.Options.UseBorderColor = true;
            this.snapDetailsView.Appearance.VertLine.BackColor = System.Drawing.Color.Transparent;
            this.snapDetailsView.Appearance.VertLine.BackColor2 = System.Drawing.Color.Transparent;
            this.snapDetailsView.Appearance.VertLine.BorderColor = System.Drawing.Color.Transparent;
            this.snapDetailsView.Appearance.VertLine.Options.UseBackColor = true;
            this.snapDetailsView.Appearance.VertLine.Options.UseBorderColor = true;
            this.snapDetailsView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.snapDetailsView.GridControl = this.snapDetailsGrid;
            this.snapDetailsView.Name = "snapDetailsView";
            this.snapDetailsView.OptionsBehavior.Editable = false;
            this.snapDetailsView.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.snapDetailsView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.snapDetailsView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.snapDetailsView.OptionsView.ShowColumnHeaders = false;
            this.snapDetailsView.OptionsView.ShowDetailButtons = false;
            this.snapDetailsView.OptionsView.ShowGroupPanel = false;
            this.snapDetailsView.OptionsView.ShowHorzLines = false;
            this.snapDetailsView.OptionsView.ShowIndicator = false;
            this.snapDetailsView.OptionsView.ShowVertLines = false;
            // 
            // OperationStatusPage
            // 
            this.OperationStatusPage.Controls.Add(this.operationStatusControl);
            this.OperationStatusPage.Image = ((System.Drawing.Image)(resources.GetObject("OperationStatusPage.Image")));
            this.OperationStatusPage.Name = "OperationStatusPage";
            resources.ApplyResources(this.OperationStatusPage, "OperationStatusPage");
            // 
            // operationStatusControl
            // 
            resources.ApplyResources(this.operationStatusControl, "operationStatusControl");
            this.operationStatusControl.Name = "operationStatusControl";
            this.operationStatusControl.SDOperation = null;
            this.operationStatusControl.SDOperationProgress = null;
            this.operationStatusControl.Load += new System.EventHandler(this.operationStatusControl2_Load);
            this.operationStatusControl.Enter += new System.EventHandler(this.operationStatusControl_Enter);
            this.operationStatusControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.operationStatusControl_KeyDown);
            // 
            // SnapShotHeaderLabel
            // 
            this.SnapShotHeaderLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SnapShotHeaderLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.SnapShotHeaderLabel, "SnapShotHeaderLabel");
            this.SnapShotHeaderLabel.Name = "SnapShotHeaderLabel";
            this.SnapShotHeaderLabel.StyleController = this.layoutControl1;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.splitterItem1,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(943, 819);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // splitterItem1
            // 
            resources.ApplyResources(this.splitterItem1, "splitterItem1");
            this.splitterItem1.Location = new System.Drawing.Point(0, 302);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(931, 8);
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 310);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(931, 497);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.SnapshotTabControl;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem5.Size = new System.Drawing.Size(931, 461);
            this.layoutControlItem5.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl2;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 461);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(111, 36);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem3.Size = new System.Drawing.Size(931, 36);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.SnapShotHeaderLabel;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(56, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem4.Size = new System.Drawing.Size(869, 50);
            this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // treeListColumn12
            // 
            resources.ApplyResources(this.treeListColumn12, "treeListColumn12");
            this.treeListColumn12.FieldName = "treeListColumn4";
            this.treeListColumn12.Name = "treeListColumn12";
            // 
            // treeListColumn11
            // 
            resources.ApplyResources(this.treeListColumn11, "treeListColumn11");
            this.treeListColumn11.FieldName = "Filer Name";
            this.treeListColumn11.Name = "treeListColumn11";
            // 
            // emptySpaceItem2
            // 
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem1";
            this.emptySpaceItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem2.Size = new System.Drawing.Size(998, 368);
            this.emptySpaceItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // treeListColumn7
            // 
            resources.ApplyResources(this.treeListColumn7, "treeListColumn7");
            this.treeListColumn7.FieldName = "VirtualDisk";
            this.treeListColumn7.Name = "treeListColumn7";
            // 
            // treeListColumn8
            // 
            resources.ApplyResources(this.treeListColumn8, "treeListColumn8");
            this.treeListColumn8.FieldName = "treeListColumn6";
            this.treeListColumn8.Name = "treeListColumn8";
            // 
            // treeListColumn10
            // 
            resources.ApplyResources(this.treeListColumn10, "treeListColumn10");
            this.treeListColumn10.FieldName = "Lun Path";
            this.treeListColumn10.Name = "treeListColumn10";
            // 
            // treeListColumn9
            // 
            resources.ApplyResources(this.treeListColumn9, "treeListColumn9");
            this.treeListColumn9.FieldName = "treeListColumn5";
            this.treeListColumn9.Name = "treeListColumn9";
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "Lun Path";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "treeListColumn4";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // treeListColumn6
            // 
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "treeListColumn6";
            this.treeListColumn6.Name = "treeListColumn6";
            // 
            // treeListColumn5
            // 
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "treeListColumn5";
            this.treeListColumn5.Name = "treeListColumn5";
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem1.Size = new System.Drawing.Size(998, 368);
            this.emptySpaceItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Filer Name";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "VirtualDisk";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // defaultLookAndFeel2
            // 
            this.defaultLookAndFeel2.LookAndFeel.SkinName = "iMaginary";
            this.defaultLookAndFeel2.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // SnapshotBarManager
            // 
            this.SnapshotBarManager.DockControls.Add(this.barDockControlTop);
            this.SnapshotBarManager.DockControls.Add(this.barDockControlBottom);
            this.SnapshotBarManager.DockControls.Add(this.barDockControlLeft);
            this.SnapshotBarManager.DockControls.Add(this.barDockControlRight);
            this.SnapshotBarManager.Form = this;
            this.SnapshotBarManager.Images = this.SmallImageList;
            this.SnapshotBarManager.MaxItemId = 0;
            this.SnapshotBarManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SnapshotBarManager_ItemClick);
            // 
            // SmallImageList
            // 
            this.SmallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.SmallImageList, "SmallImageList");
            this.SmallImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SnapshotPopupMenu
            // 
            this.SnapshotPopupMenu.Manager = this.SnapshotBarManager;
            this.SnapshotPopupMenu.Name = "SnapshotPopupMenu";
            this.SnapshotPopupMenu.BeforePopup += new System.EventHandler(this.SnapshotPopupMenu_BeforePopup);
            this.SnapshotPopupMenu.Popup += new System.EventHandler(this.SnapshotPopupMenu_Popup);
            // 
            // SnapShotCtrl
            // 
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SnapShotCtrl";
            resources.ApplyResources(this, "$this");
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SnapShotCtrl_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.snapListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.snapListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressBarCtrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnapshotTabControl)).EndInit();
            this.SnapshotTabControl.ResumeLayout(false);
            this.SnapDetailsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.snapDetailsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.snapDetailsView)).EndInit();
            this.OperationStatusPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnapshotBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SnapshotPopupMenu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
