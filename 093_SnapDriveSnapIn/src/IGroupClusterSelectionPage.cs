/*
 * Drives a wizard page, shared by the create-disk and connect-disk wizards, where the user picks
 * for each cluster node the igroups a LUN will be mapped through. The constructor fills the left
 * tree with the cluster root and one child per node from the system info buffer. OnSetActive
 * gathers the initiator names chosen on earlier pages, fetches the filer's igroups when the filer
 * name changed, and filters them into IGroupListItemsList. That list is the state every path
 * shares: clicking a check image flips an entry's status, ChangeIGroupStates adjusts entries that
 * share initiators with it, and UpdateIGroupsList rebuilds the right tree from the list for the
 * focused node and gates Next. OnNext copies the checked entries into the wizard's parameters and
 * chooses the next step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Microsoft.ManagementConsole;
using SDManagedResources;

namespace SnapDriveSnapIn
{
    public partial class IGroupClusterSelectionPage : WizardPageBase
    {
        // Member variables
        private DiskWizardType diskWizardType;
        /// <summary>
        /// Only one of diskCreateInfo and diskConnectInfo is assigned, chosen by the hosting wizard
        /// in the constructor; every later access is guarded by diskWizardType so the other one is
        /// never read.
        /// </summary>
        private DiskCreateInfo diskCreateInfo;
        private DiskConnectInfo diskConnectInfo;
        /// <summary>
        /// Top-level node labelled with the cluster name; every server node is its child.
        /// OnSetActive focuses its last child, and GetSelectedNode treats this node as "no server
        /// selected".
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode treeClusterRootnode;
        /// <summary>
        /// Igroups as returned by the filer before filtering. Assigned only when the filer name
        /// changed or after the manage igroup wizard closes with OK; otherwise the value from an
        /// earlier activation is reused.
        /// </summary>
        private List<SDManagedInterfaces.IGroupInformation> iGroupInfoList;
        /// <summary>
        /// Working model of the page: one entry per igroup, covering all cluster nodes, each with
        /// its own check status. The igroup tree is only a view rebuilt from this list.
        /// </summary>
        private List<IGroupListItem> IGroupListItemsList = new List<IGroupListItem>();
        /// <summary>
        /// Flat list of initiator names chosen on earlier pages across all nodes; rebuilt on each
        /// activation and handed to the filtering and Next-gating helpers.
        /// </summary>
        private List<String> m_selectedInitiatorsList = new List<String>();

        /// <summary>
        /// The runtime type of the hosting wizard decides which shared info object (create or
        /// connect) this page reads from and writes back to for its whole life.
        /// </summary>
        public IGroupClusterSelectionPage(WizardFormBase wiz)
            : base(wiz)
        {
            if (wiz is CreateDiskWizard)
            {
                CreateDiskWizard cdwiz;
                cdwiz = (CreateDiskWizard)wiz;
                diskCreateInfo = cdwiz.diskCreateInfo;
                diskWizardType = DiskWizardType.CreateDisk;
                this.Name = CreateDiskWizard.szCreateDiskIGroupClusterSelectionPage;
            }
            else if (wiz is ConnectDiskWizard)
            {
                ConnectDiskWizard cdwiz;
                cdwiz = (ConnectDiskWizard)wiz;
                diskConnectInfo = cdwiz.diskConnectInfo;
                diskWizardType = DiskWizardType.ConnectDisk;
            }

            // InitializeComponent must run before anything below touches NodeTreeList,
            // iGroupTreeList or imageList1, because it is what creates them.
            InitializeComponent();

            LayOut = PageLayOut.Interior;

            SDManagedInterfaces.VDSysInfoBuffer vdsysinfoBuf = null;

            this.LayOut = PageLayOut.Interior;

            // Get the cluster name from the vdsysinfobuffer and display in treenode
            if (diskWizardType == DiskWizardType.CreateDisk)
            {
                // The system info buffer holds the cluster name plus one entry per node; it is the
                // only source for the node tree.
                vdsysinfoBuf = diskCreateInfo.vdsysinfobuffer;
            }
            else if (diskWizardType == DiskWizardType.ConnectDisk)
            {
                vdsysinfoBuf = diskConnectInfo.vdsysinfobuffer;
            }

            // Root and server nodes are added only when the buffer carries a cluster name;
            // otherwise the node tree stays empty and treeClusterRootnode stays null.
            if (vdsysinfoBuf.szClusName != null)
            {
                AddRootClusterNode(vdsysinfoBuf.szClusName);

                // One child per buffer entry, labelled with szNodeName. These labels are later
                // compared with MSCSNodeName of the initiator lists and szMSCSNodeName of the
                // igroups, so they must use the same spelling (those comparisons ignore case).
                foreach (SDManagedInterfaces.VDSysInfo vdsysinfo in vdsysinfoBuf.Buffer)
                {
                    AddServerNode(vdsysinfo.szNodeName);
                }
                NodeTreeList.OptionsSelection.EnableAppearanceFocusedRow = true;
                NodeTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
                NodeTreeList.OptionsBehavior.Editable = false;
                NodeTreeList.OptionsView.ShowHorzLines = false;
                NodeTreeList.OptionsView.ShowVertLines = false;
                // CollapseAll followed by ExpandAll on the root leaves the cluster and its direct
                // server children visible.
                NodeTreeList.CollapseAll();

                this.treeClusterRootnode.ExpandAll();
            }
            // Pixels of this color in the check box bitmap are treated as transparent once it is
            // set as the image list's TransparentColor below.
            Color transcolor = System.Drawing.Color.FromArgb(255, 0, 255);
            // Load the check box images for the igroup tree
            SDResourceAccessor resAccessor = SDResourceAccessor.GetUniqueInstance("SDManagedResources.SnapDriveResource");
            System.Drawing.Bitmap bmpCheckBoxes = SDResourceAccessor.GetBitmap("check_boxes");
            this.imageList1.TransparentColor = transcolor;
            // AddStrip cuts the bitmap into 16x16 images (the ImageSize set in the designer),
            // numbered left to right. UpdateIGroupsList uses the ECheckStatus value cast to int as
            // the state image index, so each status shows the strip image at that numeric
            // position.
            this.imageList1.Images.AddStrip(bmpCheckBoxes);
            iGroupTreeList.StateImageList = imageList1;

            // The igroup tree is read-only; check state changes come only from the MouseDown
            // handler, not from cell editing.
            iGroupTreeList.OptionsSelection.EnableAppearanceFocusedRow = true;
            iGroupTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            iGroupTreeList.OptionsBehavior.Editable = false;
            iGroupTreeList.OptionsView.ShowHorzLines = true;
            iGroupTreeList.OptionsView.ShowVertLines = true;

        }

        #region Populate TreeView Nodes
        /***********************************
		 Function : AddRootClusterNode
		 Description : Add the root node for the cluster
		 Parameters : clustername - cluster name
		 return values : none
		***********************************/
        private void AddRootClusterNode(String clustername)
        {
            // A null parent makes this a top-level node; the one-element array fills the single
            // Name column.
            this.treeClusterRootnode = NodeTreeList.AppendNode(new object[] { clustername }, null);
            this.treeClusterRootnode.Tag = null;
            this.treeClusterRootnode.SelectImageIndex = 29;
            this.treeClusterRootnode.ImageIndex = 29;
            // HasChildren makes the expand button show before any server child has been appended.
            this.treeClusterRootnode.HasChildren = true;
            this.treeClusterRootnode.Selected = true;
        }

        /***********************************
		 Function : AddServerNode
		 Description : Add a child node with the provided server name to the root
		 Parameters : server - server name to show
		 return values : none
		***********************************/

        private void AddServerNode(String server)
        {
            // Appended under the root, so GetSelectedNode will return this node's text when it has
            // focus.
            DevExpress.XtraTreeList.Nodes.TreeListNode newNode = NodeTreeList.AppendNode(new object[] { server }, treeClusterRootnode);
            newNode.Tag = null;
            newNode.SelectImageIndex = 0;
            newNode.ImageIndex = 0;
            newNode.Selected = true;
        }

        #endregion

        /// <summary>
        /// Maps eChecked to Checked; eNotChecked and every other status, such as eDisabled, give
        /// Unchecked.
        /// </summary>
        private CheckState ConvertCheckState(ECheckStatus echeck)
        {
            System.Windows.Forms.CheckState cs = CheckState.Unchecked;

            if (echeck == ECheckStatus.eChecked)
            {
                cs = CheckState.Checked;
            }
            else if (echeck == ECheckStatus.eNotChecked)
            {
                cs = CheckState.Unchecked;
            }

            return cs;
        }
        
        /// <summary>
        /// Runs each time the page is shown. Order matters: the selected initiator list is rebuilt
        /// first, then the filer igroups are fetched and filtered if needed, then a server node is
        /// focused, then the list is re-filtered if the initiators changed, and last the user is
        /// offered the manage wizard when some node has no igroup. Any exception in the try is only
        /// traced, so the page still shows with whatever state it had.
        /// </summary>
        protected override void OnSetActive()
        {
            base.OnSetActive();
            Cursor oldCursor = Cursor.Current;
            try
            {
                Wizard.Title = "Select Initiator Groups";
                Wizard.SubTitle = "Select igroups to be used by this LUN.";

                List<SDManagedInterfaces.MSCSNodeInitiators> mscsInit = null;
                SDManagedInterfaces.VDSysInfoBuffer vdSysInfoBuf = null;
                bool bIsFilerNameChanged = false;
                String szFilerName = null;

                // Both wizards expose the same fields under different parameter objects; this
                // picks the source once for the rest of the method.
                if (diskWizardType == DiskWizardType.CreateDisk)
                {
                    mscsInit = diskCreateInfo.vdcreateParam.mscs;
                    vdSysInfoBuf = diskCreateInfo.vdsysinfobuffer;
                    bIsFilerNameChanged = diskCreateInfo.bFilerNameChanged;
                    szFilerName = diskCreateInfo.vdcreateParam.filername;
                }
                else if (diskWizardType == DiskWizardType.ConnectDisk)
                {
                    mscsInit = diskConnectInfo.vdconnectParam.mscs;
                    vdSysInfoBuf = diskConnectInfo.vdsysinfobuffer;
                    bIsFilerNameChanged = diskConnectInfo.bFilerNameChanged;
                    szFilerName = diskConnectInfo.vdconnectParam.filername;
                }

                // Cleared so names from an earlier visit to the page do not pile up.
                m_selectedInitiatorsList.Clear();

                // Iterate through each node and fill m_selectedInitiatorsList with all selected Initiators for all nodes
                for (int iMSCSNode_C = 0; iMSCSNode_C < mscsInit.Count; iMSCSNode_C++)
                {
                    List<SDManagedInterfaces.VDInitiator> vdInitiators_list = mscsInit[iMSCSNode_C].ports;

                    for (int iVDInitiator_C = 0; iVDInitiator_C < vdInitiators_list.Count; iVDInitiator_C++)
                    {
                        string initiatorName = "";
                        // FCP entries contribute their port name and iSCSI entries their node
                        // name; any other type leaves initiatorName empty, and that empty string
                        // is still added to the list.
                        switch (vdInitiators_list[iVDInitiator_C].initiatorType)
                        {
                            case SDManagedInterfaces.M_EInitiatorType.eInitiatorType_FCP:
                                {
                                    initiatorName = vdInitiators_list[iVDInitiator_C].fcpInitiator.initiatorPortName;
                                }
                                break;
                            case SDManagedInterfaces.M_EInitiatorType.eInitiatorType_ISCSI:
                                {
                                    initiatorName = vdInitiators_list[iVDInitiator_C].iscsiInitiator.nodeName;
                                }
                                break;
                        }
                        m_selectedInitiatorsList.Add(initiatorName);
                    }
                }



                // The filer's igroups are fetched only when an earlier page flagged a filer name
                // change; without the flag the list from the last visit is reused.
                if (bIsFilerNameChanged)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        SDManagedInterfaces.iGroupManagementClientFactory.CreateInstance(Wizard.SDServer).channel.GetFilerIGroups(szFilerName, out this.iGroupInfoList, false);
                    }
                    catch (Exception ex)
                    {
                        // The service exception is rethrown with only its result message; the
                        // outer catch traces it. Because bFilerNameChanged is reset only after a
                        // successful fetch, a failed fetch is tried again on the next activation.
                        SDManagedInterfaces.SDExceptionHandler Handler;
                        Handler = new SDManagedInterfaces.SDExceptionHandler(ex);
                        throw new Exception(Handler.sdResult._message);
                    }   

                    // The guest OS flag is taken from the first node's buffer entry and applies to
                    // the filtering of all nodes. The list is passed by ref, so the helper may
                    // hand back a different list object.
                    IGroupsHelpers.FilterIGroupsBySelectedInitiators(m_selectedInitiatorsList, iGroupInfoList, vdSysInfoBuf.Buffer[0].bIsGuestOS, ref IGroupListItemsList);


                    // Redraws the igroup tree for whichever server node has focus now; an empty
                    // name clears the tree.
                    string ActiveNodeName = GetSelectedNode();
                    UpdateIGroupsList(ActiveNodeName); 
                    
                    if (diskWizardType == DiskWizardType.CreateDisk)
                    {
                        diskCreateInfo.bFilerNameChanged = false;
                    }
                    else if (diskWizardType == DiskWizardType.ConnectDisk)
                    {
                        diskConnectInfo.bFilerNameChanged = false;
                    }
                }


                // Focuses the last server child. When focus actually moves, BeforeFocusNode sets
                // the group caption and FocusedNodeChanged redraws the igroup tree for that node.
                DevExpress.XtraTreeList.Nodes.TreeListNode selectNode = treeClusterRootnode.Nodes[treeClusterRootnode.Nodes.Count - 1];

                NodeTreeList.FocusedNode = selectNode;


                // if there is a change in selected initiators from last time
                // first remove the Igroups which do not have any of the initiators
                // Second filter the SDK igroup list based on selected initiators
                if (InitiatorsSelectionChanged())
                {
                    // Re-filtering runs only when InitiatorsSelectionChanged finds that the
                    // initiators held in the igroup list no longer match the ones chosen now, so
                    // check states survive a plain back-and-forth.
                    IGroupsHelpers.FilterIGroupsBySelectedInitiators(m_selectedInitiatorsList, iGroupInfoList, vdSysInfoBuf.Buffer[0].bIsGuestOS, ref IGroupListItemsList);
  
                    string ActiveNodeName = GetSelectedNode();
                    UpdateIGroupsList(ActiveNodeName); 
                }

                Wizard.EnableBack = true;

                // Next is allowed only when the helper reports that the igroup entries cover every
                // selected initiator; UpdateIGroupsList repeats this check on every redraw.
                if (IGroupsHelpers.IGroupsHaveAllSelectedInitiators(m_selectedInitiatorsList, IGroupListItemsList))
                {
                    Wizard.EnableNext = true;
                }
                else
                {
                    Wizard.EnableNext = false;
                }

                String szMSCSNodeName = "";
                bool bFound = false;

                // Finds the first cluster node with no entry at all in IGroupListItemsList.
                // Example: nodes A and B, entries only for A; A sets bFound, B does not, so
                // szMSCSNodeName becomes B and the loop stops. With ulNumNodes zero the loop does
                // not run, bFound stays false and the prompt below still appears.
                for (ulong ulServer_C = 0; ulServer_C < vdSysInfoBuf.ulNumNodes; ulServer_C++)
                {
                    bFound = false;
                    for (ulong ulIndex_C = 0; ulIndex_C < (ulong)IGroupListItemsList.Count; ulIndex_C++)
                    {
                        // This comparison is case-sensitive, unlike the node name comparisons
                        // elsewhere in this class, which pass true.
                        if (String.Compare(vdSysInfoBuf.Buffer[(int)ulServer_C].szNodeName, IGroupListItemsList[(int)ulIndex_C].iGroupInfo.szMSCSNodeName) == 0)
                        {
                            bFound = true;
                            break;
                        }
                    }

                    if (!bFound)
                    {
                        szMSCSNodeName = vdSysInfoBuf.Buffer[(int)ulServer_C].szNodeName;
                        break;
                    }

                }

                // bFound is false here only when a node without igroups was found (or there were
                // no nodes); the user is asked whether to launch the manage igroup wizard.
                if (!bFound)
                {
                    string msg = ResourceString.GetString(MessageConstants.IDS_LAUNCH_MANAGE_IGROUPS);
                    string msgCaption = ResourceString.GetString(MessageConstants.IDS_LAUNCH_MANAGE_IGROUPS_CAPTION);

                    DialogResult iGroupCreationResult = DevExpress.XtraEditors.XtraMessageBox.Show(msg, msgCaption, MessageBoxButtons.YesNo);
                    if (iGroupCreationResult == DialogResult.Yes)
                    {
                        // Focus is moved to the node lacking igroups so that
                        // ManageIGroupButton_Click, which reads the focused node through
                        // GetSelectedNode, works on that node.
                        DevExpress.XtraTreeList.Columns.TreeListColumn column2 = NodeTreeList.Columns["Name"];

                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeClusterRootnode.Nodes)
                        {
                            string nodeName = node.GetDisplayText(column2);
                            if (string.Compare(nodeName, szMSCSNodeName, true) == 0)
                            {
                                NodeTreeList.FocusedNode = node;
                                break;
                            }
                        }
                        // Called directly with null arguments; the handler reads neither of them.
                        ManageIGroupButton_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers the rethrown service errors above as well; nothing is shown to the user.
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                // Restores the cursor even when the wait cursor was set before a failing fetch.
                Cursor.Current = oldCursor;
            }
        }


        /// <summary>
        /// Propagates a new check status from the toggled entry to every other entry that shares an
        /// initiator with it (names compared ignoring case). Checking disables each such entry.
        /// Unchecking re-enables it when it has only that one initiator, or when none of its other
        /// initiators appears in any checked entry. Example: A{i1}, B{i1,i2}, C{i2}. Checking A
        /// disables B. Unchecking A while C is checked leaves B disabled because i2 is covered by
        /// C; unchecking A while C is not checked sets B to eNotChecked.
        /// </summary>
        private void ChangeIGroupStates(IGroupListItem pSelectedIGroupListItem)
        {
            // A null entry comes from MouseDown when no entry matched the clicked name; nothing is
            // changed.
            if (pSelectedIGroupListItem == null)
                return;

            List<SDManagedInterfaces.InitiatorInformation> initiatorsArr = pSelectedIGroupListItem.iGroupInfo.initiatorsArr;
            for (int iInitiators_C = 0; iInitiators_C < initiatorsArr.Count; iInitiators_C++)
            {
                for (int iIGrouList_C = 0; iIGrouList_C < IGroupListItemsList.Count; iIGrouList_C++)
                {
                    // Skips the toggled entry itself and any other entry with exactly the same
                    // name; this comparison is case-sensitive.
                    if (pSelectedIGroupListItem.iGroupInfo.szName != IGroupListItemsList[iIGrouList_C].iGroupInfo.szName)
                    {
                        for (int iIGroupListInitiators_C = 0; iIGroupListInitiators_C < IGroupListItemsList[iIGrouList_C].iGroupInfo.initiatorsArr.Count; iIGroupListInitiators_C++)
                        {
                            // Only the first shared initiator of an entry decides its new status;
                            // every branch below ends with a break out of the inner loop.
                            if (String.Compare(initiatorsArr[iInitiators_C].szName, IGroupListItemsList[iIGrouList_C].iGroupInfo.initiatorsArr[iIGroupListInitiators_C].szName, true) == 0)
                            {
                                if (ECheckStatus.eChecked == pSelectedIGroupListItem.eIGroupCheckStatus)
                                {
                                    // A checked igroup claims its initiators, so any other igroup
                                    // holding one of them is disabled.
                                    IGroupListItemsList[iIGrouList_C].eIGroupCheckStatus = ECheckStatus.eDisabled;
                                    break;
                                }
                                else if (ECheckStatus.eNotChecked == pSelectedIGroupListItem.eIGroupCheckStatus)
                                {
                                    // check whether other checked igroups hold the remaining initiators of this igroup
                                    bool bFoundInOtherSelecteIGrouopsAlso = false;

                                    // An entry whose only initiator was the shared one cannot be
                                    // covered elsewhere, so it is re-enabled at once.
                                    if (1 == IGroupListItemsList[iIGrouList_C].iGroupInfo.initiatorsArr.Count)
                                    {
                                        IGroupListItemsList[iIGrouList_C].eIGroupCheckStatus = ECheckStatus.eNotChecked;
                                    }
                                    else
                                    {
                                        for (int iInitiatorsList_C = 0; iInitiatorsList_C < IGroupListItemsList[iIGrouList_C].iGroupInfo.initiatorsArr.Count; iInitiatorsList_C++)
                                        {
                                            // Considers only this entry's initiators other than
                                            // the shared one; each is looked for in every checked
                                            // entry.
                                            if (String.Compare(IGroupListItemsList[iIGrouList_C].iGroupInfo.initiatorsArr[iIGroupListInitiators_C].szName, IGroupListItemsList[iIGrouList_C].iGroupInfo.initiatorsArr[iInitiatorsList_C].szName, true) != 0)
                                            {
                                                for (int iAdditionalIGroupList_C = 0; iAdditionalIGroupList_C < IGroupListItemsList.Count; iAdditionalIGroupList_C++)
                                                {
                                                    // Only checked entries count as already covering an
                                                    // initiator; disabled or unchecked ones do not.
                                                    if (ECheckStatus.eChecked == IGroupListItemsList[iAdditionalIGroupList_C].eIGroupCheckStatus)
                                                    {
                                                        for (int iAdditionalInitiatorsList_C = 0; iAdditionalInitiatorsList_C < IGroupListItemsList[iAdditionalIGroupList_C].iGroupInfo.initiatorsArr.Count; iAdditionalInitiatorsList_C++)
                                                        {
                                                            if (String.Compare(IGroupListItemsList[iIGrouList_C].iGroupInfo.initiatorsArr[iInitiatorsList_C].szName, IGroupListItemsList[iAdditionalIGroupList_C].iGroupInfo.initiatorsArr[iAdditionalInitiatorsList_C].szName, true) == 0)
                                                            {
                                                                bFoundInOtherSelecteIGrouopsAlso = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (bFoundInOtherSelecteIGrouopsAlso)
                                                        break;
                                                }
                                            }
                                            if (bFoundInOtherSelecteIGrouopsAlso)
                                                break;
                                        }

                                        // Some other initiator of this entry is held by a checked
                                        // igroup, so the entry keeps its current status.
                                        if (bFoundInOtherSelecteIGrouopsAlso)
                                            break;

                                        // None of the entry's other initiators is held by a
                                        // checked igroup, so it becomes selectable again.
                                        IGroupListItemsList[iIGrouList_C].eIGroupCheckStatus = ECheckStatus.eNotChecked;
                                    }
                                    break;
                                }
                            }
                        }// for (int iIGroupListInitiators_C = 0; iIGroupListInitiators_C < IGroupListItemsList[iIGrouList_C].iGroupInfo.initiatorsArr.Count; iIGroupListInitiators_C++) 
                    }// if (pSelectedIGroupListItem.iGroupInfo.szName != IGroupListItemsList[iIGrouList_C].iGroupInfo.szName)
                }// for (int iIGrouList_C = 0; iIGrouList_C < IGroupListItemsList.Count; iIGrouList_C++)
            }// for (int iInitiators_C = 0; iInitiators_C < initiatorsArr.Count; iInitiators_C++)

        }

        /// <summary>
        /// Rebuilds the igroup tree from IGroupListItemsList for one server node: each entry of
        /// that node becomes a top-level row whose state image reflects its check status, with one
        /// child row per initiator. The list itself is left untouched.
        /// </summary>
        private void UpdateIGroupsList(String szNodeName)
        {

            iGroupTreeList.Nodes.Clear();

            // Root focus or no focus yields an empty name; the tree is left empty and the Next
            // button keeps its earlier state, since this returns before the check at the end.
            if (szNodeName == null || szNodeName.Length == 0)
            {                
                return;
            }

            int iNumSelectedIGroups = 0;
            int iNodesCount = 0;

            string initiatorGroupName;
            int iStateImageIndex = 0;
            for (int iIGroupList_C = 0; iIGroupList_C < IGroupListItemsList.Count; iIGroupList_C++)
            {
                // Node names are matched ignoring case; entries for other nodes stay in the list
                // but are not shown.
                if (String.Compare(IGroupListItemsList[iIGroupList_C].iGroupInfo.szMSCSNodeName, szNodeName, true) == 0)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode parent = null;

                    if (ECheckStatus.eChecked == IGroupListItemsList[iIGroupList_C].eIGroupCheckStatus)
                    {
                        iNumSelectedIGroups++;
                    }

                    // The enum's numeric value is used directly as the index into the check box
                    // strip loaded in the constructor.
                    iStateImageIndex = (int)IGroupListItemsList[iIGroupList_C].eIGroupCheckStatus;
                    initiatorGroupName = IGroupListItemsList[iIGroupList_C].iGroupInfo.szName;
                    // The row's Tag holds the igroup name, which MouseDown uses to find the
                    // matching list entry.
                    parent = AddiGroupNode(initiatorGroupName, iStateImageIndex);
                    iNodesCount++;

                    if (parent != null)
                    {
                        parent.Nodes.Clear();
                    }

                    string InitiatorName;

                    for (int iNoOfInitiators_C = 0; iNoOfInitiators_C < IGroupListItemsList[iIGroupList_C].iGroupInfo.initiatorsArr.Count; iNoOfInitiators_C++)
                    {
                        if (iNoOfInitiators_C == 0) // If it is zero, then display Initiators label, else don't display
                        {
                            InitiatorName = "        Initiators : ";
                        }
                        else
                        {
                            InitiatorName = "                        ";
                        }

                        InitiatorName = IGroupListItemsList[iIGroupList_C].iGroupInfo.initiatorsArr[iNoOfInitiators_C].szName;

                        // Child rows get no state image, so they show no check box.
                        AddInitiatorNode(parent, InitiatorName);
                        iNodesCount++;
                    }
                }
            }


            // Enable the next button only when the igroups hold all the selected initiators
            Wizard.EnableBack = true;

            // Re-evaluated on every redraw so the Next button follows the current check states.
            if (IGroupsHelpers.IGroupsHaveAllSelectedInitiators(m_selectedInitiatorsList, IGroupListItemsList))
            {
                Wizard.EnableNext = true;
            }
            else
            {
                Wizard.EnableNext = false;
            }

        }
        ///***********************************
        //Function : OnNext
        //Description : Override base class operation to perform page specific processing
        //Parameters : stepName - name of the next step
        //return values : None
        //***********************************/

        protected override void OnNext(string stepName)
        {
            // Rebuilds the wizard's igroup array from the checked entries only and then overrides
            // stepName with the page the flow needs. Disabled and unchecked entries are left out.
            try
            {
                if (diskWizardType == DiskWizardType.CreateDisk)
                {
                    // A new list each time, so leaving this page more than once does not add
                    // duplicate igroups.
                    diskCreateInfo.vdcreateParam.pIGroupsArr = new List<SDManagedInterfaces.IGroupInformation>();

                    for (int iIGroupList_C = 0; iIGroupList_C < IGroupListItemsList.Count; iIGroupList_C++)
                    {
                        if (ECheckStatus.eChecked == IGroupListItemsList[iIGroupList_C].eIGroupCheckStatus)
                        {
                            SDManagedInterfaces.IGroupInformation iGroupInfo = new SDManagedInterfaces.IGroupInformation();

                            // New IGroupInformation and InitiatorInformation objects are built;
                            // for each initiator only szName is carried over, and its other fields
                            // keep their defaults.
                            iGroupInfo.eIGroupType = IGroupListItemsList[iIGroupList_C].iGroupInfo.eIGroupType;
                            iGroupInfo.eOsType = IGroupListItemsList[iIGroupList_C].iGroupInfo.eOsType;
                            iGroupInfo.nLunId = IGroupListItemsList[iIGroupList_C].iGroupInfo.nLunId;
                            iGroupInfo.szName = IGroupListItemsList[iIGroupList_C].iGroupInfo.szName;
                            iGroupInfo.szMSCSNodeName = IGroupListItemsList[iIGroupList_C].iGroupInfo.szMSCSNodeName;

                            iGroupInfo.initiatorsArr = new List<SDManagedInterfaces.InitiatorInformation>();
                            for (int iInitiators_C = 0; iInitiators_C < IGroupListItemsList[iIGroupList_C].iGroupInfo.initiatorsArr.Count; iInitiators_C++)
                            {
                                SDManagedInterfaces.InitiatorInformation initiatorInfo = new SDManagedInterfaces.InitiatorInformation();
                                initiatorInfo.szName = IGroupListItemsList[iIGroupList_C].iGroupInfo.initiatorsArr[iInitiators_C].szName;
                                iGroupInfo.initiatorsArr.Add(initiatorInfo);
                            }

                            diskCreateInfo.vdcreateParam.pIGroupsArr.Add(iGroupInfo);
                        }
                    }
                    // The cluster group page follows only for a shared disk on a cluster system;
                    // every other combination goes straight to the finish page.
                    if (diskCreateInfo.vdcreateParam.bShared && diskCreateInfo.vdsysinfobuffer.bClusterSystem)
                    {
                        stepName = CreateDiskWizard.szCreateDiskWizClusterGroupPage;
                    }
                    else
                    {
                        stepName = CreateDiskWizard.szCreateDiskWizFinishPage;
                    }
                }
                else if (diskWizardType == DiskWizardType.ConnectDisk)
                {
                    diskConnectInfo.vdconnectParam.pIGroupsArr = new List<SDManagedInterfaces.IGroupInformation>();

                    for (int iIGroupList_C = 0; iIGroupList_C < IGroupListItemsList.Count; iIGroupList_C++)
                    {
                        if (ECheckStatus.eChecked == IGroupListItemsList[iIGroupList_C].eIGroupCheckStatus)
                        {
                            SDManagedInterfaces.IGroupInformation iGroupInfo = new SDManagedInterfaces.IGroupInformation();

                            iGroupInfo.eIGroupType = IGroupListItemsList[iIGroupList_C].iGroupInfo.eIGroupType;
                            iGroupInfo.eOsType = IGroupListItemsList[iIGroupList_C].iGroupInfo.eOsType;
                            iGroupInfo.nLunId = IGroupListItemsList[iIGroupList_C].iGroupInfo.nLunId;
                            iGroupInfo.szName = IGroupListItemsList[iIGroupList_C].iGroupInfo.szName;
                            iGroupInfo.szMSCSNodeName = IGroupListItemsList[iIGroupList_C].iGroupInfo.szMSCSNodeName;

                            iGroupInfo.initiatorsArr = new List<SDManagedInterfaces.InitiatorInformation>();
                            for (int iInitiators_C = 0; iInitiators_C < IGroupListItemsList[iIGroupList_C].iGroupInfo.initiatorsArr.Count; iInitiators_C++)
                            {
                                SDManagedInterfaces.InitiatorInformation initiatorInfo = new SDManagedInterfaces.InitiatorInformation();
                                initiatorInfo.szName = IGroupListItemsList[iIGroupList_C].iGroupInfo.initiatorsArr[iInitiators_C].szName;
                                iGroupInfo.initiatorsArr.Add(initiatorInfo);
                            }

                            diskConnectInfo.vdconnectParam.pIGroupsArr.Add(iGroupInfo);
                        }
                    }

                    // Goes to the finish page when the disk is reserved, not shared, or shared on
                    // a non-cluster system. Example: bShared true on a cluster with bReserved
                    // false picks the cluster group page. When bIsFromConvert is set, stepName
                    // keeps the value passed in.
                    if (diskConnectInfo.vdconnectParam.bReserved
                        || !diskConnectInfo.vdconnectParam.bShared
                        || (diskConnectInfo.vdconnectParam.bShared
                            && !diskConnectInfo.vdsysinfobuffer.bClusterSystem))
                    {
                        // If this connect wizard called from disk conversion wizard,
                        // then it should not end here, go dynamic conversion wizard
                        if (!diskConnectInfo.vdconnectParam.bIsFromConvert)
                            stepName = ConnectDiskWizard.szConnectDiskWizFinishPage;
                    }
                    else
                    {
                        stepName = ConnectDiskWizard.szConnectDiskWizClusterGroupPage;
                    }
                }
            }
            catch (Exception except)
            {
                // Any error is shown to the user, and the finally block still navigates with
                // whatever stepName holds.
                DevExpress.XtraEditors.XtraMessageBox.Show(except.Message);
            }
            finally
            {
                // Runs on every path, so navigation always happens even after a failure above.
                base.OnNext(stepName);
            }
        }

        ///***********************************
        //Function : OnPrevious
        //Description : Override base class operation to perform page specific processing
        //Parameters : szStepName - name of the previous step
        //return values : None
        //***********************************/
        protected override void OnPrevious(string szStepName)
        {
            // Back always leads to the igroup management page of the hosting wizard, whatever step
            // name was passed in.
            try
            {
                if (diskWizardType == DiskWizardType.CreateDisk)
                {
                    szStepName = CreateDiskWizard.szCreateDiskWiziGroupManagementPage;
                }
                else if (diskWizardType == DiskWizardType.ConnectDisk)
                {
                    szStepName = ConnectDiskWizard.szConnectDiskWiziGroupManagementPage;
                }
            }
            catch (Exception except)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(except.Message);
            }
            finally
            {
                base.OnPrevious(szStepName);
            }
        }


        /// <summary>
        /// Returns true when the initiators held in IGroupListItemsList no longer match the ones
        /// chosen now. First the count of FCP and iSCSI ports over all nodes is compared with the
        /// number of distinct initiator names in the list; then every initiator of every entry must
        /// appear among the ports of that entry's own node. Example: three ports chosen and entries
        /// holding only i1 and i2 gives 3 against 2, so true. An empty list with no ports gives 0
        /// against 0 and no loop runs, so false.
        /// </summary>
        private bool InitiatorsSelectionChanged()
        {
            List<SDManagedInterfaces.MSCSNodeInitiators> mscsInit = null;

            if (diskWizardType == DiskWizardType.CreateDisk)
            {
                mscsInit = diskCreateInfo.vdcreateParam.mscs;
            }
            else if (diskWizardType == DiskWizardType.ConnectDisk)
            {
                mscsInit = diskConnectInfo.vdconnectParam.mscs;
            }

            // Only FCP and iSCSI ports are counted; ports of any other type are ignored.
            int iTotalInitiatorCount1 = 0;
            // Iterate through each node and count all Initiators for all nodes
            for (int iMSCSNode_C = 0; iMSCSNode_C < mscsInit.Count; iMSCSNode_C++)
            {
                List<SDManagedInterfaces.VDInitiator> vdInitiators_list = mscsInit[iMSCSNode_C].ports;

                for (int iVDInitiator_C = 0; iVDInitiator_C < vdInitiators_list.Count; iVDInitiator_C++)
                {
                    switch (vdInitiators_list[iVDInitiator_C].initiatorType)
                    {
                        case SDManagedInterfaces.M_EInitiatorType.eInitiatorType_FCP:
                            {
                                ++iTotalInitiatorCount1;
                            }
                            break;
                        case SDManagedInterfaces.M_EInitiatorType.eInitiatorType_ISCSI:
                            {
                                ++iTotalInitiatorCount1;
                            }
                            break;
                    }
                }
            }

            Dictionary<String, int> initiatorNamesMap = new Dictionary<String, int>();
            int iReferenceIndex = 0;
            for (int iIGroups_C = 0; iIGroups_C < IGroupListItemsList.Count; iIGroups_C++)
            {
                for (int iIGroupInitiators_C = 0; iIGroupInitiators_C < IGroupListItemsList[iIGroups_C].iGroupInfo.initiatorsArr.Count; iIGroupInitiators_C++)
                {
                    // Only the key set is used: assigning the same name again overwrites without
                    // error, so Count is the number of distinct names, compared case-sensitively.
                    initiatorNamesMap[IGroupListItemsList[iIGroups_C].iGroupInfo.initiatorsArr[iIGroupInitiators_C].szName] = iReferenceIndex;
                    iReferenceIndex++;
                }
            }

            if (iTotalInitiatorCount1 != initiatorNamesMap.Count)
            {
                return true;
            }
            else
            {
                bool bFound = false;
                for (int iIGroupList_C = 0; iIGroupList_C < IGroupListItemsList.Count; iIGroupList_C++)
                {
                    for (int iIGroupInitiator_C = 0; iIGroupInitiator_C < IGroupListItemsList[iIGroupList_C].iGroupInfo.initiatorsArr.Count; iIGroupInitiator_C++)
                    {
                        bFound = false;
                        for (int iMSCSNode_C = 0; iMSCSNode_C < mscsInit.Count; iMSCSNode_C++)
                        {
                            // Only the ports of the node the igroup belongs to are searched,
                            // matched by node name ignoring case.
                            if (String.Compare(IGroupListItemsList[iIGroupList_C].iGroupInfo.szMSCSNodeName, mscsInit[iMSCSNode_C].MSCSNodeName, true) == 0)
                            {
                                List<SDManagedInterfaces.VDInitiator> vdInitiators_list = mscsInit[iMSCSNode_C].ports;

                                for (int iVDInitiator_C = 0; iVDInitiator_C < vdInitiators_list.Count; iVDInitiator_C++)
                                {
                                    string initiatorName = "";
                                    switch (vdInitiators_list[iVDInitiator_C].initiatorType)
                                    {
                                        case SDManagedInterfaces.M_EInitiatorType.eInitiatorType_FCP:
                                            {
                                                initiatorName = vdInitiators_list[iVDInitiator_C].fcpInitiator.initiatorPortName;
                                            }
                                            break;
                                        case SDManagedInterfaces.M_EInitiatorType.eInitiatorType_ISCSI:
                                            {
                                                initiatorName = vdInitiators_list[iVDInitiator_C].iscsiInitiator.nodeName;
                                            }
                                            break;
                                    }

                                    if (String.Compare(initiatorName, IGroupListItemsList[iIGroupList_C].iGroupInfo.initiatorsArr[iIGroupInitiator_C].szName, true) == 0)
                                    {
                                        bFound = true;
                                        break;
                                    }
                                }

                                if (bFound)
                                    break;
                            }
                        }

                        // One initiator not found among its node's ports is enough to report a
                        // change.
                        if (!bFound)
                            return true;
                    }
                }
            }


            return false;

        }



        /***********************************
		 Function : OnKillActive
		 Description : Override base class operation to perform page specific processing
		 Parameters : None
		 return values : None
		***********************************/
        protected override void OnKillActive()
        {
            base.OnKillActive();
        }


        /// <summary>
        /// Appends a top-level row (parent id -1) with no image, no select image and the given
        /// state image. The Tag keeps the igroup name for MouseDown and SetiGroupNode. If appending
        /// fails, the error is written to the console and null is returned.
        /// </summary>
        public DevExpress.XtraTreeList.Nodes.TreeListNode AddiGroupNode(String siGroupName, Int32 iStateImageIndex)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode addedNode = null;

            try
            {
                iGroupTreeList.BeginUnboundLoad();

                addedNode = iGroupTreeList.AppendNode(new object[] { siGroupName }, -1, -1, -1, iStateImageIndex);
                addedNode.Tag = siGroupName;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // EndUnboundLoad sits in finally so that every BeginUnboundLoad is matched even
                // when appending throws.
                iGroupTreeList.EndUnboundLoad();
            }
            return addedNode;
        }

        /// <summary>
        /// Looks up a top-level row whose Tag matches NodeName ignoring case, sets its state image
        /// and returns it; returns null when no row matches. Child rows are not searched.
        /// </summary>
        public DevExpress.XtraTreeList.Nodes.TreeListNode SetiGroupNode(String NodeName, Int32 iStateImageIndex)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode addedNode = null;
            try
            {
                iGroupTreeList.BeginUnboundLoad();

                string iGroupName;

                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode NewNode in iGroupTreeList.Nodes)
                {
                    iGroupName = (string)NewNode.Tag;

                    if (String.Compare(iGroupName, NodeName, true) == 0)
                    {
                        NewNode.StateImageIndex = iStateImageIndex;
                        addedNode = NewNode;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                iGroupTreeList.EndUnboundLoad();
            }
            return addedNode;
        }

        /// <summary>
        /// Appends an initiator row under parent with no images and no state image; any exception,
        /// including one from reading parent.Id, is written to the console and not rethrown.
        /// </summary>
        public void AddInitiatorNode(DevExpress.XtraTreeList.Nodes.TreeListNode parent, String sInitiatorName)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode addedNode = null;
            try
            {
                iGroupTreeList.BeginUnboundLoad();

                addedNode = iGroupTreeList.AppendNode(new object[] { sInitiatorName }, parent.Id, -1, -1, -1);
                addedNode.Tag = sInitiatorName;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                iGroupTreeList.EndUnboundLoad();
            }
        }

        /// <summary>
        /// Acts only on a left click that lands on the state image of a top-level (igroup) row;
        /// clicks elsewhere and on initiator rows do nothing.
        /// </summary>
        private void iGroupTreeList_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode oItemNode = null;
            // Check if left mouse button was pressed
            if (e.Button == MouseButtons.Left)
            {
                // Determine which item or node is pressed
                DevExpress.XtraTreeList.TreeListHitInfo oTreeNodeHitInfo = iGroupTreeList.CalcHitInfo(new Point(e.X, e.Y));
                if (oTreeNodeHitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.StateImage)
                {
                    oItemNode = oTreeNodeHitInfo.Node;
                }
            }

            String initiatorGroupName = "";

            // A null ParentNode marks an igroup row; initiator rows have an igroup as parent.
            if (oItemNode != null && oItemNode.ParentNode == null)
            {
                initiatorGroupName = (string)oItemNode.Tag;

                // For state image index 4 or 0 no status is changed and the tree is only redrawn.
                if (4 == oItemNode.StateImageIndex || 0 == oItemNode.StateImageIndex || 0 == oItemNode.StateImageIndex)
                {
                    String ActiveNodeName = GetSelectedNode();
                    UpdateIGroupsList(ActiveNodeName);
                }
                else
                {
                    IGroupListItem pIGroupListItem = null;

                    for (int iIGroupList_C = 0; iIGroupList_C < IGroupListItemsList.Count; iIGroupList_C++)
                    {
                        if (String.Compare(initiatorGroupName, IGroupListItemsList[iIGroupList_C].iGroupInfo.szName, true) == 0)
                        {
                            // Flips the status based on the image shown: an image equal to
                            // eNotChecked's value becomes eChecked, any other becomes eNotChecked.
                            // The entry is found by name ignoring case, and only the first match
                            // is changed.
                            IGroupListItemsList[iIGroupList_C].eIGroupCheckStatus = ((int)ECheckStatus.eNotChecked == oItemNode.StateImageIndex ? ECheckStatus.eChecked : ECheckStatus.eNotChecked);
                            pIGroupListItem = IGroupListItemsList[iIGroupList_C];
                            break;
                        }
                    }
                    // Neighbouring entries are adjusted before the redraw, so the rebuilt tree
                    // shows both the toggled entry and the entries it disabled or re-enabled.
                    ChangeIGroupStates(pIGroupListItem);

                    String szNodeName = GetSelectedNode();

                    UpdateIGroupsList(szNodeName);
                }
            }
        }

        /*********************************** 
		 Function : ManageIGroupButton_Click
		 Description : On click of manage igroup button , this wizard be invoked and new igroup can be created with selected initiators
		 Parameters :   sender    = Button Object 
					    e         = Event name   
		 return values : None  
		***********************************/
        private void ManageIGroupButton_Click(object sender, EventArgs e)
        {
            // Opens the manage igroup wizard for the focused server node, then refetches and
            // refilters the filer's igroups while keeping the user's checks. Returns early when no
            // server node is focused or the node has no initiator list. Service errors are
            // rethrown with their message and shown by the catch below.
            Cursor oldCursor = Cursor.Current;
            try
            {
                String ActiveNodeName = GetSelectedNode();
                if (ActiveNodeName == null || ActiveNodeName.Length == 0)
                {
                    return;
                }

                // selected node initiators
                List<SDManagedInterfaces.MSCSNodeInitiators> mscsInit = null;
                SDManagedInterfaces.VDSysInfoBuffer vdSysInfoBuf = null;
                String filerName = null;

                if (diskWizardType == DiskWizardType.CreateDisk)
                {
                    mscsInit = diskCreateInfo.vdcreateParam.mscs;
                    vdSysInfoBuf = diskCreateInfo.vdsysinfobuffer;
                    filerName = diskCreateInfo.vdcreateParam.filername;
                }
                else if (diskWizardType == DiskWizardType.ConnectDisk)
                {
                    mscsInit = diskConnectInfo.vdconnectParam.mscs;
                    vdSysInfoBuf = diskConnectInfo.vdsysinfobuffer;
                    filerName = diskConnectInfo.vdconnectParam.filername;
                }

                List<SDManagedInterfaces.VDInitiator> vdInitiators_list = null;

                int i = 0;
                for (i = 0; i < mscsInit.Count; i++)
                {
                    if (String.Compare(ActiveNodeName, mscsInit[i].MSCSNodeName, true) == 0)
                    {
                        vdInitiators_list = mscsInit[i].ports;
                        break;
                    }
                }

                // i reaches Count only when the loop ended without finding the node, so there are
                // no initiators to pass on.
                if (i == mscsInit.Count)
                    return;

                // Save current cursor for future use
                oldCursor = Cursor.Current;

                ManageIGroupMainWizard manageIgrp_wizard = new ManageIGroupMainWizard(Wizard.SDServer, true);
                // Pass the current nodes, iGroup lists
                manageIgrp_wizard.iGroupInfoHolder.pInitiatorArr = vdInitiators_list;
                manageIgrp_wizard.iGroupInfoHolder.IsFilerNameChanged = true;
                manageIgrp_wizard.iGroupInfoHolder.filername = filerName;
                manageIgrp_wizard.iGroupInfoHolder.szComputerName = ActiveNodeName;

                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    SDManagedInterfaces.iGroupManagementClientFactory.CreateInstance(Wizard.SDServer).channel.GetFilerIGroups(filerName, out manageIgrp_wizard.iGroupInfoHolder.iGroupList, false);
                }
                catch (Exception ex)
                {
                    SDManagedInterfaces.SDExceptionHandler Handler;
                    Handler = new SDManagedInterfaces.SDExceptionHandler(ex);
                    throw new Exception(Handler.sdResult._message);
                }   

                // The wait cursor is dropped before the modal wizard is shown.
                Cursor.Current = oldCursor;

                DialogResult result = manageIgrp_wizard.ShowDialog();
                // Cancelling the manage wizard leaves the page's list and tree unchanged.
                if (result != DialogResult.OK)
                {
                    return;
                }

                // Despite its name, this collects the names of the checked igroups, taken before
                // refiltering may replace the list and reset statuses.
                List<String> selectedInitiators = new List<string>();

                for (i = 0; i < IGroupListItemsList.Count; i++)
                {
                    if (ECheckStatus.eChecked == IGroupListItemsList[i].eIGroupCheckStatus)
                    {
                        selectedInitiators.Add(IGroupListItemsList[i].iGroupInfo.szName);
                    }
                }
                
                try
                {
                    SDManagedInterfaces.iGroupManagementClientFactory.CreateInstance(Wizard.SDServer).channel.GetFilerIGroups(filerName, out this.iGroupInfoList, false);
                }
                catch (Exception ex)
                {
                    SDManagedInterfaces.SDExceptionHandler Handler;
                    Handler = new SDManagedInterfaces.SDExceptionHandler(ex);
                    throw new Exception(Handler.sdResult._message);
                }   

                // Refiltering uses the initiator list built in OnSetActive and may replace
                // IGroupListItemsList.
                IGroupsHelpers.FilterIGroupsBySelectedInitiators(m_selectedInitiatorsList, iGroupInfoList, vdSysInfoBuf.Buffer[0].bIsGuestOS, ref IGroupListItemsList);

                for (int igStatecount = 0; igStatecount < selectedInitiators.Count; igStatecount++)
                {
                    for (i = 0; i < IGroupListItemsList.Count; i++)
                    {
                        // Names are matched case-sensitively here; every entry with that name, for
                        // any node, is checked again and its neighbours adjusted through
                        // ChangeIGroupStates.
                        if (selectedInitiators.Count > igStatecount
                            && selectedInitiators[igStatecount] == IGroupListItemsList[i].iGroupInfo.szName)
                        {
                           
                            IGroupListItemsList[i].eIGroupCheckStatus = ECheckStatus.eChecked;

                            ChangeIGroupStates(IGroupListItemsList[i]);
                        }
                    }
                }
                // Redraws the tree for the node still focused, which is the one the wizard was
                // opened for.
                String szNodeName = GetSelectedNode();
                UpdateIGroupsList(szNodeName);

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Restores the cursor saved at entry, also after an early return or an error.
                Cursor.Current = oldCursor;
            }
        }

        /// <summary>
        /// Returns the Name text of the focused node only when that node has a parent, that is a
        /// server node; the root or no focus gives an empty string, which callers treat as "nothing
        /// selected".
        /// </summary>
        private string GetSelectedNode()
        {

            String ActiveNodeName = "";
            
            DevExpress.XtraTreeList.Columns.TreeListColumn column1 = NodeTreeList.Columns["Name"];
               
            DevExpress.XtraTreeList.Nodes.TreeListNode temp = NodeTreeList.FocusedNode;

            if (temp != null && temp.ParentNode != null)
            {
                // Selecting Single Node
                ActiveNodeName = temp.GetDisplayText(column1);
            }

            return ActiveNodeName;
        }

        /// <summary>
        /// Keeps the igroup tree in step with the focused server node.
        /// </summary>
        private void NodeTreeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            String ActiveNodeName = GetSelectedNode();
            UpdateIGroupsList(ActiveNodeName);

        }

        /// <summary>
        /// The root can never take focus, so focus always rests on a server node; for a server node
        /// the igroup group box caption is set to that node's name, for example "Initiator Groups
        /// for" followed by the node text.
        /// </summary>
        private void NodeTreeList_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {
            DevExpress.XtraTreeList.Columns.TreeListColumn column2 = NodeTreeList.Columns["Name"];

            if (e.Node.ParentNode == null)
            {
                // Do not do any process
                e.CanFocus = false;
            }
            else
            {
                string nodeName = e.Node.GetDisplayText(column2);
                this.iGroupGrpControl.Text = "Initiator Groups for " + nodeName;
            }

       }


    }
}
