/*
 * Shows the iSCSI targets connected to one server as a three-level tree: a target, a "Sessions"
 * grouping node under it, and the individual sessions under that, plus a key/value grid with
 * details of the focused session. IFormViewControl.Initialize binds the control to its view and
 * scope node. It must run before PopulateControls, which rebuilds the target level and may be
 * called from another thread. Session rows are built only when a "Sessions" node is expanded.
 * Focusing a node rebuilds both the console actions pane and the right-click popup for that node's
 * type. The pane action and the popup item both lead into the same disconnect routines, which
 * refresh the scope node after a command succeeds.
 */
namespace SnapDriveSnapIn
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Data;
    using System.Windows.Forms;

    using Microsoft.ManagementConsole;
    using DevExpress;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;



    using DevExpress.LookAndFeel;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout;
    using System.Diagnostics;
    using SDManagedInterfaces;

    public partial class iSCSIConnectionsCtrl : UserControl, IFormViewControl
    {
        /// <summary>
        /// Signature used to re-enter PopulateControls on the tree's UI thread through
        /// Control.Invoke.
        /// </summary>
        public delegate void PopulateControlDelegate ( List<SDConnectedISCITarget> Buffer );
        /// <summary>
        /// Set in Initialize; every handler that touches SelectionData assumes it is non-null.
        /// </summary>
        iSCSIConnectionsView parentview = null;
        /// <summary>
        /// Set in Initialize from the view's scope node; supplies the server, the busy check, the
        /// closed flag and Refresh.
        /// </summary>
        iSCSIConnectionsNode scopeNode = null;
        public void PopulateControls ( List<SDConnectedISCITarget> Buffer )
        {
            // Any exception while rebuilding is shown to the user in a message box instead of
            // propagating to the caller.
            try
            {
                if ( this.iSCSITargetConnectionsTreeList.InvokeRequired )
                {
                    // Invoke blocks until the UI thread has run the call, so the original call
                    // simply returns afterwards.
                    this.iSCSITargetConnectionsTreeList.Invoke ( new PopulateControlDelegate ( PopulateControls ), new object[] { Buffer } );
                    return;
                }

                // The control may be torn down or the view closed before a background load
                // finishes; in that case the data is dropped and only a log line is written.
                if ( this.IsDisposed || scopeNode.bViewClosed )
                {
                    LogUtility.WriteLog ( "iSCSIConnectionsCtrl.PopulateControls:: Control already disposed" );
                    return;
                }
                // Clears the console selection first so that no stale target actions remain if the
                // new list is empty.
                parentview.SelectionData.Clear ();


                // Clear existing nodes
                this.iSCSITargetConnectionsTreeList.ClearNodes ();
                // Disable indexing while adding nodes and columns
                this.iSCSITargetConnectionsTreeList.BeginUnboundLoad ();
                TreeListNode node = null;
                foreach ( SDManagedInterfaces.SDConnectedISCITarget item in Buffer )
                {
                    // Appending at the top level makes CreateCustomNode produce an
                    // iSCSITargetListNode. The values fill the TargetName and "No. of LUNs"
                    // columns in order.
                    node = iSCSITargetConnectionsTreeList.AppendNode ( new object[] { item.name,item.number_of_luns.ToString () },null );
                    // The Tag carries the target object; disconnect and session listing read it
                    // back from here.
                    node.Tag = item;
                    node.SelectImageIndex = 32;
                    node.ImageIndex = 32;
                    // Forces an expand button even before the "Sessions" child exists.
                    node.HasChildren = true;
                    // Each target always gets exactly one "Sessions" child; the session rows under
                    // it are filled in later by treeList1_BeforeExpand.
                    CreateSessionRootNode ( node, item );
                
                }

                // Re-enable indexing after adding all of the columns and nodes                                            
                this.iSCSITargetConnectionsTreeList.EndUnboundLoad ();
                // focus first node and column . Have to do this after End UnBoundLoad()
                if ( iSCSITargetConnectionsTreeList.Nodes.Count > 0 && iSCSITargetConnectionsTreeList.Nodes[0] != null )
                {
                    // Focusing the first target makes the actions pane and popup offer "Disconnect
                    // Target" straight after a load, without waiting for a click.
                    iSCSITargetConnectionsTreeList.FocusedNode = iSCSITargetConnectionsTreeList.Nodes[0];
                    iSCSITargetConnectionsTreeList.FocusedColumn = iSCSITargetConnectionsTreeList.Columns[0];
                    this.iSCSITargetConnectionsTreeList.SetFocusedNode ( iSCSITargetConnectionsTreeList.Nodes[0] );
                    TreeListColumn column = iSCSITargetConnectionsTreeList.Columns["TargetName"];
                    AddTargetActionItems ( iSCSITargetConnectionsTreeList.Nodes[0].GetDisplayText(column) );
                }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// InitializeComponent must run first because the lines after it use the designer-created
        /// layout objects.
        /// </summary>
        public iSCSIConnectionsCtrl()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;                   
            layoutControl1.UseLocalBindingContext = true;
            // Removes the collapse button from the header group, so the logo and description row
            // stays visible.
            layoutControlGroup3.ExpandButtonVisible = false;


        }
        #region IFormViewControl Members

        /// <summary>
        /// Called by the console once the view exists. Only after this call are parentview and
        /// scopeNode available to the other members.
        /// </summary>
        void IFormViewControl.Initialize(FormView parentSelectionFormView)
        {

            // Teal matches the designer's SmallImageList.TransparentColor, so the logo and all
            // list images treat the same colour as transparent.
            Color transparentColor = Color.FromArgb(0, 128, 128);
            Bitmap bDooper = SDManagedResources.SDResourceAccessor.GetBitmap("SnapDriveServerLogo_32");
            bDooper.MakeTransparent(transparentColor);
            pictureEdit1.Image = bDooper;

            parentview = (iSCSIConnectionsView)parentSelectionFormView;
            scopeNode = parentview.ScopeNode as iSCSIConnectionsNode;
            // The header names the server taken from the scope node, so scopeNode must resolve to
            // an iSCSIConnectionsNode or this line throws.
            TargetHeaderLabel.Text = "iSCSI Targets connected to the server " + scopeNode.server.ServerName + " are shown below. Expand the target view to display the iSCSI session information.";
           
            sessionInfoGridView.OptionsView.EnableAppearanceEvenRow = true;
            sessionInfoGridView.OptionsView.EnableAppearanceOddRow = true;
            sessionInfoGridView.OptionsSelection.EnableAppearanceFocusedCell = false;

            Bitmap virtualDisk = SDManagedResources.SDResourceAccessor.GetBitmap("vda_16");
            SmallImageList.TransparentColor = transparentColor;
            // AddStrip cuts the bitmap into several images of the list's image size. The images
            // added after it therefore sit at the indexes that follow the strip's pieces, and the
            // node and menu image indexes rely on this order.
            SmallImageList.Images.AddStrip(virtualDisk);

            SmallImageList.Images.Add(SDManagedResources.SDResourceAccessor.GetBitmap("ISCSINode"), transparentColor);
            SmallImageList.Images.Add(SDManagedResources.SDResourceAccessor.GetBitmap("ISCSI_Session"), transparentColor);
            SmallImageList.Images.Add(SDManagedResources.SDResourceAccessor.GetBitmap("DisconnectSCSI_Session"), transparentColor);
            SmallImageList.Images.Add(SDManagedResources.SDResourceAccessor.GetBitmap("DisconnectSCSI_Target"), transparentColor);



            iSCSITargetConnectionsTreeList.SelectImageList = SmallImageList;
            iSCSITargetConnectionsTreeList.OptionsSelection.EnableAppearanceFocusedRow = true;
            iSCSITargetConnectionsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            iSCSITargetConnectionsTreeList.OptionsBehavior.Editable = false;
            iSCSITargetConnectionsTreeList.OptionsView.ShowHorzLines = true;
            iSCSITargetConnectionsTreeList.OptionsView.ShowVertLines = true;
           

            xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            xtraTabControl1.LookAndFeel.SkinName = "Liquid Sky";
            // The details tab stays hidden until a session node gets focus.
            xtraTabControl1.TabPages[0].PageVisible = false;// hide the iSCSI session properties tab until a iSCSI session is selected
            sessionDetailslGroup.Expanded = true;
            sessionInfoGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            sessionInfoGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            sessionInfoGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            sessionInfoGridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            // Multi-select in cell mode lets the user pick individual key or value cells, for
            // example to copy them.
            sessionInfoGridView.OptionsSelection.MultiSelect = true;
            sessionInfoGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            sessionInfoGridView.OptionsSelection.InvertSelection = true;
        }
        #endregion


        /// <summary>
        /// Runs before focus moves to a node and sets up the actions pane, the popup and the
        /// details tab for that node's type. The node's class is fixed by its depth in
        /// treeList1_CreateCustomNode.
        /// </summary>
        private void treeList1_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if ( e.Node is iSCSITargetListNode )
            {
                TreeListColumn column = iSCSITargetConnectionsTreeList.Columns["TargetName"];
                AddTargetActionItems ( e.Node.GetDisplayText(column) );
                xtraTabControl1.TabPages[0].PageVisible = false;
            }
            else if ( e.Node is iSCSISessionRootNode )
            {
                // A "Sessions" node has no actions of its own, so the console selection is cleared
                // and the popup is emptied.
                parentview.SelectionData.Clear ();
                xtraTabControl1.TabPages[0].PageVisible = false;// disable the iSCSI session properties tab until a iSCSI session is selected
                // clear popup menus items
                iSCSIConnectionsBarManager.Items.Clear ();
                iSCSIConnectionsPopUpMenu.ClearLinks ();



            }
            else if ( e.Node is iSCSISessionListNode )
            {
                // A session node's Tag is the session object stored by RefreshSessionList.
                SDISCSISession iscsiSess = (SDISCSISession)e.Node.Tag;
                AddSessionActionItems ( "Session" );
                // Fills the grid first so the tab shows the new session's data at the moment it
                // becomes visible.
                AddSessionDetails (iscsiSess);
               
                xtraTabControl1.TabPages[0].PageVisible = true;
                
            }
            else
            {
                xtraTabControl1.TabPages[0].PageVisible = false;// disable the iSCSI session properties tab until a iSCSI session is selected
            }




        }

        /// <summary>
        /// Publishes the focused target to the console (name, Refresh verb, help topic, one
        /// "Disconnect Target" action), then rebuilds the popup so it holds only the matching item.
        /// </summary>
        private void AddTargetActionItems ( string selectionName )
        {
            parentview.SelectionData.DisplayName = selectionName;
            parentview.SelectionData.Update(parentview.SelectionData.DisplayName, false, null, null);


            parentview.SelectionData.ActionsPaneItems.Clear();
            // Assigning rather than combining leaves Refresh as the only enabled standard verb.
            parentview.SelectionData.EnabledStandardVerbs = StandardVerbs.Refresh; 
            string topic = string.Format("{0}::/{1}", HelpConstants.GetHelpPathName(), HelpConstants.IDS_MANAGE_ISCSI_TOPIC);
            parentview.SelectionData.HelpTopic = topic;
            
            
            Microsoft.ManagementConsole.Action disconnect = new Microsoft.ManagementConsole.Action();
            disconnect.DisplayName = "Disconnect Target";
            disconnect.Description = "Disconnect Target";
            disconnect.ImageIndex = 82;
            // A new Action and handler are created on every call. Clearing ActionsPaneItems
            // beforehand keeps the pane to a single entry.
            disconnect.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionDisconnectTarget_Triggered);
            parentview.SelectionData.ActionsPaneItems.Add(disconnect);

            iSCSIConnectionsBarManager.Items.Clear();
            iSCSIConnectionsPopUpMenu.ClearLinks();
            BarButtonItem barButtonItem1 = new BarButtonItem();

            // iSCSIConnectionsBarManager_ItemClick dispatches on this exact caption text, so the
            // two strings must stay identical.
            barButtonItem1.Caption = "Disconnect Target";
            barButtonItem1.ImageIndex = 35;

            barButtonItem1.Id = 0;
            iSCSIConnectionsPopUpMenu.AddItem(barButtonItem1);
            




        }






        /// <summary>
        /// Console actions pane entry point; it shares its logic with the popup's "Disconnect
        /// Target" item.
        /// </summary>
        void actionDisconnectTarget_Triggered(object sender, ActionEventArgs e)
        {
            DisconnectTargetTriggered();
        }
        /// <summary>
        /// Acts on whatever node has focus. If that node is not a target, or its Tag is null,
        /// nothing happens. Failures are only written to the trace output.
        /// </summary>
        private void DisconnectTargetTriggered()
        {
            try
            {


                TreeListNode selectedNode = iSCSITargetConnectionsTreeList.FocusedNode;
                if (selectedNode != null)
                {
                    if (selectedNode is iSCSITargetListNode)
                    {
                        SDConnectedISCITarget iSCSITarget = (SDConnectedISCITarget)selectedNode.Tag;
                        if (iSCSITarget != null)
                        {
                            DisconnectiSCSITargetCommand cmd = new DisconnectiSCSITargetCommand(scopeNode.server, iSCSITarget);
                            // The scope node is refreshed only when Execute reports success; a
                            // failed disconnect leaves the tree as it is.
                            if (cmd.Execute())
                            {
                                scopeNode.Refresh();
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors AddTargetActionItems for a session node. The display name is always "Session",
        /// whatever argument is passed in.
        /// </summary>
        private void AddSessionActionItems(string selectionName)
        {
            

            parentview.SelectionData.DisplayName = "Session";
            
            parentview.SelectionData.Update(parentview.SelectionData.DisplayName, false, null, null);
            parentview.SelectionData.ActionsPaneItems.Clear();
            parentview.SelectionData.EnabledStandardVerbs = StandardVerbs.Refresh;
            string topic = string.Format("{0}::/{1}", HelpConstants.GetHelpPathName(), HelpConstants.IDS_MANAGE_ISCSI_TOPIC);
            parentview.SelectionData.HelpTopic = topic;


            Microsoft.ManagementConsole.Action disconnect = new Microsoft.ManagementConsole.Action();
            disconnect.DisplayName = "Disconnect Session";
            disconnect.Description = "Disconnect Session";
            disconnect.ImageIndex = 81;
            parentview.SelectionData.ActionsPaneItems.Add(disconnect);
            disconnect.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionDisconnectSession_Triggered);



            iSCSIConnectionsBarManager.Items.Clear();
            iSCSIConnectionsPopUpMenu.ClearLinks();
            BarButtonItem barButtonItem1 = new BarButtonItem();

            barButtonItem1.Caption = "Disconnect Session";
            barButtonItem1.ImageIndex = 34;
            
            barButtonItem1.Id = 0;
            iSCSIConnectionsPopUpMenu.AddItem(barButtonItem1);
           


        }
        /// <summary>
        /// Console actions pane entry point; it shares its logic with the popup's "Disconnect
        /// Session" item.
        /// </summary>
        void actionDisconnectSession_Triggered(object sender, ActionEventArgs e)
        {
            DisconnectSessionTriggered();
        }
        /// <summary>
        /// Finds the owning target by climbing two levels: session node, then its "Sessions"
        /// parent, then the target. The casts hold because treeList1_CreateCustomNode assigns the
        /// classes by depth.
        /// </summary>
        private void DisconnectSessionTriggered ()
        {
            TreeListNode selectedNode = iSCSITargetConnectionsTreeList.FocusedNode;
            if ( selectedNode != null )
            {
                if ( selectedNode is iSCSISessionListNode )
                {
                    SDConnectedISCITarget iSCSITarget = null;
                    iSCSISessionRootNode nd = (iSCSISessionRootNode)selectedNode.ParentNode;
                    iSCSITargetListNode targetNode = (iSCSITargetListNode)nd.ParentNode;
                    if ( targetNode != null )
                    {
                        // The target Tag is read from the target node, not from the "Sessions"
                        // node, even though both hold the same object.
                        iSCSITarget = (SDConnectedISCITarget)targetNode.Tag;  
                    }
                    SDISCSISession session = (SDISCSISession)selectedNode.Tag;
                    if ( iSCSITarget != null && session != null )
                    {

                        // The command needs both the target and the session. If either is missing,
                        // the method does nothing.
                        DisconnectiSCSISessionCommand cmd = new DisconnectiSCSISessionCommand(scopeNode.server, iSCSITarget,session);
                        if ( cmd.Execute() )
                        {
                            scopeNode.Refresh();
                        }
                    }
                }
            }
        
        }
        /// <summary>
        /// Rebuilds the details grid from one session as Key/Value text rows. A new DataTable is
        /// created on every call, so nothing from the last session carries over.
        /// </summary>
        private void AddSessionDetails ( SDISCSISession session )
        {
            DataTable dtbl = new DataTable("Details");
            DataColumn colKey = new DataColumn("Key");
            colKey.Caption = "Key";
            colKey.ReadOnly = true;
            dtbl.Columns.Add(colKey);
            DataColumn colValue = new DataColumn("Value");
            colValue.Caption = "Value";
            colValue.ReadOnly = true;
            dtbl.Columns.Add(colValue);

            // Generates the grid's columns from the table's schema; this must happen before the
            // "Key" column can be looked up by name.
            sessionInfoGridView.PopulateColumns(dtbl);

            // Column name  column color
            GridColumn gridCol = sessionInfoGridView.Columns["Key"];
            gridCol.OptionsColumn.AllowEdit = false;
            // Dims the key column so the values stand out.
            gridCol.AppearanceCell.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            // Add parameters to DataTable m then stick that into myGrid.DataSource

            if (session.connections.Count > 0)
            {
                // Only the first connection is shown. A session with no connections gives an empty
                // table, so the grid shows no rows.
                uint Address = session.connections[0].target_portal.IPAddress;
                uint Port = session.connections[0].target_portal.IPPort;
                uint locAddress = session.connections[0].initiator_portal.IPAddress;
                dtbl.Rows.Add(new Object[] { "Initiator HBA:", session.adapter.description });
                dtbl.Rows.Add(new Object[] { "Initiator HBA Name:", session.adapter.name });
                dtbl.Rows.Add(new Object[] { "Initiator HBA Adapter ID:", session.adapter.id });
                // IPAddresses.GetIPAddress turns the uint address into display text.
                dtbl.Rows.Add(new Object[] { "Initiator IP Address:", IPAddresses.GetIPAddress(locAddress) });
                dtbl.Rows.Add(new Object[] { "Initiator IP Port:", session.connections[0].initiator_portal.IPPort.ToString() });
                dtbl.Rows.Add(new Object[] { "Target IP Address:", IPAddresses.GetIPAddress(Address) });
                dtbl.Rows.Add(new Object[] { "Target IP Port:", Port.ToString() });
            }
            sessionInfoGrid.DataSource = dtbl;



        }
        /// <summary>
        /// Decides a new node's class from its depth, using the parent of the collection it is
        /// appended to. No parent makes a target node. A target parent makes a "Sessions" node. A
        /// "Sessions" parent makes a session node. For example, a row appended under a "Sessions"
        /// node becomes an iSCSISessionListNode.
        /// </summary>
        private void treeList1_CreateCustomNode(object sender, CreateCustomNodeEventArgs e)
        {
            if (e.Owner.ParentNode is iSCSITargetListNode)
            {
                e.Node = new iSCSISessionRootNode(e.NodeID, e.Owner, (iSCSITargetListNode)e.Owner.ParentNode);
              
            }else   if (e.Owner.ParentNode is iSCSISessionRootNode)
            {

             
                e.Node = new iSCSISessionListNode(e.NodeID, e.Owner, (iSCSISessionRootNode)e.Owner.ParentNode);
             
               
               
                
            }
           
            else
          


                e.Node = new iSCSITargetListNode(e.NodeID, e.Owner);

        }

        /// <summary>
        /// Expanding a "Sessions" node rebuilds its children each time, so every expansion shows
        /// the target object's current session list.
        /// </summary>
        private void treeList1_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            if (e.Node is iSCSISessionRootNode)
            {

                RefreshSessionList((iSCSISessionRootNode)e.Node);
            }
        }

        /// <summary>
        /// Adds the single "Sessions" grouping node. It reuses the target object as its Tag, which
        /// RefreshSessionList reads later.
        /// </summary>
        private void CreateSessionRootNode(TreeListNode nodeParent, SDConnectedISCITarget info)
        {
            TreeListNode node = null;
            node = iSCSITargetConnectionsTreeList.AppendNode(new object[] { "Sessions" }, nodeParent.Id);
            node.SelectImageIndex = 32;
            node.Tag = info;
            node.ImageIndex = 32;
            // Keeps the expand button visible while the node still has no children, so the first
            // expansion can trigger RefreshSessionList.
            node.HasChildren = true;
         
            
        }

        protected void RefreshSessionList(iSCSISessionRootNode parentNode)
        {
            try
            {


                // Existing children are removed before re-adding, so repeated expansions do not
                // create duplicate rows.
                iSCSITargetConnectionsTreeList.BeginUnboundLoad();
                parentNode.Nodes.Clear();
                SDConnectedISCITarget targetInfo = (SDConnectedISCITarget)parentNode.Tag;

                // The number counts only the sessions actually added. For example, connection
                // counts of 1, 0 and 2 give "Session 1" and "Session 2", and the session with no
                // connections is skipped.
                int iSessionCount = 1;
                foreach ( SDISCSISession sess in targetInfo.sessions)
                {
                    if (sess.connections.Count > 0)
                    {
                        IPAddresses.GetIPAddress(sess.connections[0].initiator_portal.IPAddress);
                        IPAddresses.GetIPAddress(sess.connections[0].target_portal.IPAddress);


                        string prtNodeName = string.Format("Session {0}", iSessionCount);
                        TreeListNode prtNode = iSCSITargetConnectionsTreeList.AppendNode(new object[] { prtNodeName }, parentNode);
                        // The session object stored here is read back by treeList1_BeforeFocusNode
                        // and by DisconnectSessionTriggered.
                        prtNode.Tag = sess;
                        prtNode.SelectImageIndex = 33;
                        prtNode.ImageIndex = 33;
                        iSessionCount = iSessionCount + 1;
                    }
                }                       

                this.iSCSITargetConnectionsTreeList.EndUnboundLoad();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }



        /// <summary>
        /// Hides the built-in "Column Chooser" entry from the tree's header menu, matched by its
        /// caption text; the loop stops at the first match.
        /// </summary>
        private void iSCSITargetConnectionsTreeList_ShowTreeListMenu(object sender, TreeListMenuEventArgs e)
        {

              foreach (DevExpress.Utils.Menu.DXMenuItem item in e.Menu.Items)
              {
                  Trace.WriteLine(item.Caption.ToString());



                  if (item.Caption == "Column Chooser")
                  {
                      item.Visible = false;
                      break;
                  }
              }
        }

        private void iSCSITargetConnectionsTreeList_MouseUp(object sender, MouseEventArgs e)

        {
            TreeList tl = sender as TreeList;


            // Only a plain right-click while the tree is idle opens the popup; a right-click with
            // a modifier key, or during dragging or resizing, is ignored.
            if (e.Button == MouseButtons.Right && ModifierKeys == Keys.None && tl.State == TreeListState.Regular)
            {

                Point p = tl.PointToClient(Control.MousePosition);
                TreeListHitInfo info = tl.CalcHitInfo(p);


                // The popup opens only when the click lands on a row or on the vertical scrollbar;
                // clicks on headers or empty space are ignored.
                if (info.HitInfoType == HitInfoType.StateImage || info.HitInfoType == HitInfoType.VScrollBar ||
                info.HitInfoType == HitInfoType.Cell || info.HitInfoType == HitInfoType.RowPreview)
                {
                    // Focusing the clicked node first fires treeList1_BeforeFocusNode, which
                    // rebuilds the popup's item for that node's type before the popup appears.
                    tl.FocusedNode = info.Node;
                    iSCSIConnectionsPopUpMenu.ShowPopup(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// Right before the popup shows, every bar item is turned on or off depending on whether
        /// the scope node reports it is busy.
        /// </summary>
        private void iSCSIConnectionsPopUpMenu_BeforePopup ( object sender, EventArgs e )
        {
            foreach ( BarButtonItem item in iSCSIConnectionsBarManager.Items )
            {
                if ( scopeNode.IsBusy () )
                {
                    item.Enabled = false;

                }
                else
                {
                    item.Enabled = true;
                }
            }
        
        }
      


        /// <summary>
        /// Routes a popup click by the item's caption. Any caption other than the two disconnect
        /// texts does nothing.
        /// </summary>
        private void iSCSIConnectionsBarManager_ItemClick ( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {

            switch ( e.Item.Caption )
            {
                case "Disconnect Session":
                    DisconnectSessionTriggered();
                    break;
                 case "Disconnect Target":
                    DisconnectTargetTriggered();
                    break;
                default:
                    break;


            }
        }

        void sessionInfoGridView_MouseDown ( object sender, MouseEventArgs e )
        {
        }
       
    }
}
