using System.Diagnostics;
using System.IO;
using Xunit;

public class IpmiSensorTests
{
    static (int code, string output) Run(params string[] args)
    {
        var exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TELBETO_IPMI_Sensor.exe");
        var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args)) { UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = Process.Start(info))
        {
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return (p.ExitCode, output);
        }
    }

    [Fact]
    public void MissingUserGivesCredentialsError()
    {
        var (code, output) = Run("-ip=127.0.0.1", "-pw=secret");
        Assert.Equal(221, code);
        Assert.Contains("<text>#O221</text>", output);
    }
}
