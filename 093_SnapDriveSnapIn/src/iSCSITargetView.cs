/*
 * Binds the target node's form view. On initialization it finds its iSCSITargetNode, takes the
 * iSCSITargetCtrl only after base initialization and fills it; a refresh is forwarded to the node,
 * which refreshes its parent.
 */
using Microsoft.ManagementConsole;
using SnapDriveSnapIn;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    public class iSCSITargetView : SnapDriveGenericView
    {
        protected iSCSITargetNode iscsiTargetNode = null;
        protected iSCSITargetCtrl iscsiTargetCtrl = null;

        protected override void OnInitialize(AsyncStatus status)
        {
            iscsiTargetNode = ScopeNode as iSCSITargetNode;
            base.OnInitialize(status);
            iscsiTargetCtrl = (iSCSITargetCtrl)Control;
            iscsiTargetCtrl.PopulateControls();
       }

        protected override void OnRefresh(AsyncStatus status)
        {
            base.OnRefresh(status);
            iscsiTargetNode.Refresh();
        }
    }
}
