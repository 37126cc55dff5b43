/*
 * Ties MMC form views to their scope nodes. The generic view keeps the node's bViewClosed flag in
 * step with the view's life. The storage-system view hooks its Refresh to the node's root-refresh
 * event, so the node can make an open view repopulate its control.
 */
using Microsoft.ManagementConsole;

namespace SnapDriveSnapIn
{
    public class SnapDriveGenericView: FormView
    {
        protected override void OnShutdown(SyncStatus status)
        {
            SnapDriveGenericNode node = (SnapDriveGenericNode)ScopeNode;
			if (node != null)
            {
                // Records on the node that its view is gone; OnInitialize sets the flag back to
                // false when a view opens again.
                node.bViewClosed = true;
            }
            base.OnShutdown(status);
			SDManagedInterfaces.LogUtility.WriteLog("OnShutdown called for " + ScopeNode.DisplayName + " and thread id  = " + System.Threading.Thread.CurrentThread.ManagedThreadId);
        }

        protected override void OnInitialize(AsyncStatus status)
        {
            base.OnInitialize(status);
            SnapDriveGenericNode node = (SnapDriveGenericNode)this.ScopeNode;
            if (node != null)
            {
                node.bViewClosed = false;
            }
        }
    }

    public class FilerInstanceView : SnapDriveGenericView
    {
        #region Member Variables
        protected FilerInstanceNode FilerInstanceNode;
        protected FilerInstanceCtrl FilerInstanceCtrl;
        #endregion

        protected override void OnShutdown(SyncStatus status)
        {
            base.OnShutdown(status);
            //Remove the linkages set earlier for events.  Otherwise, even though
            //the scope node may go away, those events will not get removed and 
            //the scope node will continue trying to invoke to the control
            //resulting in an exception as the control is already deleted.
            if (FilerInstanceNode != null)
            {
                // Delegate removal matches by target and method, so this fresh delegate wrapping
                // this.Refresh removes the one added in OnInitialize.
                FilerInstanceNode.eventRootRefresh -= new FilerInstanceNode.RootRefreshDelegate(this.Refresh);
            }
        }
        protected override void OnInitialize(AsyncStatus status)
        {
            FilerInstanceNode = this.ScopeNode as FilerInstanceNode;
            base.OnInitialize(status);
            this.FilerInstanceCtrl = (FilerInstanceCtrl)this.Control;
            // Storing the control on the node lets node code reach this view's control, and the
            // subscription below lets the node's Refresh reach this view.
            this.FilerInstanceNode.m_InstanceCtrl = this.FilerInstanceCtrl;
            if (FilerInstanceNode != null)
            {
                FilerInstanceNode.eventRootRefresh += new FilerInstanceNode.RootRefreshDelegate(this.Refresh);
            }
        }

        public void Refresh()
        {
            // Does nothing until OnInitialize has captured the control, so an early root-refresh
            // event is ignored.
            if (this.FilerInstanceCtrl != null)
            {
                this.FilerInstanceCtrl.PopulateControls();
            }
        }

        protected override void OnRefresh(AsyncStatus status)
        {
            // The control is repopulated before the base MMC refresh runs.
            Refresh();
            base.OnRefresh(status);
        }
        
    }

}
