/*
 * Lets the user pick, for each node of a cluster, the host initiators a LUN will use, in either
 * the create-disk or the connect-disk wizard. The constructor takes the system-info buffer from
 * whichever wizard hosts the page, loads each node's initiators through a shared HostInitiatorList
 * and builds a tree with the cluster at the root and its nodes beneath it. Focusing a node fills
 * the checklist with that node's initiators, and toggling an item adds or removes it; an iSCSI
 * initiator is first checked for a session to the filer. Selection is held in each initiator's
 * bIsSelected flag, Next is enabled only once every node has a selected initiator, and the
 * selections are copied into the wizard's mscs list when the page is left.
 */
namespace SnapDriveSnapIn
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Drawing;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using SDManagedResources;
    using SDManagedInterfaces;

    public class DiskInitiatorsTwoNodePage : WizardPageBase
    {
        /// <summary>
        /// Set once in the constructor from the hosting wizard's type, and every method branches on
        /// it to decide whether diskCreateInfo or diskConnectInfo is the live source of data.
        /// </summary>
        private DiskWizardType diskWizardType = new DiskWizardType();
        /// <summary>
        /// Only one of diskCreateInfo and diskConnectInfo is assigned, depending on the wizard
        /// type. The other stays null and is never read, because every access is guarded by a
        /// diskWizardType check.
        /// </summary>
        DiskCreateInfo diskCreateInfo = null;
        DiskConnectInfo diskConnectInfo = null;
        
        /// <summary>
        /// The cluster-name root of the tree. Server nodes are appended under it, and OnSetActive
        /// focuses its last child on first activation.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode treeClusterRootnode;
        /// <summary>
        /// Becomes true after the first OnSetActive, so the initial focus on the last server node
        /// is applied only once and a later return to the page keeps the user's focus.
        /// </summary>
        private bool bInitialized;

        /// <summary>
        /// Shared source of per-node HostInitiator objects. Every handler repeats the same lookup
        /// by node name, port and buffer, and bIsSelected flags set through one lookup are read
        /// back through later ones.
        /// </summary>
        HostInitiatorList initiatorList = new HostInitiatorList();
        /// <summary>
        /// The buffer describing the cluster nodes, taken from the wizard's info object. It is
        /// passed to every initiator lookup.
        /// </summary>
        VDSysInfoBuffer vdsysinfobuffer = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Shows one root for the cluster and one child per node. The root cannot be focused, so a
        /// focused node is always a server node.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList ClusterNodesTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ClusterNode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.GroupControl InitiatorListGroup;
        /// <summary>
        /// Lists the initiators of the focused node only. Its checked states mirror bIsSelected and
        /// are rebuilt by ChangeInitiatorsView.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl InitiatorsCheckListBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        /// <summary>
        /// The wizard type must be known before the buffer can be read, so the type test comes
        /// first. Both branches give the page the same Name constant.
        /// </summary>
        public DiskInitiatorsTwoNodePage(WizardFormBase wiz) : base(wiz)
        {
            if (wiz is CreateDiskWizard)
            {
                this.Name = CreateDiskWizard.szCreateDiskTwoNodeInitiatorsPage;
                CreateDiskWizard createDiskWiz = (CreateDiskWizard)wiz;
                diskCreateInfo = createDiskWiz.diskCreateInfo;
                diskWizardType = DiskWizardType.CreateDisk;
                vdsysinfobuffer = this.diskCreateInfo.vdsysinfobuffer;
            }
            else if (wiz is ConnectDiskWizard)
            {
                ConnectDiskWizard connectWiz = (ConnectDiskWizard)wiz;
                diskConnectInfo = connectWiz.diskConnectInfo;
                diskWizardType = DiskWizardType.ConnectDisk;
                this.Name = CreateDiskWizard.szCreateDiskTwoNodeInitiatorsPage;
                vdsysinfobuffer = this.diskConnectInfo.vdsysinfobuffer;
            }

            // Runs after the wizard data is captured and before any tree nodes are added, because
            // AddRootClusterNode and AddServerNode need ClusterNodesTreeList to exist.
            InitializeComponent();

            this.LayOut = PageLayOut.Interior;

            // Loads initiator data for each of the ulNumNodes entries up front, so later lookups
            // for the same node name read these objects and their state.
            for(ulong i=0; i < vdsysinfobuffer.ulNumNodes; i++)
            {
                HostInitiator hiList = (HostInitiator)(initiatorList.GetUniqueInitiatorInstance(vdsysinfobuffer.Buffer[(int)i].szNodeName,wiz.SDServer.PortNo,vdsysinfobuffer));
                hiList.ApplyCurrentNodeInfo();
            }

            // The tree is built only when the buffer carries a cluster name; without one, no root
            // or server nodes are added.
            if (vdsysinfobuffer.szClusName != null)
            {
                AddRootClusterNode(vdsysinfobuffer.szClusName);

                // Adds one child under the root for each entry in Buffer, in buffer order. The
                // last entry becomes the node OnSetActive focuses first.
                foreach (VDSysInfo sysInfoBuf in vdsysinfobuffer.Buffer)
                {
                    AddServerNode(sysInfoBuf.szNodeName);
                }

                // Hooked after the nodes are added, so the root's own Selected flag set while
                // building is not blocked. From here on the root cannot take focus.
                this.ClusterNodesTreeList.BeforeFocusNode += new BeforeFocusNodeEventHandler(treeList1_BeforeFocusNode);
                this.ClusterNodesTreeList.OptionsSelection.EnableAppearanceFocusedRow = true;
                this.ClusterNodesTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
                this.ClusterNodesTreeList.OptionsBehavior.Editable = false;
                this.ClusterNodesTreeList.OptionsView.ShowHorzLines = false;
                this.ClusterNodesTreeList.OptionsView.ShowVertLines = false;
                // Collapses everything and then expands only the root, so the server nodes are
                // visible directly beneath the cluster name.
                this.ClusterNodesTreeList.CollapseAll();
                this.treeClusterRootnode.ExpandAll();
            }
        }

        /// <summary>
        /// Blocks focus on any top-level node, which here is only the cluster root. This keeps
        /// GetSelectedNode from returning an empty name once a server node has been focused.
        /// </summary>
        private void treeList1_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if (e.Node.ParentNode == null)
            {
                e.CanFocus = false;
            }
        }

        /// <summary>
        /// Appends the cluster name as a top-level node (null parent) and stores it in
        /// treeClusterRootnode for AddServerNode and OnSetActive.
        /// </summary>
        private void AddRootClusterNode(string clustername)
        {
            this.treeClusterRootnode = this.ClusterNodesTreeList.AppendNode(new object[] {clustername}, null);
            this.treeClusterRootnode.Tag = null;
            this.treeClusterRootnode.SelectImageIndex = 29; 
            this.treeClusterRootnode.ImageIndex = 29;
            this.treeClusterRootnode.HasChildren = true;
            this.treeClusterRootnode.Selected = true;
        }
        
        /// <summary>
        /// Appends one server name as a child of treeClusterRootnode, so AddRootClusterNode must
        /// have run first. Tag is left null, and GetSelectedNode reads the display text instead.
        /// </summary>
        private void AddServerNode(string server)
        {
            TreeListNode newChild = this.ClusterNodesTreeList.AppendNode(new object[] { server }, this.treeClusterRootnode);
            newChild.Tag = null;
            newChild.SelectImageIndex = 0; 
            newChild.ImageIndex = 0;
            newChild.Selected = true;
        }

        /// <summary>
        /// Runs each time the page is shown. It sets the header text, recomputes button state and
        /// moves keyboard focus to the tree; any exception is shown in a message box rather than
        /// thrown.
        /// </summary>
        protected override void OnSetActive()
        {
            base.OnSetActive();
            try
            {
                // Prepare the page
                this.Wizard.Title = "Select Initiators";
                this.Wizard.SubTitle = "Select initiators to be used by this LUN.";
                // Called before the first focus is set. On first entry no server node is focused
                // yet, so the checklist starts disabled and Next is decided by the current
                // selection flags alone.
                SetButtonsState();

                if (!bInitialized)
                {
                    // Focusing the last server node fires FocusedNodeChanged, which fills the
                    // checklist and caption for that node. Example: with two nodes, Nodes.Count-1
                    // = 1 picks the second node.
                    TreeListNode node = this.treeClusterRootnode.Nodes[treeClusterRootnode.Nodes.Count-1];
                    this.ClusterNodesTreeList.FocusedNode = node;                    
                    bInitialized = true;                    
                }

                this.ClusterNodesTreeList.Focus();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message,SDResourceAccessor.GetString(MessageConstants.IDS_INITIATORS),MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true when sMachineName already has a session to one of the filer's targets, or
        /// when the user builds one through CreateISCSISessionWiz. Any failure along the way is
        /// shown in a message box and turned into false.
        /// </summary>
        private bool ConnectMSiSCSIInitiatorToTarget(string sMachineName)
        {
            try
            {
                SnapDriveServerManager serverManager = SnapDriveServerManager.GetUniqueInstance();
                List<ISCSITarget> filerTargetList;
                List<SDConnectedISCITarget> machineSessionList;
                string filerName = "";

                // The filer name comes from the create or connect parameters, matching the wizard
                // type, and is used both for target enumeration and for the session wizard.
                if (diskWizardType == DiskWizardType.CreateDisk)
                    filerName = this.diskCreateInfo.vdcreateParam.filername;
                else if (diskWizardType == DiskWizardType.ConnectDisk)
                    filerName = this.diskConnectInfo.vdconnectParam.filername;

                // Each remote call has its own try so that its failure is rethrown as a generic
                // error carrying the server's message. The outer catch then displays it.
                try
                {
                    IiSCSIManagementService scsiService = IISCSIFabricServiceFactory.CreateInstance(this.Wizard.sdServer).channel;
                    scsiService.EnumerateFilerTargets(filerName, out filerTargetList);
                }
                catch (Exception ex)
                {
                    SDExceptionHandler sdEx = new SDExceptionHandler(ex);
                    throw new Exception(MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR, sdEx.sdResult._message));
                }
                // An empty target list ends the check here, because with no filer targets there is
                // nothing to match sessions against.
                if (filerTargetList.Count == 0)
                    throw new Exception(SDResourceAccessor.GetString(MessageConstants.IDS_NO_TARGETS));

                try
                {
                    IiSCSIManagementService scsiService = IISCSIFabricServiceFactory.CreateInstance(this.Wizard.sdServer).channel;
                    scsiService.EnumerateConnectedTargets(sMachineName, out machineSessionList);
                }
                catch (Exception ex)
                {
                    SDExceptionHandler sdEx = new SDExceptionHandler(ex);
                    throw new Exception(MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR, sdEx.sdResult._message));
                }
                
                // isConnected records a portal match. isTargetShareName is cleared whenever a
                // needed info flag is missing, and it is checked before isConnected after the
                // search.
                bool isConnected = false;
                bool isTargetShareName = true;

                // The outer loops stop as soon as isConnected is set. A break on a missing flag
                // leaves only the innermost loop it sits in, so the search goes on with the next
                // outer index.
                for (int i = 0; i < filerTargetList.Count && (isConnected == false); i++)
                {
                    for (int j = 0; j < machineSessionList.Count ; j++)
                    {
                        // A session entry can be compared by name only if its NODENAME flag is
                        // set. Names are compared case-insensitively, so two names differing only
                        // in case count as the same target.
                        if((machineSessionList[j].info_specified_flags & (int)SD_TARGET_INFO_SPECIFIED.SDTarget_INFO_SPECIFIED_NODENAME) != 0)
                        {
                            if (String.Compare(filerTargetList[i].szNodeName, machineSessionList[j].name, true) == 0)
                            {
                                // A matching target with no sessions is an error at once, before
                                // portals are compared.
                                if (machineSessionList[j].sessions.Count == 0)
                                    throw new Exception(SDResourceAccessor.GetString(MessageConstants.IDS_RECONNET_MS_ISCSI_TARGET));

                                if ((machineSessionList[j].info_specified_flags & (int)SD_TARGET_INFO_SPECIFIED.SDTarget_INFO_SPECIFIED_PORTAL_TAGS) != 0)
                                {
                                    for (int p = 0; p < filerTargetList[i].portals.Count && (isConnected == false); p++)
                                    {
                                        for (int s = 0; s < machineSessionList[j].sessions.Count && (isConnected == false); s++)
                                        {
                                            if ((machineSessionList[j].sessions[s].info_specified_flags & (int)SD_SESSION_INFO_SPECIFIED.SDSession_INFO_SPECIFIED_CONNECTIONS) != 0)
                                            {
                                                for (int c = 0; c < machineSessionList[j].sessions[s].connections.Count && (isConnected == false); c++)
                                                {
                                                    if ((machineSessionList[j].sessions[s].connections[c].info_specified_flags & (int)SD_CONNECTION_INFO_SPECIFIED.SDConn_INFO_SPECIFIED_TARGET_PORTAL) != 0)
                                                    {
                                                        // Both the IP address and the port of a filer portal
                                                        // must equal a connection's target portal. Example:
                                                        // a portal whose address matches but whose port
                                                        // differs does not set isConnected.
                                                        if (filerTargetList[i].portals[p].IPAddress == machineSessionList[j].sessions[s].connections[c].target_portal.IPAddress &&
                                                            filerTargetList[i].portals[p].IPPort == machineSessionList[j].sessions[s].connections[c].target_portal.IPPort)
                                                        {
                                                            isConnected = true;
                                                        }//ip address comparison
                                                    }//session connections tag mismatch
                                                    else//session connections tag mismatch
                                                    {
                                                        isTargetShareName = false;
                                                        break;
                                                    }//session connections tag mismatch
                                                }//session connections loop
                                            }//session connections tag mismatch
                                            else//session connections tag mismatch
                                            {
                                                isTargetShareName = false;
                                                break;
                                            }//session connections tag mismatch
                                        }//sessions loop
                                    }//portals loop
                                }//portal tag mismatch
                                else//portal tag mismatch
                                {
                                    isTargetShareName = false;
                                    break;
                                }//portal tag mismatch
                            }//share name mismatch
                        }//target name tag mismatch
                        else//target name tag mismatch
                        {
                            isTargetShareName = false;
                            break;
                        }//target name tag mismatch
                    }// machine session list
                }//filer target session

                // Checked before isConnected, so a missing info flag anywhere in the search raises
                // this error even if a match was also found.
                if (!isTargetShareName)
                    throw new Exception(SDResourceAccessor.GetString(MessageConstants.IDS_NO_TARGET_NAME));

                if (!isConnected)
                {
                    VDSysInfoBuffer vdsysinfobufferEx = null;
                    List<SDMsftIscsiAdapter> adpts = null;
                    if (diskWizardType == DiskWizardType.CreateDisk)
                    {
                        vdsysinfobufferEx = this.diskCreateInfo.vdsysinfobuffer;
                    }
                    else if (diskWizardType == DiskWizardType.ConnectDisk)
                    {
                        vdsysinfobufferEx = this.diskConnectInfo.vdsysinfobuffer;
                    }

                    // Finds the entry for sMachineName (case-insensitive) and takes the adapter
                    // list of an iSCSI driver that has at least one adapter. If several qualify,
                    // the last one found is kept.
                    for (int j = 0; j < (int)vdsysinfobufferEx.ulNumNodes; j++)
                    {
                        if (String.Compare(sMachineName, vdsysinfobufferEx.Buffer[j].szNodeName, true) == 0)
                        {
                            for (int i = 0; i < vdsysinfobufferEx.Buffer[j].DriverPropBuffer.Count; i++)
                            {
                                if ((int)vdsysinfobufferEx.Buffer[j].DriverPropBuffer[i].driverType == (int)M_EDriverType.eDriverType_ISCSI && vdsysinfobufferEx.Buffer[j].DriverPropBuffer[i].iscsi.msft.adapters.Count > 0)
                                {
                                    adpts = vdsysinfobufferEx.Buffer[j].DriverPropBuffer[i].iscsi.msft.adapters;
                                }
                            }
                        }
                    }
                    // Without a Microsoft iSCSI adapter no session can be made, so the user is not
                    // asked to create one.
                    if(adpts == null || adpts.Count == 0 )
                        throw new Exception(SDResourceAccessor.GetString(MessageConstants.IDS_NO_ISCSI_ADAPTERS));

                    // Asks before opening the session wizard; answering No returns false, and
                    // AddInitiator then leaves the initiator unselected.
                    DialogResult result = XtraMessageBox.Show(SDResourceAccessor.GetString(MessageConstants.IDS_NO_ISCSI_CONNECTIONS), SDResourceAccessor.GetString(MessageConstants.IDS_INITIATORS), MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        CreateISCSISessionWiz wiz = new CreateISCSISessionWiz(this.Wizard.SDServer, filerName, vdsysinfobufferEx, sMachineName);
                        DialogResult d = wiz.ShowDialog();
                        if (d == DialogResult.OK)
                        {
                            // The result of EstablishSession is returned only when the session
                            // wizard reports bFinished or that no connection exists yet. On OK
                            // with neither condition, control goes on to return true.
                            if ((wiz.ISCSISessionInfo.bFinished == true) || (wiz.ISCSISessionInfo.bIsConnected == false))
                                return wiz.ISCSISessionInfo.EstablishSession();
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                return (true);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, SDResourceAccessor.GetString(MessageConstants.IDS_INITIATORS), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns the display text of the focused node's ClusterNode column, or an empty string
        /// when nothing is focused or the focused node is the root. Callers treat the empty string
        /// as "no server selected".
        /// </summary>
        private String GetSelectedNode()
        {
            String NodeName = "";
            TreeListColumn NameCol = this.ClusterNodesTreeList.Columns["ClusterNode"];
            TreeListNode node = this.ClusterNodesTreeList.FocusedNode;

            if (node != null && node.ParentNode != null)
                NodeName = node.GetDisplayText(NameCol);
            return (NodeName);
        }

        /// <summary>
        /// Rebuilds the checklist for one server. An empty or null name leaves the list cleared,
        /// and SetButtonsState then disables it.
        /// </summary>
        private void ChangeInitiatorsView(string servername)
        {
            this.InitiatorsCheckListBox.Items.Clear();

            if (servername == null || servername.Length == 0)
            {
                SetButtonsState();
                return;
            }

            VDSysInfoBuffer vdsysBufferEx = null;
            if (diskWizardType == DiskWizardType.CreateDisk)
            {
                vdsysBufferEx = this.diskCreateInfo.vdsysinfobuffer;
            }
            else if (diskWizardType == DiskWizardType.ConnectDisk)
            {
                vdsysBufferEx = this.diskConnectInfo.vdsysinfobuffer;
            }

            for (ulong j = 0; j < vdsysBufferEx.ulNumNodes; j++)
            {
                // Case-insensitive match against the buffer, so the name shown in the tree finds
                // its entry even if the case differs. Items are added in dictionary order, each
                // checked or unchecked from bIsSelected.
                if (String.Compare(servername, vdsysBufferEx.Buffer[(int)j].szNodeName, true) == 0)
                {
                    HostInitiator hiList = (HostInitiator)(initiatorList.GetUniqueInitiatorInstance(servername, Wizard.sdServer.PortNo, vdsysinfobuffer));
                    foreach (KeyValuePair<string, InitiatorInfo> iInfo in hiList.InitiatorInfoDictionary)
                    {
                        string name = iInfo.Key;
                        InitiatorInfo info = iInfo.Value;
                        if (info.bIsSelected == true)
                            this.InitiatorsCheckListBox.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem((object)name), CheckState.Checked);
                        else
                            this.InitiatorsCheckListBox.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem((object)name), CheckState.Unchecked);
                    }
                }
            }

            // Called after the list is rebuilt, so Next reflects any selection change just made
            // through AddInitiator or RemoveInitiator.
            SetButtonsState();
        }
        /// <summary>
        /// Enables the checklist only while a server node is focused, and enables Next only when
        /// every node has at least one selected initiator. The count covers all nodes, not just the
        /// focused one.
        /// </summary>
        void SetButtonsState()
        {
            string servername = GetSelectedNode();
            Dictionary<string, int> nodeCnt = new Dictionary<string,int>();

            if (servername == null || servername.Length == 0)
            {
                InitiatorsCheckListBox.Enabled = false;
            }
            else
            {
                InitiatorsCheckListBox.Enabled = true;				
            }

            int i = 0;

            VDSysInfoBuffer vdsysBufferEx = null;
            if (diskWizardType == DiskWizardType.CreateDisk)
            {
                vdsysBufferEx = this.diskCreateInfo.vdsysinfobuffer;
            }
            else if (diskWizardType == DiskWizardType.ConnectDisk)
            {
                vdsysBufferEx = this.diskConnectInfo.vdsysinfobuffer; 
            }

            // Counts the distinct sNodeName values among selected initiators across all nodes.
            // Example: nodes A and B, A with two selected initiators and B with none, give one
            // key; 1 < 2, so Next stays disabled.
            foreach (VDSysInfo buf in vdsysBufferEx.Buffer)
            {
                HostInitiator hiList = (HostInitiator)(initiatorList.GetUniqueInitiatorInstance(buf.szNodeName, Wizard.sdServer.PortNo, vdsysinfobuffer));
                foreach (KeyValuePair<string, InitiatorInfo> iInfo in hiList.InitiatorInfoDictionary)
                {
                    InitiatorInfo info = iInfo.Value;
                    if (info.bIsSelected == true)
                    {
                        i++;
                        if (nodeCnt.ContainsKey(info.sNodeName))
                        {
                            nodeCnt[info.sNodeName] = i;
                        }
                        else
                        {
                            nodeCnt.Add(info.sNodeName,i);
                        }
                    }
                }
            }

            if (nodeCnt.Count < (int)vdsysBufferEx.ulNumNodes)
            {
                Wizard.EnableNext = false;
            }
            else
            {
                // EnableBack is set only on this branch; when Next is disabled, Back keeps
                // whatever state it had.
                Wizard.EnableNext = true;
                Wizard.EnableBack = true;
            }
        }

        /// <summary>
        /// Replaces the requested step with the page that precedes this one. The target is passed
        /// to base in finally, so navigation still happens if the choice throws.
        /// </summary>
        protected override void OnPrevious(string szStepName)
        {
            try
            {
                // Always do the 'Base' actions whatever(Base class needs to enable the correct buttons).
                Wizard.btnNext.Enabled = true;
                if (diskWizardType == DiskWizardType.CreateDisk)
                {
                    // Any of these create settings sends Back to the snapshot-schedule page; if
                    // none holds, Back goes to the drive-size page.
                    if (this.diskCreateInfo.vdcreateInfo.bSnapSched ||
                        (this.diskCreateInfo.vdcreateInfo.dwCreateUnicode == 0) ||
                        (this.diskCreateInfo.vdcreateInfo.dwConvertUnicode == 0) ||
                        (this.diskCreateInfo.vdcreateInfo.dwNosnapdir == 1))
                    {
                        szStepName = CreateDiskWizard.szCreateDiskSnapSchedPage;
                    }
                    else
                    {
                        szStepName = CreateDiskWizard.szCreateDiskDriveSizePage;
                    }
                }
                else if (diskWizardType == DiskWizardType.ConnectDisk)
                {
                    szStepName = ConnectDiskWizard.szConnectDiskDriveSizePage;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                base.OnPrevious(szStepName);
            }

        }
        /// <summary>
        /// Always goes on to the igroup management page of the current wizard, whatever step name
        /// was passed in. The base call sits in finally so it runs even if the choice throws.
        /// </summary>
        protected override void OnNext(string stepName)
        {
            try
            {
                // Always do the 'Base' actions whatever.
                if (diskWizardType == DiskWizardType.CreateDisk)
                {
                    stepName = CreateDiskWizard.szCreateDiskWiziGroupManagementPage;
                }
                else if (diskWizardType == DiskWizardType.ConnectDisk)
                {
                    stepName = ConnectDiskWizard.szConnectDiskWiziGroupManagementPage;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, SDResourceAccessor.GetString(MessageConstants.IDS_INITIATORS), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                base.OnNext(stepName);
            }
        }


        /// <summary>
        /// Attached to ValidateStep. Its body is empty, so it never cancels the step.
        /// </summary>
        private void CreateDiskInitiatorsPage_ValidateStep(object sender, System.ComponentModel.CancelEventArgs e)
        {    
        }


        /// <summary>
        /// Runs when the page is left. For each node it rebuilds the wizard's mscs list from
        /// scratch with one MSCSNodeInitiators entry holding that node's selected initiators, so
        /// repeated visits replace rather than append.
        /// </summary>
        private void CreateDiskInitiatorsPage_KillActive(object sender, System.EventArgs e)
        {
            int j = 0;
            try
            {

                if (diskWizardType == DiskWizardType.CreateDisk)
                {
                    diskCreateInfo.vdcreateParam.mscs = new List<MSCSNodeInitiators>();
                    foreach (VDSysInfo buf in diskCreateInfo.vdsysinfobuffer.Buffer)
                    {
                        // j counts the selected initiators whose sNodeName equals this node's
                        // name, case-insensitive, and sets how many copy passes follow.
                        j = 0;
                        HostInitiator hiList = (HostInitiator)(initiatorList.GetUniqueInitiatorInstance(buf.szNodeName, Wizard.sdServer.PortNo,vdsysinfobuffer));
                        foreach (KeyValuePair<string, InitiatorInfo> iInfo in hiList.InitiatorInfoDictionary)
                        {
                            InitiatorInfo info = iInfo.Value;
                            if (info.bIsSelected == true)
                            {
                                if (string.Compare(info.sNodeName,buf.szNodeName,true) == 0)
                                    j++;
                            }
                        }

                        MSCSNodeInitiators mscs = new MSCSNodeInitiators();
                        mscs.MSCSNodeName = buf.szNodeName;
                        mscs.ports = new List<VDInitiator>();
                        // Each pass copies the first selected, matching initiator whose bIsCopied
                        // flag is still false, then marks it. Example: x selected, y not, z
                        // selected gives j=2; pass one adds x, pass two skips x and adds z.
                        for (int k = 0; k < j; k++)
                        {
                            foreach (KeyValuePair<string, InitiatorInfo> iInfo in hiList.InitiatorInfoDictionary)
                            {
                                InitiatorInfo info = iInfo.Value;
                                if (info.bIsSelected == true)
                                {
                                    if (string.Compare(info.sNodeName, mscs.MSCSNodeName,true) == 0 && info.bIsCopied==false)
                                    {
                                        mscs.ports.Add(info.initiator);
                                        info.bIsCopied = true;
                                        break;
                                    }
                                }
                            }
                        }
                        diskCreateInfo.vdcreateParam.mscs.Add(mscs);
                        // Clears the bIsCopied marks so the next time the page is left the same
                        // initiators can be copied again.
                        foreach (KeyValuePair<string, InitiatorInfo> iInfo in hiList.InitiatorInfoDictionary)
                        {
                            InitiatorInfo info = iInfo.Value;
                            if (info.bIsCopied == true)
                                info.bIsCopied = false;
                        }
                    }
                }
                else if (diskWizardType == DiskWizardType.ConnectDisk)
                {
                    // The connect-disk path follows the same steps as the create path, but fills
                    // diskConnectInfo.vdconnectParam.mscs instead.
                    diskConnectInfo.vdconnectParam.mscs = new List<MSCSNodeInitiators>();
                    foreach (VDSysInfo buf in diskConnectInfo.vdsysinfobuffer.Buffer)
                    {
                        j = 0;
                        HostInitiator hiList = (HostInitiator)(initiatorList.GetUniqueInitiatorInstance(buf.szNodeName, Wizard.sdServer.PortNo,vdsysinfobuffer));
                        foreach (KeyValuePair<string, InitiatorInfo> iInfo in hiList.InitiatorInfoDictionary)
                        {
                            InitiatorInfo info = iInfo.Value;
                            if (info.bIsSelected == true)
                            {
                                if (string.Compare(info.sNodeName,buf.szNodeName,true) == 0)
                                    j++;
                            }
                        }

                        MSCSNodeInitiators mscs = new MSCSNodeInitiators();
                        mscs.MSCSNodeName = buf.szNodeName;
                        mscs.ports = new List<VDInitiator>();
                        for (int k = 0; k < j; k++)
                        {
                            foreach (KeyValuePair<string, InitiatorInfo> iInfo in hiList.InitiatorInfoDictionary)
                            {
                                InitiatorInfo info = iInfo.Value;
                                if (info.bIsSelected == true)
                                {
                                    if (string.Compare(info.sNodeName, mscs.MSCSNodeName, true) == 0 && info.bIsCopied == false)
                                    {
                                        mscs.ports.Add(info.initiator);
                                        info.bIsCopied = true;
                                        break;
                                    }
                                }
                            }
                        }
                        diskConnectInfo.vdconnectParam.mscs.Add(mscs);
                        foreach (KeyValuePair<string, InitiatorInfo> iInfo in hiList.InitiatorInfoDictionary)
                        {
                            InitiatorInfo info = iInfo.Value;
                            if (info.bIsCopied == true)
                                info.bIsCopied = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fires when tree focus moves. Only a server node, which gives a non-empty name, refreshes
        /// the checklist and its caption; otherwise the current list is kept.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            string szNode = GetSelectedNode();
            if (szNode != null && szNode.Length > 0)
            {
                ChangeInitiatorsView(szNode);
                this.InitiatorListGroup.Text = "Initiator List for " + szNode;
            }
        }

        /// <summary>
        /// Attached to ItemCheck with an empty body. Check changes are handled in ItemChecking
        /// instead.
        /// </summary>
        private void InitiatorsCheckListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
        }

        /// <summary>
        /// Runs before an item's state changes, so CheckState is still the old state. Checked means
        /// the user is unchecking it, and Unchecked means checking it; a false result cancels the
        /// toggle and the box keeps its state.
        /// </summary>
        private void InitiatorsCheckListBox_ItemChecking(object sender, DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
        {
            Boolean Checked = false;
            try
            {
                DevExpress.XtraEditors.Controls.CheckedListBoxItem item = this.InitiatorsCheckListBox.Items[e.Index];
                if (item.CheckState == CheckState.Checked)
                {
                    //remove the initiator from each of the node-group
                    Checked = RemoveInitiator(item);
                }
                else if (item.CheckState == CheckState.Unchecked)
                {
                    ////Add the initiator to the each of the node-group
                    Checked = AddInitiator(item);
                }

                if (!Checked)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, SDResourceAccessor.GetString(MessageConstants.IDS_INITIATORS), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Counts checked items in the checklist, which holds only the focused node's initiators.
        /// The result is per node, not per cluster.
        /// </summary>
        public int GetCheckedItemCount()
        {
            int Count = 0;
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem checkedItem in this.InitiatorsCheckListBox.Items)
            {
                if (checkedItem.CheckState == CheckState.Checked)
                {
                    Count++;
                }
            }
            return Count;
        }
        /// <summary>
        /// Clears bIsSelected for the item on the focused node and rebuilds the list. It refuses
        /// when no server is focused or when no item is checked.
        /// </summary>
        public bool RemoveInitiator(DevExpress.XtraEditors.Controls.CheckedListBoxItem item)
        {
            string szNode = GetSelectedNode();
            if (szNode == null || szNode.Length == 0)
            {
                return (false);
            }

            HostInitiator hiList = (HostInitiator)(initiatorList.GetUniqueInitiatorInstance(szNode,Wizard.sdServer.PortNo,vdsysinfobuffer));
            if(GetCheckedItemCount() == 0)
            {
                return(false);
            }

            String szIntiator = item.Value.ToString();
            hiList.InitiatorInfoDictionary[szIntiator].bIsSelected = false;
            ChangeInitiatorsView(szNode);
            return (true);
        }

        /// <summary>
        /// Marks an initiator selected on the focused node after two checks: a node without MPIO
        /// that is not a guest OS may hold only one checked initiator, and an iSCSI initiator needs
        /// a target session. The wait cursor is restored in finally.
        /// </summary>
        public bool AddInitiator(DevExpress.XtraEditors.Controls.CheckedListBoxItem item)
        {
            Cursor oldCur = Cursor.Current;
            try
            {
                //Change the mouse pointer so that the user knows something is happening.
                Cursor.Current = Cursors.WaitCursor;
                string szNode = GetSelectedNode();
                if (szNode == null || szNode.Length == 0)
                {
                    return (false);
                }

                HostInitiator hiList = (HostInitiator)(initiatorList.GetUniqueInitiatorInstance(szNode, Wizard.sdServer.PortNo,vdsysinfobuffer));
                VDSysInfoBuffer buf = null;

                if (this.diskWizardType == DiskWizardType.CreateDisk)
                {
                    buf = this.diskCreateInfo.vdsysinfobuffer;
                }
                if (this.diskWizardType == DiskWizardType.ConnectDisk)
                {
                    buf = this.diskConnectInfo.vdsysinfobuffer;
                }

                foreach (VDSysInfo buffer in buf.Buffer)
                {
                    // Example: a physical node without MPIO that already shows one checked item
                    // gets the IDS_NO_MPIO warning and no second initiator. Here the node name is
                    // compared case-sensitively, unlike the other name matches on this page.
                    if (GetCheckedItemCount() >= 1 && (!buffer.bIsMPIOInstalled && !buffer.bIsGuestOS))
                    {
                        if (String.Compare(buffer.szNodeName, szNode) == 0)
                        {
                            string Message = SDResourceAccessor.GetString(MessageConstants.IDS_NO_MPIO);
                            XtraMessageBox.Show(Message, SDResourceAccessor.GetString(MessageConstants.IDS_INITIATORS), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }

                String szIntiator = item.Value.ToString();
                // Only iSCSI initiators need a session to the filer. Other initiator types skip
                // straight to selection.
                if (hiList.InitiatorInfoDictionary[szIntiator].initiator.initiatorType == M_EInitiatorType.eInitiatorType_ISCSI)
                {
                    if (ConnectMSiSCSIInitiatorToTarget(GetSelectedNode()) == false)
                        return  false;
                }

                hiList.InitiatorInfoDictionary[szIntiator].bIsSelected = true;
                ChangeInitiatorsView(szNode);
                return (true);
            }
            catch (Exception ex)
            {
                // Failures go only to the trace output and return false, so the caller cancels the
                // check without a message box.
                Trace.WriteLine("Add Initiator failed with message = " + ex.Message);
                return false;
            }
            finally
            {
                Cursor.Current = oldCur;
            }
        }

        /// <summary>
        /// Attached to CustomDrawNodeCell with an empty body, so the tree draws its cells by
        /// default.
        /// </summary>
        private void ClusterNodesTreeList_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
        }

        /// <summary>
        /// Paints every checklist item white on black, whatever state the item is in.
        /// </summary>
        private void InitiatorsCheckListBox_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            e.Appearance.BackColor = System.Drawing.Color.White;
            e.Appearance.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Attached to SelectedIndexChanged with an empty body; clicking an item changes nothing
        /// beyond what ItemChecking does.
        /// </summary>
        private void InitiatorsCheckListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer's components container when it exists, then lets the base class
        /// release the page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a caption label, a group holding the node tree and a group holding
        /// the initiator checklist, stacked vertically. It also wires the tree, checklist and page
        /// event handlers; CheckOnClick lets one click toggle an item, which raises ItemChecking.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.InitiatorListGroup = new DevExpress.XtraEditors.GroupControl();
            this.InitiatorsCheckListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.ClusterNodesTreeList = new DevExpress.XtraTreeList.TreeList();
            this.ClusterNode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InitiatorListGroup)).BeginInit();
            this.InitiatorListGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InitiatorsCheckListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClusterNodesTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.InitiatorListGroup);
            this.layoutControl1.Controls.Add(this.groupControl1);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(533, 273);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // InitiatorListGroup
            // 
            this.InitiatorListGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.InitiatorListGroup.AppearanceCaption.Options.UseFont = true;
            this.InitiatorListGroup.Controls.Add(this.InitiatorsCheckListBox);
            this.InitiatorListGroup.Location = new System.Drawing.Point(7, 160);
            this.InitiatorListGroup.Name = "InitiatorListGroup";
            this.InitiatorListGroup.Size = new System.Drawing.Size(520, 107);
            this.InitiatorListGroup.TabIndex = 1;
            this.InitiatorListGroup.Text = "Initiator List";
            // 
            // InitiatorsCheckListBox
            // 
            this.InitiatorsCheckListBox.CheckOnClick = true;
            this.InitiatorsCheckListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InitiatorsCheckListBox.Location = new System.Drawing.Point(2, 20);
            this.InitiatorsCheckListBox.Name = "InitiatorsCheckListBox";
            this.InitiatorsCheckListBox.Size = new System.Drawing.Size(516, 85);
            this.InitiatorsCheckListBox.TabIndex = 0;
            this.InitiatorsCheckListBox.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.InitiatorsCheckListBox_DrawItem);
            this.InitiatorsCheckListBox.SelectedIndexChanged += new System.EventHandler(this.InitiatorsCheckListBox_SelectedIndexChanged);
            this.InitiatorsCheckListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.InitiatorsCheckListBox_ItemCheck);
            this.InitiatorsCheckListBox.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.InitiatorsCheckListBox_ItemChecking);
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.ClusterNodesTreeList);
            this.groupControl1.Location = new System.Drawing.Point(7, 47);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(520, 102);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Select the cluster node name";
            // 
            // ClusterNodesTreeList
            // 
            this.ClusterNodesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.ClusterNode});
            this.ClusterNodesTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClusterNodesTreeList.Location = new System.Drawing.Point(2, 20);
            this.ClusterNodesTreeList.Name = "ClusterNodesTreeList";
            this.ClusterNodesTreeList.OptionsView.ShowColumns = false;
            this.ClusterNodesTreeList.OptionsView.ShowFocusedFrame = false;
            this.ClusterNodesTreeList.Size = new System.Drawing.Size(516, 80);
            this.ClusterNodesTreeList.TabIndex = 0;
            this.ClusterNodesTreeList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.ClusterNodesTreeList_CustomDrawNodeCell);
            this.ClusterNodesTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            // 
            // ClusterNode
            // 
            this.ClusterNode.Caption = "Cluster Nodes";
            this.ClusterNode.FieldName = "ClusterNode";
            this.ClusterNode.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;
            this.ClusterNode.Name = "ClusterNode";
            this.ClusterNode.VisibleIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Location = new System.Drawing.Point(7, 7);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(520, 29);
            this.panelControl1.TabIndex = 4;
            this.panelControl1.Text = "panelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(520, 28);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Specify a cluster node, and then establish or remove the connection to the LUN for that node by selecting the initiator name from the initiator list.\r\n";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(533, 273);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Vertical;
            this.layoutControlGroup2.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(531, 271);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Text = "Select Initiators";
            this.layoutControlGroup2.TextVisible = true;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem1.Size = new System.Drawing.Size(531, 40);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.groupControl1;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem3.Size = new System.Drawing.Size(531, 113);
            this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.InitiatorListGroup;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 153);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem2.Size = new System.Drawing.Size(531, 118);
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // DiskInitiatorsTwoNodePage
            // 
            this.Controls.Add(this.layoutControl1);
            this.Name = "DiskInitiatorsTwoNodePage";
            this.Size = new System.Drawing.Size(533, 273);
            this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.CreateDiskInitiatorsPage_ValidateStep);
            this.KillActive += new System.EventHandler(this.CreateDiskInitiatorsPage_KillActive);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InitiatorListGroup)).EndInit();
            this.InitiatorListGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InitiatorsCheckListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ClusterNodesTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
