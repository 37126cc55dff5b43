using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Creates an iSCSI session: the storage system, then one of its target portals, reached from
    /// the first host portal. ISCSISessionInfo holds the session that EstablishSession opens.
    /// </summary>
    public class CreateISCSISessionWiz : WizardFormBase
    {
        public static string szISCSISessionWizWelcomePage = "Welcome";
        public static string szISCSISessionWizTargetPage = "Select Target";
        public iSCSISessionInfo ISCSISessionInfo;

        public CreateISCSISessionWiz(SnapDriveServer svr, string szFilerName, VDSysInfoBuffer vdsysinfobuffer, string szComputerName) : base(svr)
        {
            Text = "Create iSCSI Session";
            ISCSISessionInfo = new iSCSISessionInfo(svr, vdsysinfobuffer, szComputerName);
            ISCSISessionInfo.FilerName = szFilerName;
            AddStep(new CreateISCSISessionWizWelcomePage(this), szISCSISessionWizWelcomePage);
            AddStep(new ISCSISessionTargetPage(this), szISCSISessionWizTargetPage);
        }
    }

    /// <summary>The storage system and the target portal the session connects to.</summary>
    public class ISCSISessionTargetPage : DiskWizPageBase
    {
        private readonly TextEdit filerEdit;
        private readonly ListBox portalList;

        public ISCSISessionTargetPage(CreateISCSISessionWiz wiz) : base(wiz, "Select a Target", "Enter the storage system and choose one of its target portals.")
        {
            filerEdit = AddField("Storage system", new TextEdit());
            filerEdit.Text = wiz.ISCSISessionInfo.FilerName;
            SimpleButton listButton = AddField("", new SimpleButton());
            listButton.Text = "List targets";
            listButton.Click += delegate { ListTargets(); };
            portalList = AddField("Target portals", new ListBox());
            portalList.Height = 100;
            ValidateStep += TargetPage_ValidateStep;
        }

        private iSCSISessionInfo Info
        {
            get { return ((CreateISCSISessionWiz)Wizard).ISCSISessionInfo; }
        }

        public string StorageSystemName
        {
            get { return filerEdit.Text; }
            set { filerEdit.Text = value; }
        }

        /// <summary>Lists the storage system's target portals; false when it has none or the call failed.</summary>
        public bool ListTargets()
        {
            portalList.Items.Clear();
            try
            {
                Info.EnumerateFilerTargets(filerEdit.Text.Trim());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, GlobalConstants.iSCSICaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            foreach (TARGET_PORTAL_INFO portal in Info.TargetPortalInfoList)
                portalList.Items.Add(String.Format("{0} {1}:{2}", portal.TargetName, new IPAddress(portal.Portal.IPAddress), portal.Portal.IPPort));
            if (portalList.Items.Count > 0)
                portalList.SelectedIndex = 0;
            return portalList.Items.Count > 0;
        }

        private void TargetPage_ValidateStep(object sender, CancelEventArgs e)
        {
            if (portalList.SelectedIndex < 0)
            {
                Fail("List the storage system's targets and choose one.", e);
                return;
            }
            TARGET_PORTAL_INFO target = Info.TargetPortalInfoList[portalList.SelectedIndex];
            // EstablishSession connects to the first entry of the list: the chosen one goes first.
            Info.TargetPortalInfoList.Remove(target);
            Info.TargetPortalInfoList.Insert(0, target);
            SDISCSIConnection connection = new SDISCSIConnection();
            connection.target_portal = target.Portal;
            foreach (KeyValuePair<ulong, List<HBA_PORTAL_INFO>> host in Info.HostPortalInfo)
            {
                if (host.Value.Count > 0)
                {
                    connection.initiator_portal = host.Value[0].Portal;
                    break;
                }
            }
            Info.session.connections.Clear();
            Info.session.connections.Add(connection);
            Info.bFinished = true;
        }
    }

    /// <summary>What ManageIGroupMainWizard works on: the storage system, its igroups and the initiators.</summary>
    public class IGroupInfoHolder
    {
        public string filername = "";
        public bool IsFilerNameChanged;
        public string szComputerName = "";
        public List<IGroupInformation> iGroupList = new List<IGroupInformation>();
        public List<VDInitiator> pInitiatorArr = new List<VDInitiator>();
    }

    /// <summary>
    /// Lists a storage system's initiator groups with their initiators, and deletes the one chosen.
    /// </summary>
    public class ManageIGroupMainWizard : SnapDriveDialogForm
    {
        public IGroupInfoHolder iGroupInfoHolder = new IGroupInfoHolder();
        private readonly SnapDriveServer server;
        private readonly TextEdit filerEdit;
        private readonly ListView iGroupView;

        public ManageIGroupMainWizard(SnapDriveServer svr, bool bFromDiskWizard) : base("Manage Initiator Groups")
        {
            server = svr;
            filerEdit = new TextEdit();
            AddField("Storage system", filerEdit);
            SimpleButton listButton = new SimpleButton();
            listButton.Text = "List";
            listButton.Click += delegate { ListIGroups(); };
            AddField("", listButton);
            iGroupView = new ListView();
            iGroupView.View = System.Windows.Forms.View.Details;
            iGroupView.FullRowSelect = true;
            iGroupView.Columns.Add("Initiator group", 150);
            iGroupView.Columns.Add("Type", 70);
            iGroupView.Columns.Add("Initiators", 200);
            iGroupView.Height = 160;
            AddField("Initiator groups", iGroupView);
            SimpleButton deleteButton = new SimpleButton();
            deleteButton.Text = "Delete";
            deleteButton.Click += delegate { DeleteSelected(); };
            AddField("", deleteButton);
            btnCancel.Visible = false;
            ClientSize = new Size(520, 340);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            filerEdit.Text = iGroupInfoHolder.filername;
            if (iGroupInfoHolder.iGroupList.Count > 0)
                ShowIGroups();
        }

        /// <summary>Reads the storage system's igroups from the service and shows them.</summary>
        public void ListIGroups()
        {
            iGroupInfoHolder.IsFilerNameChanged = iGroupInfoHolder.filername != filerEdit.Text.Trim();
            iGroupInfoHolder.filername = filerEdit.Text.Trim();
            try
            {
                iGroupManagementClientFactory.CreateInstance(server).channel.GetFilerIGroups(iGroupInfoHolder.filername, out iGroupInfoHolder.iGroupList, false);
            }
            catch (Exception ex)
            {
                Fail(new SDExceptionHandler(ex).sdResult._message);
                iGroupInfoHolder.iGroupList = new List<IGroupInformation>();
            }
            ShowIGroups();
        }

        private void ShowIGroups()
        {
            iGroupView.Items.Clear();
            foreach (IGroupInformation info in iGroupInfoHolder.iGroupList)
            {
                List<string> initiators = new List<string>();
                if (info.initiatorsArr != null)
                    foreach (InitiatorInformation initiator in info.initiatorsArr)
                        initiators.Add(initiator.szName);
                iGroupView.Items.Add(new ListViewItem(new string[] {
                    info.szName,
                    info.eIGroupType == M_EInitiatorGroupType.eInitiatorGroupTypeISCSI ? "iSCSI" : info.eIGroupType == M_EInitiatorGroupType.eInitiatorGroupTypeFCP ? "FCP" : "",
                    string.Join(", ", initiators.ToArray()) }));
            }
        }

        private void DeleteSelected()
        {
            if (iGroupView.SelectedItems.Count == 0)
                return;
            string name = iGroupView.SelectedItems[0].Text;
            if (XtraMessageBox.Show("Delete the initiator group " + name + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                iGroupManagementClientFactory.CreateInstance(server).channel.DeleteIGroup(iGroupInfoHolder.filername, name);
            }
            catch (Exception ex)
            {
                Fail(new SDExceptionHandler(ex).sdResult._message);
            }
            ListIGroups();
        }
    }

    /// <summary>
    /// Chooses the initiators a disk is mapped through: each of the host's initiators with a box
    /// checked when it maps the disk now. OK marks the choice in the HostInitiator.
    /// </summary>
    public class PortsManagementPage : SnapDriveDialogForm
    {
        protected readonly HostInitiator hostInitiator;
        private readonly CheckedListBox initiatorList;

        public PortsManagementPage(HostInitiator hostInitiator, SnapDriveServer svr, VDInfo vdInfo) : base("Initiators Management")
        {
            this.hostInitiator = hostInitiator;
            initiatorList = new CheckedListBox();
            initiatorList.CheckOnClick = true;
            initiatorList.Height = 140;
            AddField("Initiators", initiatorList);
            foreach (KeyValuePair<string, InitiatorInfo> ii in hostInitiator.InitiatorInfoDictionary)
                initiatorList.Items.Add(ii.Key, ii.Value.bWasSelected);
            ClientSize = new Size(460, 240);
        }

        protected override bool ValidateInput()
        {
            if (initiatorList.CheckedItems.Count == 0)
                return Fail("Select at least one initiator.");
            for (int i = 0; i < initiatorList.Items.Count; i++)
                hostInitiator.InitiatorInfoDictionary[(string)initiatorList.Items[i]].bIsSelected = initiatorList.GetItemChecked(i);
            return true;
        }
    }

    /// <summary>The same choice for a shared disk, over the initiators of every cluster node.</summary>
    public class PortsManagemenClusterPage : PortsManagementPage
    {
        public PortsManagemenClusterPage(HostInitiator hostInitiator, SnapDriveServer svr, VDInfo vdInfo) : base(hostInitiator, svr, vdInfo)
        {
            Text = "Initiators Management (cluster)";
        }
    }
}
