// Stand-in for the control suite's shared pieces (look and feel, skins, appearance, utilities, menus, wait dialog):
// members the forms call only; appearance and options are plain settings the WinForms controls below apply or keep.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin, Office }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public LookAndFeelStyle Style { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager { public static void EnableFormSkins() { } }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins { public static void Register() { } }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    public class ImageCollection : Component
    {
        readonly ImageList list = new ImageList();
        internal ImageList List { get { return list; } }
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public ImageList.ImageCollection Images { get { return list.Images; } }
        public Size ImageSize { get { return list.ImageSize; } set { list.ImageSize = value; } }
        public void AddImage(Image image) { list.Images.Add(image); }
        public Color TransparentColor { get { return list.TransparentColor; } set { list.TransparentColor = value; } }
        public void AddImageStrip(Image strip) { if (strip != null) list.Images.AddStrip(strip); }
    }

    public class ToolTipController : Component
    {
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
    }

    /// <summary>A small window with a caption and a text that stays up while an operation runs.</summary>
    public class WaitDialogForm : Form
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        public WaitDialogForm() : this("Loading Data. Please Wait.") { }
        public WaitDialogForm(string caption) : this(caption, "") { }
        public WaitDialogForm(string caption, string title, Size size) : this(caption, title) { Size = size; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public WaitDialogForm(string caption, string title)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(300, 90);
            ControlBox = false;
            Text = title;
            Controls.Add(label);
            Caption = caption;
            Show();
        }
        public string Caption { get { return label.Text; } set { label.Text = value; Application.DoEvents(); } }
        public void SetCaption(string caption) { Caption = caption; }
    }
}

namespace DevExpress.Utils
{
    /// <summary>The view, behaviour, selection and customization switches of a tree list or grid view.</summary>
    public class ViewOptions
    {
        public bool ShowVertLines { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowFocusedFrame { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool AutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool Editable { get; set; } = true;
        public bool KeepSelectedOnClick { get; set; }
        public bool ImmediateEditor { get; set; }
        public bool ExpandNodeOnDrag { get; set; }
        public bool ResizeNodes { get; set; } = true;
        public bool AllowFilter { get; set; }
        public bool AllowColumnMoving { get; set; } = true;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool MultiSelect { get; set; }
        public bool InvertSelection { get; set; }
        public bool EnableAutoTabOrder { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class ViewAppearance
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject TreeLine { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { Click += click; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public Image Image { get; set; }
        public event EventHandler Click;
        internal ToolStripItem ToToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Tag = Tag };
            item.Click += (s, e) => Click?.Invoke(this, e);
            if (this is DXSubMenuItem sub) foreach (DXMenuItem child in sub.Items) if (child.Visible) item.DropDownItems.Add(child.ToToolStripItem());
            return item;
        }
    }

    public class DXMenuItemCollection : System.Collections.Generic.List<DXMenuItem> { }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }

    public class DXPopupMenu : DXSubMenuItem { }
}
