using System;
using System.Diagnostics;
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
        var info = new ProcessStartInfo("mono", "VELVIVEL.exe -f=" + log + " -s=error -id=" + id)
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };
        info.EnvironmentVariables["telbeto_version"] = "1";
        using (var p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd().Trim();
            Assert.True(p.WaitForExit(30000));
            // No option prefix matches a null string, so -f/-id stay empty and ShowUsage hands the
            // null usage text to the help of the shared runtime, which fails on it.
            Assert.Equal("Object reference not set to an instance of an object", output);
            Assert.Equal(9, p.ExitCode);
        }
        Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "_" + id + ".txt")));
        File.Delete(log);
    }
}
