// Stand-in for the control suite's tree list (DevExpress.XtraTreeList): a WinForms TreeView whose nodes carry one
// value per column (the row text is the values joined), node ids, image indexes and the events the forms handle.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal readonly TreeNode Row = new TreeNode();
        internal object[] Values = new object[0];
        public TreeListNode(int id, TreeListNodes owner)
        {
            Id = id;
            Owner = owner;
            Nodes = new TreeListNodes(owner.TreeList, this);
            Row.Tag = this;
        }
        public int Id { get; }
        public TreeListNodes Owner { get; }
        public TreeListNodes Nodes { get; }
        public TreeList TreeList { get { return Owner.TreeList; } }
        public TreeListNode ParentNode { get { return Owner.ParentNode; } }
        public object Tag { get; set; }
        public bool HasChildren { get { return Nodes.Count > 0; } set { } }
        public int ImageIndex { get { return Row.ImageIndex; } set { Row.ImageIndex = value; } }
        public int SelectImageIndex { get { return Row.SelectedImageIndex; } set { Row.SelectedImageIndex = value; } }
        public int StateImageIndex { get; set; } = -1;
        public bool Expanded { get { return Row.IsExpanded; } set { if (value) Row.Expand(); else Row.Collapse(); } }
        public bool Selected { get { return TreeList.FocusedNode == this; } set { if (value) TreeList.FocusedNode = this; } }
        public bool Checked { get { return Row.Checked; } set { Row.Checked = value; } }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        public object this[object column] { get { return GetValue(column); } set { SetValue(column, value); } }
        public object GetValue(object column)
        {
            int index = TreeList.ColumnIndex(column);
            return index >= 0 && index < Values.Length ? Values[index] : null;
        }
        public void SetValue(object column, object value)
        {
            int index = TreeList.ColumnIndex(column);
            if (index < 0) return;
            if (index >= Values.Length) Array.Resize(ref Values, index + 1);
            Values[index] = value;
            UpdateText();
        }
        public string GetDisplayText(object column) { return GetValue(column)?.ToString() ?? ""; }
        public bool Focused { get { return TreeList.FocusedNode == this; } set { if (value) TreeList.FocusedNode = this; } }
        public void ExpandAll() { Row.ExpandAll(); }
        public TreeListNode LastNode { get { return Nodes.LastNode; } }
        internal void UpdateText() { Row.Text = string.Join("  |  ", Array.ConvertAll(Values, v => v?.ToString() ?? "")); }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        internal TreeListNodes(TreeList treeList, TreeListNode parent) { TreeList = treeList; ParentNode = parent; }
        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public int Count { get { return list.Count; } }
        public TreeListNode this[int index] { get { return list[index]; } }
        public TreeListNode FirstNode { get { return list.Count > 0 ? list[0] : null; } }
        public TreeListNode LastNode { get { return list.Count > 0 ? list[list.Count - 1] : null; } }
        TreeNodeCollection Items { get { return ParentNode == null ? ((TreeView)TreeList).Nodes : ParentNode.Row.Nodes; } }
        internal void Add(TreeListNode node) { list.Add(node); Items.Add(node.Row); }
        public void Remove(TreeListNode node) { if (list.Remove(node)) node.Row.Remove(); }
        public void Clear() { list.Clear(); Items.Clear(); }
        public int IndexOf(TreeListNode node) { return list.IndexOf(node); }
        public IEnumerator<TreeListNode> GetEnumerator() { return list.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class TreeListColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int AbsoluteIndex { get; internal set; }
        public FixedStyle Fixed { get; set; }
        public object Tag { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public ColumnOptions OptionsColumn { get; } = new ColumnOptions();
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public SortOrder SortOrder { get; set; }
    }

    public class ColumnOptions
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) Add(c); }
        public new void Add(TreeListColumn column) { column.AbsoluteIndex = Count; base.Add(column); }
        public TreeListColumn this[string fieldName] { get { return Find(c => c.FieldName == fieldName || c.Name == fieldName); } }
        public TreeListColumn ColumnByName(string name) { return Find(c => c.Name == name); }
        public TreeListColumn ColumnByFieldName(string fieldName) { return Find(c => c.FieldName == fieldName); }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum TreeListState { Regular, Editing, ColumnDragging, NodeDragging, ColumnSizing, Design }

    public enum HitInfoType { None, Cell, Column, Button, StateImage, SelectImage, RowIndicator, Row, VScrollBar, HScrollBar, DragNode, RowPreview, Empty }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
    }

    public class TreeList : TreeView, ISupportInitialize
    {
        int nextId;
        public TreeList()
        {
            HideSelection = false;
            Nodes = new TreeListNodes(this, null);
        }
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public new TreeListNodes Nodes { get; }
        public ViewOptions OptionsView { get; } = new ViewOptions();
        public ViewOptions OptionsBehavior { get; } = new ViewOptions();
        public ViewOptions OptionsSelection { get; } = new ViewOptions();
        public ViewOptions OptionsCustomization { get; } = new ViewOptions();
        public ViewOptions OptionsMenu { get; } = new ViewOptions();
        public ViewAppearance Appearance { get; } = new ViewAppearance();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public object StateImageList { get; set; }
        public object SelectImageList { get { return ImageList; } set { ImageList = value as ImageList ?? (value as ImageCollection)?.List; } }
        public StyleFormatConditions.StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditions.StyleFormatConditionCollection();
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public object DataSource { get; set; }
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public TreeListColumn FocusedColumn { get; set; }
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public Form CustomizationForm { get; private set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public TreeListState State { get { return TreeListState.Regular; } }
        public int LeftCoord { get; set; }
        public int TopVisibleNodeIndex { get; set; }
        public event EventHandler EndSorting;
        /// <summary>Keeps the column widths and order under a registry key (HKEY_CURRENT_USER\path).</summary>
        public void SaveLayoutToRegistry(string path)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(path))
                foreach (TreeListColumn c in Columns) key.SetValue(c.FieldName ?? c.Name ?? c.AbsoluteIndex.ToString(), c.VisibleIndex + "," + c.Width);
        }
        public void RestoreLayoutFromRegistry(string path)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path))
            {
                if (key == null) return;
                foreach (TreeListColumn c in Columns)
                {
                    string[] v = (key.GetValue(c.FieldName ?? c.Name ?? c.AbsoluteIndex.ToString()) as string ?? "").Split(',');
                    int index, width;
                    if (v.Length == 2 && int.TryParse(v[0], out index) && int.TryParse(v[1], out width)) { c.VisibleIndex = index; c.Width = width; }
                }
            }
        }
        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            TreeListColumn column = Columns[fieldName];
            return column == null ? null : Find(Nodes, n => Equals(n.GetValue(column), value));
        }

        public TreeListNode FocusedNode
        {
            get { return SelectedNode?.Tag as TreeListNode; }
            set
            {
                TreeListNode old = FocusedNode;
                if (old == value) return;
                var before = new BeforeFocusNodeEventArgs(old, value);
                BeforeFocusNode?.Invoke(this, before);
                if (!before.CanFocus) return;
                suppress = true;
                SelectedNode = value?.Row;
                suppress = false;
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
            }
        }
        bool suppress;

        public List<TreeListNode> Selection
        {
            get { var l = new List<TreeListNode>(); if (FocusedNode != null) l.Add(FocusedNode); return l; }
        }

        internal int ColumnIndex(object column)
        {
            if (column is TreeListColumn c) return c.AbsoluteIndex;
            if (column is int i) return i;
            if (column is string s) { TreeListColumn byName = Columns[s]; return byName == null ? -1 : byName.AbsoluteIndex; }
            return -1;
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNodes owner = parentNode == null ? Nodes : parentNode.Nodes;
            var args = new CreateCustomNodeEventArgs(nextId++, owner, nodeData);
            CreateCustomNode?.Invoke(this, args);
            TreeListNode node = args.Node ?? new TreeListNode(args.NodeID, owner);
            node.Values = nodeData as object[] ?? new[] { nodeData };
            node.UpdateText();
            owner.Add(node);
            return node;
        }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNode node = AppendNode(nodeData, parentNode);
            node.Tag = tag;
            return node;
        }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNodeByID(parentNodeId)); }
        public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex)
        {
            TreeListNode node = AppendNode(nodeData, FindNodeByID(parentNodeId));
            node.ImageIndex = imageIndex;
            node.SelectImageIndex = selectImageIndex;
            node.StateImageIndex = stateImageIndex;
            return node;
        }
        public TreeListNode FindNodeByID(int id) { return Find(Nodes, n => n.Id == id); }
        static TreeListNode Find(TreeListNodes nodes, Predicate<TreeListNode> match)
        {
            foreach (TreeListNode n in nodes)
            {
                if (match(n)) return n;
                TreeListNode inner = Find(n.Nodes, match);
                if (inner != null) return inner;
            }
            return null;
        }
        public void DeleteNode(TreeListNode node) { node.Owner.Remove(node); }
        public void ClearNodes() { Nodes.Clear(); }
        public void SetFocusedNode(TreeListNode node) { FocusedNode = node; }
        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginDataUpdate() { BeginUpdate(); }
        public void EndDataUpdate() { EndUpdate(); }
        public void RefreshDataSource() { }
        public void ExpandAll() { base.ExpandAll(); }
        public void CollapseAll() { base.CollapseAll(); }
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeViewHitTestInfo hit = HitTest(point);
            var info = new TreeListHitInfo { Node = hit.Node?.Tag as TreeListNode };
            info.HitInfoType = hit.Location == TreeViewHitTestLocations.StateImage ? HitInfoType.StateImage
                : hit.Location == TreeViewHitTestLocations.PlusMinus ? HitInfoType.Button
                : hit.Node != null ? HitInfoType.Cell : HitInfoType.Empty;
            return info;
        }
        public string GetDisplayText(TreeListNode node, TreeListColumn column) { return node.GetDisplayText(column); }

        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CreateCustomNodeEventHandler CreateCustomNode;
        public new event BeforeExpandEventHandler BeforeExpand;
        public event TreeListMenuEventHandler ShowTreeListMenu;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event ColumnWidthChangedEventHandler ColumnWidthChanged;

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            if (suppress) return;
            var before = new BeforeFocusNodeEventArgs(FocusedNode, e.Node?.Tag as TreeListNode);
            BeforeFocusNode?.Invoke(this, before);
            e.Cancel = !before.CanFocus;
            selectFrom = FocusedNode;
        }
        TreeListNode selectFrom;
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (!suppress) FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(selectFrom, e.Node?.Tag as TreeListNode));
        }
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            var args = new BeforeExpandEventArgs(e.Node?.Tag as TreeListNode);
            BeforeExpand?.Invoke(this, args);
            e.Cancel = !args.CanExpand;
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right || ShowTreeListMenu == null) return;
            var menu = new DXPopupMenu();
            var args = new TreeListMenuEventArgs(menu, e.Location);
            ShowTreeListMenu(this, args);
            if (!args.Allow || menu.Items.Count == 0) return;
            var strip = new ContextMenuStrip();
            foreach (DXMenuItem item in menu.Items) strip.Items.Add(item.ToToolStripItem());
            strip.Show(this, e.Location);
        }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class BeforeFocusNodeEventArgs : EventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
        public bool CanFocus { get; set; } = true;
    }
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { }
        public bool CanExpand { get; set; } = true;
    }
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class CreateCustomNodeEventArgs : EventArgs
    {
        public CreateCustomNodeEventArgs(int nodeId, TreeListNodes owner, object tag) { NodeID = nodeId; Owner = owner; Tag = tag; }
        public int NodeID { get; }
        public TreeListNodes Owner { get; }
        public object Tag { get; }
        public TreeListNode Node { get; set; }
    }
    public delegate void CreateCustomNodeEventHandler(object sender, CreateCustomNodeEventArgs e);

    public class TreeListMenuEventArgs : EventArgs
    {
        public TreeListMenuEventArgs(DXPopupMenu menu, Point point) { Menu = menu; Point = point; }
        public DXPopupMenu Menu { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void TreeListMenuEventHandler(object sender, TreeListMenuEventArgs e);

    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, object value1, object value2, TreeListColumn column)
        { Node1 = node1; Node2 = node2; NodeValue1 = value1; NodeValue2 = value2; Column = column; }
        public TreeListNode Node1 { get; }
        public TreeListNode Node2 { get; }
        public object NodeValue1 { get; }
        public object NodeValue2 { get; }
        public TreeListColumn Column { get; }
        public int Result { get; set; }
        public SortOrder SortOrder { get; set; }
    }
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);

    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public TreeListNode Node { get; set; }
        public TreeListColumn Column { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string CellText { get; set; }
        public Graphics Graphics { get; set; }
        public Rectangle Bounds { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class ColumnChangedEventArgs : EventArgs
    {
        public ColumnChangedEventArgs(TreeListColumn column) { Column = column; }
        public TreeListColumn Column { get; }
    }
    public delegate void ColumnWidthChangedEventHandler(object sender, ColumnChangedEventArgs e);
}

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    public class StyleFormatCondition
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ApplyToRow { get; set; }
        public TreeListColumn Column { get; set; }
        public DevExpress.XtraGrid.FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
    }

    public class StyleFormatConditionCollection : List<StyleFormatCondition>
    {
        public void AddRange(StyleFormatCondition[] conditions) { base.AddRange(conditions); }
    }
}

