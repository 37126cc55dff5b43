using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// 060 from its start, run as the probe runs it. The option prefixes (user, password, host), the
// router's URLs and XML node names and the usage texts are hidden strings (null here): the host is
// never taken, so the run goes to the usage help, which fails on the null usage text and ends as an
// error (9) before any request to the router.
public class RouterTrafficTests
{
    [Fact]
    public void Start_TracesCommandLine_ThenStopsAtHiddenUsageText()
    {
        string trace = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "trace.log");
        var info = new ProcessStartInfo("mono", "EmbeddedAssemblyLoader.exe -h=127.0.0.1:1 -u=admin /debug:" + trace)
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
        Assert.Contains("-h=127.0.0.1:1-u=admin/debug:" + trace, text);
        Directory.Delete(Path.GetDirectoryName(trace), true);
    }
}
