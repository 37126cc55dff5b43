using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SDManagedInterfaces;
using SDManagedResources;
using SnapDriveSnapIn;
using Xunit;

/// <summary>
/// The disk wizards, Manage Igroup(s) and the iSCSI node against the factory host (stubs/SDWCFServiceHost) on a free port:
/// the wizards run in this process on a private Xvfb, their pages' fields set and Next/Finish pressed as a user does.
/// </summary>
[Collection("registry")]
public class WizardJobs
{
    static int hosts;
    static Process xvfb;
    static Thread ui;
    static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();

    /// <summary>
    /// The factory host serving a SnapDrive server of a name of its own (012 keeps one client a server name for the
    /// process), with the storage systems filer1 and filer2 given a transport setting.
    /// </summary>
    internal sealed class FactoryHost : IDisposable
    {
        readonly Process host;
        public readonly string Port;
        public readonly SnapDriveServer Server;
        public readonly string Name = "WIZHOST" + Interlocked.Increment(ref hosts);
        /// <summary>The host's iSCSI initiator, as its sessions name it.</summary>
        public string Initiator { get { return "iqn.1991-05.com.microsoft:" + Name.ToLowerInvariant(); } }

        public FactoryHost()
        {
            host = SnapInJobs.StartFactoryHost(null, out Port);
            Server = new SnapDriveServer(Name, Port);
            foreach (string filer in new[] { "filer1", "filer2" })
                SDResult.CheckSDResult(TransportProtocolClientFactory.CreateInstance(Server).channel.AddProtocol(true,
                    new List<TransportProtocol> { new TransportProtocol { szStorageName = filer, szUserName = "root", ulPort = 80, eType = M_EProtocolType.eProtocolType_HTTP } }));
            SDResult.CheckSDResult(Server.GetServerInformation(false));   // as the snap-in connects: host name, iSCSI, licence
        }

        public List<VDInfo> Disks()
        {
            List<VDInfo> disks;
            LUNProvisioningClientFactory.CreateInstance(Server).channel.EnumVirtualDisks(out disks);
            return disks;
        }

        public void Dispose()
        {
            host.StandardInput.Close();
            if (!host.WaitForExit(10000)) host.Kill();
            Registry.LocalMachine.DeleteSubKeyTree(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS, false);
        }
    }

    /// <summary>
    /// The forms of this process show on one private Xvfb (Mono's WinForms opens the display once a process), which ends
    /// when this process closes its input (as it ends).
    /// </summary>
    internal static void StartDisplay()
    {
        lock (uiWork)
            if (xvfb == null)
            {
                xvfb = Process.Start(new ProcessStartInfo("sh", "-c \"Xvfb -displayfd 1 -nolisten tcp -screen 0 1280x800x24 & read end; kill $!\"")
                    { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
                Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
            }
    }

    /// <summary>
    /// Runs the forms of every test on one thread (Mono's WinForms keeps a message queue a thread: a timer set on one is not
    /// run in another's modal loop).
    /// </summary>
    internal static void OnUiThread(Action action)
    {
        StartDisplay();
        lock (uiWork)
            if (ui == null)
            {
                ui = new Thread(() => { foreach (Action work in uiWork.GetConsumingEnumerable()) work(); }) { IsBackground = true };
                ui.Start();
            }
        ExceptionDispatchInfo error = null;
        using (var done = new ManualResetEventSlim())
        {
            uiWork.Add(() => { try { action(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); } finally { done.Set(); } });
            done.Wait();
        }
        error?.Throw();
    }

    internal static IEnumerable<Control> AllControls(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
    }

    /// <summary>The control of that type on show (a wizard holds only its current page).</summary>
    internal static T Find<T>(Control parent) where T : Control
    {
        return AllControls(parent).OfType<T>().First();
    }

    /// <summary>Presses a button; a message box it opens is answered and its text returned (null when none opened).</summary>
    internal static string Press(Button button, DialogResult answer = DialogResult.OK)
    {
        string text = null;
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += delegate
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box == null) return;
            timer.Stop();
            text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.DialogResult = answer;
        };
        timer.Start();
        button.PerformClick();
        Application.DoEvents();
        timer.Stop();
        timer.Dispose();
        return text;
    }

