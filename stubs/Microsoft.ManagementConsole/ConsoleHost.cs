// Stand-in for the management console host program (mmc.exe): loads one snap-in assembly, shows its scope nodes
// in a tree, the selected node's form view in the middle and its actions on the right, in a WinForms window.
// Start: Microsoft.ManagementConsole.exe <snap-in.dll> [node path, parts joined by '/', to select at start] [--list]
// --trigger "name" runs that action of the selected node once the window shows (as a click on its button does).
// --list prints the scope tree, the status bar, the selected node's view (its labels, tree rows and grid rows) and its actions to stdout and exits instead of showing the window;
// --wait TEXT first runs the window's events until the status bar shows TEXT (the node path may appear only then).
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.ManagementConsole
{
    public static class ConsoleHost
    {
        public static Form Window { get; private set; }
        static TreeView tree;
        static Panel viewPanel;
        static FlowLayoutPanel actionPanel;
        static StatusStrip statusBar;
        static FormView currentView;
        static SnapInBase snapIn;

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1) { System.Console.Error.WriteLine("usage: Microsoft.ManagementConsole.exe <snap-in.dll> [node/path]"); return 2; }
            Assembly assembly = Assembly.LoadFrom(args[0]);
            Type type = assembly.GetTypes().First(t => typeof(SnapInBase).IsAssignableFrom(t) && !t.IsAbstract
                && t.GetCustomAttributes(typeof(SnapInSettingsAttribute), false).Length > 0);
            Application.EnableVisualStyles();
            Load((SnapInBase)Activator.CreateInstance(type));
            int wait = Array.IndexOf(args, "--wait");
            if (args.Length > 1 && !args[1].StartsWith("--")) SelectWhenThere(args[1], wait > 0);
            if (wait > 0 && wait + 1 < args.Length) Pump(() => statusBar.Items[0].Text.Contains(args[wait + 1]));
            int trigger = Array.IndexOf(args, "--trigger");
            if (trigger > 0 && trigger + 1 < args.Length)
                Window.Shown += (s, e) => Window.BeginInvoke(new MethodInvoker(() => Trigger(args[trigger + 1])));
            if (Array.IndexOf(args, "--list") > 0)
            {
                Print(snapIn.RootNode, "");
                System.Console.WriteLine("status: " + statusBar.Items[0].Text);
                if (currentView != null)
                {
                    System.Console.WriteLine("view: " + currentView.GetType().FullName + " control: " + currentView.Control.GetType().FullName);
                    PrintTexts(currentView.Control);
                    foreach (Action action in currentView.ScopeNode.ActionsPaneItems.Concat(currentView.ActionsPaneItems).Concat(currentView.SelectionData.ActionsPaneItems).OfType<Action>())
                        System.Console.WriteLine("action: " + action.DisplayName + (action.Enabled ? "" : " (disabled)"));
                }
                Environment.Exit(0);
            }
            Application.Run(Window);
            snapIn.OnShutdown(new AsyncStatus());
            return 0;
        }

        /// <summary>Builds the console window around the snap-in and initializes it.</summary>
        public static Form Load(SnapInBase loaded)
        {
            snapIn = loaded;
            Window = new Form { Text = "Console", Width = 1100, Height = 700 };
            tree = new TreeView { Dock = DockStyle.Left, Width = 260, HideSelection = false };
            viewPanel = new Panel { Dock = DockStyle.Fill };
            actionPanel = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 220, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            statusBar = new StatusStrip();
            statusBar.Items.Add(new ToolStripStatusLabel());
            Window.Controls.Add(viewPanel);
            Window.Controls.Add(actionPanel);
            Window.Controls.Add(tree);
            Window.Controls.Add(statusBar);
            IntPtr handle = Window.Handle;   // its handle now (CreateControl makes none for a hidden form under Mono): workers' Report calls then go to this thread
            tree.BeforeExpand += (s, e) => Expand((ScopeNode)e.Node.Tag);
            tree.AfterSelect += (s, e) => Show((ScopeNode)e.Node.Tag);
            snapIn.OnInitialize();
            if (snapIn.RootNode == null && snapIn is NamespaceExtension ext) snapIn.RootNode = ext.PrimaryNode;
            if (snapIn.RootNode != null) snapIn.RootNode.SnapIn = snapIn;
            Refresh();
            return Window;
        }

        static void Expand(ScopeNode node)
        {
            if (node.Expanded) return;
            node.Expanded = true;
            node.OnExpand(new AsyncStatus());
            Refresh();
        }

        /// <summary>Selects the node found by display names joined by '/', below the root node (a missing one throws after its parent's view is shown).</summary>
        public static ScopeNode Select(string path)
        {
            ScopeNode node = snapIn.RootNode;
            foreach (string name in path.Split('/'))
            {
                Expand(node);
                // Some children appear only once their parent's view has shown and enumerated (a Disks node's LUNs): show it, look again.
                if (!node.Children.Any(c => c.DisplayName == name)) Show(node);
                node = node.Children.First(c => c.DisplayName == name);
            }
            Expand(node);
            Show(node);
            return node;
        }

        /// <summary>With --wait, a node still connecting or enumerating has no children yet: selects again while the events run, for a minute at most.</summary>
        static void SelectWhenThere(string path, bool wait)
        {
            DateTime end = DateTime.Now.AddMinutes(1);
            while (true)
            {
                try { Select(path); return; }
                catch (InvalidOperationException) { if (!wait || DateTime.Now > end) throw; }
                Pump(() => true);
            }
        }

        /// <summary>Runs the window's events until done says so, for a minute at most.</summary>
        static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddMinutes(1);
            do { Application.DoEvents(); System.Threading.Thread.Sleep(50); } while (!done() && DateTime.Now < end);
        }

        /// <summary>Prints the labels, tree rows and grid rows of a view's controls.</summary>
        static void PrintTexts(Control control)
        {
            if (control is Label && control.Text.Length > 0) System.Console.WriteLine("text: " + control.Text);
            if (control is TreeView tree) foreach (TreeNode row in tree.Nodes) System.Console.WriteLine("row: " + row.Text);
            if (control is DataGridView grid)
                foreach (DataGridViewRow row in grid.Rows)
                    if (!row.IsNewRow) System.Console.WriteLine("grid: " + string.Join(" | ", row.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue)));
            foreach (Control child in control.Controls) PrintTexts(child);
        }

        static void Print(ScopeNode node, string indent)
        {
            System.Console.WriteLine(indent + node.DisplayName);
            if (node.Expanded) foreach (ScopeNode child in node.Children) Print(child, indent + "  ");
        }

        /// <summary>The form view shown for the selected node.</summary>
        public static FormView CurrentView { get { return currentView; } }

        static void Show(ScopeNode node)
        {
            node.RaiseActionsActivated();
            if (currentView != null && currentView.ScopeNode == node) return;
            if (currentView != null) { currentView.OnHide(); currentView.OnShutdown(new SyncStatus()); }
            viewPanel.Controls.Clear();
            currentView = null;
            if (node.ViewDescriptions.Count > 0)
            {
                var description = (FormViewDescription)node.ViewDescriptions[node.ViewDescriptions.DefaultIndex];
                var view = (FormView)Activator.CreateInstance(description.ViewType ?? typeof(FormView));
                view.ScopeNode = node;
                view.ViewDescriptionTag = description.Tag;
                currentView = view;
                Control control = (Control)Activator.CreateInstance(description.ControlType);
                control.Dock = DockStyle.Fill;
                view.Control = control;
                viewPanel.Controls.Add(control);
                (control as IFormViewControl)?.Initialize(view);
                view.OnInitialize(new AsyncStatus());
                view.OnShow();
            }
            Refresh();
        }

        /// <summary>Redraws the tree and the actions pane from the snap-in's nodes and the view's selection.</summary>
        public static void Refresh()
        {
            if (Window == null || snapIn?.RootNode == null) return;
            if (Window.InvokeRequired) { Window.BeginInvoke(new MethodInvoker(Refresh)); return; }
            tree.BeginUpdate();
            Sync(tree.Nodes, new[] { snapIn.RootNode });
            tree.EndUpdate();
            actionPanel.Controls.Clear();
            if (currentView != null)
            {
                AddActions(currentView.ScopeNode.ActionsPaneItems);
                AddActions(currentView.ActionsPaneItems);
                AddActions(currentView.SelectionData.ActionsPaneItems);
            }
        }

        static void AddActions(ActionsPaneItemCollection actions)
        {
            foreach (Action action in actions.OfType<Action>().ToList())
            {
                var button = new Button { Text = action.DisplayName, Enabled = action.Enabled, Width = 200, Tag = action };
                button.Click += (s, e) => action.Trigger(new AsyncStatus());
                actionPanel.Controls.Add(button);
            }
        }

        static void Sync(TreeNodeCollection items, System.Collections.Generic.IEnumerable<ScopeNode> nodes)
        {
            var list = nodes.ToList();
            while (items.Count > list.Count) items.RemoveAt(items.Count - 1);
            for (int i = 0; i < list.Count; i++)
            {
                if (i == items.Count) items.Add(new TreeNode());
                TreeNode item = items[i];
                item.Text = list[i].DisplayName;
                item.Tag = list[i];
                if (list[i].Expanded) { Sync(item.Nodes, list[i].Children); item.Expand(); }
                else if (item.Nodes.Count == 0) item.Nodes.Add(new TreeNode("..."));
            }
        }

        /// <summary>The console's status line: progress and the end of an operation.</summary>
        internal static void Report(Status status)
        {
            if (Window == null || Window.IsDisposed) return;   // none yet, or closed
            if (Window.InvokeRequired) { Window.BeginInvoke(new Action<Status>(Report), status); return; }
            statusBar.Items[0].Text = status.Text;
        }

        /// <summary>Runs the action of the current view or node that has this display name, as a click does.</summary>
        public static void Trigger(string displayName)
        {
            var all = currentView.ScopeNode.ActionsPaneItems.Concat(currentView.ActionsPaneItems).Concat(currentView.SelectionData.ActionsPaneItems);
            all.OfType<Action>().First(a => a.DisplayName == displayName).Trigger(new AsyncStatus());
        }
    }
}
