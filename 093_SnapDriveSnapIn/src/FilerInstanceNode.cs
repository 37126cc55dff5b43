using System;
using System.Windows;
using Microsoft.ManagementConsole;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Scope node for a single storage system. It has no children; its form view shows the system's
    /// details and reloads them when the node is refreshed.
    /// </summary>
    public class FilerInstanceNode : SnapDriveGenericNode
    {
        #region Member Variables
        public delegate void AddActionItemsDelegate();
        public delegate void RefreshDelegate();
        #endregion

        #region EventHandlers
        public delegate void RootRefreshDelegate();
        private RootRefreshDelegate eventRootRefreshHandler;
        #endregion

        #region Events
        // Event name should start from prefix "event".
        public event RootRefreshDelegate eventRootRefresh
        {
            add { eventRootRefreshHandler += value; }
            remove { eventRootRefreshHandler -= value; }
        }
        #endregion

        public AsyncStatus m_AsyncStatus;
        public FilerInstanceCtrl m_InstanceCtrl = null;
        public SDManagedInterfaces.StorageSystem storageSystem = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FilerInstanceNode(SDManagedInterfaces.StorageSystem storageSystem, bool hideExpandIcon)
            : base(hideExpandIcon)
        {
            this.storageSystem = storageSystem;
            //Set the help path.
            string helpPathName = string.Format("{0}::/{1}", HelpConstants.GetHelpPathName(), HelpConstants.IDS_STORAGE_SYSTEM_MGMT);
            HelpTopic = helpPathName;

            //set the image of the serverNode
            ImageIndex = 54;
            SelectedImageIndex = 54;

            //set the displayName of the serverNode
            DisplayName = storageSystem.StorageSystemName;

            //Add ActionItems of the serverNode
            AddActionItems();


        }
        //The function is called from multiple functions (EventHandlers) 
        //which execute on different threads, want to ensure it's always 
        //executed on the MMC thread to avoid unexpected results
        public void AddActionItems()
        {
            // Invoke with null arguments is correct here because AddActionItems takes no
            // parameters.
            if (SnapIn.InvokeRequired)
            {
                SnapIn.Invoke(new AddActionItemsDelegate(this.AddActionItems), null);
                return;
            }

            //Enable Standard Verb which is to refresh the screen

            EnabledStandardVerbs = StandardVerbs.Refresh;

            //set description of the view for the serverNode
            FormViewDescription viewDescription = new FormViewDescription();

            //set titleBar name for the view for the serverNode
            viewDescription.DisplayName = storageSystem.StorageSystemName;

            //set resource view for the serverNode
            viewDescription.ViewType = typeof(FilerInstanceView);

            //set user-control view for the serverNode
            viewDescription.ControlType = typeof(FilerInstanceCtrl);

            //add created view in ViewDescriptions of the serverNode
            ViewDescriptions.Add(viewDescription);

            //set index of the view
            ViewDescriptions.DefaultIndex = 0;
            // Following action should be enabled only if this is not a remote console.
            if (SnapDriveServerManager.GetUniqueInstance().IsRemoteMMC() == false)
            {
                // Add 'Remove Storage System' Action
                Microsoft.ManagementConsole.Action removeStorage = new Microsoft.ManagementConsole.Action("Remove Storage System", "Remove Storage System");
                removeStorage.ImageIndex = 54; //54 - FilerIcon
                // Every call adds another view description and another Remove action, so calling
                // this more than once gives duplicate entries.
                removeStorage.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionRemoveStorageSystem_Triggered);
                ActionsPaneItems.Add(removeStorage);
                // There should not be any child for storageSystem.
                // We don't need to call refresh in this case.
                Children.Clear();
            }
        }

        public override void SetBusy(bool b)
        {
            m_busy = b;
        }
        /// <summary>
        /// Every action pane item is disabled while the node is busy and enabled again once it is
        /// idle.
        /// </summary>
        public override void ManageActionItemState()
        {
            foreach (Microsoft.ManagementConsole.Action item in ActionsPaneItems)
            {
                item.Enabled = (IsBusy() == true) ? false : true;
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

        private void actionRemoveStorageSystem_Triggered(Object sender, ActionEventArgs e)
        {
            // Direct cast: a parent of another type throws InvalidCastException, and a null parent
            // gives null, which the check below handles.
            StorageSystemRootNode storageSystemRootNode = (StorageSystemRootNode)Parent;
            if (storageSystemRootNode != null)
            {
                storageSystemRootNode.RemoveStorageSystem(storageSystem);
            }
        }

        protected override void OnExpand(AsyncStatus status)
        {
            try
            {
                base.OnExpand(status);
            }
            catch (System.Exception e)
            {
                LogUtility.WriteLog(e.Message);
            }
        }

        /// <summary>
        /// Exceptions raised while refreshing are written to Console, not to the log file.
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

        public override void Refresh()
    {
        try
        {
            if (SnapIn.InvokeRequired)
            {
                // Marshalled so handlers on the view, such as FilerInstanceView.Refresh, reload
                // the control on the console thread.
                SnapIn.Invoke(new RefreshDelegate(this.Refresh));
                return;
            }
            //Fire events to refresh the node.
            if (eventRootRefreshHandler != null)
                eventRootRefreshHandler();
        }
        catch (Exception e)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(e.Message);
        }
    }

    }
}
