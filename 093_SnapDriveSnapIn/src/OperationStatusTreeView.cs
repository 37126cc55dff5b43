/*
 * Shows the progress of one SnapDrive operation as a two-level tree: one root row per server or
 * cluster node, and beneath it one row per status message. Initialize picks the root rows from the
 * operation's type and shared flag, gives single-machine roots an "Initializing ..." placeholder
 * child, and replays any progress already recorded through RebuildOperation. Later status arrives
 * through CallbackMessage, which finds or creates the server row and appends a message row with a
 * success or failure icon. The treelistNode map from server name to root row is the state these
 * methods share, and CopyToClipBoard walks it to build a plain-text report. Row creation in this
 * class goes through AddTargetNode, which moves itself onto the UI thread when needed.
 */
using System;
namespace SnapDriveSnapIn
{
    using SDManagedInterfaces;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraTab;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList.Columns;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.XtraTreeList.StyleFormatConditions;
    using SDManagedResources;

    /// <summary>
    /// Single-column, read-only DevExpress tree list whose rows carry an int Tag (TAG_VALUE or
    /// DUMMY_NODE) and an image index into SmallImageList.
    /// </summary>
    public class OperationStatusTreeView : TreeList
    {
        /// <summary>
        /// Maps each server name to its root row. Keys are stored exactly as given, so Add throws
        /// on a repeated name, while CallbackMessage and RebuildOperation look keys up ignoring
        /// case.
        /// </summary>
        Dictionary<String, TreeListNode> treelistNode = new Dictionary<String, TreeListNode>();
        /// <summary>
        /// Tag marking the temporary placeholder row, which AddTargetNode clears away once a real
        /// message is appended under the same parent.
        /// </summary>
        public static int DUMMY_NODE = -1;
        /// <summary>
        /// Tag for every real row, both server roots and message rows.
        /// </summary>
        public static int TAG_VALUE = 1;
        private IContainer components;
        private ImageList SmallImageList;
        private TreeListColumn columnName;
        private OperationStatusControl operationStatusControl;

        public OperationStatusTreeView()
        {
            // Creates SmallImageList and the appearance settings; the image setup below needs that
            // list to exist already.
            InitializeComponent();

            // Empties any rows, then binds the still-empty image list so rows can refer to icons
            // by index.
            Nodes.Clear();
            SelectImageList = SmallImageList;

            // Adds the only column; AddTargetNode and GetNodeDetails look it up by the name
            // "Name", so renaming it breaks both.
            this.columnName = new TreeListColumn();            
            Columns.AddRange(new TreeListColumn[] { this.columnName});

            this.columnName.Caption = "Name";
            this.columnName.FieldName = "Name";
            this.columnName.MinWidth = 64;
            this.columnName.Name = "Name";
            this.columnName.VisibleIndex = 0;

            // These values override the ShowHorzLines and ShowVertLines false set in
            // InitializeComponent; the same options are set again at the end of the constructor
            // with matching values.
            this.OptionsSelection.EnableAppearanceFocusedRow = true;
            this.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.OptionsBehavior.Editable = false;
            this.OptionsView.ShowHorzLines = true;
            this.OptionsView.ShowVertLines = true;

            //create image list
            Color iTransparentColor = Color.Transparent;
            this.SmallImageList.TransparentColor = iTransparentColor;

            // Insertion order fixes the image indexes used throughout: 0 server, 1 success, 2
            // failure, 3 the placeholder icon.
            this.SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("snapdriveinstance"), iTransparentColor);
            this.SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("acknowledge"), iTransparentColor);
            this.SmallImageList.Images.Add(SDResourceAccessor.GetBitmap("stop"), iTransparentColor);
            // The start icon is added only when the resource loads; if it is missing, rows asking
            // for index 3 have no matching image.
            Bitmap startImage = SDResourceAccessor.GetBitmap("start");
            if (startImage != null)
            {
                this.SmallImageList.Images.Add(startImage, iTransparentColor);
            }

            this.SelectImageList = SmallImageList;

            this.OptionsSelection.EnableAppearanceFocusedRow = true;
            this.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.OptionsBehavior.Editable = false;

