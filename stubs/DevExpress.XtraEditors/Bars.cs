// Stand-in for the control suite's tabs, navigation bar and bars (DevExpress.XtraTab, XtraNavBar, XtraBars):
// WinForms TabControl/TabPage, a group box per navigation group, and a context menu strip for popup menus.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool PageVisible { get; set; } = true;
        public Image Image { get { return image; } set { image = value; } }
        Image image;
        public bool PageEnabled { get { return Enabled; } set { Enabled = value; } }
    }

    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public new XtraTabPageCollection TabPages { get { return pages ?? (pages = new XtraTabPageCollection(this)); } }
        XtraTabPageCollection pages;
        public XtraTabPage SelectedTabPage { get { return SelectedTab as XtraTabPage; } set { SelectedTab = value; } }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageChangedEventHandler SelectedPageChanged;
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            var args = new TabPageChangingEventArgs(SelectedTab as XtraTabPage, e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }
        protected override void OnSelected(TabControlEventArgs e)
        {
            base.OnSelected(e);
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(null, e.TabPage as XtraTabPage));
        }
    }

    public class XtraTabPageCollection : System.Collections.CollectionBase
    {
        readonly TabControl owner;
        public XtraTabPageCollection(TabControl owner) { this.owner = owner; }
        public XtraTabPage this[int index] { get { return (XtraTabPage)owner.TabPages[index]; } }
        public void Add(XtraTabPage page) { owner.TabPages.Add(page); List.Add(page); }
        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage p in pages) Add(p); }
        public bool Contains(XtraTabPage page) { return owner.TabPages.Contains(page); }
        public void Remove(XtraTabPage page) { owner.TabPages.Remove(page); List.Remove(page); }
        public int IndexOf(XtraTabPage page) { return owner.TabPages.IndexOf(page); }
    }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }

    public class NavBarGroupControlContainer : Panel { }

    public class NavBarGroup : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Expanded { get; set; } = true;
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }
        public int GroupClientHeight { get; set; }
        public bool Visible { get; set; } = true;
    }
}

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public Control Form { get; set; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public object Images { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(BarItem item) { ItemClick?.Invoke(this, new ItemClickEventArgs(item)); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarDockControl : Control
    {
    }

    public class BarItem : Component
    {
        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal BarManager Manager { get; set; }
        internal void RaiseClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); Manager?.RaiseItemClick(this); }
    }

    public class BarButtonItem : BarItem
    {
        public int ImageIndex { get; set; } = -1;
    }

    public class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A popup menu of bar items, shown as a context menu strip.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public BarManager Manager { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public string Name { get; set; }
        public event EventHandler BeforePopup;
        public event EventHandler Popup;
        public BarItemLink AddItem(BarItem item)
        {
            item.Manager = Manager;
            LinksPersistInfo.Add(new LinkPersistInfo(item));
            return new BarItemLink(item);
        }
        public void ClearLinks() { LinksPersistInfo.Clear(); }
        public void ShowPopup(Point screenPoint)
        {
            BeforePopup?.Invoke(this, EventArgs.Empty);
            var strip = new ContextMenuStrip();
            foreach (LinkPersistInfo link in LinksPersistInfo)
            {
                BarItem item = link.Item;
                var menuItem = new ToolStripMenuItem(item.Caption) { Enabled = item.Enabled };
                menuItem.Click += (s, e) => item.RaiseClick();
                strip.Items.Add(menuItem);
            }
            strip.Show(screenPoint);
            Popup?.Invoke(this, EventArgs.Empty);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

