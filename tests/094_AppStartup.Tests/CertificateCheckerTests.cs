using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// 094 from its start (Program.Main -> CertificateChecker.Run), run as the probe runs it. The
// option names (-u= URL, proxy, serial, thumbprint, flags) and the usage texts are hidden strings
// (null here): the URL is never taken, so the run goes to the usage help, which fails on the null
// usage text and ends as an error (9) before any TLS connection.
public class CertificateCheckerTests
{
    [Fact]
    public void Start_TracesCommandLine_ThenStopsAtHiddenUsageText()
    {
        string trace = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "trace.log");
        var info = new ProcessStartInfo("mono", "App.Startup.exe -u=https://localhost:1/ /debug:" + trace)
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
        Assert.Contains("-u=https://localhost:1//debug:" + trace, text);
        Directory.Delete(Path.GetDirectoryName(trace), true);
    }
}
