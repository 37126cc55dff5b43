using System.Linq;
using SDAdaptor;
using SnapDrive.Pelnetia.Interfaces;
using Xunit;

public class HostProviderTests
{
    [Fact]
    public void GetDisksListsTheHostsLunsWithTheirMountPoints()
    {
        GetDisksResponse response = new HostDiskManagementServiceProvider().GetDisks(new GetDisksRequest("localhost") { GetFlexCloneLevel = true });

        Assert.Equal(0, response.Result.SDError);
        VDInfo logs = response.Disks.Single(d => d.szFilerDiskPath == "/vol/vol_logs/lun1");
        Assert.Equal("svm1", logs.szFilerName);
        Assert.Equal(new[] { @"F:\", @"E:\mnt\logs\" }, logs.MountInfoBuffer.Select(m => m.szMountPoint));
        Assert.All(response.Disks, d => Assert.Equal(0, d.FlexCloneLevel));
    }
}
