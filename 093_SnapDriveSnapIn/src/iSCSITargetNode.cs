/*
 * Shows one connected iSCSI target as a scope node in the management console, displayed through
 * iSCSITargetView with an iSCSITargetCtrl form. The node offers a Refresh verb and a Disconnect
 * Target action. Disconnecting runs DisconnectiSCSITargetCommand for the stored target info and
 * refreshes only if that command succeeds. Every refresh path goes to the parent node, which must
 * be an iSCSIConnectionsNode, so the target list is rebuilt there rather than in this node.
 */
using System;
using Microsoft.ManagementConsole;
using SDManagedInterfaces;
using DevExpress.XtraEditors;
using SnapDriveSnapIn;

namespace SnapDriveSnapIn
{
    public class iSCSITargetNode : SnapDriveGenericNode
    {
        /// <summary>
        /// Target data given at construction; its name becomes the display name, and it is passed
        /// to the disconnect command.
        /// </summary>
        public SDConnectedISCITarget targetinfo;

        /// <summary>
        /// Builds the help topic as the help path and the iSCSI base topic joined by "::/", sets
        /// fixed images, and adds one form view titled with the server name.
        /// </summary>
        public iSCSITargetNode(SnapDriveServer svr, SDConnectedISCITarget targetinfo)
            : base(svr, true)
        {
            string topic = String.Format("{0}::/{1}", HelpConstants.GetHelpPathName(), HelpConstants.IDS_ISCSI_BASE_TOPIC);

            HelpTopic = topic;

            this.targetinfo = targetinfo;

            server = svr;

            //Setting images
            ImageIndex = 70;
            SelectedImageIndex = 70;
            DisplayName = targetinfo.name;
            EnabledStandardVerbs =
            StandardVerbs.Refresh;

            Microsoft.ManagementConsole.Action action = new Microsoft.ManagementConsole.Action("Disconnect Target", "Disconnect Target");

            action.ImageIndex = 82;
            ActionsPaneItems.Add(action);
            action.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionDisconnectTarget_Triggered);
            FormViewDescription view = new FormViewDescription();
            view.DisplayName = svr.ServerName;
            view.ViewType = typeof(iSCSITargetView);
            view.ControlType = typeof(iSCSITargetCtrl);
            ViewDescriptions.Add(view);
            ViewDescriptions.DefaultIndex = 0;
        }

        public override void SetBusy(bool b)
        {
            m_busy = b;
        }

        /// <summary>
        /// Enables every action-pane item when the node is not busy and disables them all while it
        /// is busy, as recorded by SetBusy.
        /// </summary>
        public override void ManageActionItemState()
        {
            foreach (Microsoft.ManagementConsole.Action item in ActionsPaneItems)
            {
                item.Enabled = !this.IsBusy();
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
            // Empty Function
        }

        /// <summary>
        /// Casts Parent to iSCSIConnectionsNode; any other parent type throws InvalidCastException,
        /// and a null parent throws on the call.
        /// </summary>
        public override void Refresh()
        {
            //Refresh the parent
            iSCSIConnectionsNode parent = (iSCSIConnectionsNode)this.Parent;
            parent.Refresh();
        }

        /// <summary>
        /// Exceptions from the base refresh or the parent refresh are written to the console and
        /// are not shown to the user.
        /// </summary>
        protected override void OnRefresh(AsyncStatus status)
        {
            try
            {
                base.OnRefresh(status);
                Refresh();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Does nothing when targetinfo is null; a failed command leaves the tree unrefreshed.
        /// </summary>
        private void actionDisconnectTarget_Triggered(object sender, Microsoft.ManagementConsole.ActionEventArgs e)
        {
            //Process the Disconnect action
            if (this.targetinfo != null)
            {
                DisconnectiSCSITargetCommand disconnectCommand = new DisconnectiSCSITargetCommand(server, targetinfo);

                // execute
                if (disconnectCommand.Execute() == true)
                {
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Expansion errors are shown in a message box instead of propagating.
        /// </summary>
        protected override void OnExpand(AsyncStatus status)
        {
            try
            {
                base.OnExpand(status);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }

        }
    }
}
