/*
 * Builds and runs the root scope node of an MMC snap-in that manages SnapDrive servers. The
 * constructor sets up the help topic, the icon and a single form view, and offers the "Add
 * SnapDrive Server" action only when the machine is in a domain. On expand, it adds a
 * storage-system child and one instance child for each server held by the SnapDriveServerManager
 * singleton. Adding or removing a server keeps that manager, the child nodes and the per-server
 * client caches in step. Refresh moves to the GUI thread and raises eventRootRefresh so that
 * subscribers can redraw.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using Microsoft.ManagementConsole;
using Action = Microsoft.ManagementConsole.Action;
using SDManagedInterfaces;

using DevExpress.XtraEditors;

namespace SnapDriveSnapIn
{
    public class SnapDriveRootNode : SnapDriveGenericNode
    {
        public AsyncStatus m_AsyncStatus;
        /// <summary>
        /// Set only in OnExpand, so it is null until the node has been expanded once, and
        /// AddStorageSystemFromLunList does nothing before then.
        /// </summary>
        public StorageSystemRootNode FilerManagementNode;

        #region Delegates
        // the delegate/s
        public delegate void RootRefreshDelegate();

        // the event/s
        public event RootRefreshDelegate eventRootRefresh;

        /// <summary>
        /// Lets Refresh re-invoke itself through SnapIn.Invoke when it is called off the GUI
        /// thread.
        /// </summary>
        public delegate void RefreshDelegate();
        #endregion

        public string m_strLocalServer = String.Empty;

        public SnapDriveRootNode()
        {
            // The domain result decides below whether the Add action is offered, and it is logged
            // for diagnosis.
            bool i = WCFClientChannelBase.IsDomain();
            LogUtility.WriteLog("IsDomain returned value = " + i.ToString());
            // Joins the help file path and the topic with "::/", the form compiled HTML help uses
            // to address a topic inside a help file.
            string sHelpTopicName = string.Format("{0}::/{1}", HelpConstants.GetHelpPathName(), HelpConstants.IDS_MULTI_SNAPDRIVES_TOPIC);

            this.HelpTopic = sHelpTopicName;
            // The returned manager is not kept; later code fetches it again through the same
            // static call.
            SnapDriveServerManager.GetUniqueInstance();
            this.ImageIndex = 89;
            this.SelectedImageIndex = 89;
            this.DisplayName = "SnapDrive";

            // Action "Add SnapDrive Server" when the windows is in domain
            if (i)
            {
                // Outside a domain this action is never added, so this node's actions pane then
                // offers no way to add servers.
                Microsoft.ManagementConsole.Action actionAdd = new Microsoft.ManagementConsole.Action("Add SnapDrive Server", "Add SnapDrive Server");
                actionAdd.ImageIndex = 49;
                actionAdd.Triggered += new Action.ActionEventHandler(actionAdd_Triggered);
                this.ActionsPaneItems.Add(actionAdd);
            }

            // Add the view to the scope node
            FormViewDescription viewRootNode = new FormViewDescription();
            viewRootNode.DisplayName = "SnapDrive";
            // MMC builds this view and control pair when the node is selected; with only one
            // description added, index 0 below is the only choice.
            viewRootNode.ViewType = typeof(SnapDriveRootView);
            viewRootNode.ControlType = typeof(SnapDriveRootCtrl);
            this.ViewDescriptions.Add(viewRootNode);

            this.ViewDescriptions.DefaultIndex = 0;
        }

        #region Public functions
        /// <summary>
        /// Static, so these counts are shared by every root node instance.
        /// </summary>
        public static int iEasterEggClick = 0;
        public static int iMaxEasterEggClickAllowed = 3;

        /// <summary>
        /// Points the server manager at the given remote machine name; unlike the parameterless
        /// constructor, it does no domain check and adds no Add action.
        /// </summary>
        public SnapDriveRootNode(string szRemoteComputerManagementMachineName)
        {
            string sHelpTopicName = string.Format("{0}::/{1}", HelpConstants.GetHelpPathName(), HelpConstants.IDS_MULTI_SNAPDRIVES_TOPIC);

            this.HelpTopic = sHelpTopicName;
            SnapDriveServerManager.GetUniqueInstance(szRemoteComputerManagementMachineName);
            this.ImageIndex = 89;
            this.SelectedImageIndex = 89;
            this.DisplayName = "SnapDrive";

            // Add the view to the scope node
            FormViewDescription viewRootNode = new FormViewDescription();
            viewRootNode.DisplayName = "SnapDrive";
            viewRootNode.ViewType = typeof(SnapDriveRootView);
            viewRootNode.ControlType = typeof(SnapDriveRootCtrl);
            this.ViewDescriptions.Add(viewRootNode);

            this.ViewDescriptions.DefaultIndex = 0;
        }
        #endregion

        #region filer
        // Add a storage system (filer)
        public void AddStorageSystemFromLunList(SnapDriveServer svr)
        {
            if (this.FilerManagementNode != null)
            {
                this.FilerManagementNode.AddStorageSystemFromLunList(svr);
            }
        }
        #endregion

        #region SnapDrive

        #region Action functions

        /// <summary>
        /// The registration dialog receives this node, is shown modally through the console, and is
        /// disposed once it closes.
        /// </summary>
        private void actionAdd_Triggered(object sender, ActionEventArgs e)
        {
            // Invoke the dialog box for filer registration
            SDServerRegistrationForm dlgAdd = new SDServerRegistrationForm(this);
            SnapIn.Console.ShowDialog(dlgAdd);
            dlgAdd.Dispose();
        }

        /// <summary>
        /// Looks only at SnapDriveInstanceNode children and matches server names without regard to
        /// case, so "HOST1" matches "host1"; the storage-system child is skipped by the as-cast.
        /// </summary>
        private bool HasSnapDriveNode(string sNodeName)
        {
            foreach (ScopeNode node in Children)
            {
                SnapDriveInstanceNode instanceNode = node as SnapDriveInstanceNode;
                if (instanceNode != null && string.Compare(instanceNode.server.ServerName, sNodeName, true) == 0)
                    return true;
            }
            return false;
        }

        //Add the SnapDrive server node
        public void AddSnapDriveNode(string sNodeName, string sPort)
        {

            // A name that already has a node is ignored silently, and the port is not compared, so
            // the same name with a different port is ignored as well.
            if (HasSnapDriveNode(sNodeName) == false)
            {
                SnapDriveServerManager manager = SnapDriveServerManager.GetUniqueInstance();
                SnapDriveServer server = new SnapDriveServer(sNodeName, sPort);

                // register this new server with the SnapDrive manager
                manager.AddServer(server, true);
                SnapDriveInstanceNode node = new SnapDriveInstanceNode(server);
                Children.Add(node);

                // Attaches the server name as null-terminated UTF-16 bytes under a fixed key, so
                // code reading the node's shared data can learn the target machine; for "A" the
                // bytes are 0x41 0x00 0x00 0x00.
                string sSharedDataName = "MMC_SNAPIN_MACHINE_NAME";
                WritableSharedDataItem sharedItem = new WritableSharedDataItem(sSharedDataName, false);
                sharedItem.SetData(System.Text.Encoding.Unicode.GetBytes(server.ServerName + "\0"));
                node.SharedData.Add(sharedItem);

                // Raises eventRootRefresh so that the root view picks up the new server.
                Refresh();
            }

        }

        public void RemoveSnapDriveNode(SnapDriveServer svr)
        {
            String sMessage = "Remove SnapDrive Server - " + svr.ServerName;

            // Answering No leaves the manager, the caches and the child nodes untouched.
            DialogResult result = XtraMessageBox.Show(
                    "Are you sure you want to remove this server from the list of SnapDrive servers currently managed?",
                                sMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                SnapDriveServerManager manager = SnapDriveServerManager.GetUniqueInstance();
                // Removal runs in a set order: the manager entry, a view refresh, the cached
                // clients, the instance list entry, and last the scope node itself.
                manager.RemoveServer(svr, true);

                this.Refresh();

                //Remove the (svr.ServerName, SD client socket) Entry from the LUN provisiong class factory
                RemoveSnapDriveClientFactoryEntry(svr.ServerName);
                //Remove the (svr.ServerName, SnapDriveInstance) Entry from the SnapDriveInstanceList
                SnapDriveInstanceList.GetUniqueInstance().RemoveSnapDriveInstance(svr.ServerName);

                // delete snapdrive node
                foreach (ScopeNode node in Children)
                {
                    // Only the first child whose server name matches, ignoring case, is removed,
                    // and the loop then stops.
                    if (node is SnapDriveInstanceNode)
                    {
                        SnapDriveInstanceNode node1 = (SnapDriveInstanceNode)node;
                        if (node1 != null)
                        {
                            if (string.Compare(node1.server.ServerName, svr.ServerName, true) == 0)
                            {
                                Children.Remove(node);
                                break;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Drops the per-server client that each factory holds, keyed by server name.
        /// </summary>
        private void RemoveSnapDriveClientFactoryEntry(string serverName)
        {
            LUNProvisioningClientFactory.RemoveClient(serverName);
            iGroupManagementClientFactory.RemoveClient(serverName);
            TransportProtocolClientFactory.RemoveClient(serverName);
            SnapVaultClientFactory.RemoveClient(serverName);
            SnapShotClientFactory.RemoveClient(serverName);
            IISCSIFabricServiceFactory.RemoveClient(serverName);
            PathManagementClientFactory.RemoveClient(serverName);
            VirtualServerManagementClientFactory.RemoveClient(serverName);
        }

        /// <summary>
        /// Adds the storage-system node first and then one instance node per registered server. Any
        /// exception is only written to the console, so children added before the failure remain,
        /// and base.OnExpand runs only on success.
        /// </summary>
        protected override void OnExpand(AsyncStatus status)
        {
            try
            {
                // Add a root node for the "Storage Systems".
                LogUtility.WriteLog("onexpand");
                FilerManagementNode = new StorageSystemRootNode();
                this.Children.Add(FilerManagementNode);

                SnapDriveServerManager manager = SnapDriveServerManager.GetUniqueInstance();

                SplashScreen.ShowSplashScreen();

                // Entries are DictionaryEntry pairs whose values are cast to SnapDriveServer.
                // Unlike AddSnapDriveNode, this loop does no duplicate-name check.
                foreach (DictionaryEntry snapDriveServerEntry in manager.snapDriveList)
                {
                    SnapDriveServer server = (SnapDriveServer)snapDriveServerEntry.Value;
                    LogUtility.WriteLog("inside loop " + server.ServerName);
                    SnapDriveInstanceNode node = new SnapDriveInstanceNode(server);
                    Children.Add(node);

                    string sSharedDataName = "MMC_SNAPIN_MACHINE_NAME";
                    WritableSharedDataItem sharedItem = new WritableSharedDataItem(sSharedDataName, false);
                    sharedItem.SetData(System.Text.Encoding.Unicode.GetBytes(server.ServerName + "\0"));
                    node.SharedData.Add(sharedItem);
                }

                LogUtility.WriteLog("expand done");

                base.OnExpand(status);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public override void SetBusy(bool b)
        {
            this.m_busy = b;
        }

        /// <summary>
        /// Each action is enabled only while the node is not busy; SetBusy changes the flag but
        /// does not call this method itself.
        /// </summary>
        public override void ManageActionItemState()
        {
            foreach (Action action in ActionsPaneItems)
            {
                action.Enabled = (IsBusy() == false);
            }
        }
        public override bool IsBusy()
        {
            return m_busy;
        }
        public override void SetOperationStatus(SDOperation operation)
        {

        }

        public override void CallbackMessage(SDOperation operation, string sMachineName, string sMessage)
        {

        }

        #endregion

        #region delegate /event functions

        /// <summary>
        /// The base refresh runs before the root event fires, and any exception is written to the
        /// console rather than shown.
        /// </summary>
        protected override void OnRefresh(AsyncStatus status)
        {
            try
            {
                base.OnRefresh(status);

                // Do all the actual refreshing.
                this.Refresh();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Off the GUI thread, this method calls itself again through Invoke and returns, so the
        /// event is only raised on the GUI thread; exceptions are shown in a message box.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                // If the form is in a threaded operation, do an Invoke to refresh the form on the main GUI thread
                if (SnapIn.InvokeRequired)
                {
                    SnapIn.Invoke(new RefreshDelegate(Refresh));
                    return;
                }

                // The event is null when it has no subscribers, so it is raised only when someone
                // is listening.
                if (eventRootRefresh != null)
                    eventRootRefresh();
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message);
            }
        }

        #endregion

        #endregion
    }
}
