/*
 * Shows a dialog with two editable grids backed by DataTables: one holds space reservation monitor
 * settings for each storage system volume, the other holds preferred IP addresses for storage
 * systems. Both are loaded from the server in the constructor. Grid editor events check each edit.
 * A space reservation cell change updates the matching entry in spaceReservationBuffer at once,
 * while preferred IP rows are read back from the grid only at save time. Two modified flags enable
 * Apply and decide which of the two sets SaveData sends. OK and Apply both call SaveData, and OK
 * closes the dialog only when the save did not fail.
 */
namespace SnapDriveSnapIn
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Security.Principal;


    using SDResourceAccessor = SDManagedResources.SDResourceAccessor;
    using MessageConstants = SDManagedResources.MessageConstants;


    using SDManagedInterfaces;
    
    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraEditors.DXErrorProvider;
    
    
    
    /// <summary>
    /// Dialog for the space reservation monitor settings and the preferred storage system IP addresses.
    /// </summary>
    public class DiskPropertiesForm : XtraForm
    {
        /// <summary>
        /// Passed to the client factories for every server call, and its Lunlist supplies the LUNs
        /// that may add new space reservation entries.
        /// </summary>
        private SnapDriveServer server;
        /// <summary>
        /// Settings object returned by the server. The grid handlers change its entries in place
        /// and SaveData sends the whole object back, so its entries must stay in step with the grid
        /// rows.
        /// </summary>
        private SpaceReservationSettings spaceReservationBuffer;
        /// <summary>
        /// Set by any real change to the space reservation grid, the check box or the polling
        /// period; cleared only by a SaveData call that did not fail.
        /// </summary>
        private bool bSpaceReservationModified;
        /// <summary>
        /// Set by preferred IP edits and deletions; cleared only by a SaveData call that did not
        /// fail.
        /// </summary>
        private bool bPreferredIPModified;
        /// <summary>
        /// Each of these strings is used as a DataColumn name, its caption and the grid field name
        /// that handlers compare FocusedColumn.FieldName against. FindChangedSpaceReservationEntry
        /// also spells out the storage system and volume names as literals, so a rename must change
        /// both places.
        /// </summary>
        private static String RateOfChange = "Rate of change";
        private static String Unit = "Unit";
        private static String ReserveAvailableThreshold = "Reserve available";
        private static String Alert = "Alert";
        private static String PreferredIPAddress = "Preferred IP Address";
        private static String StorageSystemName = "Storage System Name";
        private static String Volume = "Volume";
        /// <summary>
        /// Mirrors the disable check box. MonitorSpaceReservationCheckBox_CheckedChanged flips this
        /// flag instead of reading Checked, so the two agree only because the constructor sets
        /// Checked from the flag before bInitialized turns true.
        /// </summary>
        private bool              bDisableMonitorSpaceReservation;
        /// <summary>
        /// Stays false until the end of the constructor, so the Checked assignment made during
        /// setup is not taken as a user change.
        /// </summary>
        private bool bInitialized;
        /// <summary>
        /// Written by SaveData and read by GoButton_Click and by SaveData's finally block to decide
        /// whether to close the dialog and clear the flags.
        /// </summary>
        private bool bSaveFailed;

        /// <summary>
        /// Table behind the preferred IP grid. InitializeSpaceReservation builds a local table of
        /// the same name for the other grid, so this field only holds the IP rows.
        /// </summary>
        private System.Data.DataTable data;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.TextEdit MonitoringtextBox;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelSpaceReservation;
        private DevExpress.XtraGrid.GridControl SpaceReservationGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView SpaceReservationGridView;
        private DevExpress.XtraGrid.GridControl preferredIPAddressesGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView preferredIPAddressesView;
        private DevExpress.XtraEditors.LabelControl LabelMonitorTimeInterval;
        private DevExpress.XtraEditors.CheckEdit DisableMonitorSpaceReservationCheckBox;
        private DevExpress.XtraEditors.SimpleButton ApplyBtn;
        private DevExpress.XtraEditors.SimpleButton GoButton;
        private DevExpress.XtraEditors.SimpleButton CancelBtn;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider ErrorProvider;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;

        public DiskPropertiesForm(SnapDriveServer svr)
        {
            server = svr;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            DialogResult = DialogResult.OK;


            // The tab control gets its own skin here in place of the default look and feel.
            xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            xtraTabControl1.LookAndFeel.SkinName = "Liquid Sky";


            // Uses the even and odd row appearances set in InitializeComponent for alternating
            // shading; the focused cell is not highlighted separately.
            preferredIPAddressesView.OptionsView.EnableAppearanceEvenRow = true;
            preferredIPAddressesView.OptionsView.EnableAppearanceOddRow = true;
            preferredIPAddressesView.OptionsSelection.EnableAppearanceFocusedCell = false;
            // Loads the preferred IP rows from the server before any of the IP grid's edit
            // handlers below are attached.
            InitializePreferredIPPropertyControl();


  

            SpaceReservationGridView.OptionsView.EnableAppearanceEvenRow = true;
            SpaceReservationGridView.OptionsView.EnableAppearanceOddRow = true;
            SpaceReservationGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.SpaceReservationGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.SpaceReservationGridView_ValidateRow);
            this.SpaceReservationGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.SpaceReservationGridView_ValidatingEditor);
            this.SpaceReservationGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SpaceReservationGridView_CellValueChanged);
            this.SpaceReservationGridView.KeyDown += new KeyEventHandler(SpaceReservationGridView_KeyDown);


           

            this.preferredIPAddressesView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.preferredIPAddressesView_ValidatingEditor);
            this.preferredIPAddressesView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.preferredIPAddressesView_ValidateRow);
            this.preferredIPAddressesView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.preferredIPAddressesView_CellValueChanged);
            this.preferredIPAddressesView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.preferredIPAddressesView_CellValueChanging);
            this.preferredIPAddressesView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.preferredIPAddressesView_FocusedColumnChanged);
            this.preferredIPAddressesView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.preferredIPAddressesView_KeyDown);
            this.preferredIPAddressesView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.preferredIPAddressesView_InvalidRowException);
           


            // Fills the space reservation grid and writes the server's polling period into
            // MonitoringtextBox, which the next lines read back.
            InitializeSpaceReservation();



            int pollingPeriod = Convert.ToInt32(MonitoringtextBox.Text);

            // A stored period of 0 means monitoring is off, so the dialog opens with the check box
            // ticked and the monitoring controls disabled.
            if (pollingPeriod <= 0)
            {
                bDisableMonitorSpaceReservation = true;
            }

            // Setting Checked can raise CheckedChanged. bInitialized is still false here, so that
            // handler returns without flipping the flag or marking the settings modified.
            DisableMonitorSpaceReservationCheckBox.Checked = bDisableMonitorSpaceReservation;
            UpdateMonitorStatus();
            // Disabling Apply last makes the dialog open with nothing waiting to be saved.
            ApplyBtn.Enabled = false;
            bInitialized = true;
           
        }
        /// <summary>
        /// Delete removes the focused row together with its entry in spaceReservationBuffer,
        /// matched on storage system and volume name, so SaveData no longer sends that entry. Rows
        /// whose name or volume is null or empty, and rows with no matching entry, are left alone.
        /// </summary>
        void SpaceReservationGridView_KeyDown(object sender, KeyEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.KeyCode == Keys.Delete)
            {
                String sFilerName  = (String)(SpaceReservationGridView.GetRowCellValue(view.FocusedRowHandle, StorageSystemName));
                String sVolumeName = (String)(SpaceReservationGridView.GetRowCellValue(view.FocusedRowHandle,Volume));
                if ((sFilerName == null) || (sVolumeName == null))
                    return;
                if ((sFilerName.Length == 0) || (sVolumeName.Length == 0))
                    return;

                //remove the entry of SpaceReservationSettingsEntry
                SpaceReservationSettingsEntry entry = null;
                int nCount  = 0;
                foreach (SpaceReservationSettingsEntry value in spaceReservationBuffer.pEntries)
                {
                    if ( (value.filerName == sFilerName) && (value.volumeName == sVolumeName))
                    {
                        entry = value;
                        break;
                    }

                    nCount ++;
                }
                if (entry == null)
                    return;
                // The buffer entry is removed before the grid row, so a missing entry stops the
                // deletion before the grid and the buffer can drift apart.
                spaceReservationBuffer.pEntries.Remove(entry);

                view.DeleteRow(view.FocusedRowHandle);
                bSpaceReservationModified = true;
                ApplyBtn.Enabled = true;
            }
        }
        /// <summary>
        /// NoAction stops the grid from showing its own message for a row that failed ValidateRow,
        /// so the only sign of the problem is the column error set there.
        /// </summary>
        private void preferredIPAddressesView_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }
        
        /// <summary>
        /// Row-level check that runs when an edited row is about to be committed. The storage
        /// system name is checked only when its cell is non-null, the IP is always checked, and
        /// both helpers read the partner cell from the focused row.
        /// </summary>
        private void preferredIPAddressesView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            GridColumn NameColumn = preferredIPAddressesView.Columns[StorageSystemName];
            GridColumn PrferredIPColumn = preferredIPAddressesView.Columns[PreferredIPAddress];
            String sStorageSysName = "";
            String sPreferedIP = "";

            try
            {
                sStorageSysName = (String)(preferredIPAddressesView.GetRowCellValue(e.RowHandle, NameColumn));
                sPreferedIP = (String)(preferredIPAddressesView.GetRowCellValue(e.RowHandle, PrferredIPColumn));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            if (sStorageSysName != null)
            {
                if (!ValidateStorageSystemName(sStorageSysName))
                {
                    e.Valid = false;
                    preferredIPAddressesView.SetColumnError(NameColumn, SDResourceAccessor.GetString(MessageConstants.IDS_FILER_NAME_INCORRECT));
                }
            }
           
            if (!ValidatePreferredIPName(sPreferedIP))
            {
                e.Valid = false;
                preferredIPAddressesView.SetColumnError(PrferredIPColumn, SDResourceAccessor.GetString(MessageConstants.IDS_IP_ADDRESS_INCORRECT));
            }
        }

        private void preferredIPAddressesView_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
        }

        /// <summary>
        /// Marks the preferred IP data modified when an edit really changes a cell: the new text
        /// must differ from the editor's old value and pass the column check. When there is no old
        /// value, as in a blank row being filled, any change counts. This method never clears the
        /// flag, so editing a cell back to its first text leaves Apply enabled.
        /// </summary>
        private void FindChangedPreferredIPEntry(DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == StorageSystemName)
            {
                // Convert.ToString turns a null cell value into an empty string, so the
                // comparisons below never see null.
                String szCurrentData = Convert.ToString(e.Value);
                String szOldData = "";
                if (preferredIPAddressesView.ActiveEditor.OldEditValue != null)
                {
                    szOldData = (preferredIPAddressesView.ActiveEditor.OldEditValue).ToString();
                    if ((IsStorageSystemValid(szCurrentData) == true) && (szCurrentData != szOldData))
                        bPreferredIPModified = true;
                }
                else
                {
                    bPreferredIPModified = true;
                }
            }

            if (e.Column.FieldName == PreferredIPAddress)
            {
                String szCurrentData = Convert.ToString(e.Value);
                String szOldData = "";
                if (preferredIPAddressesView.ActiveEditor.OldEditValue != null)
                {
                    szOldData = (preferredIPAddressesView.ActiveEditor.OldEditValue).ToString();
                    if ((IsPreferredIPValid(szCurrentData) == true) && (szCurrentData != szOldData))
                        bPreferredIPModified = true;
                }
                else
                {
                    bPreferredIPModified = true;
                }
            }

            if (bPreferredIPModified == true)
            {
                ApplyBtn.Enabled = true;
            }
        }




        private void preferredIPAddressesView_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

        }
        private void preferredIPAddressesView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            FindChangedPreferredIPEntry(e);
        }
        /// <summary>
        /// Checks every row at save time. On the first bad row it focuses that row and throws with
        /// a resource message, which SaveData's catch then shows. Rows with a null cell or with
        /// both cells empty are skipped as unused. For example, a row with a name but an empty IP
        /// throws the IP message, and a row with an IP but no name throws the storage system
        /// message.
        /// </summary>
        private void ValidateAllData()
        {
            for (int index = 0; index < preferredIPAddressesView.RowCount; index++)
            {
                String sStorageSysName = "";
                String sPreferedIP = "";
                try
                {
                    sStorageSysName = (String)(preferredIPAddressesView.GetRowCellValue(index, StorageSystemName));
                    sPreferedIP = (String)(preferredIPAddressesView.GetRowCellValue(index, PreferredIPAddress));
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                // Both cells must be non-null for the row to be checked; a null cell here means
                // the row is treated as unused.
                if (sStorageSysName == null || sPreferedIP == null)
                    continue;
                if (sStorageSysName.Length == 0 && sPreferedIP.Length == 0)
                    continue;
                // The IP is checked before the name, so a row that is bad in both reports the IP
                // message.
                if ((sPreferedIP.Length == 0) || (IsPreferredIPValid(sPreferedIP) == false))
                {
                    GridColumn NameColumn = preferredIPAddressesView.Columns[StorageSystemName];
                    preferredIPAddressesView.FocusedRowHandle = index;
                    preferredIPAddressesView.FocusedColumn = NameColumn;
                    preferredIPAddressesView.SelectCell(index, NameColumn);
                    throw new Exception(SDResourceAccessor.GetString(MessageConstants.IDS_IP_ADDRESS_INCORRECT));
                }
                if ((sStorageSysName.Length == 0) || (IsStorageSystemValid(sStorageSysName) == false))
                {
                    GridColumn NameColumn = preferredIPAddressesView.Columns[PreferredIPAddress];
                    preferredIPAddressesView.FocusedRowHandle = index;
                    preferredIPAddressesView.FocusedColumn = NameColumn;
                    preferredIPAddressesView.SelectCell(index, NameColumn);
                    throw new Exception(SDResourceAccessor.GetString(MessageConstants.IDS_FILER_NAME_INCORRECT));
                }
            }
        }

        private bool ValidateStorageSystemName(String sValue)
        {
            bool isValid = true;
            String sStorageSystemName = sValue;
            String sPreferredIP = "";
            // A null IP cell is treated as an empty IP.
            Object value = preferredIPAddressesView.GetRowCellValue(preferredIPAddressesView.FocusedRowHandle, PreferredIPAddress);
            if (value != null)
            {
                sPreferredIP = value.ToString();
            }
            if ((sStorageSystemName == null) || (sPreferredIP == null))
                return false;
            if (sStorageSystemName.Length == 0 && sPreferredIP.Length == 0)
                return isValid;
            if ((sStorageSystemName.Length == 0) || (IsStorageSystemValid(sStorageSystemName) == false))
                isValid = false;

            return isValid;
        }

        /// <summary>
        /// Same rule as ValidateStorageSystemName with the columns swapped: an empty pair passes;
        /// otherwise the IP must be non-empty and pass IsPreferredIPValid, with the name read from
        /// the focused row.
        /// </summary>
        private bool ValidatePreferredIPName(String sValue)
        {
            bool isValid = true;
            String sPreferredIP = sValue;
            String sStorageSystemName = "";
            Object value = preferredIPAddressesView.GetRowCellValue(preferredIPAddressesView.FocusedRowHandle, StorageSystemName);
            if (value != null)
            {
                sStorageSystemName = value.ToString();
            }
            if (sStorageSystemName == null || sPreferredIP == null)
                return false;
            if (sStorageSystemName.Length == 0 && sPreferredIP.Length == 0)
                return isValid;
            if ((sPreferredIP.Length == 0) || (IsPreferredIPValid(sPreferredIP) == false))
                isValid = false;

            return isValid;
        }
        /// <summary>
        /// Reports whether the trimmed value already appears, also trimmed, in the same column of
        /// another row. Empty cells never match, and row RowNo is skipped so a cell is not flagged
        /// against its own stored value. For example, typing " filer1 " in row 4 is a duplicate
        /// when row 2 holds "filer1", and an empty value is never a duplicate.
        /// </summary>
        private bool IsDuplicate(String newValue,String columnname,int RowNo)
        {
            bool duplicate = false;
            newValue = newValue.Trim();
            for (int i = 0; i < preferredIPAddressesView.RowCount; i++)
            {
                Object value = preferredIPAddressesView.GetRowCellValue(i, columnname);
                if (value != null)
                {
                    if (RowNo == i)//avoids checking uniqueness of the same value when grivatives lost its focus
                        continue;
                    String sValue = value.ToString();
                    sValue = sValue.Trim();
                    if ((sValue.Length != 0) && (newValue == sValue))
                    {
                        duplicate = true;
                        break;
                    }
                }

            }
            return duplicate;
        }

        /// <summary>
        /// A name is valid when it has at least one character and contains none of / \ * : ? " &lt;
        /// &gt; |, the characters Windows does not allow in file names. For example, "filer:1"
        /// fails and "filer1" passes. Once a bad character is found the result stays false for the
        /// rest of the loop.
        /// </summary>
        private bool IsStorageSystemValid(String storageSystemName)
        {
            bool isValid = true;
            isValid = ((storageSystemName.Length > 0) == true);
            for (int i = 0; i < storageSystemName.Length; i++)
            {
                if (storageSystemName[i] == '/' ||
                    storageSystemName[i] == '\\' ||
                    storageSystemName[i] == '*' ||
                    storageSystemName[i] == ':' ||
                    storageSystemName[i] == '?' ||
                    storageSystemName[i] == '"' ||
                    storageSystemName[i] == '<' ||
                    storageSystemName[i] == '>' ||
                    storageSystemName[i] == '|')
                {
                    isValid = false;
                }
            }
            return isValid;
        }

        private bool IsPreferredIPValid(String preferredIP)
        {
            bool isValid = true;

            return isValid;
        }
        /// <summary>
        /// Editor-level check that runs before a typed value is committed. The column-specific rule
        /// runs first, then the duplicate check for whichever column has focus; when both fail, the
        /// duplicate message replaces the first one. A null value skips every check.
        /// </summary>
        private void preferredIPAddressesView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (preferredIPAddressesView.FocusedColumn.FieldName == StorageSystemName)
            {
                if (e.Value != null)
                {
                    if (!ValidateStorageSystemName(e.Value.ToString()))
                    {
                        e.Valid = false;
                        e.ErrorText = SDResourceAccessor.GetString(MessageConstants.IDS_FILER_NAME_INCORRECT);
                    }
                }
            }
            if (e.Value != null && preferredIPAddressesView.FocusedColumn.FieldName == PreferredIPAddress)
            {
                if (!ValidatePreferredIPName(e.Value.ToString()))
                {
                    e.Valid = false;
                    e.ErrorText = SDResourceAccessor.GetString(MessageConstants.IDS_IP_ADDRESS_INCORRECT);
                }
            }
            if (e.Value != null)
            {
                // The duplicate check skips the focused row itself, so re-entering a cell's
                // current value is not flagged.
                bool bDuplicate = IsDuplicate(e.Value.ToString(), preferredIPAddressesView.FocusedColumn.FieldName, preferredIPAddressesView.FocusedRowHandle);
                if (bDuplicate == true)
                {
                    e.Valid = false;
                    e.ErrorText = SDResourceAccessor.GetString(MessageConstants.IDS_INCORRECT_DATA_PREFERRED_IP);
                }
            }
        }

        /// <summary>
        /// Copies one edited space reservation cell into the matching buffer entry, found by the
        /// storage system and volume of the focused row. Numbers are parsed and rate values
        /// converted to bytes using the row's unit; empty or unparsable text is logged and ignored.
        /// The modified flag is set only when the stored value actually changes.
        /// </summary>
        private void FindChangedSpaceReservationEntry(DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            SpaceReservationSettingsEntry FoundEntry = null;
            // No settings were loaded, so there is no entry to update.
            if (spaceReservationBuffer == null)
                return;

            String sFilerName = (String)(SpaceReservationGridView.GetRowCellValue(SpaceReservationGridView.FocusedRowHandle, "Storage System Name"));
            String sVolume = (String)(SpaceReservationGridView.GetRowCellValue(SpaceReservationGridView.FocusedRowHandle, "Volume"));
            // nCount ends as the list index of the found entry and is used for the write-back at
            // the end.
            int nCount = 0;
            foreach (SpaceReservationSettingsEntry value in spaceReservationBuffer.pEntries)
            {
                if ( (value.filerName == sFilerName) && (value.volumeName == sVolume))
                {
                    FoundEntry = value;
                    break;
                }
                nCount ++;
            }
            // A focused row with no buffer entry is ignored.
            if (FoundEntry == null)
                return;

            // Reserve percentage: SpaceReservationGridView_ValidatingEditor has already limited it
            // to 0 through 100, and it is stored without conversion.
            if (SpaceReservationGridView.FocusedColumn.FieldName == ReserveAvailableThreshold)
            {
                uint thresholdValue=0;
                try
                {
                    String sReservevalue = Convert.ToString(e.Value);
                    LogUtility.WriteLog("Percentage value = " + sReservevalue);
                    if ((sReservevalue == null) ||(sReservevalue.Length == 0))
                        return;
                    thresholdValue = Convert.ToUInt32(sReservevalue);
                }
                catch (Exception ex)
                {
                    LogUtility.WriteLog("Percentage value conversion thrown an excepion = " + ex.Message);
                    return;
                }
                if (FoundEntry.threshold_for_reserve_available_percent != thresholdValue)
                {
                    bSpaceReservationModified = true;
                    FoundEntry.threshold_for_reserve_available_percent = thresholdValue;
                }
            }
            else if (SpaceReservationGridView.FocusedColumn.FieldName == RateOfChange)
            {
                // Rate edited: the typed number is in the row's current unit, so 5 with unit GB is
                // stored as 5 × 1024³ = 5368709120 bytes.
                UInt64 intValue = 0;
                try
                {
                    String szRateOfChange = Convert.ToString(e.Value);
                    LogUtility.WriteLog("szRateOfChange value = " + szRateOfChange);
                    if ((szRateOfChange == null) || (szRateOfChange.Length == 0))
                        return;
                    intValue = Convert.ToUInt64(szRateOfChange);
                }
                catch (Exception ex)
                {
                    LogUtility.WriteLog("RateOfChange value conversion thrown an excepion = " + ex.Message);
                    return;
                }
                // Each loaded row gets its unit text from IntToString, so this cell holds MB, GB
                // or TB.
                String szUnit = ((SpaceReservationGridView.GetRowCellValue(SpaceReservationGridView.FocusedRowHandle, Unit)).ToString());
                intValue = ConvertRateofChange(intValue,szUnit);
                if (FoundEntry.threshold_for_rateofchange_active_vs_recentsnapshot_bytes != intValue)
                {
                    bSpaceReservationModified = true;
                    FoundEntry.threshold_for_rateofchange_active_vs_recentsnapshot_bytes = intValue;
                }
            }
            else if (SpaceReservationGridView.FocusedColumn.FieldName == Unit)
            {
                String szRateOfChange = Convert.ToString(SpaceReservationGridView.GetRowCellValue(SpaceReservationGridView.FocusedRowHandle, RateOfChange));
                if ((szRateOfChange == null) || (szRateOfChange.Length == 0))
                    return;
                UInt64 intRateValue = 0;
                try
                {
                    intRateValue = Convert.ToUInt64(szRateOfChange);
                }
                catch (Exception ex)
                {
                    LogUtility.WriteLog("RateOfChange value conversion thrown an excepion = " + ex.Message);
                    return;
                }
                String szUnit = Convert.ToString(e.Value);
                intRateValue = ConvertRateofChange(intRateValue,szUnit);
                if (FoundEntry.threshold_for_rateofchange_active_vs_recentsnapshot_bytes != intRateValue)
                {
                    bSpaceReservationModified = true;
                    FoundEntry.threshold_for_rateofchange_active_vs_recentsnapshot_bytes = intRateValue;
                }
            }
            else if (SpaceReservationGridView.FocusedColumn.FieldName == Alert)
            {
             
                String sBoolean = Convert.ToString(e.Value);
                bool bValue = Convert.ToBoolean(sBoolean);
                if (FoundEntry.trigger_if_no_space_for_snapshot != bValue)
                {
                    bSpaceReservationModified = true;
                    FoundEntry.trigger_if_no_space_for_snapshot = bValue;
                }
            }

            // The flag can be left over from earlier edits, so this block also runs when this edit
            // changed nothing; Apply stays enabled until a save that does not fail.
            if (bSpaceReservationModified == true)
            {
                spaceReservationBuffer.pEntries[nCount] = FoundEntry;
                ApplyBtn.Enabled = (bSpaceReservationModified);
            }
        }
        private void SpaceReservationGridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            FindChangedSpaceReservationEntry(e);
        }
      
        /// <summary>
        /// Rejects a value before the grid commits it. The reserve percentage must parse as a whole
        /// number from 0 to 100: "150" fails the range test and "abc" fails through the exception
        /// from Convert.ToInt32. The rate must be non-empty and at most 19 characters. With the
        /// digit mask, that keeps it below 10^19, inside the UInt64 range that Convert.ToUInt64
        /// parses later.
        /// </summary>
        private void SpaceReservationGridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (SpaceReservationGridView.FocusedColumn.FieldName == ReserveAvailableThreshold)
            {
                String sPrompt = SDResourceAccessor.GetString(MessageConstants.IDS_INCORRECT_RESERVE_AVAIL_PERCENT);
                String value = "";

                value = (e.Value).ToString();
                try
                {
                    if ((value == null) || (value.Length == 0))
                        throw new Exception(sPrompt);
                    int newPercentage = Convert.ToInt32(value);
                    if ((newPercentage > 100) || (newPercentage < 0))
                    {
                        throw new Exception(sPrompt);
                    }
                }
                catch (Exception ex)
                {
                    LogUtility.WriteLog("validating the reserver percentage thrown an exception reason = " + ex.Message);
                    e.Valid = false;
                    e.ErrorText = SDResourceAccessor.GetString(MessageConstants.IDS_INCORRECT_RESERVE_AVAIL_PERCENT);
                }
               
            }
            else if (SpaceReservationGridView.FocusedColumn.FieldName == RateOfChange)
            {
                try
                {
                    String sPrompt = SDResourceAccessor.GetString(MessageConstants.IDS_INCORRECT_RATE_OF_CHANGE);
                    String sValue = "";

                    sValue = (e.Value).ToString();
                    if ((sValue == null) || (sValue.Length == 0))
                        throw new Exception(sPrompt);
                    // 19 digits is the longest run that always fits in UInt64, whose maximum has
                    // 20 digits.
                    if (sValue.Length > 19)
                        throw new Exception(sPrompt);
              }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    e.Valid = false;
                    e.ErrorText = SDResourceAccessor.GetString(MessageConstants.IDS_INCORRECT_RATE_OF_CHANGE);
                }
            }
        }
        /// <summary>
        /// Splits a byte count for display. It picks the largest of TB, GB and MB that divides the
        /// count exactly and returns either the count in that unit (bAppendValue true) or the unit
        /// name (false). For example, 2199023255552 gives "2" and "TB". InitializeSpaceReservation
        /// calls it once for each of the two results.
        /// </summary>
        private String IntToString(UInt64 value, bool bAppendValue)
        {
            String strValue = "Bytes";
            UInt64 Remainder = 0;
            // Math.Pow returns a double, but 1024⁴ = 1099511627776 and 1024³ are represented
            // exactly, so the casts give exact powers.
            UInt64 tbValue = (UInt64)Math.Pow(1024, 4);
            UInt64 gbValue = (UInt64)Math.Pow(1024, 3);
            UInt64 mbValue = (UInt64)1024 * 1024;
            if (value >= tbValue)
            {
                Remainder = value % tbValue;
                if (Remainder == 0)
                {
                    strValue = "TB";
                    if (bAppendValue == true)
                        strValue = String.Format("{0}", value / tbValue);
                    return strValue;
                }
            }
            if (value >= gbValue)
            {
                Remainder = value % gbValue;
                if (Remainder == 0)
                {
                    strValue = "GB";
                    if (bAppendValue == true)
                        strValue = String.Format("{0}", value / gbValue);
                    return strValue;
                }
            }
            if (value >= mbValue)
            {
                Remainder = value % mbValue;
                if (Remainder == 0)
                {
                    strValue = "MB";
                    if (bAppendValue == true)
                        strValue = String.Format("{0}", value / mbValue);
                    return strValue;
                }
            }
            // A count that is not an exact multiple of MB falls back to MB, rounded down but at
            // least 1 when non-zero: 1572864 gives "1", 500 gives "1" and 0 gives "0". Editing
            // that row's rate or unit later stores the displayed number times the unit, not the
            // original count.
            strValue = "MB";
            if (bAppendValue == true)
            {
                UInt64 CalculatedValue = 0;
                if (value > 0)
                {
                    CalculatedValue = value / mbValue;
                    if (CalculatedValue == 0)
                        CalculatedValue = 1;
                }
                strValue = String.Format("{0}", CalculatedValue);
            }
            return strValue;
        }
        /// <summary>
        /// Converts a count in the given unit to bytes by multiplying by 1024 for each step above
        /// bytes. Any other unit text, including an empty string, leaves the value as bytes. For
        /// example, 3 with "GB" gives 3221225472.
        /// </summary>
        private ulong ConvertRateofChange(ulong value,String sUnit)
        {
            UInt64 NewValue = 0;
            if (sUnit == "KB")
            {
                NewValue = value * 1024;
            }
            else if (sUnit == "MB")
            {
                NewValue = value * 1024 * 1024;
            }
            else if(sUnit == "GB")
            {
                NewValue = value * 1024 * 1024 * 1024;
            }
            else if (sUnit == "TB")
            {
                NewValue = value * 1024 * 1024 * 1024 * 1024;
            }
            else
            {
                NewValue = value;
            }
            return NewValue;
        }
        private void SpaceReservationGridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
           
        }
        #region Preferred IP Address methods

        /// <summary>
        /// Builds the two-column preferred IP table and attaches a dotted-quad mask to the IP
        /// column. It then loads the server's list and adds 25 blank rows, which are where new
        /// entries are typed.
        /// </summary>
        private void InitializePreferredIPPropertyControl()
        {
            Cursor currentCursor = System.Windows.Forms.Cursor.Current;
            try
            {


                data = new System.Data.DataTable("Details");
                DataColumn columnName = new DataColumn(StorageSystemName);
                columnName.Caption = StorageSystemName;

                data.Columns.Add(columnName);
                DataColumn columnIP = new DataColumn(PreferredIPAddress);
                columnIP.Caption = PreferredIPAddress;
                data.Columns.Add(columnIP);

                RepositoryItemTextEdit maskEdit = new RepositoryItemTextEdit();
                preferredIPAddressesGrid.RepositoryItems.Add(maskEdit);


                // One octet from 0 to 255: up to three digits starting with 0 or 1, 200 to 249, or
                // 250 to 255. For example, 7, 099, 249 and 255 match and 256 does not. The full
                // expression joins four octets with literal dots.
                String octetExpression = "(([01]?[0-9]?[0-9])|(2[0-4][0-9])|(25[0-5]))";
                String ipExpr = octetExpression + @"\." + octetExpression + @"\." + octetExpression + @"\." + octetExpression;

                maskEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                maskEdit.Mask.EditMask = ipExpr;
                maskEdit.Name = "RepositoryItemTextEdit1";
                // PopulateColumns creates one grid column per DataColumn, so the IP column exists
                // only after this call and the mask can be attached next.
                preferredIPAddressesView.PopulateColumns(data);

                GridColumn colName = preferredIPAddressesView.Columns[StorageSystemName];
                GridColumn colIp = preferredIPAddressesView.Columns[PreferredIPAddress];
                colIp.ColumnEdit = maskEdit;

                // The wait cursor covers the server call; the finally block restores the cursor
                // captured on entry.
                Cursor.Current = Cursors.WaitCursor;

                List<PreferredIPAddress> preferredIPbuffer;

                LUNProvisioningClientFactory.CreateInstance(server).channel.GetPreferredIP(out preferredIPbuffer);

                // A null list leaves the grid with only the blank rows.
                if (preferredIPbuffer != null)
                {
                    foreach (PreferredIPAddress value in preferredIPbuffer)
                    {
                        data.Rows.Add(new Object[] { value.szFilerName, value.szIPAddress });
                    }
                }
                preferredIPAddressesGrid.DataSource = data;

                // Unused blank rows are never sent, because SaveData keeps only rows with both
                // cells filled and ValidateAllData skips rows with both cells empty.
                for (int i = 0; i < 25; i++)
                {
                    data.Rows.Add(new Object[] { "", "" });
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
        }
        /// <summary>
        /// Delete removes the focused row only when both its name and its IP are filled. No
        /// separate list needs updating, because SaveData rebuilds the whole list from the
        /// remaining rows. Half-filled or blank rows are not removed by this key.
        /// </summary>
        private void preferredIPAddressesView_KeyDown(object sender, KeyEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.KeyCode == Keys.Delete)
            {
                String sFilerName = (String)(preferredIPAddressesView.GetRowCellValue(view.FocusedRowHandle, StorageSystemName));
                String sIPAddr = (String)(preferredIPAddressesView.GetRowCellValue(view.FocusedRowHandle, PreferredIPAddress));
                if ((sFilerName == null) || (sIPAddr == null))
                    return;
                if ((sFilerName.Length == 0) || (sIPAddr.Length == 0))
                    return;

                view.DeleteRow(view.FocusedRowHandle);
                bPreferredIPModified = true;
                ApplyBtn.Enabled = true;
            }
        }
        
        #endregion

        #region Space Reservation methods
        /// <summary>
        /// Builds the space reservation grid: read-only name and volume columns, a reserve column,
        /// a rate column masked to at most 19 digits, a unit combo and a bool alert column, grouped
        /// by storage system. It loads the server settings, adds a zeroed entry for each LUN volume
        /// not yet listed, and turns each entry into one row.
        /// </summary>
        private void InitializeSpaceReservation()
        {
            Cursor currentCursor = System.Windows.Forms.Cursor.Current;
            try
            {

                DataTable data = new System.Data.DataTable("Details");
                DataColumn strSysName = new DataColumn(StorageSystemName);
                strSysName.Caption = StorageSystemName;
                strSysName.ReadOnly = true;
                data.Columns.Add(strSysName);

                DataColumn strVolName = new DataColumn(Volume);
                strVolName.Caption = Volume;
                strVolName.ReadOnly = true;
                data.Columns.Add(strVolName);

                // The percentage editor has no mask; its 0 to 100 range is enforced in
                // SpaceReservationGridView_ValidatingEditor.
                RepositoryItemTextEdit   PercentageRepoEdit = new RepositoryItemTextEdit();
                SpaceReservationGrid.RepositoryItems.Add(PercentageRepoEdit);

                RepositoryItemTextEdit rateOfChangeRepoEdit = new RepositoryItemTextEdit();
                SpaceReservationGrid.RepositoryItems.Add(rateOfChangeRepoEdit);
                rateOfChangeRepoEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                rateOfChangeRepoEdit.Mask.EditMask = "[0-9]{0,19}";

              

                DataColumn columnReserveAvailableThreshold = new DataColumn(ReserveAvailableThreshold);
                columnReserveAvailableThreshold.Caption = ReserveAvailableThreshold;
                columnReserveAvailableThreshold.ReadOnly = false;
                data.Columns.Add(columnReserveAvailableThreshold);
                DataColumn columnRateOfChange = new DataColumn(RateOfChange);
                columnRateOfChange.Caption = RateOfChange;
                columnRateOfChange.ReadOnly = false;
                data.Columns.Add(columnRateOfChange);

                DataColumn columnUnit = new DataColumn(Unit);
                columnUnit.Caption = Unit;
                columnUnit.ReadOnly = false;
                data.Columns.Add(columnUnit);

                // bTemp is used only for its type, which makes the Alert column bool so the grid
                // edits it as a check box.
                bool bTemp = false;
                DataColumn columnAlert = new DataColumn(Alert);
                columnAlert.Caption = "Alert";
                columnAlert.ReadOnly = false;
                columnAlert.DataType = bTemp.GetType();
                data.Columns.Add(columnAlert);

                // With text editing disabled, Unit can only take the three listed items, all of
                // which ConvertRateofChange handles.
                RepositoryItemComboBox comboUnit = new RepositoryItemComboBox();
                comboUnit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                SpaceReservationGrid.RepositoryItems.Add(comboUnit);
                comboUnit.Name = "RepositoryItemTextEdit1";
                comboUnit.Items.Add("MB");
                comboUnit.Items.Add("GB");
                comboUnit.Items.Add("TB");

              

                SpaceReservationGridView.PopulateColumns(data);
                GridColumn NameColumn = SpaceReservationGridView.Columns[StorageSystemName];
                NameColumn.OptionsColumn.AllowEdit = false;
                NameColumn.ToolTip = "Storage System Name";
                // GroupIndex 0 groups the rows by storage system name.
                NameColumn.GroupIndex = 0;
                GridColumn VolumeColumn = SpaceReservationGridView.Columns[Volume];
                VolumeColumn.OptionsColumn.AllowEdit = false;
                VolumeColumn.ToolTip = "Storage System Volume";
                GridColumn UnitColumn = SpaceReservationGridView.Columns[Unit];
                UnitColumn.OptionsColumn.AllowEdit = true;
                UnitColumn.ColumnEdit = comboUnit;
                GridColumn ReserveColumn = SpaceReservationGridView.Columns[ReserveAvailableThreshold];
                ReserveColumn.OptionsColumn.AllowEdit = true;
                ReserveColumn.ToolTip = "Threshold for Reserve Available Percentage(values from 0-100% are accepted)";
                ReserveColumn.ColumnEdit = PercentageRepoEdit;

                GridColumn RateColumn = SpaceReservationGridView.Columns[RateOfChange];
                RateColumn.OptionsColumn.AllowEdit = true;
                RateColumn.ToolTip = "Threshold for Rate of Change, Active vs Recent Snapshot";
                RateColumn.ColumnEdit = rateOfChangeRepoEdit;
                GridColumn AlertColumn = SpaceReservationGridView.Columns[Alert];
                AlertColumn.OptionsColumn.AllowEdit = true;
                AlertColumn.ToolTip = "Alert when there is no space to create Snapshot copies";

                Cursor.Current = Cursors.WaitCursor;

                // The server call fills spaceReservationBuffer, which every later edit handler and
                // SaveData work on.
                SDResult.CheckSDResult((SnapShotClientFactory.CreateInstance(server)).channelspaceReservation.GetSpaceReservationMonitorSettings(
                                                                                out     spaceReservationBuffer));
                if (spaceReservationBuffer != null)
                {
                    // The constructor reads this polling period back to decide whether monitoring
                    // starts disabled.
                    MonitoringtextBox.Text = spaceReservationBuffer.polling_period_in_minutes.ToString();

                    // check the number of LUNS and check against the space reservation entry

                    bool match = false;
                    if (server.Lunlist != null)
                    {
                        foreach (VDInfo lun in server.Lunlist )
                        {
                            // The volume name is the disk path with its first five characters
                            // removed, cut at the next slash. For example, a path /vol/vol1/lun0
                            // becomes vol1/lun0 and then vol1.
                            String storageSystemVolumeName = lun.szFilerDiskPath.Remove(0,5);

                            int index = storageSystemVolumeName.IndexOf("/");

                            if ( index >= 0)
                            {
                               storageSystemVolumeName = storageSystemVolumeName.Substring(0,index);
                            }

                            match = false ;

                            // Entries added for earlier LUNs are in this list too, so several LUNs
                            // on one volume add only one entry.
                            foreach (SpaceReservationSettingsEntry  value in spaceReservationBuffer.pEntries)
                            {
                                if ( (lun.szFilerName ==  value.filerName) && (storageSystemVolumeName == value.volumeName))
                                {
                                    match = true;
                                    break;
                                }
                            }

                            if (!match)
                            {
                                // A new entry starts with no thresholds and no alert. SaveData
                                // counts such entries as unused when deciding whether to force the
                                // polling period to 0.
                                SpaceReservationSettingsEntry entry =
                                    new SpaceReservationSettingsEntry();

                                entry.filerName = lun.szFilerName;
                                entry.volumeName = storageSystemVolumeName;

                                entry.trigger_if_no_space_for_snapshot = false ;
                                entry.threshold_for_rateofchange_active_vs_recentsnapshot_bytes = 0;
                                entry.threshold_for_reserve_available_percent = 0;

                                spaceReservationBuffer.pEntries.Add(entry);

                            }
                        }
                    }

                    foreach (SpaceReservationSettingsEntry value in spaceReservationBuffer.pEntries)
                    {
                        // Values must follow the order in which the columns were added: name,
                        // volume, reserve percentage, rate number, unit, alert. Two IntToString
                        // calls split the byte count into a number and a unit.
                        data.Rows.Add(new Object[] { value.filerName, value.volumeName, value.threshold_for_reserve_available_percent.ToString(),IntToString(value.threshold_for_rateofchange_active_vs_recentsnapshot_bytes,true),IntToString(value.threshold_for_rateofchange_active_vs_recentsnapshot_bytes,false),value.trigger_if_no_space_for_snapshot });
                    }

                }
                SpaceReservationGrid.DataSource = data;
            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskPropertiesForm));
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.ApplyBtn = new DevExpress.XtraEditors.SimpleButton();
            this.GoButton = new DevExpress.XtraEditors.SimpleButton();
            this.CancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.LabelMonitorTimeInterval = new DevExpress.XtraEditors.LabelControl();
            this.DisableMonitorSpaceReservationCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.SpaceReservationGrid = new DevExpress.XtraGrid.GridControl();
            this.SpaceReservationGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelSpaceReservation = new DevExpress.XtraEditors.LabelControl();
            this.MonitoringtextBox = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.preferredIPAddressesGrid = new DevExpress.XtraGrid.GridControl();
            this.preferredIPAddressesView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DisableMonitorSpaceReservationCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpaceReservationGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpaceReservationGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonitoringtextBox.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferredIPAddressesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferredIPAddressesView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl2);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(595, 396);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl2
            // 
            this.panelControl2.CausesValidation = false;
            this.panelControl2.Controls.Add(this.ApplyBtn);
            this.panelControl2.Controls.Add(this.GoButton);
            this.panelControl2.Controls.Add(this.CancelBtn);
            this.panelControl2.Location = new System.Drawing.Point(7, 359);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(582, 31);
            this.panelControl2.TabIndex = 0;
            // 
            // ApplyBtn
            // 
            this.ApplyBtn.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ApplyBtn.Location = new System.Drawing.Point(495, 3);
            this.ApplyBtn.Name = "ApplyBtn";
            this.ApplyBtn.Size = new System.Drawing.Size(75, 23);
            this.ApplyBtn.TabIndex = 2;
            this.ApplyBtn.Text = "Apply";
            this.ApplyBtn.Click += new System.EventHandler(this.ApplyBtn_Click);
            // 
            // GoButton
            // 
            this.GoButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.GoButton.Location = new System.Drawing.Point(307, 3);
            this.GoButton.Name = "GoButton";
            this.GoButton.Size = new System.Drawing.Size(75, 25);
            this.GoButton.TabIndex = 0;
            this.GoButton.Text = "OK";
            this.GoButton.Click += new System.EventHandler(this.GoButton_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.CausesValidation = false;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(401, 3);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "Cancel";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Location = new System.Drawing.Point(7, 7);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(582, 341);
            this.panelControl1.TabIndex = 4;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.xtraTabControl1.Appearance.Options.UseFont = true;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.LookAndFeel.SkinName = "iMaginary";
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(582, 341);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControl1.Text = "xtraTabControl1";
            this.xtraTabControl1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl1_SelectedPageChanging);
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.xtraTabControl1.Click += new System.EventHandler(this.xtraTabControl1_Click);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.panelControl3);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(573, 311);
            this.xtraTabPage1.Text = "Space Reservation Monitor";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.labelControl2);
            this.panelControl3.Controls.Add(this.LabelMonitorTimeInterval);
            this.panelControl3.Controls.Add(this.DisableMonitorSpaceReservationCheckBox);
            this.panelControl3.Controls.Add(this.SpaceReservationGrid);
            this.panelControl3.Controls.Add(this.labelSpaceReservation);
            this.panelControl3.Controls.Add(this.MonitoringtextBox);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(573, 311);
            this.panelControl3.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(14, 89);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(364, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "To delete an existing entry select the desired row and press the delete key.";
            // 
            // LabelMonitorTimeInterval
            // 
            this.LabelMonitorTimeInterval.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.LabelMonitorTimeInterval.Appearance.Options.UseFont = true;
            this.LabelMonitorTimeInterval.Location = new System.Drawing.Point(14, 65);
            this.LabelMonitorTimeInterval.Name = "LabelMonitorTimeInterval";
            this.LabelMonitorTimeInterval.Size = new System.Drawing.Size(266, 13);
            this.LabelMonitorTimeInterval.TabIndex = 2;
            this.LabelMonitorTimeInterval.Text = "Monitor Time Interval in minutes ( 0 to 10080 (7 days)):";
            // 
            // DisableMonitorSpaceReservationCheckBox
            // 
            this.DisableMonitorSpaceReservationCheckBox.Location = new System.Drawing.Point(14, 6);
            this.DisableMonitorSpaceReservationCheckBox.Name = "DisableMonitorSpaceReservationCheckBox";
            this.DisableMonitorSpaceReservationCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.DisableMonitorSpaceReservationCheckBox.Properties.Appearance.Options.UseFont = true;
            this.DisableMonitorSpaceReservationCheckBox.Properties.Caption = "Disable space reservation monitoring";
            this.DisableMonitorSpaceReservationCheckBox.Size = new System.Drawing.Size(259, 18);
            this.DisableMonitorSpaceReservationCheckBox.TabIndex = 0;
            this.DisableMonitorSpaceReservationCheckBox.CheckedChanged += new System.EventHandler(this.MonitorSpaceReservationCheckBox_CheckedChanged);
            // 
            // SpaceReservationGrid
            // 
            this.SpaceReservationGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SpaceReservationGrid.EmbeddedNavigator.Name = "";
            this.SpaceReservationGrid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.SpaceReservationGrid.Location = new System.Drawing.Point(0, 108);
            this.SpaceReservationGrid.MainView = this.SpaceReservationGridView;
            this.SpaceReservationGrid.Name = "SpaceReservationGrid";
            this.SpaceReservationGrid.Size = new System.Drawing.Size(573, 203);
            this.SpaceReservationGrid.TabIndex = 4;
            this.SpaceReservationGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SpaceReservationGridView});
            // 
            // SpaceReservationGridView
            // 
            this.SpaceReservationGridView.Appearance.EvenRow.BackColor = System.Drawing.Color.Transparent;
            this.SpaceReservationGridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Transparent;
            this.SpaceReservationGridView.Appearance.EvenRow.BorderColor = System.Drawing.Color.White;
            this.SpaceReservationGridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.SpaceReservationGridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.SpaceReservationGridView.Appearance.EvenRow.Options.UseBorderColor = true;
            this.SpaceReservationGridView.Appearance.EvenRow.Options.UseFont = true;
            this.SpaceReservationGridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.SpaceReservationGridView.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.SpaceReservationGridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.SpaceReservationGridView.Appearance.OddRow.Options.UseBackColor = true;
            this.SpaceReservationGridView.Appearance.OddRow.Options.UseFont = true;
            this.SpaceReservationGridView.Appearance.OddRow.Options.UseForeColor = true;
            this.SpaceReservationGridView.GridControl = this.SpaceReservationGrid;
            this.SpaceReservationGridView.Name = "SpaceReservationGridView";
            this.SpaceReservationGridView.RowCountChanged += new System.EventHandler(this.SpaceReservationGridView_RowCountChanged);
            // 
            // labelSpaceReservation
            // 
            this.labelSpaceReservation.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelSpaceReservation.Appearance.Options.UseFont = true;
            this.labelSpaceReservation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelSpaceReservation.Location = new System.Drawing.Point(14, 31);
            this.labelSpaceReservation.Name = "labelSpaceReservation";
            this.labelSpaceReservation.Size = new System.Drawing.Size(547, 26);
            this.labelSpaceReservation.TabIndex = 1;
            this.labelSpaceReservation.Text = resources.GetString("labelSpaceReservation.Text");
            // 
            // MonitoringtextBox
            // 
            this.MonitoringtextBox.Location = new System.Drawing.Point(286, 62);
            this.MonitoringtextBox.Name = "MonitoringtextBox";
            this.MonitoringtextBox.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.MonitoringtextBox.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.MonitoringtextBox.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.MonitoringtextBox.Properties.Mask.EditMask = "[0-9]{0,5}";
            this.MonitoringtextBox.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.MonitoringtextBox.Properties.MaxLength = 5;
            this.MonitoringtextBox.Size = new System.Drawing.Size(71, 20);
            this.MonitoringtextBox.TabIndex = 3;
            this.MonitoringtextBox.Validating += new System.ComponentModel.CancelEventHandler(this.MonitoringtextBox_Validating);
            this.MonitoringtextBox.Validated += new System.EventHandler(this.MonitoringtextBox_Validated);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.labelControl3);
            this.xtraTabPage2.Controls.Add(this.preferredIPAddressesGrid);
            this.xtraTabPage2.Controls.Add(this.labelControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(573, 310);
            this.xtraTabPage2.Text = "Preferred Storage System IP Addresses";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(15, 44);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(364, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "To delete an existing entry select the desired row and press the delete key.";
            // 
            // preferredIPAddressesGrid
            // 
            this.preferredIPAddressesGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.preferredIPAddressesGrid.EmbeddedNavigator.Name = "";
            this.preferredIPAddressesGrid.Location = new System.Drawing.Point(0, 69);
            this.preferredIPAddressesGrid.MainView = this.preferredIPAddressesView;
            this.preferredIPAddressesGrid.Name = "preferredIPAddressesGrid";
            this.preferredIPAddressesGrid.Size = new System.Drawing.Size(573, 241);
            this.preferredIPAddressesGrid.TabIndex = 1;
            this.preferredIPAddressesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.preferredIPAddressesView});
            // 
            // preferredIPAddressesView
            // 
            this.preferredIPAddressesView.Appearance.EvenRow.BackColor = System.Drawing.Color.Transparent;
            this.preferredIPAddressesView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Transparent;
            this.preferredIPAddressesView.Appearance.EvenRow.BorderColor = System.Drawing.Color.White;
            this.preferredIPAddressesView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.preferredIPAddressesView.Appearance.EvenRow.Options.UseBackColor = true;
            this.preferredIPAddressesView.Appearance.EvenRow.Options.UseBorderColor = true;
            this.preferredIPAddressesView.Appearance.EvenRow.Options.UseFont = true;
            this.preferredIPAddressesView.Appearance.EvenRow.Options.UseForeColor = true;
            this.preferredIPAddressesView.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.preferredIPAddressesView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.preferredIPAddressesView.Appearance.OddRow.Options.UseBackColor = true;
            this.preferredIPAddressesView.Appearance.OddRow.Options.UseFont = true;
            this.preferredIPAddressesView.Appearance.OddRow.Options.UseForeColor = true;
            this.preferredIPAddressesView.GridControl = this.preferredIPAddressesGrid;
            this.preferredIPAddressesView.Name = "preferredIPAddressesView";
            this.preferredIPAddressesView.OptionsView.ShowGroupPanel = false;
            this.preferredIPAddressesView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.preferredIPAddressesView_InitNewRow);
            this.preferredIPAddressesView.RowCountChanged += new System.EventHandler(this.preferredIPAddressesView_RowCountChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(14, -1);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(558, 39);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = resources.GetString("labelControl1.Text");
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(595, 396);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem1.Size = new System.Drawing.Size(593, 352);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl2;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 352);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem2.Size = new System.Drawing.Size(593, 42);
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // ErrorProvider
            // 
            this.ErrorProvider.ContainerControl = this;
            // 
            // DiskPropertiesForm
            // 
            this.AcceptButton = this.GoButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(595, 396);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "iMaginary";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiskPropertiesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Disks Properties";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DisableMonitorSpaceReservationCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpaceReservationGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpaceReservationGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonitoringtextBox.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferredIPAddressesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferredIPAddressesView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        
        private void simpleButton1_Click(object sender, System.EventArgs e)
        {

        }

        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            
            
        }

        private void xtraTabControl1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
          
        }

        

        /// <summary>
        /// Saves without closing; the dialog stays open whether or not the save fails.
        /// </summary>
        private void ApplyBtn_Click(object sender, System.EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Sends the changed settings to the server: space reservation first, then preferred IPs,
        /// each only when its modified flag is set. Any exception, including the validation errors
        /// thrown by ValidateAllData, is caught, shown and recorded in bSaveFailed. Because the
        /// space reservation call comes first, it can succeed even when the IP save that follows
        /// fails.
        /// </summary>
        private void SaveData()
        {
            Cursor currentCursor = System.Windows.Forms.Cursor.Current;
            try
            {
                bSaveFailed = false;
                Cursor.Current = Cursors.WaitCursor;
                if (bSpaceReservationModified == true)
                {
                    // If no entry has an alert, a rate threshold or a reserve threshold,
                    // monitoring has nothing to watch. The polling period is then forced to 0 and
                    // a warning is shown before the settings are sent.
                    bool bFound = false;
                    foreach (SpaceReservationSettingsEntry entry in spaceReservationBuffer.pEntries)
                    {
                        if (entry.trigger_if_no_space_for_snapshot == true ||
                            entry.threshold_for_rateofchange_active_vs_recentsnapshot_bytes > 0 ||
                            entry.threshold_for_reserve_available_percent > 0)
                        {
                            bFound = true;
                        }
                    }
                    if (!bFound)
                    {
                        MonitoringtextBox.Text = "0";
                        spaceReservationBuffer.polling_period_in_minutes = 0;

                        XtraMessageBoxEx.Show("Polling Period in Intervals is set to value 0, because user did not select any space reservation parameters for any Storage System volumes", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                    SDResult result = (SnapShotClientFactory.CreateInstance(server)).channelspaceReservation.SetSpaceReservationMonitorSettings(spaceReservationBuffer);
                    SDResult.CheckSDResult(result);
                }




                if (bPreferredIPModified == true)
                {
                    // A bad row throws here, so no IP list is sent when any row fails.
                    ValidateAllData();
                    List<PreferredIPAddress> preferredIPbuffer = new List<PreferredIPAddress>();
                    String sMesaage = "";
                    // Only rows with both cells filled go into the list, so blank and deleted rows
                    // drop out and the list sent matches the grid's current contents.
                    for (int i = 0; i < preferredIPAddressesView.RowCount; i++)
                    {
                        String sStorageSysName = (String)(preferredIPAddressesView.GetRowCellValue(i, StorageSystemName));
                        String sPreferedIP = (String)(preferredIPAddressesView.GetRowCellValue(i, PreferredIPAddress));
                        if ((sStorageSysName != null) && (sPreferedIP != null) && (sStorageSysName.Length != 0) && (sPreferedIP.Length != 0))
                        {

                            if (sStorageSysName == null)
                            {
                                sMesaage = SDResourceAccessor.GetString(MessageConstants.IDS_INCORRECT_DATA_PREFERRED_IP);
                                XtraMessageBox.Show(sMesaage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                preferredIPAddressesView.FocusedRowHandle = i;
                                return;

                            }
                            if (sPreferedIP == null)
                            {
                                sMesaage = SDResourceAccessor.GetString(MessageConstants.IDS_INCORRECT_DATA_PREFERRED_IP);
                                XtraMessageBox.Show(sMesaage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                preferredIPAddressesView.FocusedRowHandle = i;
                                return;
                            }

                            PreferredIPAddress preferredIP = new PreferredIPAddress();
                            preferredIP.szIPAddress = sPreferedIP;
                            preferredIP.szFilerName = sStorageSysName;
                            preferredIPbuffer.Add(preferredIP);
                        }
                    }

                    LUNProvisioningClientFactory.CreateInstance(server).channel.SetPreferredIP(
                                                                                 preferredIPbuffer);
                }
            }
            catch (System.Exception e)
            {
                // bSaveFailed stops GoButton_Click from closing the dialog and keeps the finally
                // block from clearing the flags.
                bSaveFailed = true;
                SDExceptionHandler sdHandler = new SDExceptionHandler(e);
                XtraMessageBox.Show(e.Message, GlobalConstants.SnapDriveCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // After an error the flags and Apply stay set, so the same edits are sent again.
                if (!bSaveFailed && bSpaceReservationModified == true)
                {
                    bSpaceReservationModified = false;
                    ApplyBtn.Enabled = false;
                }
                if (!bSaveFailed && bPreferredIPModified == true)
                {
                    bPreferredIPModified = false;
                    ApplyBtn.Enabled = false;
                }
                System.Windows.Forms.Cursor.Current = currentCursor;
            }
        }
        private void preferredIPAddressesView_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
        }
        private void SpaceReservationGridView_RowCountChanged(object sender, EventArgs e)
        {
        }

        private void preferredIPAddressesView_RowCountChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Flips the disable flag instead of reading Checked, and marks the settings modified.
        /// Disabling writes 0 into the text box and the buffer; enabling sets 30 minutes, whatever
        /// the period was before. Changes raised while bInitialized is false are ignored.
        /// </summary>
        private void MonitorSpaceReservationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!bInitialized)
            {
                return;
            }
            
            bDisableMonitorSpaceReservation = !bDisableMonitorSpaceReservation;
            bSpaceReservationModified = true;
            UpdateMonitorStatus();
            if (bDisableMonitorSpaceReservation)
            {
                MonitoringtextBox.Text = "0";
                spaceReservationBuffer.polling_period_in_minutes = 0;
            }
            else
            {
                MonitoringtextBox.Text = "30";
                spaceReservationBuffer.polling_period_in_minutes = 30;
            }

            if (bSpaceReservationModified == true)
            {
                
                ApplyBtn.Enabled = (bSpaceReservationModified);
            }

        }

        /// <summary>
        /// Greys out the monitoring controls while monitoring is disabled. In that case it also
        /// writes a period of 0 into both the text box and the buffer, so the two agree when
        /// SaveData sends them.
        /// </summary>
        private void UpdateMonitorStatus()
        {
            labelSpaceReservation.Enabled = !bDisableMonitorSpaceReservation;
            MonitoringtextBox.Enabled = !bDisableMonitorSpaceReservation;
            SpaceReservationGrid.Enabled = !bDisableMonitorSpaceReservation;
            LabelMonitorTimeInterval.Enabled = !bDisableMonitorSpaceReservation;
            
            if (bDisableMonitorSpaceReservation)
                {
                MonitoringtextBox.Text = "0";
                spaceReservationBuffer.polling_period_in_minutes = 0;
            }

        }

        private void xtraTabControl1_Click(object sender, EventArgs e)
        {
        
        }

        /// <summary>
        /// Runs after the text box passes validation. An empty box is ignored; a number that
        /// differs from the buffer's period marks the settings modified and is copied into the
        /// buffer.
        /// </summary>
        private void MonitoringtextBox_Validated(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(MonitoringtextBox.Text))
                return;
            // The mask allows at most five digits and no sign, so the largest value is 99999 and
            // Convert.ToInt32 cannot overflow.
            int currenntValue = Convert.ToInt32(MonitoringtextBox.Text);

            if (currenntValue != spaceReservationBuffer.polling_period_in_minutes)
            {
                bSpaceReservationModified = true;
            }

            if (bSpaceReservationModified == true)
            {

                spaceReservationBuffer.polling_period_in_minutes = currenntValue;
                ApplyBtn.Enabled = (bSpaceReservationModified);
            }

        }

        /// <summary>
        /// Setting Cancel when an exception is caught keeps focus in the text box.
        /// </summary>
        private void MonitoringtextBox_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (!ValidateMonitorTime(e))
                    return;
            }
            catch (Exception ex)
            {
                SDExceptionHandler sdExceptionHandler = new SDExceptionHandler(ex);
                e.Cancel = true;
            }
        }

        private bool ValidateMonitorTime(CancelEventArgs e)
        {

            return true;
        }

        /// <summary>
        /// The OK button's DialogResult is None, so pressing it closes the dialog only through the
        /// assignment below, after SaveData has not failed. After a failure the dialog stays open
        /// with the error already shown.
        /// </summary>
        private void GoButton_Click(object sender, System.EventArgs e)
        {
            SaveData();
            if (!bSaveFailed)
                DialogResult = DialogResult.OK;
        }

       
     
       
    }
}
