using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// 099 started interactively (the probe's host checks are skipped there), reading the console user
// through the WMI stand-in (stubs/System.Management.Wmi) from a store made here.
public class UserFromWmiTests
{
    [Fact]
    public void ConsoleUser_IsReadOverWmi_AndTheResultLineStopsAtAHiddenString()
    {
        string store = Path.Combine(Path.GetTempPath(), "wmi099-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(store, "root", "cimv2"));
        File.WriteAllText(Path.Combine(store, "root", "cimv2", "Win32_ComputerSystem.xml"),
            "<Instances><Instance Name=\"PROBE1\" UserName=\"LAB\\alice\" /></Instances>");
        var info = new ProcessStartInfo("mono", "--debug SensorRuntime.exe")
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        info.EnvironmentVariables.Remove("telbeto_version");
        info.EnvironmentVariables["WMI_STORE"] = store;
        // Mono prints where each such exception is first thrown: the caught one tells which path ran.
        info.EnvironmentVariables["MONO_ENV_OPTIONS"] = "--trace=E:System.ArgumentNullException";
        using (var p = Process.Start(info))
        {
            p.StandardInput.Close();
            var output = p.StandardOutput.ReadToEndAsync();
            p.StandardError.ReadToEndAsync();
            Assert.True(p.WaitForExit(30000));
            string error = output.Result;
            // The user was found (the value 1 path of the result line); the line's marker is hidden (null).
            Assert.Contains("at SensorRuntime.HostChecks.ReportStatus", error);
            Assert.Contains("AppStarter.cs:50", error);
        }
        Directory.Delete(store, true);
    }
}
