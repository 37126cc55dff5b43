/*
 * Runs the storage-system management root in the console. It is made of two parts: a scope node
 * that keeps one FilerInstanceNode child for each storage system registered with the
 * StorageSystemManager singleton, and a form view that redraws its StorageSystemRootCtrl when the
 * node signals a change. The node adds children from the manager on expand, from the registration
 * dialog through AddStorageSystem, and from a server's LUN list. It removes a child after the user
 * confirms a removal. Each of these changes ends in Refresh, which moves to the snap-in thread
 * when needed and then raises eventRootRefresh. Views subscribe to that event in OnInitialize and
 * unsubscribe in OnShutdown, so only live views repaint.
 */
using System.Windows.Forms;
using System.Collections;
using System.Resources;
using SDManagedInterfaces;
using Microsoft.ManagementConsole;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Form view that repaints its control whenever the owning root node raises eventRootRefresh.
    /// </summary>
    public class StorageSystemRootView : SnapDriveGenericView
    {
        /// <summary>
        /// Set in OnInitialize; stays null if the view is attached to some other node type, and
        /// then no event is hooked.
        /// </summary>
        protected StorageSystemRootNode storageSystemRootNode = null;
        protected StorageSystemRootCtrl storageSystemRootCtrl = null;


        /// <summary>
        /// Detaches the handler added in OnInitialize, so later node refreshes do not call into a
        /// view that has shut down.
        /// </summary>
        protected override void OnShutdown(SyncStatus status)
        {
            base.OnShutdown(status);
            if (storageSystemRootNode != null)
                storageSystemRootNode.eventRootRefresh-=new StorageSystemRootNode.RootRefreshDelegate(Refresh);
        }

        protected override void OnInitialize(AsyncStatus status)
        {

            // The node is read before base initialization and the control after it.
            storageSystemRootNode = ScopeNode as StorageSystemRootNode;
            base.OnInitialize(status);

            storageSystemRootCtrl = (StorageSystemRootCtrl)Control;

            if (storageSystemRootNode != null)
                storageSystemRootNode.eventRootRefresh += new StorageSystemRootNode.RootRefreshDelegate(Refresh);//lets register for refresh events to the tree here
        }

        /// <summary>
        /// Rebuilds the control's contents; does nothing until OnInitialize has stored the control.
        /// </summary>
        public void Refresh()
        {
            if (storageSystemRootCtrl != null)
                storageSystemRootCtrl.PopulateControls();
        }

        /// <summary>
        /// The control is repopulated before base refresh handling runs.
        /// </summary>
        protected override void OnRefresh(AsyncStatus status)
        {
             Refresh();
            base.OnRefresh(status);
        }
    }

    /// <summary>
    /// Root scope node; it owns the children that stand for registered storage systems and the
    /// event its views listen on.
    /// </summary>
    public class StorageSystemRootNode : SnapDriveGenericNode
    {
        /// <summary>
        /// Used by Refresh to re-run itself on the snap-in thread through SnapIn.Invoke.
        /// </summary>
        public delegate void RefreshDelegate();
        public delegate void RootRefreshDelegate();
        /// <summary>
        /// Raised by Refresh; each StorageSystemRootView adds its own Refresh here while it is
        /// live.
        /// </summary>
        public event RootRefreshDelegate eventRootRefresh;

        public StorageSystemRootNode()
        {
            string szHlep = string.Format("{0}::/{1}", HelpConstants.GetHelpPathName(), HelpConstants.IDS_STORAGE_SYSTEM_MGMT);
            HelpTopic = szHlep;

            DisplayName = "Storage System Management";
            ImageIndex = 54;
            SelectedImageIndex = 54;

            FormViewDescription fvd = new FormViewDescription();
            fvd.DisplayName = "Storage System Management";
            fvd.ViewType = typeof(StorageSystemRootView);
            fvd.ControlType = typeof(StorageSystemRootCtrl);
            this.ViewDescriptions.Add(fvd);
            this.ViewDescriptions.DefaultIndex = 0;


            this.ActionsPaneHelpItems.Clear();
            this.ActionsPaneItems.Clear();

            // The Add Storage System action is offered only when the console is not remote; remote
            // consoles get an empty actions pane.
            if (SnapDriveServerManager.GetUniqueInstance().IsRemoteMMC() == false)
            {
                Microsoft.ManagementConsole.Action action = new Microsoft.ManagementConsole.Action("Add Storage System", "Add Storage System");
                action.ImageIndex = 54;
                action.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionAddStorageSystem_Triggered);
                this.ActionsPaneItems.Add(action);
            }
        }

        /// <summary>
        /// Shows the registration dialog modally through the console, which is passed this node so
        /// it can add systems, and disposes it once the dialog returns.
        /// </summary>
        void actionAddStorageSystem_Triggered(object sender, Microsoft.ManagementConsole.ActionEventArgs e)
        {
            StorageSystemRegistrationForm regform = new StorageSystemRegistrationForm(this);
            SnapIn.Console.ShowDialog(regform);
            regform.Dispose();
            return;
        }

        /// <summary>
        /// Asks the manager singleton whether the named system is already registered;
        /// AddStorageSystem and the LUN-list import call this to avoid duplicates.
        /// </summary>
        public bool DoesStorageSystemExist(string szServerName)
        {
            StorageSystemManager smgr = StorageSystemManager.GetUniqueInstance();

            return smgr.DoesStorageSystemExist(szServerName);
        }

        public void RemoveStorageSystem(StorageSystem storageSystem)
        {
            // 643507 - we have to warn the user that by removing a storage system, it might cause the snapdrive snapin to crash.
            // 643608 - this is because we don't write out the storage system details to the storage registry everytime
            // we discover a storage system (from the lunlist call).
            // So there might be cases, when we still have LUNs on a storage system and still in the SDsnapin list while this storage system itself
            // is removed from this list (because earlier versions don't have the persistency mechanism built in).
            // so LUN management and deletion after removing a storage system can crash the SDMGR.
            // To avoid this, added this warning.
            string sMessageboxCaption = "Remove Storage System - " + storageSystem.StorageSystemName;
            DialogResult res = XtraMessageBox.Show( "Are you sure you want to remove this storage system from the list of storage system currently managed?",
                                                  sMessageboxCaption,
                                                  MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Question);
            // Any answer other than Yes leaves the manager and the tree unchanged.
            if (res == DialogResult.Yes)
            {
                    StorageSystemManager smgr = StorageSystemManager.GetUniqueInstance();
                    smgr.RemoveStorageSystem(storageSystem, true);
                    Refresh();

                    //	check if it is our node
                    FilerInstanceNode node;
                    // Finds the child whose system name matches, ignoring case; the loop stops
                    // right after the removal, so at most one node is removed and enumeration does
                    // not go on over the changed collection.
                    foreach (ScopeNode c in this.Children)
                    {
                        node = c as FilerInstanceNode;
                        if (node != null)
                        {
                            if (string.Compare(node.storageSystem.StorageSystemName, storageSystem.StorageSystemName, true) == 0)
                            {
                                Children.Remove(c);
                                break;
                            }
                        }
                    }
            }
        }



        /// <summary>
        /// Returns false and changes nothing when the name is already registered. Otherwise it
        /// registers a new StorageSystem, adds its child node and raises a refresh, then returns
        /// true.
        /// </summary>
        public bool AddStorageSystem(string szServerName)
        {
            bool bDoesExist = DoesStorageSystemExist(szServerName);
            if (bDoesExist == true)
                return false;

            StorageSystem storageSystem = new StorageSystem(szServerName);
            StorageSystemManager smgr = StorageSystemManager.GetUniqueInstance();
            smgr.AddStorageSystem(storageSystem, true);

            FilerInstanceNode node = new FilerInstanceNode(storageSystem, true);
            Children.Add(node);

            Refresh();
            return true;
        }
        /// <summary>
        /// Imports every storage system named in the server's LUN list that the manager does not
        /// know yet. Example: LUNs on filers A, A and B with only A registered give the distinct
        /// list [A, B], and only B is added. The refresh runs once at the end, even when nothing
        /// was added.
        /// </summary>
        public void AddStorageSystemFromLunList(SnapDriveServer svr)
        {
            if (svr == null)
                return;

            List<VDInfo> vdInfo = svr.Lunlist;
            List<string> storage_systems = new List<string>();
            if (vdInfo != null)
            {
                foreach (VDInfo iter in vdInfo)
                {
                    // List.Contains compares case-sensitively, so names that differ only in case
                    // are kept as separate entries here.
                    if (!storage_systems.Contains(iter.szFilerName))
                    {
                        storage_systems.Add(iter.szFilerName);
                    }
                }
            }

            foreach (string s in storage_systems)
            {
                bool bIsFound = DoesStorageSystemExist(s);
                if (bIsFound == false)
                {
                    StorageSystem storageSystem = new StorageSystem(s);
                    StorageSystemManager smgr = StorageSystemManager.GetUniqueInstance();
                    smgr.AddStorageSystem(storageSystem, true);

                    FilerInstanceNode node = new FilerInstanceNode(storageSystem, true);
                    Children.Add(node);
                }
            }
            Refresh();
        }

        /// <summary>
        /// Adds one child node for each entry in the manager's storageSystemList, whose values must
        /// be StorageSystem objects. Any exception is written to the console, and base expansion is
        /// then skipped.
        /// </summary>
        protected override void OnExpand(AsyncStatus status)
        {
            try
            {
                LogUtility.WriteLog("StorageSystemRootNode onexpand");
                StorageSystemManager smgr = StorageSystemManager.GetUniqueInstance();
                foreach (DictionaryEntry entry in smgr.storageSystemList)
                {
                    StorageSystem storageSystem = (StorageSystem)entry.Value;
                    LogUtility.WriteLog("inside Storage System loop " + storageSystem.StorageSystemName);
                    FilerInstanceNode node = new FilerInstanceNode(storageSystem, true);
                    Children.Add(node);
                }
                LogUtility.WriteLog("StorageSystemRootNode expand done");
                base.OnExpand(status);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Only records the flag; ManageActionItemState must be called for the action buttons to
        /// reflect it.
        /// </summary>
        public override void SetBusy(bool b)
        {
            m_busy = b;
        }

        /// <summary>
        /// Every action in the pane is enabled exactly when the node is not busy.
        /// </summary>
        public override void ManageActionItemState()
        {
            foreach (Microsoft.ManagementConsole.Action action in this.ActionsPaneItems)
            {
                action.Enabled = !IsBusy();
            }			return;
        }

        public override bool IsBusy()
        {
            return m_busy;
        }

        /// <summary>
        /// This node ignores operation status and callback messages.
        /// </summary>
        public override void SetOperationStatus(SDOperation operation)
        {
        }
        public override void CallbackMessage(SDOperation operation, string sMachineName, string sMessage)
        {
        }

        /// <summary>
        /// Base refresh runs first and then the view event is raised; exceptions are written to the
        /// console and not rethrown.
        /// </summary>
        protected override void OnRefresh(AsyncStatus status)
        {
            try
            {
                base.OnRefresh(status);
                Refresh();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// When called off the snap-in thread, it re-invokes itself there through SnapIn.Invoke and
        /// returns, so the subscribed views always repaint on the console thread. An exception
        /// raised in a handler is shown in a message box.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                if (SnapIn.InvokeRequired == true)
                {
                    SnapIn.Invoke(new RefreshDelegate(Refresh));
                    return;
                }

                if (eventRootRefresh != null)
                    eventRootRefresh();
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.Message);
            }
        }


    }
}
