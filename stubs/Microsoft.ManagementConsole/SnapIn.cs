// Stand-in for the management console's snap-in classes (Microsoft.ManagementConsole): a snap-in, its scope nodes,
// actions, form views and status objects, members the snap-in calls only. The console itself is ConsoleHost.cs.
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.ManagementConsole
{
    [Flags]
    public enum StandardVerbs { None = 0, Copy = 1, Delete = 2, Paste = 4, Print = 8, Properties = 16, Refresh = 32, Rename = 64 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SnapInSettingsAttribute : Attribute
    {
        public SnapInSettingsAttribute(string snapInId) { SnapInId = snapInId; }
        public string SnapInId { get; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ExtendsNodeTypeAttribute : Attribute
    {
        public ExtendsNodeTypeAttribute(string nodeType) { NodeType = new Guid(nodeType); }
        public Guid NodeType { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class PublishesNodeTypeAttribute : Attribute
    {
        public PublishesNodeTypeAttribute(string nodeType) { NodeType = new Guid(nodeType); }
        public Guid NodeType { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class NodeTypeAttribute : Attribute
    {
        public string IdString { get; set; }
        public string Description { get; set; }
    }

    public class SnapInInstaller : Installer { }

    public class SharedDataItem
    {
        byte[] data = new byte[0];
        public SharedDataItem(string clipboardFormatId) { ClipboardFormatId = clipboardFormatId; }
        public string ClipboardFormatId { get; }
        public byte[] GetData() { return data; }
        public void SetData(byte[] value) { data = value ?? new byte[0]; }
    }

    public class WritableSharedDataItem : SharedDataItem
    {
        public WritableSharedDataItem(string clipboardFormatId, bool requiresCallback) : base(clipboardFormatId) { RequiresCallback = requiresCallback; }
        public bool RequiresCallback { get; }
    }

    public class SharedData
    {
        readonly List<SharedDataItem> items = new List<SharedDataItem>();
        public void Add(SharedDataItem item) { items.Add(item); }
        public SharedDataItem GetItem(string clipboardFormatId) { return items.Find(i => i.ClipboardFormatId == clipboardFormatId); }
    }

    public class SmallImageList
    {
        public Color TransparentColor { get; set; }
        public ImageList Images { get; } = new ImageList();
        public void AddStrip(Bitmap strip)
        {
            if (strip == null) return;
            Images.TransparentColor = TransparentColor;
            Images.Images.AddStrip(strip);
        }
    }

    /// <summary>Runs status callbacks of the console: progress text and the end of an operation.</summary>
    public class Status
    {
        public string Title { get; set; }
        public string Text { get; private set; }
        public bool Completed { get; private set; }
        public bool Succeeded { get; private set; }
        public void ReportProgress(int workProcessed, int totalWork, string statusText) { Text = statusText; ConsoleHost.Report(this); }
        public void Complete(string statusText, bool succeeded) { Text = statusText; Completed = true; Succeeded = succeeded; ConsoleHost.Report(this); }
    }

    public class AsyncStatus : Status
    {
        public void EnableManualCompletion() { }
    }

    public class SyncStatus : Status { }

    /// <summary>A status the snap-in starts itself for a node, shown in the console's status line.</summary>
    public class CustomStatus : Status
    {
        public ScopeNode Node { get; private set; }
        public void Start(ScopeNode node) { Node = node; ReportProgress(0, 0, Title); }
    }

    public class ActionsPaneItem
    {
        public object Tag { get; set; }
    }

    public class Action : ActionsPaneItem
    {
        public delegate void ActionEventHandler(object sender, ActionEventArgs e);
        public Action() { Enabled = true; }
        public Action(string displayName, string description) : this() { DisplayName = displayName; Description = description; }
        public Action(string displayName, string description, int imageIndex) : this(displayName, description) { ImageIndex = imageIndex; }
        public Action(string displayName, string description, int imageIndex, object tag) : this(displayName, description, imageIndex) { Tag = tag; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public int ImageIndex { get; set; } = -1;
        /// <summary>The pane shows a state set later too.</summary>
        public bool Enabled { get { return enabled; } set { enabled = value; ActionsPaneItemCollection.ShowLater(); } }
        bool enabled;
        public bool Checked { get; set; }
        public event ActionEventHandler Triggered;
        /// <summary>What the console does when the user picks the action.</summary>
        public void Trigger(AsyncStatus status) { Triggered?.Invoke(this, new ActionEventArgs(this, status)); }
    }

    public class ActionSeparator : Action { }

    public class ActionEventArgs : EventArgs
    {
        public ActionEventArgs(Action action, Status status) { Action = action; Status = status; }
        public Action Action { get; }
        public Status Status { get; }
    }

    public class ActionsPaneItemCollection : List<ActionsPaneItem>
    {
        public new void Add(ActionsPaneItem item) { base.Add(item); ShowLater(); }
        static int redrawing;
        /// <summary>
        /// Redraws the actions pane once the snap-in's current handler is done (it adds an action, then sets its state and
        /// handler); one redraw at a time is asked for.
        /// </summary>
        internal static void ShowLater()
        {
            if (ConsoleHost.Window == null || !ConsoleHost.Window.IsHandleCreated || System.Threading.Interlocked.Exchange(ref redrawing, 1) == 1) return;
            ConsoleHost.Window.BeginInvoke(new MethodInvoker(() => { redrawing = 0; ConsoleHost.Refresh(); }));
        }
        public void AddRange(ActionsPaneItem[] actions) { base.AddRange(actions); }
    }

    public class SelectionData
    {
        public ActionsPaneItemCollection ActionsPaneItems { get; } = new ActionsPaneItemCollection();
        public string DisplayName { get; set; }
        public string HelpTopic { get; set; }
        public StandardVerbs EnabledStandardVerbs { get; set; }
        public object SelectionObject { get; private set; }
        public void Update(object selectionObject, bool multiSelection, object nodeTypes, object sharedData)
        {
            SelectionObject = selectionObject;
            ConsoleHost.Refresh();
        }
        public void Clear() { SelectionObject = null; ActionsPaneItems.Clear(); ConsoleHost.Refresh(); }
    }

    public class ViewDescription
    {
        public string DisplayName { get; set; }
        public Type ViewType { get; set; }
        public object Tag { get; set; }
    }

    public class FormViewDescription : ViewDescription
    {
        public FormViewDescription() { }
        public FormViewDescription(Type controlType) { ControlType = controlType; }
        public Type ControlType { get; set; }
    }

    public class ViewDescriptionCollection : List<ViewDescription>
    {
        public int DefaultIndex { get; set; }
    }

    public class ScopeNodeCollection : List<ScopeNode>
    {
        internal ScopeNode Owner;
        public new void Add(ScopeNode node) { node.Parent = Owner; base.Add(node); ConsoleHost.Refresh(); }
        public void AddRange(ScopeNode[] nodes) { foreach (ScopeNode n in nodes) Add(n); }
        public new bool Remove(ScopeNode node) { bool r = base.Remove(node); ConsoleHost.Refresh(); return r; }
        public new void Clear() { base.Clear(); ConsoleHost.Refresh(); }
        public bool Contains(string displayName) { return Exists(n => n.DisplayName == displayName); }
    }

    public class ScopeNode
    {
        public ScopeNode() : this(false) { }
        public ScopeNode(bool hideExpandIcon) { Children = new ScopeNodeCollection { Owner = this }; }
        public ScopeNode(Guid nodeType) : this() { NodeType = nodeType; }
        public Guid NodeType { get; internal set; }
        public string DisplayName { get; set; }
        public string LanguageIndependentName { get; set; }
        public int ImageIndex { get; set; }
        public int SelectedImageIndex { get; set; }
        public object Tag { get; set; }
        public string HelpTopic { get; set; }
        public StandardVerbs EnabledStandardVerbs { get; set; }
        public ScopeNode Parent { get; internal set; }
        public ScopeNodeCollection Children { get; }
        public SharedData SharedData { get; } = new SharedData();
        public ActionsPaneItemCollection ActionsPaneItems { get; } = new ActionsPaneItemCollection();
        public ActionsPaneItemCollection ActionsPaneHelpItems { get; } = new ActionsPaneItemCollection();
        public ViewDescriptionCollection ViewDescriptions { get; } = new ViewDescriptionCollection();
        /// <summary>The snap-in the node belongs to: a node not yet added belongs to the snap-in that made it (one a console).</summary>
        public SnapInBase SnapIn { get { return Parent != null ? Parent.SnapIn : snapIn ?? SnapInBase.Current; } internal set { snapIn = value; } }
        SnapInBase snapIn;
        internal bool Expanded;
        /// <summary>Raised when the node's actions show in the actions pane (the node is selected).</summary>
        public event EventHandler ActionsActivated;
        internal void RaiseActionsActivated() { ActionsActivated?.Invoke(this, EventArgs.Empty); }
        protected internal virtual void OnExpand(AsyncStatus status) { }
        protected internal virtual void OnRefresh(AsyncStatus status) { }
        protected internal virtual void OnAction(Action action, AsyncStatus status) { }
    }

    public class View
    {
        public ScopeNode ScopeNode { get; internal set; }
        public SnapInBase SnapIn { get { return ScopeNode?.SnapIn; } }
        public SelectionData SelectionData { get; } = new SelectionData();
        public ActionsPaneItemCollection ActionsPaneItems { get; } = new ActionsPaneItemCollection();
        public object ViewDescriptionTag { get; internal set; }
        protected internal virtual void OnInitialize(AsyncStatus status) { }
        protected internal virtual void OnShutdown(SyncStatus status) { }
        protected internal virtual void OnShow() { }
        protected internal virtual void OnHide() { }
        protected internal virtual void OnAction(Action action, AsyncStatus status) { }
        protected internal virtual void OnSelectionAction(Action action, AsyncStatus status) { }
        protected internal virtual void OnRefresh(AsyncStatus status) { }
        protected internal virtual void OnSelectionChanged(SyncStatus status) { }
    }

    public interface IFormViewControl
    {
        void Initialize(FormView view);
    }

    public class FormView : View
    {
        public Control Control { get; internal set; }
    }

    public class PropertyPage
    {
        public string Title { get; set; }
        public Control Control { get; set; }
        public bool Dirty { get; set; }
        protected virtual void OnInitialize() { }
        protected virtual bool OnApply() { return true; }
        protected virtual bool OnOK() { return OnApply(); }
        protected virtual bool QueryCancel() { return true; }
        protected virtual void OnCancel() { }
        protected virtual void OnSetActive() { }
        protected virtual void OnKillActive() { }
        protected virtual void OnDestroy() { }
    }

    public class ConsoleDialogHost
    {
        public DialogResult ShowDialog(Form form) { return form.ShowDialog(ConsoleHost.Window); }
        public void Show(Form form) { form.Show(ConsoleHost.Window); }
        public DialogResult ShowDialog(MessageBoxParameters parameters)
        {
            return MessageBox.Show(ConsoleHost.Window, parameters.Text, parameters.Caption, parameters.Buttons, parameters.Icon);
        }
    }

    public class MessageBoxParameters
    {
        public string Text { get; set; }
        public string Caption { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
    }

    public abstract class SnapInBase
    {
        internal static SnapInBase Current;
        protected SnapInBase() { Current = this; }
        public ConsoleDialogHost Console { get; } = new ConsoleDialogHost();
        public SmallImageList SmallImages { get; } = new SmallImageList();
        public SmallImageList LargeImages { get; } = new SmallImageList();
        public ScopeNode RootNode { get; set; }
        public bool InvokeRequired { get { return ConsoleHost.Window != null && ConsoleHost.Window.InvokeRequired; } }
        public object Invoke(Delegate method, params object[] args) { return InvokeRequired ? ConsoleHost.Window.Invoke(method, args) : method.DynamicInvoke(args); }
        public IAsyncResult BeginInvoke(Delegate method, params object[] args) { return ConsoleHost.Window.BeginInvoke(method, args); }
        protected internal virtual void OnInitialize() { }
        protected internal virtual void OnShutdown(AsyncStatus status) { }
    }

    public class SnapIn : SnapInBase { }

    /// <summary>A snap-in that the console loads below another snap-in's node (PrimaryNode).</summary>
    public class NamespaceExtension : SnapInBase
    {
        public ScopeNode PrimaryNode { get; }
        protected NamespaceExtension()
        {
            Guid nodeType = Guid.Empty;
            foreach (ExtendsNodeTypeAttribute a in GetType().GetCustomAttributes(typeof(ExtendsNodeTypeAttribute), true))
                nodeType = a.NodeType;
            PrimaryNode = new ScopeNode(nodeType) { DisplayName = "Storage" };
            PrimaryNode.SnapIn = this;
        }
        protected internal virtual void OnSharedDataChanged(SharedDataItem item) { }
    }
}
