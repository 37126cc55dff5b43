using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

/// <summary>Starts OpenIPMI's ipmi_sim as the BMC on 127.0.0.1:623 (lan.conf, bmc.emu) for the tests.</summary>
public class IpmiSim : IDisposable
{
    readonly Process sim;

    public IpmiSim()
    {
        var dir = AppDomain.CurrentDomain.BaseDirectory;
        var state = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        var info = new ProcessStartInfo("ipmi_sim", $"-c \"{Path.Combine(dir, "lan.conf")}\" -f \"{Path.Combine(dir, "bmc.emu")}\" -s \"{state}\" -n -p")
        { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
        sim = Process.Start(info);
        // ready once 127.0.0.1:623 (0100007F:026F) is bound
        for (int i = 0; i < 50 && !File.ReadAllText("/proc/net/udp").Contains("0100007F:026F"); i++) Thread.Sleep(100);
    }

    public void Dispose() { sim.Kill(); sim.WaitForExit(); }
}

public class IpmiSensorTests : IClassFixture<IpmiSim>
{
    static (int code, string output) Run(params string[] args)
    {
        var exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TELBETO_IPMI_Sensor.exe");
        var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args)) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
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

    [Fact]
    public void ListsTheSensorGroupsOfTheBmc()
    {
        var (code, output) = Run("-ip=127.0.0.1", "-user=admin", "-pw=secret");
        Assert.Equal(0, code);
        Assert.Equal("<telbeto><Item>Temperature</Item><Item>Voltage</Item><Item>Fan</Item><Item>Power Supply</Item></telbeto>", output.Trim());
    }

    [Fact]
    public void GroupGivesChannelsWithUnitAndLimits()
    {
        var (code, output) = Run("-ip=127.0.0.1", "-user=admin", "-pw=secret", "-group=Temperature", "-limits=true");
        Assert.Equal(0, code);
        Assert.Equal("<telbeto><Result><Channel>CPU Temp</Channel><Value>45</Value><Unit>Temperature</Unit><Float>1</Float>"
            + "<LimitMaxError>90.00</LimitMaxError><LimitMaxWarning>80.00</LimitMaxWarning><LimitMinWarning>10.00</LimitMinWarning>"
            + "<LimitMinError>5.00</LimitMinError><LimitMode>1</LimitMode></Result></telbeto>", output.Trim());
    }

    [Fact]
    public void PowerSupplyIsReportedThroughTheLookup()
    {
        var (_, output) = Run("-ip=127.0.0.1", "-user=admin", "-pw=secret", "\"-group=Power Supply\"");
        Assert.Contains("<Channel>PS 1</Channel><Value>0</Value><ValueLookup>telbeto.standardlookups.ipmi.powersupply</ValueLookup>", output);
    }

    [Fact]
    public void FailingIpmiutilGivesErrorResult()
    {
        var (code, output) = Run("-ip=127.0.0.1", "-user=admin", "-pw=wrong");
        Assert.Equal(127, code);
        Assert.Contains("<error>1</error><text>#O127</text>", output);
    }
}
