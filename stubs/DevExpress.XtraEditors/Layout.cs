// Stand-in for the control suite's layout control (DevExpress.XtraLayout): a WinForms Panel; the controls inside
// keep the positions the forms give them, and the layout items and groups only record their settings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public Padding(int all) : this(all, all, all, all) { }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public enum LayoutType { Horizontal, Vertical }
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraLayout
{
    using DevExpress.XtraLayout.Utils;

    public enum SizeConstraintsType { Default, SupportHorzAlignment, SupportVertAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Padding Padding { get; set; }
        public Padding Spacing { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; }
        public Locations TextLocation { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public LayoutVisibility Visibility { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public bool AllowHotTrack { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class SplitterItem : BaseLayoutItem { }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public void AddItem(BaseLayoutItem item) { Items.Add(item); }
        public bool GroupBordersVisible { get; set; } = true;
        public bool EnableIndentsWithoutBorders { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public GroupElementLocation ExpandButtonLocation { get; set; }
        public int CaptionImageIndex { get; set; } = -1;
        public LayoutType DefaultLayoutType { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public bool Expanded { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public Image CaptionImage { get; set; }
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        public LayoutControl() { Root = new LayoutControlGroup(); }
        public LayoutControlGroup Root { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ViewOptions OptionsFocus { get; } = new ViewOptions();
        public ViewOptions OptionsView { get; } = new ViewOptions();
        public ToolTipController ToolTipController { get; set; }
        public bool UseLocalBindingContext { get; set; }
        public bool AllowCustomizationMenu { get; set; } = true;
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }
}
