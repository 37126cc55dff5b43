using System;
using System.Diagnostics;
using Xunit;

// 099 started as the probe starts it.
public class UserLoggedinTests
{
    [Fact]
    public void ParentProcessCheck_FailsOffWindows_AndTheErrorPathStopsAtAHiddenString()
    {
        var info = new ProcessStartInfo("mono", "SensorRuntime.exe")
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        info.EnvironmentVariables["telbeto_version"] = "1";
        using (var p = Process.Start(info))
        {
            string error = p.StandardError.ReadToEnd();
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            // The parent-process check (ntdll) throws off Windows; reporting that error asks the
            // program's description for a hidden marker (null), which throws again.
            Assert.Equal(string.Empty, output);
            Assert.Contains("at SensorRuntime.HostChecks.HasDescriptionMarker", error);
            Assert.Equal(1, p.ExitCode);
        }
    }
}
