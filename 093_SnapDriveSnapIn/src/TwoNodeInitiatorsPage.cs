/*
 * Wizard page that lets the user choose which of the local host's FCP and iSCSI initiators a new
 * virtual disk will use, by moving entries between an available list and a selected list. Each
 * time the page becomes active it fetches the virtual disk system info from the server and
 * rebuilds InitiatorInfo from the node whose name matches the host. It then refills the available
 * list with every initiator string that is not already selected. The selected list is not cleared
 * on activation, so choices survive moving back and forth in the wizard.
 */
using System;
using System.Collections.Generic;
using Microsoft.ManagementConsole;
using System.Windows.Forms;
using SDManagedInterfaces;
using DevExpress.XtraEditors;

namespace SnapDriveSnapIn
{
    public partial class TwoNodeInitiatorsPage : WizardPageBase
    {
	/// <summary>
	/// Rebuilt from scratch on each activation; keyed by initiator, with each value starting
	/// unselected and carrying the server name.
	/// </summary>
	public Dictionary<VDInitiator, InitiatorStateInfo> InitiatorInfo = new Dictionary<VDInitiator, InitiatorStateInfo>();// stateful information about the initiator

        public TwoNodeInitiatorsPage(WizardFormBase wiz)
            : base(wiz)
        {
            InitializeComponent();

	    Name = CreateDiskWizard.szCreateDiskInitiatorsPage;
	    LayOut = PageLayOut.Exterior;
        }


