/*
 * Keeps the MMC scope node that lists one server's disks in step with disk operations. The pane
 * actions start disk creation, disk connection, igroup management and disk properties, and Refresh
 * starts a disk enumeration. Status updates and progress messages for operations arrive through
 * SetOperationStatus and CallbackMessage. These find the child disk node the operation applies to,
 * update, add or remove it, and raise events for listeners. The busy flag is shared with the
 * parent instance node, and it decides whether the actions are enabled. Methods that change
 * children or action state first re-run themselves on the snap-in thread through SnapIn.Invoke
 * when InvokeRequired is true.
 */
using System;
using System.Collections.Generic;
using SDManagedInterfaces;
using System.Text;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using DevExpress.XtraEditors;
using SnapDriveSnapIn;
namespace SnapDriveSnapIn
{
    /// <summary>
    /// Scope node whose children are SnapDriveDiskNode objects, one per disk of the server passed
    /// to the base constructor.
    /// </summary>
    public class SnapDriveDiskRootNode : SnapDriveGenericNode
    {
        public SnapDriveDiskNode  dummynode;
        /// <summary>
        /// Instance node above this one. SetBusy and IsBusy forward to it, so the two nodes report
        /// busy together.
        /// </summary>
        private SnapDriveInstanceNode parent;
        /// <summary>
        /// Each delegate type below is used in this class only to re-invoke the method of the same
        /// shape on the snap-in thread through SnapIn.Invoke.
        /// </summary>
        public delegate void AddDiskNodeDelegate(VDInfo info);
        public delegate void AddFilerNodesDelegate(SnapDriveServer server);
        public delegate void CreateDiskNodeDelegate();
        public delegate void RemoveDiskNodeDelegate(SnapDriveDiskNode node);
        public delegate void SetOperationStatusDelegate(SDOperation operation);
        public delegate void ManageActionItemStateDelegate();
        public delegate void RefreshDelegate();
        public delegate void CallbackMessageDelegate(SDOperation operation, string sMachineName, string sMessage);
        public delegate void RemoveAllDiskNodeDelegate();
        /// <summary>
        /// Progress status for a disk enumeration. Refresh starts it, and SetOperationStatus
        /// completes it when the DiskRefresh operation finishes, fails or is aborted.
        /// </summary>
        public CustomStatus DiskStatus = new CustomStatus();

        /// <summary>
        /// Builds the node's pane: help topic, icon, four actions, a form view, and a subscription
        /// to percentage progress from the LUN provisioning client for this server.
        /// </summary>
        public SnapDriveDiskRootNode(SnapDriveInstanceNode parent,SnapDriveServer svr) : base(svr)
        {
            // The help topic string joins the help path and the topic id with "::/".
            string helpTopic = string.Format("{0}::/{1}", HelpConstants.GetHelpPathName(), HelpConstants.IDS_CREATE_VLD_TOPIC);
            HelpTopic = helpTopic;
            this.parent = parent;
            ImageIndex = 83;
            this.SelectedImageIndex = 83;
            this.DisplayName = "Disks";

            // Enables the standard Refresh verb, which leads MMC to call OnRefresh.
            EnabledStandardVerbs = StandardVerbs.Refresh;
            Microsoft.ManagementConsole.Action actionCreatedisk = new Microsoft.ManagementConsole.Action("Create Disk", "Create Disk");
            actionCreatedisk.ImageIndex = 78;
            // Each action starts disabled. ManageActionItemState later sets every action's Enabled
            // to the opposite of IsBusy.
            actionCreatedisk.Enabled = false;
            actionCreatedisk.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionCreatedisk_Triggered);
            ActionsPaneItems.Add(actionCreatedisk);

            Microsoft.ManagementConsole.Action actionConnectdisk = new Microsoft.ManagementConsole.Action("Connect Disk", "Connect Disk");
            actionConnectdisk.ImageIndex = 63;
            actionConnectdisk.Enabled = false;
            actionConnectdisk.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionConnectdisk_Triggered);
            ActionsPaneItems.Add(actionConnectdisk);

