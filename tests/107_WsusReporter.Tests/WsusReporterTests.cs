using System;
using System.Diagnostics;
using Xunit;

// 107 started as the probe starts it.
public class WsusReporterTests
{
    [Fact]
    public void HiddenOptionPrefixes_LeaveArgumentsUnread_AndHiddenUsageStopsTheJob()
    {
        var info = new ProcessStartInfo("mono", "WsusReporter.exe -s=127.0.0.1 -port=8530")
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
            // No server name is read, so the usage help gets the hidden (null) usage text.
            Assert.Equal("Object reference not set to an instance of an object", output);
            Assert.Equal(9, p.ExitCode);
        }
    }
}
