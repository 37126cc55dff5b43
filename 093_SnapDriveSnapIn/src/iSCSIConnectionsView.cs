/*
 * Shows the connected iSCSI targets for the management node and keeps the node's child scope nodes
 * in step with them. OnInitialize subscribes RefreshTargetList to the node's eventRootRefresh and
 * loads once; OnRefresh loads again. RefreshTargetList uses the node's busy flag as a guard,
 * starts a status report, clears the children, and runs Initialize on a new thread. Initialize
 * enumerates the connected targets through the fabric service, adds one iSCSITargetNode per
 * non-null target, and passes the full list to the control, with both steps marshalled back to the
 * snap-in thread. Its finally block completes the status and clears the busy flag.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using SDManagedInterfaces;
using SDManagedResources;
using System.Collections.Generic;

namespace SnapDriveSnapIn
{
    public class iSCSIConnectionsView : SnapDriveGenericView
    {
        protected iSCSIConnectionsNode  iscsiConnectionsNode;
        protected iSCSIConnectionsCtrl  iscsiConnectionsCtrl;

        /// <summary>
        /// Shared across refreshes: started in RefreshTargetList and completed in Initialize's
        /// finally block.
        /// </summary>
        private CustomStatus RefreshStatus = new CustomStatus();

        public delegate void AddTargetNodeDelegate      (SDConnectedISCITarget info);
        public delegate void PopulateControlsDelegate   (List<SDConnectedISCITarget> connectedTargets);

        protected override void OnShutdown(SyncStatus status)
        {
            base.OnShutdown(status);

            if (iscsiConnectionsNode != null)
            {
                // Detaches the handler so the node no longer calls into a view that has shut down.
                iscsiConnectionsNode.eventRootRefresh -= RefreshTargetList;
            }
        }

        protected override void OnInitialize(AsyncStatus status)
        {
            base.OnInitialize(status);

            try
            {
                // A scope node of any other type leaves this field null and makes no subscription.
                iscsiConnectionsNode = this.ScopeNode as iSCSIConnectionsNode;
                if (iscsiConnectionsNode != null)
                {
                    iscsiConnectionsNode.eventRootRefresh += RefreshTargetList;
                }
                // Hard cast; a control of another type throws here and is reported by the catch
                // below.
                iscsiConnectionsCtrl = (iSCSIConnectionsCtrl)Control;

                RefreshTargetList();
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message);
            }
        }

        public void RefreshTargetList()
        {
            // While a load is running, further requests return at once; the flag is cleared only
            // in Initialize's finally.
            if (iscsiConnectionsNode.IsBusy())
            {
                return;
            }

            iscsiConnectionsNode.SetBusy(true);
            RefreshStatus.Title = "Status:";
            RefreshStatus.Start(iscsiConnectionsNode);
            RefreshStatus.ReportProgress(0, 0, "Loading Target List" );
            // Children are cleared before the worker starts, so re-added target nodes do not
            // duplicate earlier ones.
            iscsiConnectionsNode.Children.Clear();

            // Enumeration runs off the console thread, so the call returns before the list is
            // loaded.
            Thread updateTarget = new Thread(new ThreadStart(Initialize));
            updateTarget.Start();
        }

        protected override void OnRefresh(Microsoft.ManagementConsole.AsyncStatus status)
        {
            base.OnRefresh(status);
            RefreshTargetList();
        }

        protected override void OnShow()
        {
            base.OnShow();
        }

        /* Initialize iSCSI Nodes */
        private void Initialize()
        {
            List<SDConnectedISCITarget> connectedTargets = null;

            try
            { 
                //set the skin for the Screen
                UserLookAndFeel.Default.SkinName = "iMaginary"; 

                try
                {
                    IISCSIFabricServiceFactory.CreateInstance(iscsiConnectionsNode.server).channel.EnumerateConnectedTargets(iscsiConnectionsNode.server.HostName, out connectedTargets);
                }
                catch (Exception e)
                {
                    SDExceptionHandler objSDExceptionHandler = new SDExceptionHandler(e);
                    // Rewraps the service failure as a generic error carrying the handler's
                    // message; the outer catch shows it.
                    throw new Exception( MessageConstructor.ConstructErrorString( MessageConstants.IDS_GENERIC_ERROR, objSDExceptionHandler.sdResult._message ) );
                }

                foreach (SDConnectedISCITarget target in connectedTargets)
                {
                    // Null entries get no node but remain in the list passed to PopulateControls.
                    if (null != target)
                    {
                        AddTargetNode(target);
                    }
                }

                PopulateControls(connectedTargets);
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message);
            }
            finally
            {
                // Runs on success and on failure, so a failed load still ends the status and
                // allows the next refresh.
                RefreshStatus.Complete("Refresh Completed",true);
                iscsiConnectionsNode.SetBusy(false);
            }
        }

        public void AddTargetNode(SDConnectedISCITarget targetinfo)
        {
            try
            {
                if (SnapIn.InvokeRequired)
                {
                    // Invoke blocks the worker until the node is added, so nodes appear in
                    // enumeration order.
                    this.SnapIn.Invoke(new AddTargetNodeDelegate(AddTargetNode), new object[] { targetinfo });
                    return;
                }

                iSCSITargetNode childNode = new iSCSITargetNode(iscsiConnectionsNode.server, targetinfo);
                iscsiConnectionsNode.Children.Add(childNode);
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message);
            }
        }

        public void PopulateControls(List<SDConnectedISCITarget> connectedTargets)
        {
            try
            {
                if (SnapIn.InvokeRequired)
                {
                    this.SnapIn.Invoke(new PopulateControlsDelegate(PopulateControls), new object[] { connectedTargets });
                    return;
                }

                // The control receives the whole list, including any null entries.
                iscsiConnectionsCtrl.PopulateControls(connectedTargets);
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message);
            }
        }
    }
}