        protected override void OnSetActive()
        {
            base.OnSetActive();
            Wizard.Title = "Welcome to the Create Disk Wizard";
            Wizard.SubTitle = "This wizard guides you through creating a virtual disk";
            Wizard.SideBarImage = WizardFormBase.DefaultSideBarImage;

            //InitiatorInfo always need refreshing -because we dont know when the user is going to add a new initiator to the list
            VDSysInfoBuffer sysInfo = null;
            try
            {
                // If the fetch fails, the error is handled and shown, and the method returns
                // before InitiatorInfo or the available list is touched, so both keep their
                // previous contents.
                LUNProvisioningServiceClient cl = LUNProvisioningClientFactory.CreateInstance(Wizard.SDServer);
                cl.channel.GetVirtualDiskSystemInfo(false, out sysInfo);
            }
            catch (Exception exp)
            {
                new SDExceptionHandler(exp);
                XtraMessageBox.Show(exp.Message, GlobalConstants.InitiatorsCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //this is extremely inefficient to get all the initiator port names on all nodes on a per wizard basis
            //but then maintaining the data per wizard is very convinient
	    ApplyCurrentNodeInfo(sysInfo);

            // Initiators already moved to the selected list are left out, so one string never
            // appears in both lists.
            listBoxMain.Items.Clear();
            foreach (KeyValuePair<VDInitiator, InitiatorStateInfo> kvp in InitiatorInfo)
            {
                string s = VDInitiatorStringify.stringify(kvp.Key);
                if (!listBoxLatest.Items.Contains(s))
                    listBoxMain.Items.Add(s);
            }
        }

        /// <summary>
        /// Moves the selected available item to the selected list. Nothing happens when the list is
        /// empty or nothing is selected.
        /// </summary>
        private void AddBtn_Click(object sender, EventArgs e)
        {
            //121: remove the items one by one
            if (listBoxMain.Items.Count == 0)
                return;

            int iIndex = listBoxMain.SelectedIndex;
            if (iIndex < 0)
                return;
            string s = (string)listBoxMain.SelectedItem;
            listBoxMain.Items.Remove(s);
            listBoxLatest.Items.Add(s);

            // When the last item was removed, the selection moves up by one. Example: three items
            // with index 2 selected leave two items, and index 1 is selected. If the list is now
            // empty, this sets the index to -1 and clears the selection.
            if (iIndex == listBoxMain.Items.Count)
            {
                listBoxMain.SelectedIndex = (iIndex - 1);
            }
            else
            {
                // Post-increment assigns the old value, so the selection stays at the same
                // position, which now holds the item that followed the one moved.
                listBoxMain.SelectedIndex = iIndex++;
            }

            if (listBoxMain.Items.Count == 0)
            {
                AddBtn.Enabled = false;
            }
            else
            {
                AddBtn.Enabled = true;
            }
            if (listBoxLatest.Items.Count == 0)
            {
                RemoveBtn.Enabled = false;
            }
            else
            {
                RemoveBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Mirror of AddBtn_Click: moves the chosen selected item back to the available list, with
        /// the same selection and button rules.
        /// </summary>
        private void RemoveBtn_Click(object sender, EventArgs e)
        {
            //121//remove the items one by one
            if (listBoxLatest.Items.Count == 0)
                return;

            int iIndex = listBoxLatest.SelectedIndex;
            if (iIndex < 0)
                return;
            string s = (string)listBoxLatest.SelectedItem;
            listBoxLatest.Items.Remove(s);
            listBoxMain.Items.Add(s);
            if (iIndex == listBoxLatest.Items.Count)
            {
                listBoxLatest.SelectedIndex = (iIndex - 1);
            }
            else
            {
                listBoxLatest.SelectedIndex = iIndex++;
            }
            if (listBoxLatest.Items.Count == 0)
            {
                RemoveBtn.Enabled = false;
            }
            else
            {
                RemoveBtn.Enabled = true;
            }
            if (listBoxMain.Items.Count == 0)
            {
                AddBtn.Enabled = false;
            }
            else
            {
                AddBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Double-clicking either list acts like the arrow button that moves items out of it.
        /// </summary>
        private void listBoxLatest_DoubleClick(object sender, EventArgs e)
        {
            RemoveBtn_Click(this, null);
        }
        private void listBoxMain_DoubleClick(object sender, EventArgs e)
        {
            AddBtn_Click(this, null);
        }

	/// <summary>
	/// Only the node whose name matches the host name, ignoring case, contributes. Every FCP port
	/// on every adapter becomes its own FCP initiator keyed by its port WWN, and each iSCSI driver
	/// becomes one iSCSI initiator.
	/// </summary>
	private void ApplyCurrentNodeInfo(VDSysInfoBuffer sysInfo)
	{
	    InitiatorInfo.Clear();

	    for (int i = 0; i < (int)sysInfo.ulNumNodes; i++)
	    {
		if (string.Compare(Wizard.SDServer.HostName, sysInfo.Buffer[i].szNodeName, true) != 0)
		  continue;

		List<VDDriverProp> driverProp = sysInfo.Buffer[i].DriverPropBuffer;

		for (int j = 0; j < driverProp.Count; j++)
		{
		  switch (driverProp[j].driverType)
		  {
			case M_EDriverType.eDriverType_FCP :
			  List<VDFcpAdapterProp> adapterProp = driverProp[j].FCPAdapterPropBuffer;
			  for (int k = 0; k < adapterProp.Count; k++)
			  {
				List<VDFcpPortProp> portProp = adapterProp[k].PortPropBuffer;
				for (int l = 0; l < portProp.Count; l++)
				{
				  VDInitiator initiatorInfo = new VDInitiator();
				  initiatorInfo.fcpInitiator.initiatorPortName = portProp[l].portWWN;
				  initiatorInfo.initiatorType = M_EInitiatorType.eInitiatorType_FCP;

				  InitiatorStateInfo iscsiInfo = new InitiatorStateInfo();
				  iscsiInfo.bSelected = false;
				  iscsiInfo.sNodeName = Wizard.SDServer.ServerName;

				  // The indexer overwrites instead of throwing when an equal key is already
				  // present.
				  InitiatorInfo[initiatorInfo] = iscsiInfo;
				}
                            }

			    break;
  			case M_EDriverType.eDriverType_ISCSI :
			  VDInitiator initiatorInfo1 = new VDInitiator();
			  InitiatorStateInfo iscsiInfo1 = new InitiatorStateInfo();

			  initiatorInfo1.initiatorType = M_EInitiatorType.eInitiatorType_ISCSI;
			  initiatorInfo1.iscsiInitiator = driverProp[j].iscsi.msft.initiator;

			  iscsiInfo1.bSelected = false;
			  iscsiInfo1.sNodeName = Wizard.SDServer.ServerName;

			  InitiatorInfo[initiatorInfo1] = iscsiInfo1;

			  break;
		    }

		}
	    }

	}


    }
}
