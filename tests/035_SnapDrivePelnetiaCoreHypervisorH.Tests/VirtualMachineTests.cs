using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SnapDrive.Pelnetia.Core.Hypervisor.HyperV;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Interfaces.Virtualization;
using Xunit;

/// <summary>The host is the WMI store stubs/System.Management.Wmi/hyperv-host; its disks come from 092's host stand-in.</summary>
[Collection("cluster")]
public class VirtualMachineTests
{
    public VirtualMachineTests(ClusterFixture cluster)
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "stubs", "System.Management.Wmi"))) root = Path.GetDirectoryName(root);
        Environment.SetEnvironmentVariable("WMI_STORE", Path.Combine(root, "stubs", "System.Management.Wmi", "hyperv-host"));
    }

    [Fact]
    public void TheHostsVmsComeWithTheirDisksAndTheStorageBehindThem()
    {
        var request = new SDGetVirtualMachinesRequest { ComputerName = new[] { Environment.MachineName }, GetSnapShots = true };
        var vms = new HyperVVMManagement().SDGetVirtualMachines(request).ToDictionary(vm => vm.Name);

        Assert.Equal(new[] { "db01", "web01" }, vms.Keys.OrderBy(n => n));

        VirtualMachine web = vms["web01"];
        Assert.Equal(VMState.Enabled, web.State);
        Assert.Equal(VMStorageType.CifsShare, web.StorageType);
        Assert.Contains(web.StorageFootPrints, f => f.HostResource.ResourceName == @"\\svm1\eng" && f.StorageSystemResource.ToString().EndsWith(":/vol/vol_data"));

        VirtualMachine db = vms["db01"];
        Assert.Equal(VMStorageType.San, db.StorageType);
        Assert.Equal(new[] { true, false }, db.VirtualDisks.OrderBy(d => d.Name).Select(d => d.BootDisk));
        Assert.All(db.VirtualDisks, d => Assert.Equal(@"E:\", d.VirtualDiskAttributes.Location));
        Assert.Contains(db.StorageFootPrints, f => f.HostResource.ResourceName == @"E:\" && f.StorageSystemResource.ToString() == "svm1:/vol/vol_data/lun0");
    }

    [Fact]
    public void AFailedSanFootprintIsAnErrorNotAShortMap()
    {
        var disk = new VDInfo { DiskID = 1, szFilerName = "svm1", szFilerDiskPath = "/vol/vol_data/lun0", MountInfoBuffer = new List<MountInfo> { new MountInfo { szMountPoint = @"E:\" } } };
        // null: a passthrough disk whose number was not found
        Assert.Throws<PelnetiaException>(() => new HyperVVMManagement().GetStorageFootPrintsForSANFromVdinfo(new List<string> { null, @"E:\" }, new List<VDInfo> { disk }));
    }
}