            Microsoft.ManagementConsole.Action actionManagediGroup = new Microsoft.ManagementConsole.Action("Manage Igroup(s)", "Manage Igroup(s)");
            actionManagediGroup.ImageIndex = 87;
            actionManagediGroup.Enabled = false;
            actionManagediGroup.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionManagediGroup_Triggered);
            ActionsPaneItems.Add(actionManagediGroup);

            Microsoft.ManagementConsole.Action actionProperties = new Microsoft.ManagementConsole.Action("Properties", "Properties");
            actionProperties.ImageIndex = 92;
            actionProperties.Enabled = false;
            actionProperties.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionProperties_Triggered);
            ActionsPaneItems.Add(actionProperties);

            FormViewDescription fvdDescription = new FormViewDescription();
            fvdDescription.DisplayName = "Disks";
            fvdDescription.ViewType = typeof(SnapDriveDiskRootView);
            fvdDescription.ControlType = typeof(SnapDriveDiskRootCtrl);
            ViewDescriptions.Add(fvdDescription);
            // Index 0 is the only view added, so the disk list form is the one shown.
            ViewDescriptions.DefaultIndex = 0;

            // Only hole punch initiation and completion cause any action in the handler; every
            // other progress kind is just logged.
            LUNProvisioningClientFactory.CreateInstance(svr).vldPercentageProgressEvent += new VLDOpPercentageProgress(SnapDriveDiskRootNode_vldPercentageProgressEvent);

        }

        /// <summary>
        /// Turns hole punch progress for the disk whose serial arrives in szPath into a
        /// SpaceReclaimOperation. Initiation is sent as a progress callback message carrying
        /// dwProgress. Completion is sent as an OperationDone status.
        /// </summary>
        private void SnapDriveDiskRootNode_vldPercentageProgressEvent(String szPath, String szMachineName, M_EPROGTYPE eProgress, UInt32 dwProgress)
        {
            // The message text is the resource string for the progress kind, passed false as its
            // second argument.
            string resString = SDManagedResources.ResourceString.GetString(eProgress, false);
            string szMessage = szMachineName + " : " + resString;

            LogUtility.WriteLog("SnapDriveDiskRootNode_vldPercentageProgressEvent" + szMachineName+ "SERIAL = "+ szPath+ " progress = " + dwProgress.ToString());


            SpaceReclaimOperation operation = null;
            if (eProgress == M_EPROGTYPE.PROG_VLD_HOLE_PUNCH_INITIATED)
            {
                

                // Only the serial number is filled in. The host name comes from this node's
                // server, and the machine name from the event goes to CallbackMessage separately.
                VDInfo vd = new VDInfo();
                vd.szDiskSerialNum = szPath;
                operation = new SpaceReclaimOperation(SDOperationStatus.OperationProgress, vd, server.HostName, dwProgress,false);
                CallbackMessage(operation, szMachineName, resString);
            }
            else if (eProgress == M_EPROGTYPE.PROG_VLD_HOLE_PUNCH_COMPLETED)
            {
                VDInfo vd = new VDInfo();
                vd.szDiskSerialNum = szPath;
                operation = new SpaceReclaimOperation(SDOperationStatus.OperationDone, vd, server.HostName, dwProgress,false);
                // Going through SetOperationStatus clears busy and routes the Done status to the
                // child matched by FindVirtualDiskNode.
                SetOperationStatus(operation);

            }
        }


        /// <summary>
        /// Completes the MMC status right away instead of waiting for the enumeration. The actual
        /// work is started by Refresh. Exceptions are written to the console only.
        /// </summary>
        protected override void OnRefresh(AsyncStatus status)
        {
           try
            {
                base.OnRefresh(status);
                // Manual completion is what lets this method call status.Complete itself.
                status.EnableManualCompletion();
                // If this node or its parent is already busy, the request is acknowledged with an
                // empty message and dropped, so a second enumeration never overlaps the first.
                if (IsBusy())
                {
                    //Refresh is in progress 											
                    status.Complete("", true);
                    return;
                }

                //Start refresh
                status.Complete("Loading Disk List", true);
                   
                Refresh();
            }
           catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        protected override void OnExpand(AsyncStatus status)
        {
            
            base.OnExpand(status);
        }

        /// <summary>
        /// Adds one child per non-null entry of server.Lunlist, in list order. A null list adds
        /// nothing. It does not clear existing children; the DiskRefresh completion calls
        /// RemoveAllDiskNode just before it.
        /// </summary>
        public void CreateDiskNodes()
        {
            try
            {
                // When called off the snap-in thread, the method re-runs itself there and the
                // original call returns without doing the work.
                if (SnapIn.InvokeRequired)
                {
                    SnapIn.Invoke(new CreateDiskNodeDelegate(CreateDiskNodes), new object[] { });
                    return;
                }

                if (server.Lunlist == null)
                    return;
                foreach (VDInfo info in server.Lunlist)
                {
                    if (info != null)
                    {
                        AddDiskNode(info);

                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Appends a child for info. A null info is accepted and, like a disk whose icon type is
        /// VSM_DISK, is passed with IsVmskDisk set to true; every other disk gets false.
        /// </summary>
        public void AddDiskNode(VDInfo info)
        {
            try
            {
                if (SnapIn.InvokeRequired)
                {
                    SnapIn.Invoke(new AddDiskNodeDelegate(AddDiskNode), new object[] { info });
                    return;
                }

                bool IsVmskDisk = false;
                if (info == null)
                {
                    IsVmskDisk = true;
                }
                if (info != null)
                {
                    if (info.GetIconType() == DiskImageType.VSM_DISK)
                    {
                        IsVmskDisk = true;
                    }
                }
                // The child is appended at the end, so children keep the order in which
                // AddDiskNode was called.
                SnapDriveDiskNode node = new SnapDriveDiskNode(this, server, info, IsVmskDisk);
                this.Children.Add(node);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Hands the server to the root node two levels up, which adds storage systems taken from
        /// the server's LUN list.
        /// </summary>
        public void AddFilerNodes(SnapDriveServer server)
        {
            try
            {

                if (SnapIn.InvokeRequired)
                {
                    SnapIn.Invoke(new AddFilerNodesDelegate(AddFilerNodes), new object[] { server });
                    return;
                }

                // The cast throws if the grandparent is not a SnapDriveRootNode, and the message
                // box then shows the exception. If there is no grandparent, nothing is updated.
                SnapDriveRootNode p  = (SnapDriveRootNode)Parent.Parent;
                    
                if (p == null)
                    return;
                
                    // update the filers treenode
                 p.AddStorageSystemFromLunList(server);

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Removes one child on the snap-in thread. It is used when a create or connect finishes or
        /// fails, to drop the child FindVirtualDiskNode picked for that operation.
        /// </summary>
        public void RemoveDiskNode(SnapDriveDiskNode node)
        {
            try
            {
                if (SnapIn.InvokeRequired)
                {
                    SnapIn.Invoke(new RemoveDiskNodeDelegate(RemoveDiskNode), new object[] { node });
                    return;
                }

                this.Children.Remove(node);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Clears every child. SetOperationStatus calls it when a refresh starts, completes or
        /// fails, but not when a refresh is aborted.
        /// </summary>
        public void RemoveAllDiskNode()
        {
            try
            {
                if (SnapIn.InvokeRequired)
                {
                    SnapIn.Invoke(new RemoveAllDiskNodeDelegate(RemoveAllDiskNode), new object[] { });
                    return;
                }

                Children.Clear();
            }

            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Starts disk enumeration. It opens the progress status at zero, builds a DiskRefresh
        /// operation with no disk info, and starts a DiskRefreshDelegator for this server.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                if (SnapIn.InvokeRequired)
                {
                    SnapIn.Invoke(new RefreshDelegate(Refresh));
                    return;
                }
                DiskStatus.Title = "Status:";
                DiskStatus.Start(this);
                DiskStatus.ReportProgress(0, 0, "Enumerating Disk");
                DiskOperation operation = new DiskOperation(SDOperationType.DiskRefresh, null, server.HostName);
                DiskRefreshDelegator host = new DiskRefreshDelegator(server, operation);
                // Busy is set before Start so no second refresh or action can begin in between. If
                // Start returns false, the flag is cleared at once, since nothing is running.
                SetBusy(true);
                if (!host.Start())
                    SetBusy(false);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts disk creation for this server through DiskCreateDelegator. Any exception is shown
        /// in a message box.
        /// </summary>
        void actionCreatedisk_Triggered(object sender, Microsoft.ManagementConsole.ActionEventArgs e)
        {
            try
            {
                DiskCreateDelegator diskcreate = new DiskCreateDelegator(server);
                
                diskcreate.Start();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Every pane action gets the same Enabled value: true only when neither this node nor its
        /// parent is busy. Listeners are then notified. SetOperationStatus calls this at the end of
        /// each of the four statuses it handles.
        /// </summary>
        public override void ManageActionItemState()
        {
            //If it is called from other thread												    
            if (SnapIn.InvokeRequired)
            {
                SnapIn.Invoke(new ManageActionItemStateDelegate(ManageActionItemState), new object[] { });
                return;
            }
            foreach (Microsoft.ManagementConsole.Action snapAct in ActionsPaneItems)
            {
                snapAct.Enabled = !(IsBusy());
            }
            Fire_ManageActionItemState();
        }

        /// <summary>
        /// Sets the base flag and the parent's, so starting or ending work here also changes the
        /// parent's state.
        /// </summary>
        public override void SetBusy(bool b)
        {
            base.SetBusy(b);
            parent.SetBusy(b);
        }

        /// <summary>
        /// Reports true when this node's own flag or the parent's busy state is set. Work held
        /// under the parent therefore also blocks refresh and the actions here.
        /// </summary>
        public override bool IsBusy()
        {
            return (m_busy || parent.IsBusy());
        }

        /// <summary>
        /// Finds the child an operation applies to. Create and connect take the first child whose
        /// virtualDisk is null. DiskOperation and SnapOperation take the first child whose
        /// virtualDisk serial equals the operation's VirtualDiskInfo serial. For example, a
        /// DiskDelete for serial X returns the child holding X. Any other type, or no match, gives
        /// null. The casts throw if a child is not a SnapDriveDiskNode.
        /// </summary>
        private SnapDriveDiskNode FindVirtualDiskNode(SDOperation operation)
        {
            string serial = "";
            SnapDriveDiskNode node = null;
            // Create and connect are tested before DiskOperation, so they always use the null
            // virtualDisk match even if they derive from it.
            if (operation is DiskCreateOperation || operation is DiskConnectOperation)
            {   
                foreach (ScopeNode item in Children)
                {
                    SnapDriveDiskNode diskNode = (SnapDriveDiskNode)item;
                    if (diskNode.virtualDisk == null)
                    {
                        node = (SnapDriveDiskNode)item;
                        return node;
                    }
                }
            }
            else if (operation is DiskOperation)
            {
                DiskOperation diskOperation = (DiskOperation)operation;
                serial = diskOperation.VirtualDiskInfo.szDiskSerialNum;
                foreach (ScopeNode item in Children)
                {
                    SnapDriveDiskNode diskNode = (SnapDriveDiskNode)item;
                    // Serials are compared with string equality, which is ordinal and
                    // case-sensitive. Children with no virtualDisk are skipped.
                    if (diskNode.virtualDisk != null && diskNode.virtualDisk.szDiskSerialNum == diskOperation.VirtualDiskInfo.szDiskSerialNum)
                    {
                        node = (SnapDriveDiskNode)item;
                        return node;
                    }
                }
            }
            else if (operation is SnapOperation)
            {
                SnapOperation snapOperation = (SnapOperation)operation;
                serial = snapOperation.VirtualDiskInfo.szDiskSerialNum;
                foreach (ScopeNode item in Children)
                {
                    SnapDriveDiskNode diskNode = (SnapDriveDiskNode)item;
                    if (diskNode.virtualDisk != null && diskNode.virtualDisk.szDiskSerialNum == serial)
                    {
                        node = (SnapDriveDiskNode)item;
                        return node;
                    }
                }

            }
            return null;
        }


        /// <summary>
        /// Acts only when an earlier OperationFailed update left the error flag set. It raises the
        /// cleanup event for the current operation and then clears the flag, so each failure is
        /// cleaned up once, on the next status update.
        /// </summary>
        public override void CleanupFailedOperation(SDOperation currentoperation)
        {
            // if it is called from other thread 
            if (SnapIn.InvokeRequired)
            {
                SnapIn.Invoke(new CleanupFailedOpDelegate(CleanupFailedOperation), new object[] { currentoperation });
                return;
            }
            if (IsErrorOccured)
            {
                Fire_CleanupFailedOperation(currentoperation);
                SetError(false);
            }
        }

        /// <summary>
        /// Dispatches an operation update first by status and then by operation type. Started sets
        /// busy for everything except space reclaim. Done and aborted clear busy. Failed clears
        /// busy and sets the error flag. Any other status only runs the cleanup step.
        /// </summary>
        public override void SetOperationStatus(SDOperation operation)
        {
            // if it is called from other thread 
            if (SnapIn.InvokeRequired)
            {
                SnapIn.Invoke(new SetOperationStatusDelegate(this.SetOperationStatus), new object[] { operation });
                return;
            }

            // Runs before the new status is applied, so a failure left over from the previous
            // operation is cleaned up first.
            this.CleanupFailedOperation(operation);
            
            //if it is start operation.
            if (operation.OperationStatus == SDOperationStatus.OperationStarted)
            {
                // Space reclaim is not counted as busy when it starts, so it neither disables the
                // actions nor blocks a refresh.
                if (operation.OperationType != SDOperationType.SpaceReclaimer)
                {
                    SetBusy(true);
                }

                if (operation is DiskCreateOperation ||
                    operation is DiskConnectOperation)
                {
                    // Adds a child with null info for the disk being created or connected. The
                    // Done and Failed branches later remove the child FindVirtualDiskNode returns
                    // for the operation.
                    AddDiskNode(null);
                    if (operation is DiskCreateOperation)
                    {
                        DiskCreateOperation diskCreateOperation = (DiskCreateOperation)operation;
                        // Listeners get a partial VDInfo with only the filer path and filer name,
                        // flagged true. The Done branch sends the full VirtualDiskInfo flagged
                        // false.
                        VDInfo vDiskInfo = new VDInfo();
                        vDiskInfo.szFilerDiskPath = diskCreateOperation.diskCreateInfo.szFilerBasedPath;
                        vDiskInfo.szFilerName = diskCreateOperation.diskCreateInfo.vdcreateParam.filername;
                        Fire_InsertVirtualDisk(vDiskInfo, operation, true);
                        Fire_SetOperationStatus(operation);
                    }
                    else if (operation is DiskConnectOperation)
                    {
                        DiskConnectOperation diskConnectOperation = (DiskConnectOperation)operation;
                        VDInfo vDiskInfo = new VDInfo();
                        vDiskInfo.szFilerDiskPath = diskConnectOperation.diskConnectInfo.szFilerBasedPath;
                        vDiskInfo.szFilerName = diskConnectOperation.diskConnectInfo.vdconnectParam.filername;
                        Fire_InsertVirtualDisk(vDiskInfo, operation, true);
                        Fire_SetOperationStatus(operation);
                    }
                }
                else if (operation is SpaceReclaimOperation)
                {
                    SnapDriveDiskNode diskNode = null;
                    diskNode = FindVirtualDiskNode(operation);
                    if (diskNode != null)
                        diskNode.SetOperationStatus(operation);
                    Fire_SetOperationStatus(operation);
                   
                }
                else if (operation is DiskOperation)
                {
                    SnapDriveDiskNode diskNode = null;
                    DiskOperation diskOperation = (DiskOperation)operation;
                    // A refresh carries no disk of its own, so the child lookup is skipped for it.
                    if (diskOperation.OperationType != SDOperationType.DiskRefresh)
                    {
                        diskNode = FindVirtualDiskNode(operation);
                        if (diskNode != null)
                            diskNode.SetOperationStatus(operation);
                    }
                    if (diskOperation.OperationType == SDOperationType.DiskDisconnect)
                    {
                        Fire_SetOperationStatus(operation);
                    }
                    else if (diskOperation.OperationType == SDOperationType.DiskDelete)
                    {
                        Fire_SetOperationStatus(operation);
                    }
                    else if (diskOperation.OperationType == SDOperationType.SnapMirrorUpdate)
                    {
                        Fire_SetOperationStatus(operation);
                    }
                    else if (diskOperation.OperationType == SDOperationType.PathManagement){
                        Fire_SetOperationStatus(operation);
                    }else if (diskOperation.OperationType == SDOperationType.DiskExpand)
                    {
                        Fire_SetOperationStatus(operation);
                    }
                    else if (diskOperation.OperationType == SDOperationType.DiskRefresh)
                    {
                        // A started refresh empties the list. The children are rebuilt only when
                        // the refresh completes.
                        RemoveAllDiskNode();
                        Fire_SetOperationStatus(operation);

                    }


                }
                else if (operation is SnapOperation)
                {

                    SnapDriveDiskNode diskNode = FindVirtualDiskNode(operation);
                    if (diskNode != null)
                        diskNode.SetOperationStatus(operation);
                    Fire_SetOperationStatus(operation);
                }
                // Each status branch ends by recomputing action state, since busy may have just
                // changed.
                ManageActionItemState();
            }
                // if operation complete successfully
            else if (operation.OperationStatus == SDOperationStatus.OperationDone)
            {
                SetBusy(false);
                if (operation is DiskCreateOperation ||
                    operation is DiskConnectOperation)
                {
                    // The child picked for the operation is removed. The final VirtualDiskInfo is
                    // marked initialized, sent to listeners flagged false, and added as a new
                    // child at the end of the list.
                    SnapDriveDiskNode diskNode = FindVirtualDiskNode(operation);
                    if (diskNode != null)
                        RemoveDiskNode(diskNode);
                    if (operation is DiskCreateOperation)
                    {
                        DiskCreateOperation diskCreateOperation = (DiskCreateOperation)operation;
                        diskCreateOperation.VirtualDiskInfo.bInitialized = true;
                        Fire_InsertVirtualDisk(diskCreateOperation.VirtualDiskInfo, operation, false);
                        AddDiskNode(diskCreateOperation.VirtualDiskInfo);
                        Fire_SetOperationStatus(operation);


                    }
                    else if (operation is DiskConnectOperation)
                    {
                        DiskConnectOperation diskConnectOperation = (DiskConnectOperation)operation;
                        diskConnectOperation.VirtualDiskInfo.bInitialized = true;
                        Fire_InsertVirtualDisk(diskConnectOperation.VirtualDiskInfo, operation, false);
                        AddDiskNode(diskConnectOperation.VirtualDiskInfo);
                        Fire_SetOperationStatus(operation);

                    }

                }
                else if (operation is SnapOperation)
                {
                    SnapDriveDiskNode diskNode = FindVirtualDiskNode(operation);
                    if (diskNode != null)
                        diskNode.SetOperationStatus(operation);
                    Fire_SetOperationStatus(operation);
                }
                else if (operation is SpaceReclaimOperation)
                {

                    SnapDriveDiskNode diskNode = FindVirtualDiskNode(operation);
                    if (diskNode != null)
                        diskNode.SetOperationStatus(operation);
                    Fire_SetOperationStatus(operation);

                }
                else if (operation is DiskOperation)
                {
                    DiskOperation diskOperation = (DiskOperation)operation;
                    SnapDriveDiskNode diskNode = null;
                    // Disconnect and delete look up the disk's child before raising the event and
                    // remove it afterwards.
                    if (diskOperation.OperationType == SDOperationType.DiskDisconnect)
                    {
                        diskNode = FindVirtualDiskNode(operation);
                        Fire_SetOperationStatus(operation);
                        if (diskNode != null)
                            Children.Remove(diskNode);
                        
                    }
                    else if (diskOperation.OperationType == SDOperationType.DiskDelete)
                    {
                        diskNode = FindVirtualDiskNode(operation);
                        Fire_SetOperationStatus(operation);
                        if (diskNode != null)
                            Children.Remove(diskNode);
                        

                    }
                    else if (diskOperation.OperationType == SDOperationType.DiskExpand)
                    {
                        // Expand, SnapMirror update, path management and drive letter change keep
                        // the child and pass the Done status on to it.
                        diskNode = FindVirtualDiskNode(operation);
                        Fire_SetOperationStatus(operation);
                        if (diskNode != null)
                            diskNode.SetOperationStatus(operation);
                        

                    }
                    else if (diskOperation.OperationType == SDOperationType.SnapMirrorUpdate)
                    {
                        diskNode = FindVirtualDiskNode(operation);
                        Fire_SetOperationStatus(operation);
                        if (diskNode != null)
                            diskNode.SetOperationStatus(operation);
                        

                    }
                    else if (diskOperation.OperationType == SDOperationType.PathManagement)
                    {
                        diskNode = FindVirtualDiskNode(operation);
                        Fire_SetOperationStatus(operation);
                        if (diskNode != null)
                            diskNode.SetOperationStatus(operation);
                        

                    }
                    else if (diskOperation.OperationType == SDOperationType.ChangeDriveLetterPath)
                    {
                        diskNode = FindVirtualDiskNode(operation);
                        Fire_SetOperationStatus(operation);
                        if (diskNode != null)
                            diskNode.SetOperationStatus(operation);

                    }
                    else if (diskOperation.OperationType == SDOperationType.DiskRefresh)
                    {
                        // Completion order: raise the event, close the progress status, drop all
                        // children, add one child per Lunlist entry, then update storage systems
                        // on the root node.
                        Fire_SetOperationStatus(operation);
                        DiskStatus.Complete("Disk enumeration completed", true);
                        RemoveAllDiskNode();
                        CreateDiskNodes();
                        AddFilerNodes(server);

                    }
                }
                ManageActionItemState();
            }
                // if operation failed
            else if (operation.OperationStatus == SDOperationStatus.OperationFailed)
            {
                SetBusy(false);
                // Setting the error flag makes the next SetOperationStatus call raise the cleanup
                // event for this failure.
                SetError(true);
                if (operation is DiskCreateOperation ||
                    operation is DiskConnectOperation)
                {

                    // A failed create or connect drops the child picked for it, and nothing
                    // replaces it.
                    SnapDriveDiskNode diskNode = FindVirtualDiskNode(operation);
                    if (diskNode != null)
                        RemoveDiskNode(diskNode);
                    Fire_SetOperationStatus(operation);

                }
                else if (operation is SnapOperation)
                {
                    SnapDriveDiskNode diskNode = FindVirtualDiskNode(operation);
                    if (diskNode != null)
                        diskNode.SetOperationStatus(operation);
                    Fire_SetOperationStatus(operation);

                }
                else if (operation is DiskOperation)
                {
                    SnapDriveDiskNode diskNode = null;
                    // A failed refresh closes the status and leaves the list empty; the started
                    // branch had already cleared it.
                    if (operation.OperationType == SDOperationType.DiskRefresh)
                    {
                        
                        Fire_SetOperationStatus(operation);
                        DiskStatus.Complete("Disk Enumeration failed to complete", true);
                        RemoveAllDiskNode();
                    }
                    else
                    {
                        diskNode = FindVirtualDiskNode(operation);
                        Fire_SetOperationStatus(operation);
                        if (diskNode != null)
                            diskNode.SetOperationStatus(operation);
                        
                    }

                }
                ManageActionItemState();
            }
                // if operation aborted
            else if (operation.OperationStatus == SDOperationStatus.OperationAborted)
            {
                // Only DiskOperation updates are routed here. An aborted refresh closes the status
                // but neither clears nor rebuilds children.
                SetBusy(false);
                if (operation is DiskOperation)
                {

                    SnapDriveDiskNode diskNode = null;
                    if (operation.OperationType == SDOperationType.DiskRefresh)
                    {
                        Fire_SetOperationStatus(operation);
                        DiskStatus.Complete("Disk Enumeration failed to complete", true);
                    }
                    else
                    {
                    diskNode = FindVirtualDiskNode(operation);
                    Fire_SetOperationStatus(operation);
                    if (diskNode != null)
                        diskNode.SetOperationStatus(operation);
                    }
                    

                }
                ManageActionItemState();
            }
        }

        //This function sends message to the node containing the appropriate virtualdisk
        public override void CallbackMessage(SDOperation operation, string sMachineName, string sMessage)
        {
            // if it is called from other thread 
            if (SnapIn.InvokeRequired)
            {
                SnapIn.Invoke(new CallbackMessageDelegate(this.CallbackMessage), new object[] { operation, sMachineName, sMessage });
                return;
            }
            //Refresh eventhandlers
            Fire_CallbackMessage(operation, sMachineName, sMessage);
            // Listeners receive the message first. Then the child matched by FindVirtualDiskNode,
            // if any, receives the same message.
            SnapDriveDiskNode diskNode = FindVirtualDiskNode(operation);
            if (diskNode != null)
                diskNode.CallbackMessage(operation, sMachineName, sMessage);
        }

        /// <summary>
        /// Shows the disk properties dialog for this server. Errors appear in a message box with
        /// the disk caption, and the form is disposed in finally whether or not showing it threw.
        /// </summary>
        void actionProperties_Triggered(object sender, Microsoft.ManagementConsole.ActionEventArgs e)
        {
            DiskPropertiesForm objfrmDiskProperties = null;
            try
            {

                objfrmDiskProperties = new DiskPropertiesForm(server);                
                ShowDialog(objfrmDiskProperties);

            }
            catch (Exception ex)
            {
                XtraMessageBoxEx.Show(ex.Message, GlobalConstants.DiskCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (objfrmDiskProperties != null)
                {
                    objfrmDiskProperties.Dispose();
                }
            }
        }
       


        /// <summary>
        /// Shows the igroup wizard for this server modally, with false as its second argument, and
        /// disposes it in finally.
        /// </summary>
        void actionManagediGroup_Triggered(object sender, Microsoft.ManagementConsole.ActionEventArgs e)
        {
            ManageIGroupMainWizard objfrmManageIGroup = null;
            try
            {

                objfrmManageIGroup = new ManageIGroupMainWizard(server, false);
                DialogResult dlgResult = objfrmManageIGroup.ShowDialog();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                if (objfrmManageIGroup != null)
                {
                    objfrmManageIGroup.Dispose();
                }
            }

        }

        /// <summary>
        /// Starts disk connection for this server through DiskConnectDelegator. Any exception is
        /// shown in a message box.
        /// </summary>
        void actionConnectdisk_Triggered(object sender, Microsoft.ManagementConsole.ActionEventArgs e)
        {
            try
            {
                DiskConnectDelegator diskconnect = new DiskConnectDelegator (server );               
                
                diskconnect.Start();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Returns true only when the progress holder tracks an operation for this host and disk
        /// and that operation is a SpaceReclaimOperation. A null disk, no tracked operation, or
        /// another kind of operation all give false.
        /// </summary>
        public static bool IsHolePunchInProgress(VDInfo vd, String szHostName)
        {
            bool isHolePunchInProgress = false;
            if (vd != null)
            {
                SDOperationProgress SDOPObj = null;
                // Looks up the operation through the instance returned by GetUniqueInstance, keyed
                // by host name and disk.
                DiskOperation operation = SDOperationProgressHolder.GetUniqueInstance().FindDiskOperation(szHostName, vd, out SDOPObj);
                if (operation != null && operation is SpaceReclaimOperation)
                {
                    isHolePunchInProgress = true;
                }

            }
            return isHolePunchInProgress;
        }
    }
}
