using System;
using System.Diagnostics;
using Xunit;

// The POP3 mail-count sensor, started as the probe starts it. The mail component is the locked
// stand-in (stubs/Chilkat), so the sensor stops at its POP3 connection with its error result.
public class MailCountTests
{
    static (int code, string output) Run(params string[] args)
    {
        var info = new ProcessStartInfo("mono", "CustomSensors.Bootstrap.exe \"" + string.Join("\" \"", args) + "\"")
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };
        info.EnvironmentVariables["telbeto_version"] = "1";
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (var p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            return (p.ExitCode, output.Trim());
        }
    }

    [Fact]
    public void LockedComponent_EndsWithConnectionError()
    {
        var (code, output) = Run("popalice@mail.test", "passecret", "hos127.0.0.1", "por1110", "fil/filter_from%253dreport%2f");
        Assert.Equal("<telbeto><error>1</error><text>Connecting to Pop3 server, fail</text></telbeto>", output);
        Assert.Equal(9, code);
    }

    [Fact]
    public void MissingHost_EndsWithUsageError()
    {
        var (code, output) = Run("popalice@mail.test", "passecret", "-to=ops@mail.test");
        Assert.Equal("<telbeto><error>1</error><text>missing mandatory parameters (in EmailCount)</text></telbeto>", output);
        Assert.Equal(9, code);
    }
}
