using System;
using System.Diagnostics;
using Xunit;

// Starts a program of the test's bin folder as the probe starts a sensor (telbeto_version set).
// Also compiled into tests/005_MailChecker.Tests.
static class SensorProcess
{
    public static (int code, string output, string error) Run(string exe, params string[] args)
    {
        var info = new ProcessStartInfo("mono", exe + " \"" + string.Join("\" \"", args) + "\"")
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        info.EnvironmentVariables["telbeto_version"] = "1";
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (var p = Process.Start(info))
        {
            var error = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            return (p.ExitCode, output.Trim(), error.Result);
        }
    }
}