    /// <summary>Runs the Create Disk wizard to Finish and makes the call the snap-in's DiskCreateDelegator makes with its settings.</summary>
    static void CreateDisk(FactoryHost host, string filer, string path, string drive, string sizeMB)
    {
        using (var wizard = new CreateDiskWizard(host.Server))
        {
            wizard.Show();
            Assert.Null(Press(wizard.btnNext));
            DiskWizPathPage pathPage = Find<DiskWizPathPage>(wizard);
            pathPage.StorageSystemName = filer;
            pathPage.LunPath = path;
            Assert.Null(Press(wizard.btnNext));
            Assert.Null(Press(wizard.btnNext));   // dedicated
            DiskWizDriveSizePage sizePage = Find<DiskWizDriveSizePage>(wizard);
            sizePage.DriveOrMountPoint = drive;
            sizePage.SizeInMB = sizeMB;
            Assert.Null(Press(wizard.btnNext));
            Assert.Null(Press(wizard.btnNext));   // scheduled snapshots notice
            Assert.True(Find<DiskInitiatorsOneNodePage>(wizard).SelectInitiator(host.Initiator));
            Assert.Null(Press(wizard.btnNext));
            Assert.Null(Press(wizard.btnNext));   // automatic igroups
            Assert.Equal(CreateDiskWizard.szCreateDiskWizFinishPage, wizard.CurrentStepName);
            Assert.Null(Press(wizard.btnNext));
            Assert.Equal(DialogResult.OK, wizard.DialogResult);
            VDInfo info;
            LUNProvisioningClientFactory.CreateInstance(host.Server).channel.CreateVirtualDisk(wizard.diskCreateInfo.vdcreateParam, out info);
        }
    }

    [Fact]
    public void CreateDiskWizard_CreatesTwoDisksOnTwoStorageSystemsThroughTheHostsInitiator()
    {
        using (var host = new FactoryHost())
        {
            OnUiThread(() =>
            {
                CreateDisk(host, "filer1", "/vol/vol1/lun1", "E", "1024");
                CreateDisk(host, "filer2", "/vol/vol2/lun2", "F", "512");
            });

            List<VDInfo> disks = host.Disks();
            Assert.Equal(new[] { "filer1:/vol/vol1/lun1 E 1024", "filer2:/vol/vol2/lun2 F 512" },
                disks.Select(d => d.szFilerName + ":" + d.szFilerDiskPath + " " + d.MountInfoBuffer.Single().szMountPoint + " " + (d.uiDiskSize >> 20)));
        }
    }

    /// <summary>Shows the wizard, goes to its path page, fills it in and presses Next; returns the message box it opened.</summary>
    static string NextOnPathPage(WizardFormBase wizard, string filer, string path)
    {
        wizard.Show();
        Press(wizard.btnNext);
        DiskWizPathPage pathPage = Find<DiskWizPathPage>(wizard);
        pathPage.StorageSystemName = filer;
        pathPage.LunPath = path;
        return Press(wizard.btnNext);
    }

    [Fact]
    public void CreateDiskWizard_WithAnEmptyLunName_StaysOnThePathPageWithItsOwnMessage()
    {
        using (var host = new FactoryHost())
        {
            OnUiThread(() =>
            {
                using (var wizard = new CreateDiskWizard(host.Server))
                {
                    Assert.Equal(SDResourceAccessor.GetString(MessageConstants.IDS_LUN_NAME_NOT_VALID), NextOnPathPage(wizard, "filer1", "/vol/vol1/"));
                    Assert.Equal(CreateDiskWizard.szCreateDiskWizPathPage, wizard.CurrentStepName);
                }
            });
            Assert.Empty(host.Disks());
        }
    }

