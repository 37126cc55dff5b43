using System;
using System.Diagnostics;
using Xunit;

// 086 started as the probe starts it. Its switch prefixes are hidden strings of the part
// (StringTable.GetString answers null), so no argument is recognised and every job ends at the usage
// check, reported as the result XML's error with exit code 9.
public class TaskStatusMonitorTests
{
    [Fact]
    public void TaskCheck_EndsAtUsageCheck_WithErrorXml()
    {
        var info = new ProcessStartInfo("mono", "App.Impersonation.exe -s=127.0.0.1 -t=Backup")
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
            Assert.StartsWith("<telbeto><error>1</error><text>", output.Trim());
        }
    }
}
