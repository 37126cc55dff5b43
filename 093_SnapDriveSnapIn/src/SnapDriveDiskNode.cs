/*
 * Represents one virtual disk as a scope node in the management console tree, showing a formatted
 * size, an icon chosen from the disk's icon type, and a set of disk actions in the actions pane.
 * Each action handler wraps the disk in an operation object and hands it to a delegator that runs
 * it. Progress then returns through SetOperationStatus and CallbackMessage, which update the busy
 * and error state, the icon and the disk info, and pass snapshot operations on to the child
 * snapshot nodes made in OnExpand. Busy state is shared with the parent root node: SetBusy writes
 * to both, and IsBusy reads from both. ManageActionItemState re-derives every action's enabled
 * flag after each change.
 */
using System;
using Microsoft.ManagementConsole;
using SDManagedInterfaces;
namespace SnapDriveSnapIn
{
  public class SnapDriveDiskNode : SnapDriveGenericNode
  {
        /// <summary>
        /// Disk info behind this node. It is null only for the placeholder node built when the
        /// constructor gets no disk; SetOperationStatus may replace it after an expand or a
        /// drive-letter change.
        /// </summary>
        private SDManagedInterfaces.VDInfo vd = null;
        /// <summary>
        /// Human-readable size text built by SetDiskNodeDetails, for example "2.000 GB" or "512
        /// MB".
        /// </summary>
        string szDiskSize = null;
        /// <summary>
        /// Root node this disk sits under. Busy state, error cleanup and failed-operation events
        /// are chained through it, so it must not be null for a real disk node.
        /// </summary>
        SnapDriveDiskRootNode parent = null;
        /// <summary>
        /// Child snapshot node for regular or primary snapshots. It stays null until OnExpand adds
        /// it, and snapshot operations are passed to it only when it exists.
        /// </summary>
        SnapShotNode snapnode = null;
        /// <summary>
        /// Child snapshot node for secondary snapshots, added by OnExpand only when the disk is a
        /// SnapVault primary. Until then it is null, and secondary-snapshot operations are not
        /// passed down.
        /// </summary>
        SnapShotNode nodesnapvault = null;
        /// <summary>
        /// True when the node was built with a null disk. Such a node gets only a fixed icon and
        /// name, with no actions and no ActionsActivated handler.
        /// </summary>
        private bool bDummy = false;

        public SnapDriveDiskRootNode GetDiskRootNode()
        {
            return parent;
        }

        public SnapDriveDiskRootNode ParentScopeNode { get { return this.parent; } }

        public VDInfo virtualDisk
        {
            get { return vd; }
            set { vd = value; }
        }