    /// <summary>A key other than Enter pressed on a step leaves the wizard on that step (Next moves it on).</summary>
    [Fact]
    public void CreateDiskWizard_AKeyOtherThanEnterOnAStep_StaysOnTheStep()
    {
        using (var host = new FactoryHost())
            OnUiThread(() =>
            {
                using (var wizard = new CreateDiskWizard(host.Server))
                {
                    wizard.Show();
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<WizardPageBase>(wizard), new object[] { new KeyEventArgs(Keys.A) });
                    Assert.Equal(CreateDiskWizard.szCreateDiskWizWelcomePage, wizard.CurrentStepName);
                }
            });
    }

    [Fact]
    public void ConnectDiskWizard_ConnectsAnExistingLun()
    {
        using (var host = new FactoryHost())
        {
            VDInfo info;
            LUNProvisioningClientFactory.CreateInstance(host.Server).channel.CreateVirtualDisk(new VDCreateParam { filername = "filer1", filerpath = "/vol/vol1/lun3", szDrvLet = "E", uiDskSize = 256UL << 20 }, out info);
            LUNProvisioningClientFactory.CreateInstance(host.Server).channel.DeleteConnectionToVirtualDiskUsingFilerNameAndPath("filer1", "/vol/vol1/lun3", true);
            Assert.Empty(host.Disks());

            OnUiThread(() =>
            {
                using (var wizard = new ConnectDiskWizard(host.Server))
                {
                    wizard.Show();
                    Assert.Null(Press(wizard.btnNext));
                    DiskWizPathPage pathPage = Find<DiskWizPathPage>(wizard);
                    pathPage.StorageSystemName = "filer1";
                    pathPage.LunPath = "/vol/vol1/lun3";
                    Assert.Null(Press(wizard.btnNext));
                    Assert.Null(Press(wizard.btnNext));   // unicode settings
                    Assert.Null(Press(wizard.btnNext));   // dedicated
                    Find<DiskWizDriveSizePage>(wizard).DriveOrMountPoint = "G";
                    Assert.DoesNotContain(AllControls(wizard), c => c.Text == "Disk size (MB)" && c.Visible);   // no size when connecting
                    Assert.Null(Press(wizard.btnNext));
                    Assert.True(Find<DiskInitiatorsOneNodePage>(wizard).SelectInitiator(host.Initiator));
                    Assert.Null(Press(wizard.btnNext));
                    Assert.Null(Press(wizard.btnNext));   // automatic igroups
                    Assert.Null(Press(wizard.btnNext));   // Finish
                    Assert.Equal(DialogResult.OK, wizard.DialogResult);
                    VDInfo connected;   // the call the snap-in's DiskConnectDelegator makes with the wizard's settings
                    LUNProvisioningClientFactory.CreateInstance(host.Server).channel.ConnectVirtualDisk(wizard.diskConnectInfo.vdconnectParam, out connected);
                }
            });

            Assert.Equal("filer1:/vol/vol1/lun3 G", host.Disks().Select(d => d.szFilerName + ":" + d.szFilerDiskPath + " " + d.MountInfoBuffer.Single().szMountPoint).Single());
        }
    }

    /// <summary>The service refuses a connected LUN in the path page's check, whose error the page shows (a fault that returns).</summary>
    [Fact]
    public void ConnectDiskWizard_WithAConnectedLun_StaysOnThePathPageWithTheServicesError()
    {
        using (var host = new FactoryHost())
        {
            VDInfo info;
            LUNProvisioningClientFactory.CreateInstance(host.Server).channel.CreateVirtualDisk(new VDCreateParam { filername = "filer2", filerpath = "/vol/vol2/lun4", szDrvLet = "J", uiDskSize = 256UL << 20 }, out info);

            OnUiThread(() =>
            {
                using (var wizard = new ConnectDiskWizard(host.Server))
                {
                    Assert.Equal("The virtual disk filer2:/vol/vol2/lun4 is connected", NextOnPathPage(wizard, "filer2", "/vol/vol2/lun4"));
                    Assert.Equal(ConnectDiskWizard.szConnectDiskWizPathPage, wizard.CurrentStepName);
                }
            });
            Assert.Equal("filer2:/vol/vol2/lun4 J", host.Disks().Select(d => d.szFilerName + ":" + d.szFilerDiskPath + " " + d.MountInfoBuffer.Single().szMountPoint).Single());
        }
    }

    [Fact]
    public void ManageIGroups_ListsAStorageSystemsIGroupsAndDeletesOne()
    {
        using (var host = new FactoryHost())
        {
            iGroupManagementClientFactory.CreateInstance(host.Server).channel.CreateFilerIGroup("filer2", new IGroupInformation
            {
                szName = "ig_spare", eIGroupType = M_EInitiatorGroupType.eInitiatorGroupTypeISCSI,
                initiatorsArr = new List<InitiatorInformation> { new InitiatorInformation { szName = host.Initiator } }
            }, host.Name);

            OnUiThread(() =>
            {
                using (var wizard = new ManageIGroupMainWizard(host.Server, false))
                {
                    wizard.Show();
                    Find<TextBox>(wizard).Text = "filer2";
                    Assert.Null(Press(AllControls(wizard).OfType<Button>().First(b => b.Text == "List")));
                    ListView list = Find<ListView>(wizard);
                    Assert.Equal(new[] { "ig_spare" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    list.Items[0].Selected = true;

                    Assert.Equal("Delete the initiator group ig_spare?", Press(AllControls(wizard).OfType<Button>().First(b => b.Text == "Delete"), DialogResult.Yes));
                    Assert.Empty(list.Items);
                }
            });
        }
    }

    /// <summary>
    /// The host reports its iSCSI initiator (ISCSIInstalled), but the licence check (CheckLicenseInfo) refuses the
    /// iSCSI module of a host without licences, so the server gets no iSCSI node in the console.
    /// </summary>
    [Fact]
    public void ISCSINode_StopsAtTheLicenceCheck()
    {
        using (var host = new FactoryHost())
        {
            Assert.True(host.Server.ISCSIInstalled);
            Assert.Equal(M_EModuleLicenseStatus.M_LICENSE_DISABLED, host.Server.Modulestatus.moduleLicenseStatus);
            using (RegistryKey server = Registry.LocalMachine.CreateSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS + @"\Computers\{" + Guid.NewGuid() + "}"))
            {
                server.SetValue("Name", host.Name);
                server.SetValue("PortNo", host.Port);
                server.SetValue("Position", 1);
            }
            string[] lines = SnapInJobs.RunConsole("SnapDrive/" + host.Name + "/Disks --wait \"Disk enumeration completed\"").Split('\n');   // "Connection Established" shows before the nodes are added

            Assert.Contains("status: Disk enumeration completed", lines);
            string[] below = lines.SkipWhile(l => l.TrimEnd() != "    " + host.Name).Skip(1).TakeWhile(l => l.StartsWith("      ")).Select(l => l.Trim()).ToArray();
            Assert.Equal(new[] { "Disks" }, below);
        }
    }
}
