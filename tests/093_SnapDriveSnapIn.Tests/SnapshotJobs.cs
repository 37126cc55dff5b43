using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using Microsoft.Win32;
using SDManagedInterfaces;
using SnapDriveSnapIn;
using Xunit;

/// <summary>
/// Snapshot create, rename, delete and restore through the actions pane of a LUN node and of its snapshot node's rows: the
/// console stand-in runs the snap-in in this process on a private Xvfb against the factory host (stubs/SDWCFServiceHost) on
/// a free port; the dialogs are answered as a user does.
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

    /// <summary>Clicks the action's button in the console's actions pane; in the dialog it opens types the name given, if any, and presses OK (Yes).</summary>
    static void Answer(string action, string name = null)
    {
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is SnapDriveDialogForm && f.Visible);
            if (dialog == null) return;
            timer.Stop();
            if (name != null) AllControls(dialog).OfType<TextBox>().Last(t => !t.ReadOnly).Text = name;
            ((Button)dialog.AcceptButton).PerformClick();
        };
        Button button = null;
        Pump(() => (button = AllControls(ConsoleHost.Window).OfType<Button>().FirstOrDefault(b => b.Text == action && b.Enabled)) != null);
        timer.Start();
        button.PerformClick();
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

    static ulong DiskSize(SnapDriveServer server)
    {
        List<VDInfo> disks;
        LUNProvisioningClientFactory.CreateInstance(server).channel.EnumVirtualDisks(out disks);
        return disks.Single().uiDiskSize;
    }

    [Fact]
    public void CreateThreeSnapshots_RenameTheSecondRow_DeleteOne_RestoreTheChangedDisk()
    {
        WizardJobs.StartDisplay();
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SnapDrive").Dispose();   // the installer's key (the disk list registers its storage systems there)
        string port;
        using (Process host = SnapInJobs.StartFactoryHost("SDHOST2", out port))
        {
            try
            {
                // The test's own clients (012 keeps one a server name, case-sensitive; the stand-in's host names are not): a call
                // on the snap-in's channel while its worker uses it can wait for good under Mono.
                var sdhost2 = new SnapDriveServer("sdhost2", port);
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

                foreach (string name in new[] { "daily1", "daily2", "daily3" })
                {
                    Select(lun);
                    Answer("Create Snapshot...", name);
                    Pump(() => Snapshots(sdhost2, "E:").Contains(name));
                }
                // The LUN's snapshot node, named by its group, lists them; a row a user clicks (the grid is what shows
                // there, in the view) offers its actions.
                Select(lun + "/Snapshot Copies");
                DataGridView grid = null;
                Pump(() => (grid = AllControls(ConsoleHost.CurrentView.Control).OfType<DataGridView>().FirstOrDefault(g => g.Columns.Contains("Snapshot") && g.Rows.Count == 3)) != null);
                Point at = grid.PointToScreen(grid.GetCellDisplayRectangle(0, 1, false).Location + new Size(3, 3));
                Control top = ConsoleHost.Window, under;
                while ((under = top.GetChildAtPoint(top.PointToClient(at), GetChildAtPointSkip.Invisible)) != null) top = under;
                Assert.Same(grid, top);
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Answer("Rename...", "weekly2");
                Pump(() => Snapshots(sdhost2, "E:").Contains("weekly2"));
                grid.CurrentCell = grid.Rows[2].Cells[0];
                Answer("Delete...");
                Pump(() => Snapshots(sdhost2, "E:").Length == 2);
                Assert.Equal(new[] { "daily1", "weekly2" }, Snapshots(sdhost2, "E:"));
                // The disk grows after the snapshots; a restore puts back the size it had.
                VDInfo grown;
                LUNProvisioningClientFactory.CreateInstance(sdhost2).channel.ExpandVirtualDisk(new VDExpandParam { filername = "filer7", filerpath = "/vol/vol7/lun1", uiDskExpSize = 256UL << 20 }, out grown);
                Assert.Equal((1UL << 30) + (256UL << 20), DiskSize(sdhost2));
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Answer("Restore Disk...");
                Pump(() => DiskSize(sdhost2) == 1UL << 30);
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
