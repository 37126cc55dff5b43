/*
 * Ties the root scope node's refresh event to the root control. Initialization subscribes Refresh
 * and shutdown unsubscribes it, and both that event and an MMC refresh repopulate the control.
 * Showing the view resets the node type's static iEasterEggClick field to zero.
 */
using Microsoft.ManagementConsole;
using System.Windows.Forms;

namespace SnapDriveSnapIn
{
	public class SnapDriveRootView : SnapDriveGenericView
	{
		protected SnapDriveRootNode snapDriveRootNode;
		protected SnapDriveRootCtrl snapDriveRootCtrl;

		protected override void OnShutdown(SyncStatus status)
		{
			base.OnShutdown(status);

			// The as-cast leaves this null when the scope node is another type, and then no
			// handler was attached.
			if(snapDriveRootNode != null)
			{
				// A fresh delegate still removes the earlier one, because delegates compare equal
				// by target and method.
				snapDriveRootNode.eventRootRefresh -= new SnapDriveRootNode.RootRefreshDelegate(Refresh);
			}
		}

		public void Refresh()
		{
			if (snapDriveRootCtrl != null)
				snapDriveRootCtrl.PopulateControls();
		}

		protected override void OnInitialize(AsyncStatus status)
		{
			snapDriveRootNode = ScopeNode as SnapDriveRootNode;
			base.OnInitialize(status);

			snapDriveRootCtrl = (SnapDriveRootCtrl)this.Control;
			
			if(snapDriveRootNode != null)
			{
				snapDriveRootNode.eventRootRefresh += new SnapDriveRootNode.RootRefreshDelegate(Refresh);
			}
		}
	
		protected override void OnRefresh(AsyncStatus status)
		{
			Refresh();
			base.OnRefresh(status);
		}

	
		protected override void OnShow()
		{
			base.OnShow ();
			SnapDriveRootNode.iEasterEggClick = 0;
		}
	}
}
