using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SDManagedInterfaces;
using SDManagedResources;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Base of the create and connect disk wizard steps: the step's fields in a table, and the
    /// disk settings of whichever wizard holds the step (the create or the connect parameters).
    /// </summary>
    public class DiskWizPageBase : WizardPageBase
    {
        protected TableLayoutPanel fields;
        private readonly string title;
        private readonly string subTitle;

        public DiskWizPageBase(WizardFormBase wiz, string title, string subTitle) : base(wiz)
        {
            this.title = title;
            this.subTitle = subTitle;
            fields = new TableLayoutPanel();
            fields.Dock = DockStyle.Fill;
            fields.ColumnCount = 2;
            fields.Padding = new Padding(12);
            Controls.Add(fields);
            LayOut = PageLayOut.Interior;
        }

        protected bool IsCreate
        {
            get { return Wizard is CreateDiskWizard; }
        }

        protected DiskCreateInfo CreateInfo
        {
            get { return ((CreateDiskWizard)Wizard).diskCreateInfo; }
        }

        protected DiskConnectInfo ConnectInfo
        {
            get { return ((ConnectDiskWizard)Wizard).diskConnectInfo; }
        }

        protected string FilerName
        {
            get { return IsCreate ? CreateInfo.vdcreateParam.filername : ConnectInfo.vdconnectParam.filername; }
        }

        protected string FilerPath
        {
            get { return IsCreate ? CreateInfo.vdcreateParam.filerpath : ConnectInfo.vdconnectParam.filerpath; }
        }

        protected bool Shared
        {
            get { return IsCreate ? CreateInfo.vdcreateParam.bShared : ConnectInfo.vdconnectParam.bShared; }
            set
            {
                if (IsCreate) { CreateInfo.vdcreateParam.bShared = value; CreateInfo.vdcreateParam.bSharedDiskType = value; }
                else { ConnectInfo.vdconnectParam.bShared = value; ConnectInfo.vdconnectParam.bSharedDiskType = value; }
            }
        }

        protected string DriveLetter
        {
            get { return IsCreate ? CreateInfo.vdcreateParam.szDrvLet : ConnectInfo.vdconnectParam.szDrvLet; }
            set { if (IsCreate) CreateInfo.vdcreateParam.szDrvLet = value; else ConnectInfo.vdconnectParam.szDrvLet = value; }
        }

        protected List<MSCSNodeInitiators> NodeInitiators
        {
            get { return IsCreate ? CreateInfo.vdcreateParam.mscs : ConnectInfo.vdconnectParam.mscs; }
            set { if (IsCreate) CreateInfo.vdcreateParam.mscs = value; else ConnectInfo.vdconnectParam.mscs = value; }
        }

        protected bool ManualIGroups
        {
            get { return IsCreate ? CreateInfo.vdcreateParam.bManualIGroupMgmt : ConnectInfo.vdconnectParam.bManualIGroupMgmt; }
            set { if (IsCreate) CreateInfo.vdcreateParam.bManualIGroupMgmt = value; else ConnectInfo.vdconnectParam.bManualIGroupMgmt = value; }
        }

        protected List<IGroupInformation> IGroups
        {
            get { return IsCreate ? CreateInfo.vdcreateParam.pIGroupsArr : ConnectInfo.vdconnectParam.pIGroupsArr; }
            set { if (IsCreate) CreateInfo.vdcreateParam.pIGroupsArr = value; else ConnectInfo.vdconnectParam.pIGroupsArr = value; }
        }

        protected T AddField<T>(string label, T control) where T : Control
        {
            LabelControl text = new LabelControl();
            text.Text = label;
            control.Width = 240;
            fields.Controls.Add(text);
            fields.Controls.Add(control);
            return control;
        }

        protected void AddText(string text)
        {
            LabelControl label = new LabelControl();
            label.Text = text;
            label.MaximumSize = new Size(400, 0);
            fields.Controls.Add(label);
            fields.SetColumnSpan(label, 2);
        }

        protected bool Fail(string message, CancelEventArgs e)
        {
            XtraMessageBox.Show(message, Wizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cancel = true;
            return false;
        }

        protected override void OnSetActive()
        {
            Wizard.Title = title;
            Wizard.SubTitle = subTitle;
            base.OnSetActive();
        }
    }

    public class DiskWizWelcomePage : DiskWizPageBase
    {
        public DiskWizWelcomePage(WizardFormBase wiz)
            : base(wiz, wiz is CreateDiskWizard ? "Welcome to the Create Disk Wizard" : "Welcome to the Connect Disk Wizard",
                   wiz is CreateDiskWizard ? "This wizard creates a LUN on a storage system and connects it as a disk." : "This wizard connects an existing LUN as a disk.")
        {
            LayOut = PageLayOut.Exterior;
            AddText(SubTitleText);
        }

        private string SubTitleText
        {
            get { return "Click Next to continue."; }
        }
    }

    /// <summary>
    /// The storage system and the LUN path (/vol/volume[/qtree]/lun). The LUN name is the part
    /// after the last '/', and must not be empty; the service then checks that the LUN can be
    /// created (or connected) there.
    /// </summary>
    public class DiskWizPathPage : DiskWizPageBase
    {
        private readonly TextEdit filerEdit;
        private readonly TextEdit pathEdit;

        public DiskWizPathPage(WizardFormBase wiz)
            : base(wiz, "Provide a Storage System Name, LUN Path and Name", "Enter the storage system and the path of the LUN.")
        {
            filerEdit = AddField("Storage system name", new TextEdit());
            pathEdit = AddField("LUN path", new TextEdit());
            pathEdit.Text = FilerBrowserCtrl.VOLDELIMITER;
            ValidateStep += PathPage_ValidateStep;
        }

        public string StorageSystemName
        {
            get { return filerEdit.Text; }
            set { filerEdit.Text = value; }
        }

        public string LunPath
        {
            get { return pathEdit.Text; }
            set { pathEdit.Text = value; }
        }

        private void PathPage_ValidateStep(object sender, CancelEventArgs e)
        {
            string filer = filerEdit.Text.Trim();
            string path = pathEdit.Text.Trim();
            if (filer.Length == 0)
            {
                Fail("Enter the storage system name.", e);
                return;
            }
            if (!path.StartsWith(FilerBrowserCtrl.VOLDELIMITER) || path.Length <= FilerBrowserCtrl.VOLDELIMITER.Length)
            {
                Fail(SDResourceAccessor.GetString(MessageConstants.IDS_LUN_PATH_NOT_VALID) ?? "The LUN path is not valid.", e);
                return;
            }
            if (path.EndsWith("/") || path.Substring(FilerBrowserCtrl.VOLDELIMITER.Length).IndexOf('/') < 0)
            {
                Fail(SDResourceAccessor.GetString(MessageConstants.IDS_LUN_NAME_NOT_VALID) ?? "The LUN name is not valid.", e);
                return;
            }
            try
            {
                if (IsCreate)
                {
                    CreateInfo.bFilerNameChanged = FilerName != filer;
                    CreateInfo.CanCreateVirtualDisk(filer, path);
                    CreateInfo.vdcreateParam.filername = filer;
                }
                else
                {
                    ConnectInfo.bFilerNameChanged = FilerName != filer;
                    ConnectInfo.CanConnectVirtualDisk(filer, path);
                }
            }
            catch (Exception ex)
            {
                Fail(new SDExceptionHandler(ex).sdResult._message, e);
            }
        }
    }

    public class CreateDiskWizPathPage : DiskWizPathPage
    {
        public CreateDiskWizPathPage(WizardFormBase wiz) : base(wiz) { }
    }

    public class ConnectDiskWizPathPage : DiskWizPathPage
    {
        public ConnectDiskWizPathPage(WizardFormBase wiz) : base(wiz) { }
    }

    /// <summary>Dedicated or shared (cluster) disk. A dedicated disk skips the cluster steps.</summary>
    public class DiskWizDiskTypePage : DiskWizPageBase
    {
        private readonly RadioButton dedicatedEdit;
        private readonly RadioButton sharedEdit;

        public DiskWizDiskTypePage(WizardFormBase wiz) : base(wiz, "Select a Virtual Disk Type", "A dedicated disk belongs to one host; a shared disk to the nodes of a cluster.")
        {
            dedicatedEdit = AddField("", new RadioButton());
            dedicatedEdit.Text = "Dedicated";
            dedicatedEdit.Checked = true;
            sharedEdit = AddField("", new RadioButton());
            sharedEdit.Text = "Shared (Microsoft Cluster Services only)";
        }

        protected override void OnSetActive()
        {
            VDSysInfoBuffer sysInfo = IsCreate ? CreateInfo.vdsysinfobuffer : ConnectInfo.vdsysinfobuffer;
            sharedEdit.Enabled = sysInfo != null && sysInfo.bClusterSystem;
            base.OnSetActive();
        }

        protected override void OnNext(string szStepName)
        {
            Shared = sharedEdit.Checked;
            base.OnNext(Shared ? CreateDiskWizard.szCreateDiskWizClusterPropPage : CreateDiskWizard.szCreateDiskDriveSizePage);
        }
    }

    public class CreateDiskWizDiskTypePage : DiskWizDiskTypePage
    {
        public CreateDiskWizDiskTypePage(WizardFormBase wiz) : base(wiz) { }
    }

    public class ConnectDiskWizDiskTypePage : DiskWizDiskTypePage
    {
        public ConnectDiskWizDiskTypePage(WizardFormBase wiz) : base(wiz) { }
    }

    /// <summary>The cluster nodes the shared disk is connected on.</summary>
    public class DiskWizClusterPropPage : DiskWizPageBase
    {
        private readonly ListBox nodeList;

        public DiskWizClusterPropPage(WizardFormBase wiz) : base(wiz, "Verify Cluster Nodes", "The shared disk is connected on these cluster nodes.")
        {
            nodeList = AddField("Cluster nodes", new ListBox());
        }

        protected override void OnSetActive()
        {
            nodeList.Items.Clear();
            VDSysInfoBuffer sysInfo = IsCreate ? CreateInfo.vdsysinfobuffer : ConnectInfo.vdsysinfobuffer;
            if (sysInfo != null && sysInfo.Buffer != null)
                foreach (VDSysInfo node in sysInfo.Buffer)
                    nodeList.Items.Add(node.szNodeName);
            base.OnSetActive();
        }
    }

    /// <summary>
    /// The drive letter (or mount point) and, when creating, the size in MB within the limits the
    /// service gave for the path.
    /// </summary>
    public class DiskWizDriveSizePage : DiskWizPageBase
    {
        private const ulong MB = 1024 * 1024;
        private readonly TextEdit driveEdit;
        private readonly TextEdit sizeEdit;

        public DiskWizDriveSizePage(WizardFormBase wiz) : base(wiz, "Select Disk Properties", "Choose a drive letter or mount point" + (wiz is CreateDiskWizard ? " and the disk size." : "."))
        {
            driveEdit = AddField("Drive letter or mount point", new TextEdit());
            sizeEdit = new TextEdit();
            if (wiz is CreateDiskWizard)
                AddField("Disk size (MB)", sizeEdit);
            ValidateStep += DriveSizePage_ValidateStep;
        }

        public string DriveOrMountPoint
        {
            get { return driveEdit.Text; }
            set { driveEdit.Text = value; }
        }

        public string SizeInMB
        {
            get { return sizeEdit.Text; }
            set { sizeEdit.Text = value; }
        }

        private void DriveSizePage_ValidateStep(object sender, CancelEventArgs e)
        {
            string drive = driveEdit.Text.Trim().TrimEnd('\\').TrimEnd(':');
            if (drive.Length == 0)
            {
                Fail("Enter a drive letter or a mount point.", e);
                return;
            }
            if (drive.Length == 1 && !char.IsLetter(drive[0]))
            {
                Fail("A drive letter is one letter, A to Z.", e);
                return;
            }
            if (IsCreate)
            {
                ulong size;
                if (!ulong.TryParse(sizeEdit.Text.Trim(), out size) || size == 0)
                {
                    Fail("Enter the disk size in MB.", e);
                    return;
                }
                VDCreateInfo limits = CreateInfo.vdcreateInfo;
                if (limits != null && (size * MB < limits.uiMinDiskSize || (limits.uiMaxNoSnapDiskSize > 0 && size * MB > limits.uiMaxNoSnapDiskSize)))
                {
                    Fail(String.Format("The disk size must be between {0} MB and {1} MB.", limits.uiMinDiskSize / MB, limits.uiMaxNoSnapDiskSize / MB), e);
                    return;
                }
                CreateInfo.vdcreateParam.uiDskSize = size * MB;
            }
            DriveLetter = drive.Length == 1 ? drive.ToUpperInvariant() : DiskCreateInfo.AddSlashesInMountPoint(driveEdit.Text.Trim());
        }

        protected override void OnNext(string szStepName)
        {
            base.OnNext(IsCreate ? CreateDiskWizard.szCreateDiskSnapSchedPage : Shared ? ConnectDiskWizard.szConnectDiskClusterNamePage : CreateDiskWizard.szCreateDiskInitiatorsPage);
        }
    }

    public class CreateDiskWizVDDriveSizePage : DiskWizDriveSizePage
    {
        public CreateDiskWizVDDriveSizePage(WizardFormBase wiz) : base(wiz) { }
    }

    public class ConnectDiskWizVDDriveSizePage : DiskWizDriveSizePage
    {
        public ConnectDiskWizVDDriveSizePage(WizardFormBase wiz) : base(wiz) { }
    }

    /// <summary>Tells that snapshots are not taken on a schedule for the new disk.</summary>
    public class CreateDiskWizSnapSchedOffPage : DiskWizPageBase
    {
        public CreateDiskWizSnapSchedOffPage(WizardFormBase wiz) : base(wiz, "Important Properties of the Storage System Volume", "Scheduled snapshots of the volume are not consistent for the disk.")
        {
            AddText("Turn off scheduled snapshots on the storage system volume and take snapshots of the disk from this console.");
        }

        protected override void OnNext(string szStepName)
        {
            base.OnNext(Shared ? CreateDiskWizard.szCreateDiskTwoNodeInitiatorsPage : CreateDiskWizard.szCreateDiskInitiatorsPage);
        }
    }

    /// <summary>Unicode settings of the connected LUN: nothing to choose here.</summary>
    public class ConnectDiskUnicodeSettingsPage : DiskWizPageBase
    {
        public ConnectDiskUnicodeSettingsPage(WizardFormBase wiz) : base(wiz, "Unicode Settings", "The volume's language settings are kept.") { }
    }

    /// <summary>The cluster resource name of a shared disk being connected.</summary>
    public class ConnectDiskClusterNamePage : DiskWizPageBase
    {
        public ConnectDiskClusterNamePage(WizardFormBase wiz) : base(wiz, "Cluster Resource", "The disk becomes a resource of the cluster group chosen later.") { }

        protected override void OnNext(string szStepName)
        {
            base.OnNext(CreateDiskWizard.szCreateDiskTwoNodeInitiatorsPage);
        }
    }

    /// <summary>
    /// The host's initiators (FC ports and iSCSI node names) the disk is mapped to; at least one
    /// must be chosen.
    /// </summary>
    public class DiskInitiatorsOneNodePage : DiskWizPageBase
    {
        private readonly CheckedListBox initiatorList;
        private HostInitiator hostInitiator;

        public DiskInitiatorsOneNodePage(WizardFormBase wiz) : base(wiz, "Select Initiators", "Select the initiators to be used by this LUN.")
        {
            initiatorList = AddField("Initiators", new CheckedListBox());
            initiatorList.CheckOnClick = true;
            initiatorList.Height = 120;
            ValidateStep += InitiatorsPage_ValidateStep;
        }

        protected override void OnSetActive()
        {
            if (hostInitiator == null)
            {
                try
                {
                    hostInitiator = new HostInitiator(Wizard.SDServer.HostName, Wizard.SDServer.PortNo);
                    foreach (string name in hostInitiator.InitiatorInfoDictionary.Keys)
                        initiatorList.Items.Add(name);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(new SDExceptionHandler(ex).sdResult._message, Wizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            base.OnSetActive();
        }

        /// <summary>Checks the initiator with this name; false when the host has none of that name.</summary>
        public bool SelectInitiator(string name)
        {
            int index = initiatorList.Items.IndexOf(name);
            if (index < 0)
                return false;
            initiatorList.SetItemChecked(index, true);
            return true;
        }

        private void InitiatorsPage_ValidateStep(object sender, CancelEventArgs e)
        {
            if (initiatorList.CheckedItems.Count == 0)
            {
                Fail("Select at least one initiator.", e);
                return;
            }
            MSCSNodeInitiators node = new MSCSNodeInitiators();
            node.MSCSNodeName = hostInitiator.sNodeName;
            node.ports = new List<VDInitiator>();
            foreach (string name in initiatorList.CheckedItems)
            {
                InitiatorInfo info = hostInitiator.InitiatorInfoDictionary[name];
                info.bIsSelected = true;
                node.ports.Add(info.initiator);
            }
            NodeInitiators = new List<MSCSNodeInitiators> { node };
        }
    }

    /// <summary>Automatic igroup management skips to Finish; manual goes to the igroup choice.</summary>
    public class DiskWizIGroupManagementTypePage : DiskWizPageBase
    {
        private readonly RadioButton automaticEdit;
        private readonly RadioButton manualEdit;

        public DiskWizIGroupManagementTypePage(WizardFormBase wiz) : base(wiz, "Select Initiator Group Management", "Let SnapDrive manage the initiator groups, or choose them yourself.")
        {
            automaticEdit = AddField("", new RadioButton());
            automaticEdit.Text = "Automatic";
            automaticEdit.Checked = true;
            manualEdit = AddField("", new RadioButton());
            manualEdit.Text = "Manual";
        }

        protected override void OnNext(string szStepName)
        {
            ManualIGroups = manualEdit.Checked;
            base.OnNext(ManualIGroups ? CreateDiskWizard.szCreateDiskiGroupSelectionPage : Shared ? CreateDiskWizard.szCreateDiskWizClusterGroupPage : CreateDiskWizard.szCreateDiskWizFinishPage);
        }
    }

    /// <summary>The storage system's initiator groups to map the LUN to; at least one.</summary>
    public class IGroupSelectionPage : DiskWizPageBase
    {
        private readonly CheckedListBox iGroupList;
        private List<IGroupInformation> iGroupInfoList;

        public IGroupSelectionPage(WizardFormBase wiz) : base(wiz, "Select Initiator Groups", "Select the initiator groups to map the LUN to.")
        {
            iGroupList = AddField("Initiator groups", new CheckedListBox());
            iGroupList.CheckOnClick = true;
            iGroupList.Height = 120;
            ValidateStep += IGroupSelectionPage_ValidateStep;
        }

        protected override void OnSetActive()
        {
            iGroupList.Items.Clear();
            try
            {
                iGroupManagementClientFactory.CreateInstance(Wizard.SDServer).channel.GetFilerIGroups(FilerName, out iGroupInfoList, false);
                foreach (IGroupInformation info in iGroupInfoList)
                    iGroupList.Items.Add(info.szName);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new SDExceptionHandler(ex).sdResult._message, Wizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            base.OnSetActive();
        }

        private void IGroupSelectionPage_ValidateStep(object sender, CancelEventArgs e)
        {
            if (iGroupList.CheckedIndices.Count == 0)
            {
                Fail("Select at least one initiator group.", e);
                return;
            }
            List<IGroupInformation> selected = new List<IGroupInformation>();
            foreach (int index in iGroupList.CheckedIndices)
                selected.Add(iGroupInfoList[index]);
            IGroups = selected;
        }

        protected override void OnNext(string szStepName)
        {
            base.OnNext(Shared ? CreateDiskWizard.szCreateDiskWizClusterGroupPage : CreateDiskWizard.szCreateDiskWizFinishPage);
        }
    }

    /// <summary>The cluster group a shared disk joins, or a new one.</summary>
    public class DiskWizClusterGroupPage : DiskWizPageBase
    {
        private readonly TextEdit groupEdit;

        public DiskWizClusterGroupPage(WizardFormBase wiz) : base(wiz, "Select a Cluster Group", "Name the cluster group the shared disk joins.")
        {
            groupEdit = AddField("Cluster group", new TextEdit());
            ValidateStep += delegate (object sender, CancelEventArgs e)
            {
                if (groupEdit.Text.Trim().Length == 0)
                {
                    Fail("Enter the cluster group name.", e);
                    return;
                }
                if (IsCreate) CreateInfo.vdcreateParam.szGroupName = groupEdit.Text.Trim();
                else ConnectInfo.vdconnectParam.szGroupName = groupEdit.Text.Trim();
            };
        }
    }

    /// <summary>What the wizard does; Finish closes it with OK and the operation starts.</summary>
    public class DiskWizFinishPage : DiskWizPageBase
    {
        private readonly LabelControl summary;

        public DiskWizFinishPage(WizardFormBase wiz) : base(wiz, "Completing the Wizard", "Check the settings and click Finish.")
        {
            LayOut = PageLayOut.Exterior;
            summary = new LabelControl();
            summary.MaximumSize = new Size(400, 0);
            fields.Controls.Add(summary);
            fields.SetColumnSpan(summary, 2);
        }

        protected override void OnSetActive()
        {
            summary.Text = String.Format("{0} {1}:{2}\nDisk type: {3}\nDrive: {4}{5}",
                IsCreate ? "Create the disk" : "Connect the disk", FilerName, FilerPath,
                Shared ? "shared" : "dedicated", DriveLetter,
                IsCreate ? String.Format("\nSize: {0} MB", CreateInfo.vdcreateParam.uiDskSize / (1024 * 1024)) : "");
            base.OnSetActive();
        }
    }
}
