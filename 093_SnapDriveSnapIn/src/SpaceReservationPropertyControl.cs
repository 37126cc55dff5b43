/*
 * Edits one server's space reservation monitor settings: the polling interval in minutes and, per
 * storage system volume, a reserve-available percent threshold, a rate-of-change byte threshold
 * and a no-space alert flag. The constructor builds a DataTable, fills it from the server's
 * current settings and binds it to the grid. Editing either numeric column marks the owning page
 * dirty. When the page applies, CanApplyChanges must run first: it validates the interval and
 * copies every grid row into the settings field, which UpdateData then sends to the server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SDManagedInterfaces;
using Microsoft.ManagementConsole;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace SnapDriveSnapIn
{
    public class SpaceReservationPropertyControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owning page, giving access to its Dirty flag and to scopeNode.server for the service
        /// calls.
        /// </summary>
        private SpaceReservationPropertyPage spaceReservationPropertyPage = null;
        /// <summary>
        /// Filled only by CanApplyChanges and sent by UpdateData, so its entries reflect the grid
        /// as of the last successful validation.
        /// </summary>
        private SpaceReservationSettings settings = new SpaceReservationSettings();
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editRateOfChange = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editReserverAvailableThreshold = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        private System.ComponentModel.IContainer components;
        private LayoutControlItem layoutControlItem1;
        private PanelControl panelControl3;
        private Label label1;
        private DevExpress.XtraEditors.TextEdit MonitoringtextBox;
        private Label MonitoringTimeLabel;
        private DevExpress.XtraGrid.GridControl SpaceReservationGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView SpaceReservationGridView;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        public SpaceReservationPropertyControl(SpaceReservationPropertyPage parentPropertyPage)
        {
            InitializeComponent();

            // Created here because CanApplyChanges calls Clear on this list before adding rows.
            settings.pEntries = new List<SpaceReservationSettingsEntry>();

            spaceReservationPropertyPage = parentPropertyPage;

            SpaceReservationGridView.OptionsView.EnableAppearanceEvenRow = true;
            SpaceReservationGridView.OptionsView.EnableAppearanceOddRow = true;
            SpaceReservationGridView.OptionsSelection.EnableAppearanceFocusedCell = false;

            // The handlers below are bound to these instances, and InitializeSpaceReservation
            // later assigns the same instances as column editors, so both must exist before it
            // runs.
            editRateOfChange = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            editReserverAvailableThreshold = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();

            editReserverAvailableThreshold.EditValueChanged += new EventHandler(editReserverAvailableThreshold_EditValueChanged);
            editReserverAvailableThreshold.Validating += new CancelEventHandler(editReserverAvailableThreshold_Validating);
            editRateOfChange.Validating += new CancelEventHandler(editRateOfChange_Validating);
            editRateOfChange.EditValueChanged += new EventHandler(editRateOfChange_EditValueChanged);

            // Must follow the assignment of spaceReservationPropertyPage, since loading reads its
            // scopeNode.server.
            InitializeSpaceReservation();
        }

        private void editRateOfChange_Validating(object sender, CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit textEdit = sender as DevExpress.XtraEditors.TextEdit;
            Int64 rateOfChange = 0;

            // Text that Convert cannot parse cancels validation without a message, keeping focus
            // in the cell, while a null value converts to 0 and passes. Example: "-5" parses, then
            // fails the sign check below and shows a message.
            try
            {
                rateOfChange = Convert.ToInt64(textEdit.EditValue);
            }
            catch (Exception)
            {
                e.Cancel = true;
                return;
            }

            if (rateOfChange < 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(SDManagedResources.ResourceString.GetString(SDManagedResources.MessageConstants.IDS_INCORRECT_RATE_OF_CHANGE));
                e.Cancel = true;
            }
        }

        private void editReserverAvailableThreshold_Validating(object sender, CancelEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit textEdit = sender as DevExpress.XtraEditors.TextEdit;
            Int32 reserveAvailableThreshold = 0;

            try
            {
                reserveAvailableThreshold = Convert.ToInt32(textEdit.EditValue);
            }
            catch (Exception)
            {
                e.Cancel = true;
                return;
            }

            // Accepts 0 through 100 inclusive. A value of 101 or -1 shows the message and cancels.
            if (reserveAvailableThreshold > 100 || reserveAvailableThreshold < 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(SDManagedResources.ResourceString.GetString(SDManagedResources.MessageConstants.IDS_INCORRECT_RESERVE_AVAIL_PERCENT));
                e.Cancel = true;
            }
        }
        
        private void editRateOfChange_EditValueChanged(object sender, EventArgs e)
        {
            // Marks the page dirty on each value change so OnApply will validate and save. Without
            // it, Apply would skip the grid edits.
            this.spaceReservationPropertyPage.Dirty = true;
        }

        private void editReserverAvailableThreshold_EditValueChanged(object sender, EventArgs e)
        {
            this.spaceReservationPropertyPage.Dirty = true;
        }

        /// <summary>
        /// Builds the grid schema and loads the server's settings. The DataColumn names are the
        /// keys CanApplyChanges reads rows by, so a rename must be made in both places.
        /// </summary>
        private void InitializeSpaceReservation()
        {
            DataTable dt = new DataTable("Details");

            DataColumn dc = new DataColumn("Storage System");
            dc.Caption = "Storage System"; 
            dc.ReadOnly = true;
            dt.Columns.Add(dc);

            dc = new DataColumn("Volume");
            dc.Caption = "Volume"; 
            dc.ReadOnly = true;
            dt.Columns.Add(dc);

            // Columns without a DataType hold strings, so these numbers are stored as text and
            // converted back in CanApplyChanges.
            dc = new DataColumn("ReserveAvailable Threshold");
            dc.Caption = "ReserveAvailable Threshold";
            dc.ReadOnly = false;
            dt.Columns.Add(dc);

            dc = new DataColumn("Rate of Change in Bytes");
            dc.Caption = "Rate of Change in Bytes";
            dc.ReadOnly = false;
            dt.Columns.Add(dc);

            bool alertValue = false;
            dc = new DataColumn("Alert when there is no space to create snapshot");
            dc.Caption = "alert";
            dc.ReadOnly = false;
            // Boolean type so the cells hold bool values, which CanApplyChanges reads back with a
            // (bool) cast.
            dc.DataType = alertValue.GetType();
            dt.Columns.Add(dc);

            // PopulateColumns creates one grid column per table column, named after it, which the
            // lookups below rely on.
            SpaceReservationGridView.PopulateColumns(dt);

            GridColumn column = SpaceReservationGridView.Columns["Storage System"];
            column.OptionsColumn.AllowEdit = false;

            column = SpaceReservationGridView.Columns["Volume"];
            column.OptionsColumn.AllowEdit = false;

            column = SpaceReservationGridView.Columns["ReserveAvailable Threshold"];
            column.ColumnEdit = editReserverAvailableThreshold;

            column = SpaceReservationGridView.Columns["Rate of Change in Bytes"];
            column.ColumnEdit = editRateOfChange;

            column = SpaceReservationGridView.Columns["Alert"];

            SpaceReservationSettings setting = null;
            // Asks the server of the page's scope node for its current settings. An exception from
            // this call escapes the constructor.
            ISpaceReservationsMonitorService sirt = SnapShotClientFactory.CreateInstance(spaceReservationPropertyPage.scopeNode.server).channelspaceReservation;
            sirt.GetSpaceReservationMonitorSettings(out setting);

            // When no settings are returned, the interval box stays empty and the grid has no
            // rows.
            if (setting != null)
            {
                MonitoringtextBox.Text = setting.polling_period_in_minutes.ToString();

                foreach (SpaceReservationSettingsEntry entry in setting.pEntries)
                {
                    // Numeric values go in as strings to match the untyped columns.
                    dt.Rows.Add(
                        new object[]
                        {
                            entry.filerName,
                            entry.volumeName,
                            entry.threshold_for_reserve_available_percent.ToString(),
                            entry.threshold_for_rateofchange_active_vs_recentsnapshot_bytes.ToString(),
                            entry.trigger_if_no_space_for_snapshot
                        });
                }
            }
            SpaceReservationGrid.DataSource = dt;
        }

        /// <summary>
        /// Only clears Dirty and does not reread the settings, so grid edits made before a cancel
        /// remain in the control.
        /// </summary>
        public void RefreshData(SnapDriveDiskRootNode scopeNode)
        {
            spaceReservationPropertyPage.Dirty = false;
        }

        public void UpdateData(SnapDriveDiskRootNode scopeNode)
        {
            SDResult result = null;
            try
            {
                // Sends the settings field as last built by CanApplyChanges, so OnApply must call
                // that first. Any exception from the call or from CheckSDResult is shown in a
                // message box.
                ISpaceReservationsMonitorService spaceReservationService = SnapShotClientFactory.CreateInstance(spaceReservationPropertyPage.scopeNode.server).channelspaceReservation;
                result = spaceReservationService.SetSpaceReservationMonitorSettings(settings);
                SDResult.CheckSDResult(result);
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }

            // Dirty is cleared even when saving failed.
            spaceReservationPropertyPage.Dirty = false;
        }

        /// <summary>
        /// Validates the interval, then rebuilds settings.pEntries from every grid row, showing a
        /// message and returning false on the first failure. A non-numeric interval makes
        /// Convert.ToInt32 throw FormatException, which the catch below handles.
        /// </summary>
        public bool CanApplyChanges()
        {
            bool flag = true;

            try
            {
                if (MonitoringtextBox.Text.Length == 0)
                {
                    XtraMessageBox.Show(SDManagedResources.ResourceString.GetString(SDManagedResources.MessageConstants.IDS_DLG_ERR_DSKMON_INTERVAL_NOENTRY));
                    MonitoringtextBox.Focus();

                    return false;
                }

                int monitoringInterval = 0;
                monitoringInterval = Convert.ToInt32(MonitoringtextBox.Text);

                // 10080 minutes is 7 days (7 × 24 × 60), the upper bound shown in the label.
                // MonitoringtextBox_Validating uses the same bounds.
                if (monitoringInterval < 0 || monitoringInterval > 10080)
                {
                    XtraMessageBox.Show(SDManagedResources.ResourceString.GetString(SDManagedResources.MessageConstants.IDS_DLG_ERR_DSKMON_INTERVAL_INVALID));
                    MonitoringtextBox.Focus();

                    return false;
                }

                // Cleared first so repeated applies do not pile up duplicate entries.
                settings.pEntries.Clear();
                String storageSystemName;
                String volume;
                String low;
                String rateOfChange;
                bool alert;
                SpaceReservationSettingsEntry entry;

                SpaceReservationGrid.RefreshDataSource();
                DataTable table = (DataTable)SpaceReservationGrid.DataSource;

                // Any conversion failure ends the whole apply. For example, a threshold of "-1"
                // makes Convert.ToUInt32 throw OverflowException, and a cell holding DBNull fails
                // the string cast.
                foreach (DataRow row in table.Rows)
                {
                    storageSystemName = (String)row["Storage System"];
                    volume = (String)row["Volume"];
                    low = (String)row["ReserveAvailable Threshold"];
                    rateOfChange = (String)row["Rate of Change in Bytes"];
                    alert = (bool)row["Alert when there is no space to create snapshot"];

                    entry = new SpaceReservationSettingsEntry();
                    entry.filerName = storageSystemName;
                    entry.volumeName = volume;
                    entry.threshold_for_reserve_available_percent = Convert.ToUInt32(low);
                    entry.threshold_for_rateofchange_active_vs_recentsnapshot_bytes = Convert.ToUInt64(rateOfChange);
                    entry.trigger_if_no_space_for_snapshot = alert;
                    settings.pEntries.Add(entry);                                      
                }

            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
                return false;
            }

            return flag;
        }

        private void MonitoringtextBox_Validating(object sender, CancelEventArgs e)
        {
            int monitoringInterval = 0;
            try
            {
                monitoringInterval = Convert.ToInt32(MonitoringtextBox.Text);
            }
            catch (Exception)
            {
                // Empty or non-numeric text is reported by CanApplyChanges.
                return;
            }

            // Uses the same bounds as CanApplyChanges. Cancelling keeps focus in the box until the
            // value is in range.
            if (monitoringInterval < 0 || monitoringInterval > 10080)
            {
                XtraMessageBox.Show(SDManagedResources.ResourceString.GetString(SDManagedResources.MessageConstants.IDS_DLG_ERR_DSKMON_INTERVAL_INVALID));
                MonitoringtextBox.Focus();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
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
        /// Lays out one panel holding the description label, the interval box and the grid inside a
        /// docked layout control, and wires the interval box's Validating handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpaceReservationPropertyControl));
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.MonitoringtextBox = new DevExpress.XtraEditors.TextEdit();
            this.MonitoringTimeLabel = new System.Windows.Forms.Label();
            this.SpaceReservationGrid = new DevExpress.XtraGrid.GridControl();
            this.SpaceReservationGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MonitoringtextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpaceReservationGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpaceReservationGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl3;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem1.Size = new System.Drawing.Size(587, 292);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.label1);
            this.panelControl3.Controls.Add(this.MonitoringtextBox);
            this.panelControl3.Controls.Add(this.MonitoringTimeLabel);
            this.panelControl3.Controls.Add(this.SpaceReservationGrid);
            this.panelControl3.Location = new System.Drawing.Point(7, 7);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(576, 281);
            this.panelControl3.TabIndex = 4;
            this.panelControl3.Text = "panelControl3";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(551, 33);
            this.label1.TabIndex = 14;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // MonitoringtextBox
            // 
            this.MonitoringtextBox.Location = new System.Drawing.Point(302, 38);
            this.MonitoringtextBox.Name = "MonitoringtextBox";
            this.MonitoringtextBox.Size = new System.Drawing.Size(114, 20);
            this.MonitoringtextBox.TabIndex = 13;
            this.MonitoringtextBox.Validating += new System.ComponentModel.CancelEventHandler(this.MonitoringtextBox_Validating);
            // 
            // MonitoringTimeLabel
            // 
            this.MonitoringTimeLabel.Location = new System.Drawing.Point(21, 38);
            this.MonitoringTimeLabel.Name = "MonitoringTimeLabel";
            this.MonitoringTimeLabel.Size = new System.Drawing.Size(275, 20);
            this.MonitoringTimeLabel.TabIndex = 12;
            this.MonitoringTimeLabel.Text = "Monitor Time Interval in minutes ( 0 to 10080 (7 days)):";
            // 
            // SpaceReservationGrid
            // 
            // 
            // SpaceReservationGrid.EmbeddedNavigator
            // 
            this.SpaceReservationGrid.EmbeddedNavigator.Name = "";
            this.SpaceReservationGrid.Location = new System.Drawing.Point(0, 62);
            this.SpaceReservationGrid.MainView = this.SpaceReservationGridView;
            this.SpaceReservationGrid.Name = "SpaceReservationGrid";
            this.SpaceReservationGrid.Size = new System.Drawing.Size(576, 213);
            this.SpaceReservationGrid.TabIndex = 10;
            this.SpaceReservationGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SpaceReservationGridView});
            // 
            // SpaceReservationGridView
            // 
            this.SpaceReservationGridView.GridControl = this.SpaceReservationGrid;
            this.SpaceReservationGridView.Name = "SpaceReservationGridView";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl3);
            this.layoutControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(589, 294);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(589, 294);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // SpaceReservationPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.layoutControl1);
            this.Name = "SpaceReservationPropertyControl";
            this.Size = new System.Drawing.Size(589, 294);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MonitoringtextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpaceReservationGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpaceReservationGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
