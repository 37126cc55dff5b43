using System;
using System.IO;
using DiskServiceLoggingHelper;
using GaldaLor.SnapManager;
using Managed2Unmanaged;
using RestoreAgentUtils;
using Xunit;
using StringMarshaler = Managed2Unmanaged.StringMarshaler;

/// <summary>053's logging helper, 030's string marshalling and 067's disk lookups (in this process, on a copy of the guest's WMI store).</summary>
public class DiskServicesTests
{
    [Fact]
    public void LoggingHelperWritesEachLevelAndLogUtilityDropsThoseAboveItsLevel()
    {
        string file = Path.GetTempFileName();
        LogUtility.LogFile = file;
        LogUtility.Level = eLogLevel.DEFAULT;
        try
        {
            LoggingHelper.LogWarning("disk 3 is read-only");
            LoggingHelper.LogVerbose("rescanning bus");
        }
        finally
        {
            LogUtility.LogFile = null;
            LogUtility.Level = eLogLevel.Trace;
        }
        string log = File.ReadAllText(file);
        Assert.Contains("WARNING disk 3 is read-only", log);
        Assert.DoesNotContain("rescanning bus", log);
    }

    [Fact]
    public unsafe void WideStringsRoundTripAndNullStaysNull()
    {
        char* native = StringMarshaler.ManagedToNativeComString("Volume{6f1d}");
        Assert.Equal("Volume{6f1d}", StringMarshaler.NativeToManagedString(native));
        StringMarshaler.CleanUpNativeComString(native);
        Assert.True(StringMarshaler.ManagedToNativeComString(null) == null);
        Assert.Null(StringMarshaler.NativeToManagedString((char*)null));
    }

    static string GuestStoreCopy()
    {
        string store = Path.Combine(Path.GetTempPath(), "wmi085-" + Guid.NewGuid().ToString("N"));
        string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "guest-wmi");
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(store, file.Substring(from.Length + 1));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        return store;
    }

    [Fact]
    public void DiskLookupsFollowTheScsiAddressThroughWmi()
    {
        string store = GuestStoreCopy();
        Environment.SetEnvironmentVariable("WMI_STORE", store);
        var dataDisk = new MVD_SCSI_ADDRESS();
        dataDisk.initilize("0:1:0:0");
        string mountPoint, deviceName;
        Assert.True(ManagedDiskServices.ManagedDiskServices.GetMountPoint(dataDisk, out mountPoint));
        Assert.Equal("D:\\", mountPoint);
        Assert.True(ManagedDiskServices.ManagedDiskServices.GetDeviceName(dataDisk, out deviceName));
        Assert.Equal("\\\\.\\PHYSICALDRIVE1", deviceName);

        var absent = new MVD_SCSI_ADDRESS();
        absent.initilize("5:5:0:0");
        var error = Assert.Throws<RAException>(() => ManagedDiskServices.ManagedDiskServices.Mount(absent, "H:\\", 1, 0));
        Assert.Equal("ERR_SCSI_DEVICE_NOT_FOUND", error.ErrorId);
        Assert.True(DiskServicesWrapper.MisAutomountEnabled());
        Directory.Delete(store, true);
    }
}
