using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Starts a sensor from its start as the probe does (telbeto_version set), with a "/debug:" trace
// file; used by the 060, 081 and 094 tests (linked there).
static class SensorRun
{
    public static (int code, string output, string trace) Run(string exe, string args)
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        string trace = Path.Combine(dir, "trace.log");
        var info = new ProcessStartInfo("mono", exe + " " + args + " /debug:" + trace)
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };
        info.EnvironmentVariables["telbeto_version"] = "1";
        using (var p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            string text = File.ReadAllText(trace);
            Directory.Delete(dir, true);
            return (p.ExitCode, output, text.Replace(trace, "TRACE"));
        }
    }
}
