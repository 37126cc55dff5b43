/*
 * Provides the form view for a SnapShotNode, hosting a SnapShotCtrl that shows the snapshots. On
 * initialization it wires the control to the node's status, message and cleanup events, then asks
 * the node to refresh; on shutdown it unwires them. The "Create Snapshot..." selection action
 * starts the same create operation as the node's own action. Each time the view is shown it syncs
 * action enablement with the node's busy state and requests another refresh.
 */
using System;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using SDManagedAdaptor;
using SDManagedInterfaces;
using DevExpress.XtraEditors;

namespace SnapDriveSnapIn
{
	public class SnapShotView : SnapDriveGenericView
	{
        /// <summary>
        /// Set in OnInitialize; SubscribeControl, OnRefresh and OnShow rely on it.
        /// </summary>
        protected SnapDriveGenericNode scopeNode;
        protected SnapShotCtrl snapShotCtrl;

        #region UI related

		/// <summary>
		/// Detaching first stops the node from raising events into this view's control after
		/// shutdown begins.
		/// </summary>
		protected override void OnShutdown(SyncStatus status)
		{
            // Release event handling
            SubscribeControl(false);

            // Keep doing all the inherited stuff
			base.OnShutdown (status);
		}
	
        //Respond to actions
        protected override void OnSelectionAction(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            base.OnSelectionAction(action, status);
            // The action tag is expected to be a string; the case label must match the tag set in
            // the SnapShotNode constructor.
            string sCaseValue = (string)action.Tag;                       
            switch (sCaseValue)
            {
                case "Create Snapshot...":
                {
                    // Assumes the scope node is a SnapShotNode; the cast throws otherwise.
                    SnapOperation snapOperation = new SnapOperation(SDOperationType.SnapCreate, SDOperationStatus.OperationStarted, ((SnapShotNode)scopeNode).parent.virtualDisk, ((SnapShotNode)scopeNode).SnapShotNodeType, scopeNode.server.HostName);
                    SnapCreateDelegator snapCreateDelegator = new SnapCreateDelegator(scopeNode.server, snapOperation);
                    snapCreateDelegator.Start();
                }
                break;
            }
        }
        #endregion

        #region custom
        public delegate void SubscribeControlDelegate(bool bSubscribe);
        //Subscribe control for callbacks
        public void SubscribeControl(bool bSubscribe)
        {
            try
            {
                if (SnapIn.InvokeRequired)
                {
                    SnapIn.Invoke(new SubscribeControlDelegate(this.SubscribeControl), bSubscribe);//Reflect the changes on UI 
                    return;
                }
                if (bSubscribe)
                {
                    scopeNode.SetOpStatus += new SetOperationStatus(snapShotCtrl.SetOperationStatus);
                    scopeNode.CallMessage += new CallbackMessage(snapShotCtrl.CallbackMessage);
                    scopeNode.CleanupFailedOp += new CleanupFailedOpDelegate(snapShotCtrl.CleanupFailedOperation);                
                }
                else
                {
                    scopeNode.SetOpStatus -= new SetOperationStatus(snapShotCtrl.SetOperationStatus);
                    scopeNode.CallMessage -= new CallbackMessage(snapShotCtrl.CallbackMessage);
                    scopeNode.CleanupFailedOp -= new CleanupFailedOpDelegate(snapShotCtrl.CleanupFailedOperation);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        public delegate void UnSubscribeControlDelegate();
        public void UnSubscribeControl()
        {
            try
            {
                if (SnapIn.InvokeRequired)
                {
                    SnapIn.Invoke(new UnSubscribeControlDelegate(this.UnSubscribeControl), null);//Reflect the changes on UI 
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        #endregion

        #region override

        /// <summary>
        /// The control is subscribed before Refresh so it receives the status notifications the
        /// refresh produces.
        /// </summary>
        protected override void OnInitialize(AsyncStatus status)
		{
            base.OnInitialize(status);
            try
            {
                scopeNode = ScopeNode as SnapDriveGenericNode;
                snapShotCtrl = (SnapShotCtrl)Control;
                SubscribeControl(true);
                scopeNode.Refresh();
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.Message);
            }
		}

        //OnAction refresh
        protected override void OnRefresh(AsyncStatus status)
        {
            base.OnRefresh (status);
            scopeNode.Refresh();
        }
		/// <summary>
		/// Refresh returns early while the node is busy, so showing the view repeatedly does not
		/// stack enumerations.
		/// </summary>
		protected override void OnShow()
        {
            base.OnShow ();
            try
            {
                foreach (Microsoft.ManagementConsole.Action action in SelectionData.ActionsPaneItems)
                {
                    action.Enabled = !scopeNode.IsBusy();
                }
                if (scopeNode != null)
                {
                    scopeNode.ManageActionItemState();
                    scopeNode.Refresh();
                }
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.Message);
            }           
        }

		#endregion	
	}
}