        /// <summary>
        /// Applies the disk's rules to one action by turning it off when needed; it never sets
        /// Enabled to true. That is why ManageActionItemState first resets every action to
        /// !IsBusy() before calling it. Checks run in order and the first one that matches returns,
        /// so a later rule never overrides an earlier one. The bool result reports which branch
        /// fired; the callers in this class ignore it.
        /// </summary>
        private bool UpdateActionState(Microsoft.ManagementConsole.Action id, VDInfo info)
        {
            bool bStatus = false;
            // The instance node is looked up by server name; the license check below reads from
            // it.
            SnapDriveInstanceNode node =
                           SnapDriveInstanceList.GetUniqueInstance().GetSnapDriveInstance(server.ServerName);
            // A disk with no volume name (null or empty) has every action turned off, as if the
            // node were busy.
            if (info.szVolumeName != null && info.szVolumeName.Length > 0)
            {
                bStatus = false;
            }
            else
            {
                bStatus = true;
            }

            if (IsBusy() || bStatus)
            {
                id.Enabled = false;
                return true;
            }

            // Without the license for this module, every action is turned off.
            if (!node.CheckLicenseInfo(M_EModuleName.M_SDFCOpen))
            {
                id.Enabled = false;
                return false;
            }

            // The initiator action needs MPIO to be present on the server.
            if (id.DisplayName == "Add/Remove Initiator...")
            {
                if (!(server.MPIOPresent))
                {
                    id.Enabled = false;
                    return true;
                }
            }
            // Update SnapMirror is supported only for Snapmirror volume
            if (!info.bSnapMirSrc)
            {
                if (id.DisplayName == "Update SnapMirror")
                {
                    id.Enabled = false;
                    return true;
                }
            }
            else
            {
                // On a SnapMirror source that is not a snapshot, Update SnapMirror returns here
                // and stays enabled, skipping the boot-disk and snapshot rules below. On a
                // snapshot source it falls through, and the snapshot rule then turns it off.
                if (id.DisplayName == "Update SnapMirror" && !(info.bSnapShot))
                {
                    return true;
                }
            }
            // For the start-reclaimer entry: it is turned off when the disk does not support hole
            // punching or when a reclaim is already in progress.
            if (("Start Space Reclaimer..." == id.DisplayName) || ("Start Space Reclaimer..." == id.DisplayName))
            {
                if (!info.bHolePunchSupported)
                {
                    id.Enabled = false;
                    return false;
                }
                if (info.bHolePunchProgress)
                {
                    if ("Start Space Reclaimer..." == id.DisplayName)
                    {
                        id.Enabled = false;
                        return false;
                    }
                }
                else
                {
                    if ("Stop Space Reclaimer..." == id.DisplayName)
                    {
                        id.Enabled = false;
                        return false;
                    }
                }
            }
            // On a boot or system disk, only snapshot creation, initiator management and the
            // reclaimer entries may stay enabled; everything else is turned off.
            if (info.bBootOrSystemDisk)
            {
                if (id.DisplayName != "Create Snapshot..."
                    && id.DisplayName != "Add/Remove Initiator..."
                    && id.DisplayName != "Start Space Reclaimer..."
                    && id.DisplayName != "Stop Space Reclaimer...")
                {
                    id.Enabled = false;
                    return false;
                }
            }
            // A disk that is itself a snapshot keeps only the disconnect, force-disconnect and
            // drive-letter actions. Those three return without change, and all others are turned
            // off.
            if (info.bSnapShot)
            {
                if (id.DisplayName != "Disconnect Disk..."
                        && id.DisplayName != "Force Disconnect Disk..."
                            && id.DisplayName != "Change Drive Letter and Paths...")
                {
                    id.Enabled = false;
                    return true;
                }
                else
                {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Stores the disk, builds the size text and the icon, and then creates the actions. The
        /// actions must come last, because SetDiskActionItems reads vd for the view name and for
        /// the action rules.
        /// </summary>
        private void SetDiskNodeDetails(VDInfo vd)
        {
            this.vd = vd;
            string szMountPoint = vd.MountPoints;
            string szDisk = vd.VirtualDiskName;
            int num = 0;
            string displayTxt;
            // Sizes of 1024 or more are shown in GB with three decimals, using integer math only.
            // For example, uiDiskSize 1536 gives 1536000/1024 = 1500, and the string "1500" splits
            // into "1" and "500", giving "1.500 GB".
            if (vd.uiDiskSize >= 1024)
            {

                // Because uiDiskSize is at least 1024 here, numeR is at least 1000. Its string
                // therefore has at least four digits, and the last three always form the fraction.
                UInt64 numeR = ((vd.uiDiskSize * 1000) / 1024);
                string numeRSTR = numeR.ToString();
                string numeRStr = "";
                num = 0;
                // Copies every digit except the last three as the whole-GB part; the second loop
                // then carries on from the same index for the fraction.
                for (; num < numeRSTR.Length - 3; num++)
                {
                    numeRStr += numeRSTR[num];
                }
                displayTxt = numeRStr;
                displayTxt += ".";
                numeRStr = "";
                for (; num < numeRSTR.Length; num++)
                {
                    numeRStr += numeRSTR[num];
                }
                displayTxt += numeRStr;
                displayTxt += " GB";
            }
            else
            {
                // Below 1024, the raw number is shown with an MB suffix and no conversion.
                displayTxt = vd.uiDiskSize.ToString();
                displayTxt += " MB";
            }
            szDiskSize = displayTxt;

            int iImage = 0, iSelectedImageIndex = 0;
            GetImageIndex(ref iImage, ref iSelectedImageIndex);
            this.ImageIndex = iImage;
            this.SelectedImageIndex = iSelectedImageIndex;

            this.DisplayName = szDisk;
            SetDiskActionItems();
        }
        /// <summary>
        /// Switches the single reclaimer action between its start and stop forms to match
        /// bHolePunchProgress. The Tag is updated along with the text, because
        /// actionSpaceReclaimer_Triggered switches on the Tag.
        /// </summary>
        private void SetSpaceReclaimationActionItems()
        {
            int nImageIndex = 90;
            string strText = "Start Space Reclaimer...";
            bool bAborted=false;
            if (virtualDisk.bHolePunchProgress)
            {
                SDOperationProgress objSdOperationProg = null;
                // Looks up the running operation for this host and disk. An aborted reclaim leaves
                // the stop entry shown but disabled.
                DiskOperation diskOp = SDOperationProgressHolder.GetUniqueInstance(). FindDiskOperation
                                                                                       (server.HostName, virtualDisk, out objSdOperationProg);
                SpaceReclaimOperation SpaceReclaimOp = null;
                if (diskOp is SpaceReclaimOperation)
                {
                    SpaceReclaimOp = (SpaceReclaimOperation)diskOp;
                    if (SpaceReclaimOp.OperationStatus == SDOperationStatus.OperationAborted)
                    {
                        bAborted = true;
                    }
                }
                strText = "Stop Space Reclaimer...";
                nImageIndex = 91;
            }
            // Only the first action whose name contains "Space Reclaimer" is changed, so this
            // assumes there is exactly one such action.
            foreach (Microsoft.ManagementConsole.Action it in this.ActionsPaneItems)
            {
                if ((it.DisplayName).Contains("Space Reclaimer"))
                {
                    it.DisplayName = strText;
                    it.Tag = strText;
                    it.Description = strText;
                    it.ImageIndex = nImageIndex;
                    it.Enabled = !bAborted;
                    break;
                }
            }
        }
        /// <summary>
        /// Adds the reclaimer action in the form that matches the disk's current state. A disk with
        /// no reclaim in progress gets the start entry; otherwise it gets the stop entry, which is
        /// disabled when the tracked operation's bAborted flag is set.
        /// </summary>
        private void CreateSpaceReclaimationActionItems()
        {
            Microsoft.ManagementConsole.Action spaceReclaimTask;
            if (!virtualDisk.bHolePunchProgress)
            {
                spaceReclaimTask = new Microsoft.ManagementConsole.Action("Start Space Reclaimer...", "Start Space Reclaimer...", 90, "Start Space Reclaimer...");
                spaceReclaimTask.ImageIndex = 90;
                this.ActionsPaneItems.Add(spaceReclaimTask);
                spaceReclaimTask.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionSpaceReclaimer_Triggered);
                return;
            }
            SDOperationProgress objSdOperationProg = null;
            DiskOperation diskOp = SDOperationProgressHolder.GetUniqueInstance().
                                                            FindDiskOperation(server.HostName,
                                                                                 virtualDisk, out objSdOperationProg);
            SpaceReclaimOperation spaceReclaimOperation = null;
            bool bAborted = false;
            if (diskOp is SpaceReclaimOperation)
            {
                spaceReclaimOperation = (SpaceReclaimOperation)diskOp;

                if (spaceReclaimOperation.bAborted)
                {
                    bAborted = true;
                }
            }
            spaceReclaimTask = new Microsoft.ManagementConsole.Action("Stop Space Reclaimer...", "Stop Space Reclaimer...", 91, "Stop Space Reclaimer...");
            spaceReclaimTask.ImageIndex = 91;
            spaceReclaimTask.Enabled = !bAborted;
            this.ActionsPaneItems.Add(spaceReclaimTask);
            spaceReclaimTask.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionSpaceReclaimer_Triggered);
        }
        /// <summary>
        /// Starts or stops a reclaim. Both branches build the same SpaceReclaimOperation, differing
        /// only in the final flag: false for start, true for stop. The display name is checked
        /// again without case so that the tag and the shown text must agree.
        /// </summary>
        private void actionSpaceReclaimer_Triggered(object sender, ActionEventArgs e)
        {
            Microsoft.ManagementConsole.Action action = e.Action;
            switch ((string)action.Tag)
            {
                case "Start Space Reclaimer...":
                    {
                        if (string.Compare(action.DisplayName, "Start Space Reclaimer...", true) == 0)
                        {
                            SpaceReclaimerDelegator pSpaceReclaimerDelegator = new SpaceReclaimerDelegator(server, new SpaceReclaimOperation(SDOperationStatus.OperationNotStarted, virtualDisk
                                , server.HostName, 0, false));
                            pSpaceReclaimerDelegator.Start();
                        }
                        break;
                    }
                case "Stop Space Reclaimer...":
                    {
                        if (string.Compare(action.DisplayName, "Stop Space Reclaimer...", true) == 0)
                        {
                            SpaceReclaimerDelegator pSpaceReclaimerDelegator = new SpaceReclaimerDelegator(server, new SpaceReclaimOperation(SDOperationStatus.OperationNotStarted, virtualDisk
                                , server.HostName, 0, true));
                            pSpaceReclaimerDelegator.Start();
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// Builds the fixed action list, adds the reclaimer action, and registers a form view as
        /// the default view. It ends by running the action rules once, and that pass needs every
        /// action to be added first.
        /// </summary>
        private void SetDiskActionItems()
        {
            Microsoft.ManagementConsole.Action actionCreateSnapShot = new Microsoft.ManagementConsole.Action("Create Snapshot...", "Create Snapshot...");
            actionCreateSnapShot.ImageIndex = 64;
            actionCreateSnapShot.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionCreateSnapShot_Triggered);
            this.ActionsPaneItems.Add(actionCreateSnapShot);
            Microsoft.ManagementConsole.Action actionExpand = new Microsoft.ManagementConsole.Action("Expand Disk...", "Expand Disk...");
            actionExpand.ImageIndex = 68;
            actionExpand.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionExpand_Triggered);
            this.ActionsPaneItems.Add(actionExpand);
            Microsoft.ManagementConsole.Action actionDelete = new Microsoft.ManagementConsole.Action("Delete Disk...", "Delete Disk...");
            actionDelete.ImageIndex = 80;
            actionDelete.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionDelete_Triggered);
            this.ActionsPaneItems.Add(actionDelete);
            Microsoft.ManagementConsole.Action actionDisconnect = new Microsoft.ManagementConsole.Action("Disconnect Disk...", "Disconnect Disk...");
            actionDisconnect.ImageIndex = 86;
            actionDisconnect.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionDisconnect_Triggered);
            this.ActionsPaneItems.Add(actionDisconnect);
            Microsoft.ManagementConsole.Action actionForceDisconnect = new Microsoft.ManagementConsole.Action("Force Disconnect Disk...", "Force Disconnect Disk...",85,"Force Disconnect Disk...");
            actionForceDisconnect.ImageIndex = 85;
            actionForceDisconnect.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionForceDisconnect_Triggered);
            this.ActionsPaneItems.Add(actionForceDisconnect);
            Microsoft.ManagementConsole.Action actionSnapMirrorUpdate = new Microsoft.ManagementConsole.Action("Update SnapMirror", "Update SnapMirror");
            actionSnapMirrorUpdate.ImageIndex = 43;
            actionSnapMirrorUpdate.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionUpdateSnapMirror_Triggered);
            this.ActionsPaneItems.Add(actionSnapMirrorUpdate);
            Microsoft.ManagementConsole.Action actionChangeDriveLetterAndPath = new Microsoft.ManagementConsole.Action("Change Drive Letter and Paths...", "Change Drive Letter and Paths...");
            actionChangeDriveLetterAndPath.ImageIndex = 55;
            actionChangeDriveLetterAndPath.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionChangeDriveLetterAndPath_Triggered);
            this.ActionsPaneItems.Add(actionChangeDriveLetterAndPath);
            Microsoft.ManagementConsole.Action actionAddRemoveInitiator = new Microsoft.ManagementConsole.Action("Add/Remove Initiator...", "Add/Remove Initiator...");
            actionAddRemoveInitiator.ImageIndex = 71;
            actionAddRemoveInitiator.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionAddRemoveInitiator_Triggered);
            this.ActionsPaneItems.Add(actionAddRemoveInitiator);

            // Must run before the state loop below, so that the reclaimer entry is also checked
            // against the disk rules.
            CreateSpaceReclaimationActionItems();

            // The result pane for the disk is a form view named after the virtual disk; index 0
            // makes it the default view.
            FormViewDescription defview = new Microsoft.ManagementConsole.FormViewDescription();
            defview.DisplayName = vd.VirtualDiskName;
            defview.ViewType = typeof(SnapDriveDiskRootView);
            defview.ControlType = typeof(SnapDriveDiskRootCtrl);
            this.ViewDescriptions.Add(defview);
            this.ViewDescriptions.DefaultIndex = 0;
           

            foreach (Microsoft.ManagementConsole.Action it in this.ActionsPaneItems)
            {
                UpdateActionState(it, this.virtualDisk);
            }
        }

        /// <summary>
        /// Identical to actionDisconnect_Triggered except that the delegator's final flag is true.
        /// </summary>
        void actionForceDisconnect_Triggered(object sender, ActionEventArgs e)
        {
            DisconnectDelegator objDelegate = new DisconnectDelegator(
                                                    server, 
                                                    new DiskOperation(SDOperationType.DiskDisconnect, this.vd, server.HostName),true);
            objDelegate.Start();
        }
        void actionAddRemoveInitiator_Triggered(object sender, ActionEventArgs e)
        {
            AddRemoveInitiatorDelegate obj = new AddRemoveInitiatorDelegate(server, new PathManagementOperation(vd, server.HostName));
            obj.Start();
        }

        void actionChangeDriveLetterAndPath_Triggered(object sender, ActionEventArgs e)
        {
            ChangeDriveLetterDelegator objChangeDrvLtr = new ChangeDriveLetterDelegator(server, new DiskOperation(SDOperationType.ChangeDriveLetterPath, this.vd, server.HostName));
            objChangeDrvLtr.Start();
        }
        void actionUpdateSnapMirror_Triggered(object sender, ActionEventArgs e)
        {
            SnapMirrorUpdateDelegator objSnapMirrorUpdate = new SnapMirrorUpdateDelegator(server, new DiskOperation(SDOperationType.SnapMirrorUpdate, this.vd, server.HostName));
            objSnapMirrorUpdate.Start();
        }
        // Function To Check Whether Node is Dummy or Not
        public bool IsDummy
        {
            get
            {
                return this.bDummy;
            }
        }
        public CustomStatus DiskStatus = new CustomStatus();
        
        /// <summary>
        /// Builds the node under the given root node. A null disk produces a placeholder with a
        /// fixed icon and the name "LUN[]()". It returns before any actions or the ActionsActivated
        /// handler are set up, so later code that reads vd needs a real disk.
        /// </summary>
        public SnapDriveDiskNode(SnapDriveDiskRootNode parent,SnapDriveServer svr, VDInfo vd, bool bHideExpandIcon)
            : base(svr, bHideExpandIcon)
        {
            string szCDQAFilePath =
                string.Format("{0}::/{1}", HelpConstants.GetHelpPathName(), HelpConstants.IDS_CREATE_VLD_TOPIC);
           
            HelpTopic = szCDQAFilePath;
            this.parent = parent;
                server = svr;
            if (vd == null)
            {
                bDummy = true;
                
                ImageIndex = 76;
                SelectedImageIndex = 76;
                DisplayName = "LUN[]()";
                return;
            }

            SetDiskNodeDetails(vd);



            // Re-derives the action states each time the actions pane is shown for this node.
            this.ActionsActivated += new EventHandler(SnapDriveDiskNode_ActionsActivated);

        }

        void SnapDriveDiskNode_ActionsActivated(object sender, EventArgs e)
        {
            ManageActionItemState();
        }

        void actionDisconnect_Triggered(object sender, ActionEventArgs e)
        {
            DisconnectDelegator objDelegate = new DisconnectDelegator(
                                                    server, 
                                                    new DiskOperation(SDOperationType.DiskDisconnect, this.vd, server.HostName), false);
            objDelegate.Start();
        }

        void actionDelete_Triggered(object sender, ActionEventArgs e)
        {
            DiskDeleteDelegator objDelegate = new DiskDeleteDelegator(server, new DiskOperation(SDOperationType.DiskDelete, this.vd, server.HostName));
            objDelegate.Start();
        }

        void actionExpand_Triggered(object sender, ActionEventArgs e)
        {
            DiskExpandDelegator objDelegate = new DiskExpandDelegator(server, new DiskOperation(SDOperationType.DiskExpand, this.vd, server.HostName));
            objDelegate.Start();
        }

        void actionCreateSnapShot_Triggered(object sender, ActionEventArgs e)
        {
            // Snapshots made from the disk node are always of the regular snapshot type.
            SnapOperation snapOp = new SnapOperation(SDOperationType.SnapCreate, SDOperationStatus.OperationStarted, this.vd, eSnapShotNodeType.e_RegularSnapShots, server.HostName);
            SnapCreateDelegator obj = new SnapCreateDelegator(server, snapOp);
            obj.Start();
        }

        /// <summary>
        /// Always reports success; there is no further setup.
        /// </summary>
        public bool Initialize()
        {
            return true;
        }

        /// <summary>
        /// Adds the snapshot child nodes on expand. For these to be added, the disk must not be a
        /// snapshot and the license check must pass. A SnapVault primary gets a primary node and a
        /// secondary node; any other disk gets one regular node. Errors are written to the console
        /// and swallowed, so a failed expand leaves whatever children were already added.
        /// </summary>
        protected override void OnExpand(AsyncStatus status)
        {
            try
            {
                base.OnExpand(status);
                // Assumes the tree has the layout instance node, then root node, then this disk
                // node; the cast fails otherwise and is caught below.
                SnapDriveInstanceNode node = (SnapDriveInstanceNode)this.Parent.Parent;
                if (vd.bSnapVaultPrimary)
                {
                    if (!vd.bSnapShot && node.CheckLicenseInfo(M_EModuleName.M_SDFCOpen))
                    {
                        snapnode = new SnapShotNode(this, server, eSnapShotNodeType.e_PrimarySnapshots);
                        Children.Add(snapnode);
                    }
                    if (!vd.bSnapShot && node.CheckLicenseInfo(M_EModuleName.M_SDFCOpen))
                    {
                        nodesnapvault = new SnapShotNode(this, server, eSnapShotNodeType.e_SecondarySnapshots);
                        Children.Add(nodesnapvault);
                    }
                }
                else
                {
                    if (!vd.bSnapShot && node.CheckLicenseInfo(M_EModuleName.M_SDFCOpen))
                    {
                        snapnode = new SnapShotNode(this, server, eSnapShotNodeType.e_RegularSnapShots);
                        Children.Add(snapnode);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }


        }

        /// <summary>
        /// Restores the icon from the disk's icon type; a placeholder node with no disk is left
        /// unchanged.
        /// </summary>
        private void DiskResetIconEvent()
        {
            if (this.vd != null)
            {
                int iImage = 0, iSelectedImageIndex = 0;
                GetImageIndex(ref iImage, ref iSelectedImageIndex);
                this.ImageIndex = iImage;
                this.SelectedImageIndex = iSelectedImageIndex;
            }
        }

        /// <summary>
        /// Sets the icon for disk operations only. Image 75 marks a failure, image 76 marks a start
        /// or progress step, and a finished operation restores the normal disk icon. Because
        /// SpaceReclaimOperation is cast from DiskOperation in this class, reclaim operations take
        /// this path too.
        /// </summary>
        public void SetOperationIcon(SDOperation operation)
        {
            if (operation is DiskOperation)
            {
                if (operation.OperationStatus == SDOperationStatus.OperationFailed)
                {
                    ImageIndex = 75;
                    SelectedImageIndex = 75;
                    return;
                }
                if (operation.OperationStatus == SDOperationStatus.OperationDone)
                {
                    int iImage = 0, iSelectedImageIndex = 0;
                    GetImageIndex(ref iImage, ref iSelectedImageIndex);
                    ImageIndex = iImage;
                    SelectedImageIndex = iSelectedImageIndex;
                    return;
                }
                if ((operation.OperationStatus == SDOperationStatus.OperationStarted) ||
                    (operation.OperationStatus == SDOperationStatus.OperationProgress))
                {
                    ImageIndex = 76;
                    SelectedImageIndex = 76;
                    return;
                }
            }
        }

        /// <summary>
        /// Handler hooked to the parent's CleanupFailedOp event while this node is in error. It
        /// clears the error flag, which also unhooks it, restores the icon, and passes the cleanup
        /// on to its own listeners.
        /// </summary>
        private void ParentScopeNode_CleanupFailedOperation(SDOperation currentoperation)
        {
            SetError(false);
            DiskResetIconEvent();
            Fire_CleanupFailedOperation(currentoperation);
        }
        /// <summary>
        /// The order matters. First each action is reset to enabled unless the node or its parent
        /// is busy. Next the reclaimer entry is renamed for the current state, and then the disk
        /// rules disable whatever they forbid.
        /// </summary>
        public override void ManageActionItemState()
        {
            foreach (Microsoft.ManagementConsole.Action it in ActionsPaneItems)
            {
                it.Enabled = !IsBusy();
            }
            SetSpaceReclaimationActionItems();
            foreach (Microsoft.ManagementConsole.Action it in ActionsPaneItems)
            {
                UpdateActionState(it, this.virtualDisk);
            }
        }
        /// <summary>
        /// Busy state is pushed up to the root node as well, so the root and its other disk nodes
        /// see this disk's work.
        /// </summary>
        public override void SetBusy(bool b)
        {
            base.SetBusy(b);
            parent.SetBusy(b);
        }
        /// <summary>
        /// Error state controls a subscription to the parent's cleanup event. Removal uses a new
        /// delegate for the same target and method, and delegate equality makes it match the one
        /// that was added.
        /// </summary>
        public override void SetError(bool bError)
        {
            base.SetError(bError);
            if (bError)
                parent.CleanupFailedOp += new CleanupFailedOpDelegate(ParentScopeNode_CleanupFailedOperation);
            else
                parent.CleanupFailedOp -= new CleanupFailedOpDelegate(ParentScopeNode_CleanupFailedOperation);
        }
        /// <summary>
        /// The node counts as busy if it is busy itself or if its parent is busy.
        /// </summary>
        public override bool IsBusy()
        {
            return (base.m_busy || this.parent.IsBusy());
        }

        public override void CleanupFailedOperation(SDOperation currentoperation)
        {
            // Cleanup touches console nodes, so calls from other threads are moved onto the
            // snap-in's thread and this call returns.
            if (this.SnapIn.InvokeRequired)
            {
                this.SnapIn.Invoke(new CleanupFailedOpDelegate(CleanupFailedOperation), new object[] { currentoperation });
                return;
            }
            // Only acts when an error is set. The error flag is cleared before the handler runs,
            // and then the cleanup travels up to the root node.
            if (IsErrorOccured)
            {
                SetError(false);
                ParentScopeNode_CleanupFailedOperation(currentoperation);
                this.parent.CleanupFailedOperation(currentoperation);
            }
        }

        /// <summary>
        /// Central sink for operation progress. It first clears any leftover error and updates the
        /// icon, then handles the operation by status: started, done, failed or aborted.
        /// Disk-create and disk-connect operations change only the busy state here and are not
        /// forwarded. Every branch that matches a status ends with ManageActionItemState, so the
        /// actions always reflect the new state.
        /// </summary>
        public override void SetOperationStatus(SDOperation operation)
        {
            CleanupFailedOperation(operation);
            SetOperationIcon(operation);
            if (operation.OperationStatus == SDOperationStatus.OperationStarted)
            {
                // A reclaim run does not mark the node busy, so the other actions (and the stop
                // entry) stay usable while it runs.
                if (operation.OperationType != SDOperationType.SpaceReclaimer)
                {
                    SetBusy(true);
                }
                if (!(operation is DiskCreateOperation) &&
                    !(operation is DiskConnectOperation))
                {
                    // Reclaim is tested before the general DiskOperation case because
                    // SpaceReclaimOperation is a DiskOperation; in the other order this branch
                    // would never be reached.
                    if (operation is SpaceReclaimOperation)
                    {
                        // Setting the progress flag here makes ManageActionItemState switch the
                        // reclaimer entry to Stop.
                        virtualDisk.bHolePunchProgress = true;
                        Fire_SetOperationStatus(operation);
                    }
                    else if (operation is DiskOperation)
                    {

                        DiskOperation diskOp = (DiskOperation)operation;
                        // When a disk operation starts, only these six types are forwarded to
                        // listeners; other types, such as a drive-letter change, are not.
                        if (diskOp.OperationType == SDOperationType.DiskDisconnect)
                        {
                            Fire_SetOperationStatus(operation);
                        }
                        else if (diskOp.OperationType == SDOperationType.DiskDelete)
                        {
                            Fire_SetOperationStatus(operation);
                        }
                        else if (diskOp.OperationType == SDOperationType.SnapMirrorUpdate)
                        {
                            Fire_SetOperationStatus(operation);
                        }
                        else if (diskOp.OperationType == SDOperationType.PathManagement)
                        {
                            Fire_SetOperationStatus(operation);
                        }
                        else if (diskOp.OperationType == SDOperationType.DiskExpand)
                        {
                            Fire_SetOperationStatus(operation);
                        }
                        else if (diskOp.OperationType == SDOperationType.DiskRefresh)
                        {
                            Fire_SetOperationStatus(operation);
                        }
                    }
                    else if (operation is SnapOperation)
                    {
                        SnapOperation snapOp = (SnapOperation)operation;
                        Fire_SetOperationStatus(operation);
                        // Snapshot operations go to the child that owns their snapshot type:
                        // secondary to nodesnapvault, primary or regular to snapnode. Nothing is
                        // passed down while the matching child has not been created by OnExpand.
                        if ((this.nodesnapvault != null) &&
                            (snapOp.snapShotNodeType == eSnapShotNodeType.e_SecondarySnapshots))
                        {
                            nodesnapvault.SetOperationStatus(operation);
                        }
                        if (this.snapnode != null)
                        {
                            if ((snapOp.snapShotNodeType == eSnapShotNodeType.e_PrimarySnapshots) ||
                                (snapOp.snapShotNodeType == eSnapShotNodeType.e_RegularSnapShots))
                            {
                                snapnode.SetOperationStatus(operation);
                            }
                        }
                    }
                }
                ManageActionItemState();
                return;
            }
            if (operation.OperationStatus == SDOperationStatus.OperationDone)
            {
                SetBusy(false);
                if (!(operation is DiskCreateOperation) &&
                    !(operation is DiskConnectOperation))
                {
                    if (operation is SnapOperation)
                    {
                        SnapOperation snapOp = (SnapOperation)operation;
                        Fire_SetOperationStatus(operation);
                        if ((this.nodesnapvault != null) &&
                            (snapOp.snapShotNodeType == eSnapShotNodeType.e_SecondarySnapshots))
                        {
                            nodesnapvault.SetOperationStatus(operation);
                        }
                        if ((this.snapnode != null) &&
                            ((snapOp.snapShotNodeType == eSnapShotNodeType.e_PrimarySnapshots) ||
                            (snapOp.snapShotNodeType == eSnapShotNodeType.e_RegularSnapShots)))
                        {
                            snapnode.SetOperationStatus(operation);
                        }
                    }
                    else if (operation is SpaceReclaimOperation)
                    {
                        virtualDisk.bHolePunchProgress = false;
                        Fire_SetOperationStatus(operation);
                    }
                    else if (operation is DiskOperation)
                    {
                        DiskOperation diskOp = (DiskOperation)operation;
                        if (diskOp.OperationType == SDOperationType.DiskDisconnect)
                        {
                            Fire_SetOperationStatus(operation);
                        }
                        else if (diskOp.OperationType == SDOperationType.DiskDelete)
                        {
                            Fire_SetOperationStatus(operation);
                        }
                        else if (diskOp.OperationType == SDOperationType.DiskExpand)
                        {
                            // After an expand, the disk info is replaced with the info the
                            // operation returned.
                            this.virtualDisk = diskOp.VirtualDiskInfo;
                            SDManagedInterfaces.LogUtility.WriteLog("new volumeguid after expand = " + this.virtualDisk.szVolumeName);
                            Fire_SetOperationStatus(operation);
                        }
                        else if (diskOp.OperationType == SDOperationType.SnapMirrorUpdate)
                        {
                            Fire_SetOperationStatus(operation);
                        }
                        else if (diskOp.OperationType == SDOperationType.PathManagement)
                        {
                            Fire_SetOperationStatus(operation);
                        }
                        else if (diskOp.OperationType == SDOperationType.ChangeDriveLetterPath)
                        {
                            // The display name is set from the current disk before the whole disk
                            // info is replaced with the returned info. When the operation brings
                            // no info back, the node keeps its old disk and only the event fires.
                            if (diskOp.VirtualDiskInfo != null)
                            {
                                this.virtualDisk.MountPoints = diskOp.VirtualDiskInfo.MountPoints;
                                this.virtualDisk.bMountPointModified = true;
                                DisplayName = virtualDisk.VirtualDiskName;
                                this.virtualDisk = diskOp.VirtualDiskInfo;
                            }
                            Fire_SetOperationStatus(operation);
                        }

                    }
                }
                ManageActionItemState();
                return;
            }
            // A failure marks the node in error for snapshot and disk operations; the next
            // SetOperationStatus or parent cleanup clears that. A failed reclaim only clears the
            // progress flag and sets no error.
            if (operation.OperationStatus == SDOperationStatus.OperationFailed)
            {
                SetBusy(false);
                if (!(operation is DiskCreateOperation) &&
                    !(operation is DiskConnectOperation))
                {
                    if (operation is SnapOperation)
                    {
                        SetError(true);
                        SnapOperation snapOp = (SnapOperation)operation;
                        Fire_SetOperationStatus(operation);
                        if ((this.nodesnapvault != null) &&
                            (snapOp.snapShotNodeType == eSnapShotNodeType.e_SecondarySnapshots))
                        {
                            nodesnapvault.SetOperationStatus(operation);
                        }
                        if ((this.snapnode != null) &&
                            ((snapOp.snapShotNodeType == eSnapShotNodeType.e_PrimarySnapshots) ||
                            (snapOp.snapShotNodeType == eSnapShotNodeType.e_RegularSnapShots)))
                        {
                            snapnode.SetOperationStatus(operation);
                        }
                    }
                    else if (operation is SpaceReclaimOperation)
                    {
                        virtualDisk.bHolePunchProgress = false;
                        Fire_SetOperationStatus(operation);
                    }
                    else if (operation is DiskOperation)
                    {
                        SetError(true);
                        Fire_SetOperationStatus(operation);
                    }
                }
                ManageActionItemState();
                return;
            }
            // Aborts clear the busy state and are forwarded only for disk operations, which
            // include reclaim operations.
            if (operation.OperationStatus == SDOperationStatus.OperationAborted)
            {
                SetBusy(false);
                if (operation is DiskOperation)
                {
                    Fire_SetOperationStatus(operation);
                }
                ManageActionItemState();
            }
        }

        /// <summary>
        /// Refresh errors are written to the console and swallowed.
        /// </summary>
        protected override void OnRefresh(AsyncStatus status)
        {
            try
            {
                base.OnRefresh(status);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Passes a progress message to this node's listeners, then to the child snapshot node
        /// chosen by snapshot type, using the same routing as SetOperationStatus.
        /// </summary>
        public override void CallbackMessage(SDOperation operation, string sMachineName, string sMessage)
        {
            Fire_CallbackMessage(operation, sMachineName, sMessage);
            if (operation is SnapOperation)
            {
                SnapOperation snapOp = (SnapOperation)operation;
                if ((this.nodesnapvault != null) &&
                    (snapOp.snapShotNodeType == eSnapShotNodeType.e_SecondarySnapshots))
                {
                    nodesnapvault.CallbackMessage(operation, sMachineName, sMessage);
                }
                if (this.snapnode != null)
                {
                    if ((snapOp.snapShotNodeType == eSnapShotNodeType.e_PrimarySnapshots) ||
                        (snapOp.snapShotNodeType == eSnapShotNodeType.e_RegularSnapShots))
                    {
                        snapnode.CallbackMessage(operation, sMachineName, sMessage);
                    }
                }
            }
     
        }

        /// <summary>
        /// Maps the disk's icon type code to an image index, and the selected image always matches.
        /// Codes 11 and any code outside 0 to 12 both give image 58.
        /// </summary>
        public void GetImageIndex(ref int iImage, ref int iSelectedImageIndex)
        {
            int ret = this.vd.GetIconType();
            switch (ret)
            {
                case 12:
                    iImage = 95;
                    break;
                case 0:
                    iImage = 57;
                    break;
                case 1:
                    iImage = DiskIconConstants.ICON_DEDICATED_VLD_DISK;
                    break;
                case 2:
                    iImage = 56;
                    break;
                case 3:
                    iImage = DiskIconConstants.ICON_CLUSTERED_VLD_DISK;
                    break;
                case 4:
                    iImage = 60;
                    break;
                case 5:
                    iImage = DiskIconConstants.ICON_MIRRORED_DEDICATED_VLD_DISK;
                    break;
                case 6:
                    iImage = 59;
                    break;
                case 7:
                    iImage = DiskIconConstants.ICON_MIRRORED_CLUSTERED_VLD_DISK;
                    break;
                case 8:
                    iImage = 61;
                    break;
                case 9:
                    iImage = DiskIconConstants.ICON_READ_WRITE_VLD_DISK_IN_SNAPSHOT;
                    break;
                case 10:
                    iImage = DiskIconConstants.ICON_READ_ONLY_VLD_DISK_IN_SNAPSHOT;
                    break;
                case 11:
                    iImage = 58;
                    break;
                default:
                    iImage = 58;
                    break;
            }
            iSelectedImageIndex = iImage;
        }
    }
  }
