using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SDManagedInterfaces;
using SnapDriveSnapIn;
using Xunit;

/// <summary>
/// Expand Disk and Change Drive Letter and Paths on a LUN against the factory host: the snap-in's dialogs run in this
/// process on the wizard tests' Xvfb, answered as a user does, and the calls their delegators make follow with the
/// dialogs' settings.
/// </summary>
[Collection("registry")]
public class DiskJobs
{
    static VDInfo CreateDisk(WizardJobs.FactoryHost host, string path, string drive)
    {
        VDInfo info;
        LUNProvisioningClientFactory.CreateInstance(host.Server).channel.CreateVirtualDisk(new VDCreateParam { filername = "filer1", filerpath = path, szDrvLet = drive, uiDskSize = 1UL << 30 }, out info);
        return info;
    }

    /// <summary>Types the text into the dialog's editable box and presses OK; returns the message box it opened (null when none).</summary>
    static string Answer(Form dialog, string text)
    {
        WizardJobs.AllControls(dialog).OfType<TextBox>().Last(t => !t.ReadOnly).Text = text;
        return WizardJobs.Press((Button)dialog.AcceptButton);
    }

    /// <summary>The limits are the volume's free space (64 GB, less the 1 GB disk).</summary>
    [Fact]
    public void ExpandDisk_WithinTheVolumesFreeSpaceGrowsTheDisk_BeyondItShowsTheFormsMessage()
    {
        using (var host = new WizardJobs.FactoryHost())
        {
            CreateDisk(host, "/vol/vol1/lun5", "K");
            VDExpandInfo limits;   // as DiskExpandDelegator.Start asks
            LUNProvisioningClientFactory.CreateInstance(host.Server).channel.CanExpandVirtualDiskUsingFilerNameAndPath("filer1", "/vol/vol1/lun5", out limits);

            WizardJobs.OnUiThread(() =>
            {
                using (var form = new ExpandDiskForm(host.Server, limits))
                {
                    form.Show();
                    Assert.Equal("The expansion size must be between 1 MB and 64512 MB.", Answer(form, "70000"));
                    Assert.Null(Answer(form, "512"));
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    VDInfo expanded;   // the call DiskExpandDelegator.Run makes with the form's size
                    LUNProvisioningClientFactory.CreateInstance(host.Server).channel.ExpandVirtualDisk(new VDExpandParam { filername = "filer1", filerpath = "/vol/vol1/lun5", uiDskExpSize = form.uiExpandSize }, out expanded);
                }
            });
            Assert.Equal(1536UL << 20, host.Disks().Single().uiDiskSize);
        }
    }

    /// <summary>The letter in use is refused with the service's error, which comes back to the caller (a fault that returns).</summary>
    [Fact]
    public void ChangeDriveLetter_ToAFreeLetterMovesTheDisk_ToALetterInUseGetsTheServicesError()
    {
        using (var host = new WizardJobs.FactoryHost())
        {
            CreateDisk(host, "/vol/vol1/lun6", "L");
            VDInfo disk = CreateDisk(host, "/vol/vol1/lun7", "M");
            VDSysInfoBuffer sysInfo;
            LUNProvisioningClientFactory.CreateInstance(host.Server).channel.GetVirtualDiskSystemInfo(false, out sysInfo);
            string error = null;

            WizardJobs.OnUiThread(() =>
            {
                foreach (string letter in new[] { "N", "L" })
                {
                    List<string> paths = disk.VolumePathNames;
                    using (var form = new ChangeDriveLetterPathForm(host.Server, sysInfo, ref paths, disk.szVolumeName, disk.bShared))
                    {
                        form.Show();
                        WizardJobs.Find<ComboBox>(form).SelectedIndex = 1;   // Change
                        Assert.Null(Answer(form, letter));
                        Assert.Equal(ChangeDriveLetterUserActionType.ChangeOperation, form.UserActionType);
                        try { LUNProvisioningClientFactory.CreateInstance(host.Server).channel.AddVolumeMountPoint(form.pVolumeName, form.strNewMount, true); }   // as ChangeDriveLetterDelegator.Run
                        catch (Exception e) { error = new SDExceptionHandler(e).sdResult._message; }
                    }
                }
            });
            Assert.Equal("The drive L is in use", error);
            Assert.Equal(new[] { "L", "N" }, host.Disks().Select(d => d.MountInfoBuffer.Single().szMountPoint));
        }
    }

