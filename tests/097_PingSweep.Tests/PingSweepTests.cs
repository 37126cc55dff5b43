using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// 097 from its start. Its option prefixes, ping payload and messages are hidden strings (null here),
// so the run stops after the trace file is written: no option matches, the usage path follows and
// the error path ends in IsSensorFactory on a null string.
public class PingSweepTests
{
    [Fact]
    public void Start_WritesTraceWithCommandLine_ThenStopsAtHiddenString()
    {
        string trace = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "trace.log");
        var info = new ProcessStartInfo("mono", "PingSweep.exe -t=127.0.0.1 -rf=route1 /debug:" + trace)
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            RedirectStandardInput = true,
        };
        using (var p = Process.Start(info))
        {
            p.StandardOutput.ReadToEnd();
            string error = p.StandardError.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            Assert.Contains("at PingSweep.ConsoleHost.IsSensorFactory", error);
        }
        string text = File.ReadAllText(trace);
        Assert.StartsWith("Tracer", text);
        Assert.Contains("-t=127.0.0.1-rf=route1/debug:" + trace, text);
        Directory.Delete(Path.GetDirectoryName(trace), true);
    }
}
