/*
 * Builds the console scope node for iSCSI management, plus three tree list node types that each
 * keep a reference to a related node. The scope node's constructor sets its help topic, icons and
 * Refresh verb, adds an "Establish Session" action, and registers a form view that pairs
 * iSCSIConnectionsView with iSCSIConnectionsCtrl. Refresh requests, from the console verb or after
 * a session is established, are moved onto the snap-in thread and raised as eventRootRefresh,
 * which the view handles to reload the target list. A busy flag, set by the view while loading,
 * decides whether the action pane items are enabled.
 */
using System;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using SDManagedInterfaces;
using SDManagedResources;


namespace SnapDriveSnapIn
{
    /// <summary>
    /// Adds nothing to the base node and serves as the type of the reference held by
    /// iSCSISessionRootNode.
    /// </summary>
    public class iSCSITargetListNode : TreeListNode
    {
        public iSCSITargetListNode(int ID, TreeListNodes owner)
            : base(ID, owner)
        {
        }
    }

    public class iSCSISessionListNode : TreeListNode
    {
        private iSCSISessionRootNode _targetNode;

        public iSCSISessionListNode(int ID, TreeListNodes owner, iSCSISessionRootNode targetNode)
            :base(ID, owner)
        {
            _targetNode = targetNode;
        }
    }

    public class iSCSISessionRootNode : TreeListNode
    {
        private iSCSITargetListNode _targetNode;

        public iSCSISessionRootNode(int ID, TreeListNodes owner, iSCSITargetListNode targetNode)
            : base(ID, owner)
        {
            _targetNode = targetNode;
        }
    }

    public class iSCSIConnectionsNode : SnapDriveGenericNode
    {
        /// <summary>
        /// Static name; the constructor assigns DisplayName from its own literal, not from this
        /// field.
        /// </summary>
        public static string szDisplayName = "iSCSI Management";

        /// <summary>
        /// Used to re-invoke Refresh on the snap-in thread.
        /// </summary>
        public delegate void RefreshDelegate();
        public delegate void RootRefreshDelegate();

        private SnapDriveInstanceNode parent;
        /// <summary>
        /// iSCSIConnectionsView subscribes RefreshTargetList here in OnInitialize and unsubscribes
        /// in OnShutdown.
        /// </summary>
        public event RootRefreshDelegate eventRootRefresh;

        public iSCSIConnectionsNode(SnapDriveInstanceNode parent, SnapDriveServer svr)
            : base(svr)
        {
            // Joins the help file and topic as "file::/topic", the link form used for topics
            // inside a compiled help file.
            string szHelpPath = string.Format("{0}::/{1}", HelpConstants.GetHelpPathName(),HelpConstants.IDS_MANAGE_ISCSI_TOPIC);
            this.HelpTopic = szHelpPath;

            this.parent = parent;
            this.server = svr;

            this.ImageIndex = (int)ImageResourcesIndex.IMG_ISCSI_CONN_MGMT;
            this.SelectedImageIndex = (int)ImageResourcesIndex.IMG_ISCSI_CONN_MGMT;
            this.DisplayName = "iSCSI Management";

            // Refresh is the only standard verb enabled, and using it leads to OnRefresh.
            this.EnabledStandardVerbs = StandardVerbs.Refresh;

            //Configure the action pane items for this node
            Microsoft.ManagementConsole.Action establishSessionAction = new Microsoft.ManagementConsole.Action("Establish Session", "Establish Session");
            establishSessionAction.ImageIndex = (int)ImageResourcesIndex.IMG_ISCSI_ES_SMALL;
            establishSessionAction.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionEstablishSession_Triggered);
            this.ActionsPaneItems.Add(establishSessionAction);

            // The console builds iSCSIConnectionsView hosting an iSCSIConnectionsCtrl, titled with
            // the server name; DefaultIndex 0 makes this the view shown when the node is selected.
            FormViewDescription iscsiConnectionsViewDesc = new FormViewDescription();
            iscsiConnectionsViewDesc.DisplayName = svr.ServerName;
            iscsiConnectionsViewDesc.ViewType = typeof(iSCSIConnectionsView);
            iscsiConnectionsViewDesc.ControlType = typeof(SnapDriveSnapIn.iSCSIConnectionsCtrl);
            this.ViewDescriptions.Add(iscsiConnectionsViewDesc);
            this.ViewDescriptions.DefaultIndex = 0;
        }

        /// <summary>
        /// Only records the flag; action pane items change only when ManageActionItemState runs.
        /// </summary>
        public override void SetBusy(bool b)
        {
            m_busy = b;
        }

        /// <summary>
        /// Enables every action pane item while idle and disables all of them while busy.
        /// </summary>
        public override void ManageActionItemState()
        {
            foreach (Microsoft.ManagementConsole.Action action in ActionsPaneItems)
            {
                action.Enabled = !this.IsBusy();
            }
        }

        public override bool IsBusy()
        {
            return m_busy;
        }

        public override void SetOperationStatus(SDOperation operation)
        {
        }

        public override void CallbackMessage(SDOperation operation, String sMachineName, String sMessage)
        {
        }

        /// <summary>
        /// Fetches virtual disk system info, runs the session wizard with it, and on OK may
        /// establish the session and refresh the view.
        /// </summary>
        private void actionEstablishSession_Triggered(object sender, ActionEventArgs e)
        {
            try
            {
                VDSysInfoBuffer sysInfo;
                // A new client channel is created for this server on each click, and its output
                // buffer is handed to the wizard.
                LUNProvisioningClientFactory.CreateInstance(this.server).channel.GetVirtualDiskSystemInfo(true,out sysInfo);

                CreateISCSISessionWiz sessionWizard = new CreateISCSISessionWiz(this.server, "", sysInfo, this.server.HostName);
                DialogResult result = sessionWizard.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // A session is attempted when the wizard finished or the target is not yet
                    // connected; a connected but unfinished result does nothing.
                    if ((sessionWizard.ISCSISessionInfo.bFinished) ||
                        ((sessionWizard.ISCSISessionInfo.bIsConnected) == false))
                    {
                        // Success message and refresh happen only when EstablishSession returns
                        // true; false gives no message at all.
                        if (sessionWizard.ISCSISessionInfo.EstablishSession())
                        {
                            XtraMessageBox.Show("You have successfully established an iSCSI session",
                                GlobalConstants.iSCSICaption,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            Refresh();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures from the info call, the wizard or the session attempt all end up in
                // this error box with the iSCSI caption.
                XtraMessageBox.Show(exception.Message,
                                    GlobalConstants.iSCSICaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        protected override void OnRefresh(AsyncStatus status)
        {
            try
            {
                base.OnRefresh(status);
                Refresh();
            }
            catch (Exception e)
            {
                // Errors from the console refresh are only written to the console output, not
                // shown to the user.
                Console.WriteLine(e.Message); 
            }
        }

        public override void Refresh()
        {
            try
            {
                // Called from another thread, Refresh re-invokes itself on the snap-in thread and
                // returns, so subscribers run on that thread.
                if (SnapIn.InvokeRequired)
                {
                    this.SnapIn.Invoke(new RefreshDelegate(Refresh));
                    return;
                }

                // There is no subscriber until a view has initialized, so raising is skipped then.
                if (this.eventRootRefresh != null)
                {
                    this.eventRootRefresh();
                }
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message);
            }
        }

        protected override void OnExpand(AsyncStatus status)
        {
            try
            {
                base.OnExpand(status);
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message);
            }
        }
    }
}
