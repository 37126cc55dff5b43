using System;
using System.IO;
using Microsoft.Win32;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using Xunit;

public class InfrastructureTests
{
    [Fact]
    public void UncPathsBecomeSharesAndDrivePathsHostVolumes()
    {
        SDCIFSShare dir = CifsShareUtils.GetCifsShare(@"\\filer1\eng\reports\*");
        Assert.Equal("eng", dir.ShareName);
        Assert.Equal("filer1", dir.CifsServer);
        Assert.Equal(SMBPathType.SMBDir, dir.UNCPathType);
        Assert.Equal(SMBPathType.SMBFile, CifsShareUtils.GetCifsShare(@"\\filer1\eng\q3.xlsx").UNCPathType);
        Assert.Null(CifsShareUtils.GetCifsShare(@"\\filer1\eng\*"));
        Assert.Equal(ResourceType.SDFileSystem, PathUtils.GetStorageResourceFromPath(@"E:\mnt\data").ResourceType);
    }

    [Fact]
    public void FileExistsReportsFoundAndMissing()
    {
        string file = Path.GetTempFileName();
        string msg;
        Assert.Equal(0, CommonUtilityExtensions.FileExists(file, 1, 2, out msg));
        File.Delete(file);
        Assert.Equal(104, CommonUtilityExtensions.FileExists(file, 1, 2, out msg));
        Assert.Equal(100, CommonUtilityExtensions.FileExists("", 1, 2, out msg));
    }

    [Fact]
    public void ErrorCodesMapToTheirOwnMessageOrTheGenericOne()
    {
        Assert.Equal(SDResources.COMMONUT_SPECIFIEDH_317, SDAPIErrors.SDCONSTS_SD_FAIL_JUNCTION.GetSDErrorCodeMessage());
        Assert.Equal(string.Format(SDResources.COMMONUT_ERROROCCUR_199, SDAPIErrors.SDAPI_CLONE_SPLIT_IN_PROGRESS),
            SDAPIErrors.SDAPI_CLONE_SPLIT_IN_PROGRESS.GetSDErrorCodeMessage());
        Assert.NotEqual(SDResources.COMMONUT_DATASETMEM_328, SDAPIErrors.SDAPI_DATASET_MEMBER_ALREADY_EXISTS.GetSDErrorCodeMessage());
    }

    [Fact]
    public void LicenceCheckRefusesAnInstalledHostWithAKey()
    {
        string install = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        File.WriteAllBytes(Path.Combine(install, "LicenseManage.dll"), new byte[0]);
        RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
        try
        {
            hklm.CreateSubKey(@"SOFTWARE\Network Appliance\SnapDrive").SetValue("InstallPath", install);
            hklm.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\SWSvc\Licenses").SetValue("LPSM", "ABCDEFG");
            Assert.Equal(install, CommonUtilityExtensions.GetSnapDriveLegacyInstallPath());
            Assert.Equal("ABCDEFG", CommonUtilityExtensions.GetSnapDriveLegacyLicense());
            Assert.False(CommonUtilityExtensions.IsLicensedOnHost());
        }
        finally
        {
            hklm.DeleteSubKeyTree(@"SOFTWARE\Network Appliance", false);
            hklm.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Services\SWSvc", false);
            Directory.Delete(install, true);
        }
    }

    class Conn : IDisposable
    {
        public bool Disposed;
        public void Dispose() { Disposed = true; }
    }

    [Fact]
    public void PoolReusesReleasedObjectsAndDropsStaleOnes()
    {
        int made = 0;
        var pool = new ResourcePool<string, Conn>(new PoolConfigurationSettings<string, Conn>(-1, id => { made++; return new Conn(); }, true));
        Conn first;
        using (var h = pool.GetResource("filer1")) first = h.Instance;
        using (var h = pool.GetResource("filer1")) Assert.Same(first, h.Instance);
        Assert.Equal(1, made);

        var busy = pool.GetResource("filer1");
        pool.MarkStaleResources("filer1");
        busy.Dispose();
        Assert.True(first.Disposed);
        using (var h = pool.GetResource("filer1")) Assert.NotSame(first, h.Instance);
        Assert.Equal(2, made);
    }

    [Fact]
    public void VirtualizationNamespaceFollowsEachHostsOwnVersion()
    {
        string old = Environment.GetEnvironmentVariable("WMI_STORE");
        try
        {
            foreach (var host in new[] { new[] { "host2008", "6.1.7601", @"\\host2008\root\virtualization" },
                                         new[] { "host2019", "10.0.17763", @"\\host2019\root\virtualization\v2" } })
            {
                string store = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "root", "cimv2")).FullName;
                File.WriteAllText(Path.Combine(store, "Win32_OperatingSystem.xml"), "<Instances><Instance Version=\"" + host[1] + "\" /></Instances>");
                Environment.SetEnvironmentVariable("WMI_STORE", Path.GetDirectoryName(Path.GetDirectoryName(store)));
                Assert.Equal(host[2], WmiHelper.ScopeVirtualization(host[0]));
            }
        }
        finally { Environment.SetEnvironmentVariable("WMI_STORE", old); }
    }

    [Fact]
    public void CloneFilePathOfAShareWithASpaceIsInsideTheSnapshot()
    {
        string src = @"\\filer1\eng docs\q3\a.txt", dst = null;
        CifsShareUtils.GetCloneFilePath(new SDStorageVolume(), "/", "s1", ref src, ref dst, null);
        Assert.Equal("/.snapshot/s1/q3/a.txt", src);
        Assert.Equal("/q3/a.txt", dst);
    }
}