    /// <summary>A space reclaim's progress on a host whose disk create is still listed gets an entry of its own.</summary>
    [Fact]
    public void SpaceReclaimProgress_BesideADiskCreateOnTheSameHost_IsListedOnItsOwn()
    {
        SDOperationProgressHolder holder = SDOperationProgressHolder.GetUniqueInstance();
        try
        {
            holder.AddOperationProgressMessage("RECLAIMHOST", new DiskCreateOperation("RECLAIMHOST"), "RECLAIMHOST", new SDOperationData("Creating disk", SDOperationStatus.OperationProgress));
            new SpaceReclaimOperation(SDOperationStatus.OperationProgress, new VDInfo { szDiskSerialNum = "P3xTl4Fz" }, "RECLAIMHOST", 40, false);   // as a hole-punch progress notice makes it
            Assert.Equal(new[] { SDOperationType.DiskCreate, SDOperationType.SpaceReclaimer },
                holder.operationProgressList.Where(p => p.sHostName == "RECLAIMHOST").Select(p => p.sdoperation.OperationType).ToArray());
        }
        finally
        {
            holder.operationProgressList.RemoveAll(p => p.sHostName == "RECLAIMHOST");
        }
    }

    /// <summary>The path steps of Add/Remove Initiators report from their worker thread: each line goes under the one node of its machine.</summary>
    [Fact]
    public void OperationStatus_LinesFromTheWorkerThreadGoUnderOneNodeOfTheirMachine()
    {
        WizardJobs.OnUiThread(() =>
        {
            using (var form = new Form())
            {
                var status = new OperationStatusControl();
                status.SetParent(form);
                form.Show();
                var operation = new PathManagementOperation(new VDInfo(), "PATHHOST");
                status.InitializeTreeView(operation, null, "DiskNode");
                Exception error = null;
                var worker = new Thread(() =>
                {
                    try
                    {
                        status.CallbackMessage(operation, "NODE1", "Removing path for Initiator = iqn.1991-05.com.microsoft:node1");
                        status.CallbackMessage(operation, "NODE1", "Removing path done for Initiator= iqn.1991-05.com.microsoft:node1");
                    }
                    catch (Exception e) { error = e; }
                });
                worker.Start();
                while (worker.IsAlive) { Application.DoEvents(); Thread.Sleep(20); }
                Assert.Null(error);
                OperationStatusTreeView tree = WizardJobs.Find<OperationStatusTreeView>(form);
                Assert.Equal(1, tree.Nodes.Count);
                Assert.Equal(2, tree.Nodes[0].Nodes.Count);
            }
        });
    }

    /// <summary>An empty disk list from a worker thread (a refresh that found no disks) is shown on the control's own thread.</summary>
    [Fact]
    public void DiskList_EmptyFromAWorkerThreadIsShownOnTheUiThread()
    {
        WizardJobs.OnUiThread(() =>
        {
            using (var form = new Form())
            {
                var ctrl = new SnapDriveDiskRootCtrl();
                Func<string, FieldInfo> field = name => typeof(SnapDriveDiskRootCtrl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                field("scopeNode").SetValue(ctrl, new SnapDriveGenericNode());
                var tabs = ((DevExpress.XtraTab.XtraTabControl)field("DiskRootTabControl").GetValue(ctrl)).TabPages;
                foreach (var (name, i) in new[] { ("DiskDetailsTabPage", 0), ("SnapshotTabPage", 1), ("OperationStatusPage", 2), ("SpaceReclaimStatusPage", 3) })
                    field(name).SetValue(ctrl, tabs[i]);
                form.Controls.Add(ctrl);
                form.Show();
                var bar = (Control)field("ProgressBarCtrl").GetValue(ctrl);
                bar.Visible = true;
                int hiddenOn = 0;
                bar.VisibleChanged += delegate { hiddenOn = Thread.CurrentThread.ManagedThreadId; };
                var worker = new Thread(() => ctrl.PopulateControls(new List<VDInfo>()));
                worker.Start();
                while (worker.IsAlive) { Application.DoEvents(); Thread.Sleep(20); }
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, hiddenOn);
            }
        });
    }
}
