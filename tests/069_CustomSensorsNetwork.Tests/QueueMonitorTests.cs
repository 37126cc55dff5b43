using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// 069 started as the probe starts it. Its switches, the service name and the queries are hidden strings
// of the part (ResourceStrings answers null): a queue job ends at the usage check; an empty argument
// equals the null count-all switch and goes on to the queue-service check of the ServiceController stand-in.
public class QueueMonitorTests
{
    static (int code, string output) Run(string args)
    {
        string services = Path.GetTempFileName();
        File.WriteAllText(services, "<Services><Service Name=\"MSMQ\" Status=\"Running\" /></Services>");
        var info = new ProcessStartInfo("mono", "CustomSensors.Network.exe " + args)
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };
        info.EnvironmentVariables["telbeto_version"] = "1";
        info.EnvironmentVariables["SERVICES_STORE"] = services;
        using (var p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            File.Delete(services);
            return (p.ExitCode, output.Trim());
        }
    }

    [Fact]
    public void CountMessages_EndsAtUsageCheck()
    {
        Assert.Equal((9, "Object reference not set to an instance of an object"), Run("-q=orders -m=30"));
    }

    [Fact]
    public void EmptyArgument_StopsAtQueueServiceCheck()
    {
        Assert.Equal((9, "Service  was not found on computer '.'."), Run("\"\""));
    }
}
