/*
 * Hosts the space reservation control as a tab of the console property sheet, handing itself to
 * the control so the control can set Dirty and reach scopeNode.server. Apply and OK save only when
 * Dirty is set, and only after the control's validation succeeds. Cancel just clears Dirty.
 */
using Microsoft.Win32;
using System.Threading;
using Microsoft.ManagementConsole;
using SDManagedResources;

namespace SnapDriveSnapIn
{
    #region SpaceReservation Page
    public class SpaceReservationPropertyPage : Microsoft.ManagementConsole.PropertyPage
    {
        private SpaceReservationPropertyControl spaceReservationPropertyControl;
        public SnapDriveDiskRootNode scopeNode;
      
        // Constructor.
        public SpaceReservationPropertyPage(SnapDriveDiskRootNode parentScopeNode)
        {
            //Set the scope node.
            scopeNode = parentScopeNode;

            // set the title of the tab page
            Title = "Space Reservation Monitor";

            // set the space reservation tab.
            spaceReservationPropertyControl = new SpaceReservationPropertyControl(this);
            
            // set the control
            Control = spaceReservationPropertyControl;
        }

        protected override void OnInitialize()
        {    
            base.OnInitialize();

            spaceReservationPropertyControl.RefreshData(scopeNode);
        }

        protected override bool OnApply()
        {
            // A clean page returns true without calling the server.
            if (Dirty)
            {
                // CanApplyChanges also fills the settings that UpdateData sends, so this order is
                // required. Returning false reports the apply as failed.
                if (spaceReservationPropertyControl.CanApplyChanges())
                {
                    spaceReservationPropertyControl.UpdateData(scopeNode);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        protected override bool  OnOK()
        {
            // OK takes the same path, so invalid values block it as well.
            return OnApply();
        }

        protected override bool QueryCancel()
        {
            return true;
        }

        protected override void OnCancel()
        {
            //Reset back the data.
            spaceReservationPropertyControl.RefreshData(scopeNode);
        }

        protected override void OnDestroy()
        {
        }
    }
    #endregion Space Reservation Page
}