            this.OptionsView.ShowHorzLines = true;
            this.OptionsView.ShowVertLines = true;
        }

        /// <summary>
        /// Concatenates one text block per server from GetNodeDetails, appends a closing banner,
        /// puts the result on the clipboard so it remains after the application exits, and also
        /// returns it. With an empty map the text is just the banner.
        /// </summary>
        public string CopyToClipBoard()
        {
            string szEditorText = "";

            foreach (KeyValuePair<String, TreeListNode> pair in treelistNode)
            {
                szEditorText = szEditorText + GetNodeDetails(pair.Key, pair.Value);
            }

            szEditorText = szEditorText + "------------------------------------------ Operation Done ---------------------------------------";            
            Clipboard.SetDataObject(szEditorText, true);
            return szEditorText;
        }

        /// <summary>
        /// Produces the text for one server: the operation's ToString, two header lines, then each
        /// direct child row numbered from 1, e.g. children "Connecting" and "Done" give "1.
        /// Connecting\n2. Done\n". Only one level below the root is read.
        /// </summary>
        private string GetNodeDetails(String serverName, TreeListNode nodeParent)
        {
            // The operation header is repeated for every server, so a three-node cluster report
            // shows it three times.
            string szEditorText = operationStatusControl.SDOperation.ToString();

            szEditorText = szEditorText + "--------------------- The complete operation list is shown as follows -------------------\n\n";
            szEditorText = szEditorText + "********************* Server Name: " + serverName + "*********************\n\n";
            int iCount = 1;
            foreach (TreeListNode nodelistChild in nodeParent.Nodes)
            {
                TreeListColumn col = Columns["Name"];
                // Uses the displayed text, so rows whose " ..." suffix AddTargetNode has already
                // trimmed appear without it.
                string szText = nodelistChild.GetDisplayText(col);
                szEditorText = szEditorText + string.Format("{0}. {1}", iCount, szText);

                szEditorText = szEditorText + "\n";
                iCount = iCount + 1;
            }
            return szEditorText;
        }

        /// <summary>
        /// Designer-style setup: creates SmallImageList at 16x16 and 8-bit colour, makes grid and
        /// tree lines transparent, hides headers and the indicator, and sets a bold 11.25pt font.
        /// It must run before the constructor touches SmallImageList.
        /// </summary>
        public void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition  = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.SmallImageList = new System.Windows.Forms.ImageList(this.components);
             ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            // 
            // SmallImageList
            // 
            this.SmallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.SmallImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.SmallImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Appearance
            // 
            this.Appearance.HorzLine.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.HorzLine.BackColor2 = System.Drawing.Color.Transparent;
            this.Appearance.HorzLine.BorderColor = System.Drawing.Color.Transparent;
            this.Appearance.HorzLine.ForeColor = System.Drawing.Color.Transparent;
            this.Appearance.HorzLine.Options.UseBackColor = true;
            this.Appearance.HorzLine.Options.UseBorderColor = true;
            this.Appearance.HorzLine.Options.UseForeColor = true;
            this.Appearance.TreeLine.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.TreeLine.BackColor2 = System.Drawing.Color.Transparent;
            this.Appearance.TreeLine.BorderColor = System.Drawing.Color.Transparent;
            this.Appearance.TreeLine.ForeColor = System.Drawing.Color.Transparent;
            this.Appearance.TreeLine.Options.UseBackColor = true;
            this.Appearance.TreeLine.Options.UseBorderColor = true;
            this.Appearance.TreeLine.Options.UseForeColor = true;
            this.Appearance.VertLine.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.VertLine.BackColor2 = System.Drawing.Color.Transparent;
            this.Appearance.VertLine.BorderColor = System.Drawing.Color.Transparent;
            this.Appearance.VertLine.ForeColor = System.Drawing.Color.Transparent;
            this.Appearance.VertLine.Options.UseBackColor = true;
            this.Appearance.VertLine.Options.UseBorderColor = true;
            this.Appearance.VertLine.Options.UseForeColor = true;                   
            this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {styleFormatCondition});
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "statusList";
            this.OptionsBehavior.Editable = false;
            this.OptionsBehavior.ExpandNodeOnDrag = false;
            this.OptionsBehavior.ImmediateEditor = false;
            this.OptionsBehavior.KeepSelectedOnClick = false;
            this.OptionsBehavior.ResizeNodes = false;
            this.OptionsView.ShowColumns = false;
            this.OptionsView.ShowFocusedFrame = false;
            this.OptionsView.ShowHorzLines = false;
            this.OptionsView.ShowIndicator = false;
            this.OptionsView.ShowVertLines = false;
            this.Size = new System.Drawing.Size(768, 582);
            this.TabIndex = 16;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Removes every row and forgets every server mapping; any exception is logged rather than
        /// thrown.
        /// </summary>
        public void Clear()
        {
            try
            {
                LogUtility.WriteLog("OperationStatusTreeView::Clear called");
                this.Nodes.Clear();                
                this.treelistNode.Clear();
            }
            catch (System.Exception exception)
            {
                LogUtility.WriteLog("OperationStatusTreeView::Clear Exception caught " + exception.Message);
            }
            finally
            {
                LogUtility.WriteLog("OperationStatusTreeView::Clear finally called");
            }
        }

        /// <summary>
        /// Must be called with the owning control before progress is replayed or copied, since
        /// RebuildOperation and GetNodeDetails read operationStatusControl. Shared create, connect
        /// and disk operations get one root per cluster node and no placeholder; the rest get a
        /// single MachineName root plus an "Initializing ..." placeholder with image 3.
        /// </summary>
        public void Initialize(OperationStatusControl control)
        {
            try
            {
                operationStatusControl = control;
                LogUtility.WriteLog("OperationStatusTreeView::InitializeTreeView called");
                // Calling Initialize again for another operation discards the previous tree first.
                this.Nodes.Clear();                
                this.treelistNode.Clear();

                //if this is create or connect, then this will show all the nodes added and its children nodes
                if (operationStatusControl.SDOperation is DiskCreateOperation || operationStatusControl.SDOperation is DiskConnectOperation)
                {
                    List<VDSysInfo> vdsysinfo = null;
                    if (operationStatusControl.SDOperation is DiskCreateOperation)
                    {
                        DiskCreateOperation opr = (DiskCreateOperation)operationStatusControl.SDOperation;
                        vdsysinfo = opr.diskCreateInfo.vdsysinfobuffer.Buffer;
                        // Shared disks get one root per cluster node listed in the system-info
                        // buffer; those roots stay empty until a message arrives.
                        if (opr.diskCreateInfo.vdcreateParam.bShared)
                        {
                            foreach (VDSysInfo sysInfo in vdsysinfo)
                            {
                                // A repeated node name throws here; the catch below only logs it,
                                // leaving the tree partly built and skipping the progress replay.
                                this.treelistNode.Add(sysInfo.szNodeName, AddTargetNode(sysInfo.szNodeName, null, 0, TAG_VALUE));
                            }
                        }
                        else
                        {
                            TreeListNode nodeParent = AddTargetNode(opr.MachineName, null, 0, TAG_VALUE);     //0 for imageIndex

                            treelistNode.Add(opr.MachineName, nodeParent);
                            // The DUMMY_NODE tag lets the first real message under this root clear
                            // the placeholder away.
                            AddTargetNode("Initializing ...", nodeParent, 3, DUMMY_NODE);
                        }
                    }
                    else if (operationStatusControl.SDOperation is DiskConnectOperation)
                    {
                        DiskConnectOperation opr = (DiskConnectOperation)operationStatusControl.SDOperation;
                        vdsysinfo = opr.diskConnectInfo.vdsysinfobuffer.Buffer;
                        if (opr.diskConnectInfo.vdconnectParam.bShared)
                        {
                            foreach (VDSysInfo sysInfo in vdsysinfo)
                            {
                                this.treelistNode.Add(sysInfo.szNodeName, AddTargetNode(sysInfo.szNodeName, null, 0, TAG_VALUE));
                            }
                        }
                        else
                        {
                            TreeListNode nodeParent = AddTargetNode(opr.MachineName, null, 0, TAG_VALUE);     //0 for imageIndex
                            treelistNode.Add(opr.MachineName, nodeParent);
                            AddTargetNode("Initializing ...", nodeParent, 3, DUMMY_NODE);
                        }        
                    }
                }
                else if (operationStatusControl.SDOperation is DiskOperation)
                {
                    //No need to show for pathmagagement
                    if (operationStatusControl.SDOperation is PathManagementOperation)
                        return;                

                    // Path-management operations returned above, leaving the tree empty and
                    // skipping the progress replay.
                    DiskOperation opr = (DiskOperation)operationStatusControl.SDOperation;

                    //find the instance of sdwebServer
                    SnapDriveServerManager snapdrive = SnapDriveServerManager.GetUniqueInstance();
                    // For other disk operations the cluster membership comes from the server
                    // object registered for MachineName, not from the operation itself.
                    SnapDriveServer snapdriveserver = snapdrive.GetSDServerInstance(opr.MachineName);

                    //sysInfo holds a bool that tell us if this is shared or not and the name of the node
                    VDSysInfoBuffer sysInfoBuffer = snapdriveserver.sysInfo;
                    // A null VirtualDiskInfo is treated as not shared.
                    if (opr.VirtualDiskInfo != null && opr.VirtualDiskInfo.bShared)
                    {
                        foreach (VDSysInfo sysInfo in sysInfoBuffer.Buffer)
                        {
                            this.treelistNode.Add(sysInfo.szNodeName, AddTargetNode(sysInfo.szNodeName, null, 0, TAG_VALUE));
                        }
                    }
                    else
                    {
                        TreeListNode nodeParent = AddTargetNode(opr.MachineName, null, 0, TAG_VALUE);     //0 for imageIndex
                        treelistNode.Add(opr.MachineName, nodeParent);
                        AddTargetNode("Initializing ...", nodeParent, 3, DUMMY_NODE);
                    }
                }
                else if (operationStatusControl.SDOperation is SnapOperation)
                {
                    // Snapshot operations use a single root for the operation's machine.
                    TreeListNode nodeParent = AddTargetNode(operationStatusControl.SDOperation.MachineName, null, 0, TAG_VALUE);     //0 for imageIndex
                    treelistNode.Add(operationStatusControl.SDOperation.MachineName, nodeParent);
                    AddTargetNode("Initializing ...", nodeParent, 3, DUMMY_NODE);
                }
                // Replays progress already recorded before this view was initialized, so earlier
                // messages reappear.
                if (operationStatusControl.SDOperationProgress != null)
                {
                    RebuildOperation(operationStatusControl.SDOperationProgress);
                }
            }
            catch (System.Exception exception)
            {
                LogUtility.WriteLog("OperationStatusTreeView::InitializeTreeView Exception caught " + exception.Message);
            }
            finally
            {
                LogUtility.WriteLog("OperationStatusTreeView::InitializeTreeView finally called");
            }
        }

        /// <summary>
        /// Finds the root for sMachineName ignoring case, or creates and registers one, then
        /// appends a message row. The message gets a " ..." suffix that AddTargetNode trims when
        /// the next row under the same root arrives, so only the newest row shows it. Returns true
        /// on every path; operations of other types add only the root.
        /// </summary>
        public bool CallbackMessage(SDOperation operation, string sMachineName, string sMessage)
        {
            TreeListNode nodeParent = null;

            foreach (KeyValuePair<String, TreeListNode> pair in treelistNode)
            {
                if (String.Compare(pair.Key, sMachineName, true) == 0)
                {
                    nodeParent = pair.Value;
                    break;
                }
            }
            // Add cannot throw here, because an exact key would already have matched the
            // case-insensitive search; the new root gets no placeholder.
            if (nodeParent == null)
            {
                nodeParent = AddTargetNode(sMachineName, null, 0, TAG_VALUE);
                treelistNode.Add(sMachineName, nodeParent);
            }
            sMessage = sMessage + " ...";
            
            // Each branch uses image 2 when the operation's result reports failure, else image 1.
            // Create shows sMessage either way; the other types show the result's _message on
            // failure, without the " ..." suffix.
            if (operation is DiskCreateOperation)
            {
                DiskCreateOperation opr = (DiskCreateOperation)operation;

                if (opr.OperationResult != null && opr.OperationResult.Failed())
                {
                    AddTargetNode(sMessage, nodeParent, 2, TAG_VALUE);  //2 for imageIndex
                }
                else
                {
                    AddTargetNode(sMessage, nodeParent, 1, TAG_VALUE);  //1 for imageIndex
                }
            }
            else if (operation is DiskConnectOperation)
            {
                DiskConnectOperation opr = (DiskConnectOperation)operation;

                if (opr.OperationResult != null && opr.OperationResult.Failed())
                {
                    AddTargetNode(operation.OperationResult._message, nodeParent, 2, TAG_VALUE);  //2 for imageIndex
                }
                else
                {
                    AddTargetNode(sMessage, nodeParent, 1, TAG_VALUE);  //1 for imageIndex
                }
            }
            else if (operation is DiskOperation)
            {
                DiskOperation opr = (DiskOperation)operation;

                if (opr.OperationResult != null && opr.OperationResult.Failed())
                {
                    AddTargetNode(operation.OperationResult._message, nodeParent, 2, TAG_VALUE);  //2 for imageIndex
                }
                else
                {
                    AddTargetNode(sMessage, nodeParent, 1, TAG_VALUE);  //1 for imageIndex
                }
            }
            else if (operation is SnapOperation)
            {
                SnapOperation opr = (SnapOperation)operation;

                if (opr.OperationResult != null && opr.OperationResult.Failed())
                {
                    AddTargetNode(operation.OperationResult._message, nodeParent, 2, TAG_VALUE);  //2 for imageIndex
                }
                else
                {
                    AddTargetNode(sMessage, nodeParent, 1, TAG_VALUE);  //1 for imageIndex
                }
            }

            return true;
        }

        /// <summary>
        /// Re-adds recorded messages for each machine in the progress map under its existing root.
        /// If a machine has no root, the method returns there and later machines are not replayed.
        /// Error status is set once per machine, so the last machine processed decides the final
        /// state.
        /// </summary>
        private void RebuildOperation(SDOperationProgress op)
        {
            TreeListNode nodeParent = null;
            int imageIndex;

            foreach (KeyValuePair<String, List<SDOperationData>> pair in op.machineOperationMap)
            {
                nodeParent = null;
                foreach (KeyValuePair<String, TreeListNode> pair2 in treelistNode)
                {
                    if (String.Compare(pair2.Key, pair.Key, true) == 0)
                    {
                        nodeParent = pair2.Value;
                        break;
                    }
                }
                if (nodeParent == null)
                {
                    return;
                }

                // When the overall result failed, each message keeps its own outcome, e.g. steps
                // ok, failed, ok give images 1, 2, 1; otherwise every message gets image 1.
                if (op.sdoperation.OperationResult != null && op.sdoperation.OperationResult.Failed())
                {
                    foreach (SDOperationData data in pair.Value)
                    {
                        imageIndex = 1;
                        if (data.progress == SDOperationStatus.OperationFailed)
                            imageIndex = 2;
                        // Replayed rows keep their stored text, with no " ..." suffix added.
                        AddTargetNode(data.sMessage, nodeParent, imageIndex, TAG_VALUE);
                    }
                    operationStatusControl.EnableErrorStatus(true);                    
                }
                else
                {
                    foreach (SDOperationData data in pair.Value)
                    {
                        AddTargetNode(data.sMessage, nodeParent, 1, TAG_VALUE);
                    }
                    operationStatusControl.EnableErrorStatus(false);                    
                }  
            }
        }

        /// <summary>
        /// Matches AddTargetNode's signature so Invoke can re-enter it on the UI thread.
        /// </summary>
        delegate TreeListNode AddTargetNodeDelegate(String message, TreeListNode nodeparent, int iImage, int iTag);
        /// <summary>
        /// Appends a node under nodeparent, or at the root if it is null. Called off the UI thread,
        /// it marshals itself and returns the node created on the UI thread.
        /// </summary>
        private TreeListNode AddTargetNode(String message, TreeListNode nodeparent, int iImage, int iTag)
        {
            TreeListNode nodenew = null;
            try
            {
                // Control.Invoke blocks until the UI thread has run the call, so the caller still
                // receives the created node; arguments are passed in declaration order.
                if(this.InvokeRequired)
                {
                    return (TreeListNode)this.Invoke(new AddTargetNodeDelegate(AddTargetNode), new object[] { message, nodeparent, iImage, iTag});
                }

                // Before appending under a parent, its current last child is tidied: a placeholder
                // row is handed to Nodes.Remove, otherwise a trailing " ..." is cut from its text.
                // Root rows skip this.
                if (nodeparent != null)
                {
                    //get its last node and remove the dummy
                    TreeListNode LastNode = nodeparent.LastNode;
                    int iLastTag = 0;
                    if (LastNode != null)
                    {
                        // Unboxes the tag as int, which holds for rows created here since each
                        // gets an int Tag.
                        iLastTag = (int)LastNode.Tag;
                        if (iLastTag == DUMMY_NODE)
                        {
                            Nodes.Remove(LastNode);     //remove the dummy one
                        }
                        else
                        {
                            TreeListColumn col = Columns["Name"];
                            string szLastNodeName = LastNode.GetDisplayText(col);
                            if (szLastNodeName.Contains(" ..."))
                            {
                                // Cuts from the first " ..." to the end, e.g. "Mounting disk ...
                                // done ..." becomes "Mounting disk".
                                int i = szLastNodeName.IndexOf(" ...");
                                szLastNodeName = szLastNodeName.Remove(i);
                                object obj = col; object objnew = szLastNodeName;
                                // SetValue takes the column as the key and writes the trimmed text
                                // into the row's Name cell.
                                LastNode.SetValue(obj, objnew);
                            }
                        }
                    }
                }
                // Line breaks become spaces so each message stays on one row, e.g.
                // "Failed\r\nRetry" becomes "Failed  Retry".
                message = message.Replace("\r", " ");
                message = message.Replace("\n", " ");
                nodenew = this.AppendNode(new object[] { message }, nodeparent);
                // The tag must be set on each new row, because the tidy-up step unboxes it once
                // this row becomes a parent's last child.
                nodenew.Tag = iTag;                
                nodenew.SelectImageIndex = iImage;
                nodenew.ImageIndex = iImage;

                // Moves the focused-row highlight to the newest message.
                this.FocusedNode = nodenew;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than thrown, and the method then returns
                // null.
                XtraMessageBox.Show(ex.Message);
            }
            return nodenew;
        }
    }
}
