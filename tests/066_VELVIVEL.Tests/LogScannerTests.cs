using System;
using System.IO;
using Xunit;

// VELVIVEL.LogScanner started as the probe starts it, on a log made here.
public class LogScannerTests
{
    [Fact]
    public void HiddenOptionPrefixes_LeaveArgumentsUnread_AndHiddenUsageStopsTheJob()
    {
        string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        File.WriteAllText(log, "start\nERROR disk full\n");
        string id = Guid.NewGuid().ToString("N");
        var (code, output, _) = ProbeRun.Run("VELVIVEL.exe", "-f=" + log + " -s=error -id=" + id);
        // No option prefix matches a null string, so -f/-id stay empty and ShowUsage hands the
        // null usage text to the help of the shared runtime, which fails on it.
        Assert.Equal("Object reference not set to an instance of an object", output);
        Assert.Equal(9, code);
        Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "_" + id + ".txt")));
        File.Delete(log);
    }
}
