using System;
using System.Diagnostics;
using Xunit;

// Starts a program of the test's output folder as the probe starts it (telbeto_version set).
public static class ProbeRun
{
    public static (int code, string output, string error) Run(string exe, string arguments)
    {
        var info = new ProcessStartInfo("mono", exe + " " + arguments)
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        info.EnvironmentVariables["telbeto_version"] = "1";
        using (var p = Process.Start(info))
        {
            var error = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd().Trim();
            Assert.True(p.WaitForExit(30000));
            return (p.ExitCode, output, error.Result);
        }
    }
}
