using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using Microsoft.Win32;
using SDManagedInterfaces;
using SnapDriveSnapIn;
using Xunit;

/// <summary>
/// Snapshot create and rename through a LUN node's actions: the console stand-in runs the snap-in in this process on a
/// private Xvfb against the factory host (stubs/SDWCFServiceHost) on a free port; the dialogs are answered as a user does.
/// The server is SDHOST2 and the storage system filer7: 012's clients (cached by server name) and the snap-in's storage-system
/// list stay in this process after the test, apart from the other tests' SDHOST1 and filer1.
/// </summary>
[Collection("registry")]
public class SnapshotJobs
{
    static string messageBox;

    static IEnumerable<Control> AllControls(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
    }

    /// <summary>Runs this thread's events until done says so (two minutes at most: all test assemblies run at once); a message box the snap-in shows fails the job.</summary>
    static void Pump(Func<bool> done, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
    {
        DateTime end = DateTime.Now.AddMinutes(2);
        while (!done())
        {
            Assert.Null(messageBox);
            Assert.True(DateTime.Now < end, "timed out waiting at line " + line);
            Application.DoEvents();
            System.Threading.Thread.Sleep(50);
        }
    }

    /// <summary>Selects the node path once it is there (nodes appear as the snap-in connects and enumerates) and waits until it is idle.</summary>
    static void Select(string path)
    {
        ScopeNode node = null;
        Pump(() => { try { node = ConsoleHost.Select(path); } catch (InvalidOperationException) { } return node != null; });
        Pump(() => !((SnapDriveGenericNode)node).IsBusy());
    }

    /// <summary>Triggers the action and types the name into the snapshot dialog it opens, then presses its OK button.</summary>
    static void Answer(string action, string name)
    {
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => (f is SnapCreateForm || f is SnapRenameForm) && f.Visible);
            if (dialog == null) return;
            timer.Stop();
            AllControls(dialog).OfType<TextBox>().Last(t => !t.ReadOnly).Text = name;
            ((Button)dialog.AcceptButton).PerformClick();
        };
        timer.Start();
        ConsoleHost.Trigger(action);
        Pump(() => !timer.Enabled);
        timer.Dispose();
    }

    static string[] Snapshots(SnapDriveServer server, string drive)
    {
        List<SnapSVCStat3> list;
        ulong used, total, reserved;
        SDResult.CheckSDResult(SnapShotClientFactory.CreateInstance(server).channel.EnumSnapShot2(drive, out list, out used, out total, out reserved));
        return list.Select(s => s.snapName).ToArray();
    }

    [Fact]
    public void CreateTwoSnapshotsOfADisk_AndRenameOne()
    {
        WizardJobs.StartDisplay();
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SnapDrive").Dispose();   // the installer's key (the disk list registers its storage systems there)
        string port;
        using (Process host = SnapInJobs.StartFactoryHost("SDHOST2", out port))
        {
            try
            {
                var sdhost2 = new SnapDriveServer("SDHOST2", port);
                TransportProtocolClientFactory.CreateInstance(sdhost2).channel.AddProtocol(true,
                    new List<TransportProtocol> { new TransportProtocol { szStorageName = "filer7", szUserName = "root", ulPort = 80, eType = M_EProtocolType.eProtocolType_HTTP } });
                VDInfo created;
                LUNProvisioningClientFactory.CreateInstance(sdhost2).channel.CreateVirtualDisk(
                    new VDCreateParam { filername = "filer7", filerpath = "/vol/vol7/lun1", szDrvLet = "E:", uiDskSize = 1UL << 30 }, out created);
                var watch = new Timer { Interval = 200 };
                watch.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null) return;
                    messageBox = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                };
                watch.Start();
                ConsoleHost.Load(new SnapDriveExtensionSnapIn()).Show();
                string lun = "SnapDrive/SDHOST2/Disks/LUN[0,0,0,0] (E:)";

                Select(lun);
                Answer("Create Snapshot...", "daily1");
                Pump(() => Snapshots(sdhost2, "E:").Length == 1);
                Select(lun);
                Answer("Create Snapshot...", "daily2");
                Pump(() => Snapshots(sdhost2, "E:").Length == 2);
                // The LUN's snapshot node (its display name is empty) lists them; a row picked there offers Rename.
                Select(lun + "/");
                DataGridView grid = null;
                Pump(() => (grid = AllControls(ConsoleHost.CurrentView.Control).OfType<DataGridView>().FirstOrDefault(g => g.Columns.Contains("Snapshot") && g.Rows.Count == 2)) != null);
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Snapshot"].Value == "daily1").Cells[0];
                Answer("Rename...", "weekly1");
                Pump(() => !Snapshots(sdhost2, "E:").Contains("daily1"));

                Assert.Equal(new[] { "weekly1", "daily2" }, Snapshots(sdhost2, "E:"));
            }
            finally
            {
                ConsoleHost.Window?.Close();
                host.StandardInput.Close();
                if (!host.WaitForExit(10000)) host.Kill();
                Registry.LocalMachine.DeleteSubKeyTree(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS, false);
            }
        }
    }
}
