// Stand-in for the control suite's editors (DevExpress.XtraEditors and its Repository, Controls, Mask and
// DXErrorProvider namespaces): each editor is the nearest WinForms control, its Properties the settings it uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraUserControl : UserControl
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }

    public static class XtraMessageBoxEx
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }

    public class LabelControl : Label, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public LabelControl() { AutoSize = true; }
        public new BorderStyles BorderStyle { get; set; }
        public object StyleController { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get { return AutoSize ? LabelAutoSizeMode.Horizontal : LabelAutoSizeMode.None; } set { AutoSize = value == LabelAutoSizeMode.Horizontal || value == LabelAutoSizeMode.Default; } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ShowCaption { get; set; } = true;
    }

    public class SimpleButton : Button, ISupportInitialize
    {
        public HorzAlignment ImageAlignment { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }


    public class TextEdit : TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public TextEdit() { Properties = new RepositoryItemTextEdit { Owner = this }; }
        public RepositoryItemTextEdit Properties { get; }
        public object EditValue { get { return Text; } set { Text = value?.ToString() ?? ""; } }
        public UserLookAndFeel LookAndFeel { get { return Properties.LookAndFeel; } }
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged { add { TextChanged += value; } remove { TextChanged -= value; } }
        public bool IsModified { get { return Modified; } set { Modified = value; } }
        public object OldEditValue { get; internal set; }
        public object StyleController { get; set; }
        protected override void OnEnter(EventArgs e) { OldEditValue = EditValue; base.OnEnter(e); }
        protected void RaiseEditValueChanging(ChangingEventArgs e) { EditValueChanging?.Invoke(this, e); }
    }

    public class CheckEdit : CheckBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public CheckEdit() { Properties = new RepositoryItemCheckEdit { Owner = this }; }
        public RepositoryItemCheckEdit Properties { get; }
        public object EditValue { get { return Checked; } set { Checked = value is bool b && b; } }
        public UserLookAndFeel LookAndFeel { get { return Properties.LookAndFeel; } }
        public event EventHandler EditValueChanged { add { CheckedChanged += value; } remove { CheckedChanged -= value; } }
    }

    public class PictureEdit : PictureBox, ISupportInitialize
    {
        public object StyleController { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public PictureEdit() { Properties = new RepositoryItemPictureEdit { Owner = this }; }
        public RepositoryItemPictureEdit Properties { get; }
        public object EditValue { get { return Image; } set { Image = value as Image; } }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new RepositoryItemProgressBar { Owner = this }; }
        public RepositoryItemProgressBar Properties { get; }
        public object EditValue { get { return Value; } set { Value = Convert.ToInt32(value); } }
        public int Position { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
        public void Increment(int step) { Position = Position + step; }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; Properties = new RepositoryItemMarqueeProgressBar { Owner = this }; }
        public RepositoryItemMarqueeProgressBar Properties { get; }
        public object EditValue { get; set; }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = this is MRUEdit ? new RepositoryItemMRUEdit { Owner = this } : new RepositoryItemComboBox { Owner = this }; }
        public RepositoryItemComboBox Properties { get; }
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;
        object lastValue;
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            var changing = new ChangingEventArgs(lastValue, Text);
            EditValueChanging?.Invoke(this, changing);
            lastValue = Text;
            EditValueChanged?.Invoke(this, e);
        }
        public object EditValue { get { return SelectedItem ?? Text; } set { SelectedItem = value; if (SelectedItem == null) Text = value?.ToString(); } }
    }

    public class MRUEdit : ComboBoxEdit
    {
        public MRUEdit() { DropDownClosed += (s, e) => CloseUp?.Invoke(this, new CloseUpEventArgs(SelectedItem)); }
        public new RepositoryItemMRUEdit Properties { get { return (RepositoryItemMRUEdit)base.Properties; } }
        public event CloseUpEventHandler CloseUp;
        public void ShowPopup() { DroppedDown = true; }
        public void ClosePopup(PopupCloseMode mode) { DroppedDown = false; }
    }

    public class ImageComboBoxEdit : ComboBox
    {
        public ImageComboBoxEdit() { Properties = new RepositoryItemImageComboBox { Owner = this }; }
        public RepositoryItemImageComboBox Properties { get; }
        public object EditValue
        {
            get { return (SelectedItem as ImageComboBoxItem)?.Value; }
            set { foreach (object item in Items) if (Equals(((ImageComboBoxItem)item).Value, value)) SelectedItem = item; }
        }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public CheckedListBoxControl() { CheckOnClick = true; }
        public void BeginInit() { }
        public void EndInit() { }
        public new CheckedListBoxItemCollection Items { get { return items ?? (items = new CheckedListBoxItemCollection(this)); } }
        CheckedListBoxItemCollection items;
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
        public event ItemCheckingEventHandler ItemChecking;
        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);
            var checking = new ItemCheckingEventArgs(e.Index, e.NewValue, e.CurrentValue);
            ItemChecking?.Invoke(this, checking);
            if (checking.Cancel) { e.NewValue = e.CurrentValue; return; }
            Items[e.Index].CheckState = e.NewValue;
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(e.Index, e.NewValue));
        }
        public new event ListBoxDrawItemEventHandler DrawItem;
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            var args = new ListBoxDrawItemEventArgs(e.Graphics, e.Bounds, e.Index, e.Index >= 0 && e.Index < base.Items.Count ? base.Items[e.Index] : null);
            DrawItem?.Invoke(this, args);
            if (!args.Handled) base.OnDrawItem(e);
        }
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(Graphics graphics, Rectangle bounds, int index, object item) { Graphics = graphics; Bounds = bounds; Index = index; Item = item; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int Index { get; }
        public object Item { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
    }
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component
    {
        internal Control Owner;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ReadOnly { get; set; }
        public bool AutoHeight { get; set; }
        public string Name { get; set; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public int MaxLength { get { return (Owner as TextBox)?.MaxLength ?? 0; } set { if (Owner is TextBox t) t.MaxLength = value == 0 ? 32767 : value; } }
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public DefaultBoolean AllowNullInput { get; set; }
        public event CancelEventHandler Validating { add { if (Owner != null) Owner.Validating += value; } remove { if (Owner != null) Owner.Validating -= value; } }
        public event EventHandler EditValueChanged { add { if (Owner != null) Owner.TextChanged += value; } remove { if (Owner != null) Owner.TextChanged -= value; } }
        public char PasswordChar { get { return (Owner as TextBox)?.PasswordChar ?? '\0'; } set { if (Owner is TextBox t) t.PasswordChar = value; } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get { return Owner?.Text; } set { if (Owner != null) Owner.Text = value; } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public bool ShowMenu { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get { return (Owner as ProgressBar)?.Minimum ?? minimum; } set { minimum = value; if (Owner is ProgressBar p) p.Minimum = value; } }
        public int Maximum { get { return (Owner as ProgressBar)?.Maximum ?? maximum; } set { maximum = value; if (Owner is ProgressBar p) p.Maximum = value; } }
        int minimum, maximum = 100;
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItemProgressBar, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public int MarqueeAnimationSpeed { get { return (Owner as ProgressBar)?.MarqueeAnimationSpeed ?? 0; } set { if (Owner is ProgressBar p) p.MarqueeAnimationSpeed = value; } }
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        public ComboBoxItemCollection Items { get { return items ?? (items = new ComboBoxItemCollection(Owner as ComboBox)); } }
        ComboBoxItemCollection items;
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemMRUEdit : RepositoryItemComboBox, ISupportInitialize
    {
        public event ButtonPressedEventHandler ButtonClick;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public object SmallImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }

    public class ComboBoxItemCollection : System.Collections.CollectionBase
    {
        readonly ComboBox owner;
        public ComboBoxItemCollection(ComboBox owner) { this.owner = owner; }
        public int Add(object item) { owner?.Items.Add(item); return List.Add(item); }
        public void AddRange(object[] items) { foreach (object item in items) Add(item); }
        public new void Clear() { owner?.Items.Clear(); List.Clear(); }
        public object this[int index] { get { return List[index]; } }
        public bool Contains(object item) { return List.Contains(item); }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return Description; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { CheckState = checkState; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() { return Description ?? Value?.ToString(); }
    }

    public class CheckedListBoxItemCollection : System.Collections.CollectionBase
    {
        readonly CheckedListBox owner;
        public CheckedListBoxItemCollection(CheckedListBox owner) { this.owner = owner; }
        public int Add(CheckedListBoxItem item) { owner.Items.Add(item, item.CheckState); return List.Add(item); }
        public int Add(object value) { return Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
        public int Add(object value, bool isChecked) { return Add(new CheckedListBoxItem(value, isChecked)); }
        public int Add(object value, CheckState checkState) { CheckedListBoxItem item = value as CheckedListBoxItem ?? new CheckedListBoxItem(value); item.CheckState = checkState; return Add(item); }
        public void AddRange(CheckedListBoxItem[] items) { foreach (CheckedListBoxItem item in items) Add(item); }
        public new void Clear() { owner.Items.Clear(); List.Clear(); }
        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)List[index]; } }
    }

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ItemCheckingEventArgs : CancelEventArgs
    {
        public ItemCheckingEventArgs(int index, CheckState newValue, CheckState oldValue) { Index = index; NewValue = newValue; OldValue = oldValue; }
        public int Index { get; }
        public CheckState NewValue { get; set; }
        public CheckState OldValue { get; }
    }
    public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ButtonPressedEventArgs : EventArgs { }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; } = true;
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; Valid = true; }
        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1 }

    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : base(container) { }
        public void SetError(Control control, string errorText, ErrorType errorType) { SetError(control, errorText); }
        public void ClearErrors() { Clear(); }
        public bool HasErrors { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : System.Collections.Generic.List<RepositoryItem>
    {
        /// <summary>Adds a new repository item for the editor named (e.g. "ImageComboBoxEdit").</summary>
        public RepositoryItem Add(string editorName)
        {
            RepositoryItem item;
            switch (editorName)
            {
                case "ImageComboBoxEdit": item = new RepositoryItemImageComboBox(); break;
                case "MRUEdit": item = new RepositoryItemMRUEdit(); break;
                case "ComboBoxEdit": item = new RepositoryItemComboBox(); break;
                case "ProgressBarControl": item = new RepositoryItemProgressBar(); break;
                case "CheckEdit": item = new RepositoryItemCheckEdit(); break;
                default: item = new RepositoryItemTextEdit(); break;
            }
            Add(item);
            return item;
        }
        public void AddRange(RepositoryItem[] items) { base.AddRange(items); }
    }
}

