// Stand-in for the control suite's grid (DevExpress.XtraGrid): the grid control is a WinForms DataGridView bound to
// its DataSource; the grid view gives the rows and columns through the view's members the forms call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public class GridControl : DataGridView, ISupportInitialize
    {
        BaseView mainView;
        public GridControl() { AllowUserToAddRows = false; AutoGenerateColumns = true; ReadOnly = false; }
        public BaseView MainView { get { return mainView; } set { mainView = value; if (value != null) value.GridControl = this; } }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public bool UseEmbeddedNavigator { get; set; }
        public Control EmbeddedNavigator { get; } = new Control();
        public BaseView FocusedView { get { return mainView; } }
        public new object DataSource { get { return base.DataSource; } set { base.DataSource = value; (mainView as ColumnView)?.PopulateColumns(); } }
        public void RefreshDataSource() { Refresh(); }
        public new void BeginInit() { }
        public new void EndInit() { }
        protected override void OnCurrentCellChanged(EventArgs e) { base.OnCurrentCellChanged(e); (mainView as ColumnView)?.OnFocusedRowChanged(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public DevExpress.XtraTreeList.Columns.ColumnOptions OptionsColumn { get; } = new DevExpress.XtraTreeList.Columns.ColumnOptions();
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public int GroupIndex { get; set; } = -1;
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public void AddRange(GridColumn[] columns) { base.AddRange(columns); }
        public GridColumn this[string fieldName] { get { return Find(c => c.FieldName == fieldName || c.Name == fieldName); } }
        public GridColumn ColumnByFieldName(string fieldName) { return Find(c => c.FieldName == fieldName); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public ViewAppearance Appearance { get; } = new ViewAppearance();
        public ViewOptions OptionsView { get; } = new ViewOptions();
        public ViewOptions OptionsBehavior { get; } = new ViewOptions();
        public ViewOptions OptionsSelection { get; } = new ViewOptions();
        public ViewOptions OptionsCustomization { get; } = new ViewOptions();
        public ViewOptions OptionsMenu { get; } = new ViewOptions();
        public void BeginInit() { }
        public void EndInit() { }
        public event MouseEventHandler MouseDown { add { if (GridControl != null) GridControl.MouseDown += value; } remove { if (GridControl != null) GridControl.MouseDown -= value; } }
        public event KeyEventHandler KeyDown { add { if (GridControl != null) GridControl.KeyDown += value; } remove { if (GridControl != null) GridControl.KeyDown -= value; } }
    }

    public class ColumnView : BaseView
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public int FocusedRowHandle
        {
            get { return GridControl?.CurrentCell?.RowIndex ?? -1; }
            set { if (GridControl != null && value >= 0 && value < GridControl.Rows.Count) GridControl.CurrentCell = GridControl.Rows[value].Cells[0]; }
        }
        int focusedRow = -1;
        /// <summary>The grid's current row moved (a click, the keys, FocusedRowHandle or a new data source).</summary>
        internal void OnFocusedRowChanged()
        {
            int previous = focusedRow;
            if ((focusedRow = FocusedRowHandle) != previous) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, focusedRow));
        }
        public GridColumn FocusedColumn
        {
            get
            {
                string name = GridControl?.CurrentCell?.OwningColumn?.DataPropertyName;
                return name == null ? null : Columns.ColumnByFieldName(name) ?? new GridColumn { FieldName = name };
            }
            set { }
        }
        public int RowCount { get { return GridControl?.Rows.Count ?? 0; } }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return GetRowCellValue(rowHandle, column.FieldName); }
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Rows.Count) return null;
            foreach (DataGridViewColumn c in GridControl.Columns)
                if (c.DataPropertyName == fieldName || c.Name == fieldName) return GridControl.Rows[rowHandle].Cells[c.Index].Value;
            return null;
        }
        public object GetRow(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount ? GridControl.Rows[rowHandle].DataBoundItem : null; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public int[] GetSelectedRows()
        {
            var rows = new List<int>();
            if (GridControl != null) foreach (DataGridViewRow r in GridControl.SelectedRows) rows.Add(r.Index);
            if (rows.Count == 0 && FocusedRowHandle >= 0) rows.Add(FocusedRowHandle);
            return rows.ToArray();
        }
        /// <summary>Shows one grid column for each view column that names a field of the data source.</summary>
        public void PopulateColumns()
        {
            if (GridControl == null) return;
            foreach (DataGridViewColumn c in GridControl.Columns)
            {
                GridColumn column = Columns.ColumnByFieldName(c.DataPropertyName);
                if (column == null) continue;
                c.HeaderText = column.Caption ?? c.HeaderText;
                c.Visible = column.Visible;
                c.ReadOnly = !column.OptionsColumn.AllowEdit;
            }
        }
        public void RefreshData() { GridControl?.Refresh(); }
        /// <summary>Binds the grid to the data and makes one view column for each of its columns.</summary>
        public void PopulateColumns(object dataSource)
        {
            if (GridControl == null) return;
            GridControl.DataSource = dataSource;
            foreach (DataGridViewColumn c in GridControl.Columns)
                if (Columns.ColumnByFieldName(c.DataPropertyName) == null)
                    Columns.Add(new GridColumn { FieldName = c.DataPropertyName, Name = c.Name, Caption = c.HeaderText, VisibleIndex = c.Index });
        }
        public DevExpress.XtraEditors.TextEdit ActiveEditor { get; internal set; }
        public event CancelEventHandler ShowingEditor;
        public void DeleteRow(int rowHandle)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Rows.Count) return;
            if (GridControl.DataSource is System.Collections.IList list && rowHandle < list.Count) { list.RemoveAt(rowHandle); GridControl.Refresh(); }
            else if (GridControl.DataSource == null) GridControl.Rows.RemoveAt(rowHandle);
        }
        public void SelectCell(int rowHandle, GridColumn column)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Rows.Count) return;
            foreach (DataGridViewColumn c in GridControl.Columns)
                if (c.DataPropertyName == column.FieldName) GridControl.CurrentCell = GridControl.Rows[rowHandle].Cells[c.Index];
        }
        public void SetColumnError(GridColumn column, string errorText)
        {
            if (GridControl?.CurrentRow != null) GridControl.CurrentRow.ErrorText = errorText ?? "";
        }
        public int LocateByDisplayText(int startRowHandle, GridColumn column, string text)
        {
            for (int i = Math.Max(0, startRowHandle); i < RowCount; i++)
                if (Convert.ToString(GetRowCellValue(i, column)) == text) return i;
            return -1;
        }
        public bool IsGroupRow(int rowHandle) { return false; }
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event EventHandler RowCountChanged;
        protected void OnCellValueChanged(CellValueChangedEventArgs e) { CellValueChanged?.Invoke(this, e); }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle, string errorText) { RowHandle = rowHandle; ErrorText = errorText; }
        public int RowHandle { get; }
        public string ErrorText { get; set; }
        public string WindowCaption { get; set; }
        public DevExpress.XtraEditors.Controls.ExceptionMode ExceptionMode { get; set; }
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridHitInfo CalcHitInfo(Point point)
        {
            DataGridView.HitTestInfo hit = GridControl.HitTest(point.X, point.Y);
            return new GridHitInfo { RowHandle = hit.RowIndex, InRow = hit.RowIndex >= 0 };
        }
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event InitNewRowEventHandler InitNewRow;
        public event GridMenuEventHandler PopupMenuShowing;
        public event GridMenuEventHandler ShowGridMenu;
    }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, DevExpress.XtraEditors.Repository.RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; }
        public object CellValue { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class GridMenuEventArgs : EventArgs
    {
        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; set; }
        public bool Allow { get; set; } = true;
    }
    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; set; } = -1;
        public bool InRow { get; set; }
        public bool InRowCell { get { return InRow; } }
    }
}
