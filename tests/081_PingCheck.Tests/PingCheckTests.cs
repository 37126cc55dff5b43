using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// 081 from its start, run as the probe runs it. The option prefixes (-f= state file, timeout, TTL,
// size, wait) and the usage texts are hidden strings (null here): the state file is never named,
// so the run goes to the usage help, which fails on the null usage text and ends as an error (9).
public class PingCheckTests
{
    [Fact]
    public void Start_TracesCommandLine_ThenStopsAtHiddenUsageText()
    {
        string trace = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "trace.log");
        var info = new ProcessStartInfo("mono", "PingCheck.exe 127.0.0.1 -f=state1 /debug:" + trace)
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
            Assert.Equal(9, p.ExitCode);
            Assert.Contains("Object reference not set", output);
        }
        string text = File.ReadAllText(trace);
        Assert.Contains("127.0.0.1-f=state1/debug:" + trace, text);
        Assert.EndsWith("Object reference not set to an instance of an object" + Environment.NewLine, text);
        Directory.Delete(Path.GetDirectoryName(trace), true);
    }
}
