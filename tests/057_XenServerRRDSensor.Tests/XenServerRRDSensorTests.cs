using System;
using System.Diagnostics;
using System.IO;
using Xunit;

/// <summary>The pool master stand-in from stubs/ on 127.0.0.1:80 (the sensor builds /rrd_updates
/// URLs from bare host addresses), holding two hosts, two running VMs, a halted VM, a control
/// domain and a template.</summary>
public sealed class PoolMaster : IDisposable
{
    const string H1 = "aaaaaaaa-0000-4000-8000-000000000001", H2 = "aaaaaaaa-0000-4000-8000-000000000002";
    readonly string _state = Path.GetTempFileName();
    readonly Process _process;

    public PoolMaster()
    {
        File.WriteAllText(_state, @"{""users"": {""root"": ""xenpass""}, ""hosts"": [
 {""uuid"": """ + H1 + @""", ""name_label"": ""xs1"", ""metrics"": {""cpu0"": 0.5, ""memory_free_kib"": 1024}},
 {""uuid"": """ + H2 + @""", ""name_label"": ""xs2"", ""metrics"": {""cpu0"": 0.1}}], ""vms"": [
 {""uuid"": ""bbbbbbbb-0000-4000-8000-000000000001"", ""name_label"": ""web01"", ""power_state"": ""Running"", ""resident_on"": """ + H1 + @""",
  ""metrics"": {""cpu0"": 0.25, ""vbd_xvda_read_latency"": 3000, ""vif_0_rx"": 2048}},
 {""uuid"": ""bbbbbbbb-0000-4000-8000-000000000002"", ""name_label"": ""db01"", ""power_state"": ""Running"", ""resident_on"": """ + H2 + @""", ""metrics"": {""cpu0"": 0.5}},
 {""uuid"": ""bbbbbbbb-0000-4000-8000-000000000003"", ""name_label"": ""old01"", ""power_state"": ""Halted"", ""resident_on"": """ + H1 + @"""},
 {""uuid"": ""bbbbbbbb-0000-4000-8000-000000000004"", ""name_label"": ""Control domain on host: xs1"", ""power_state"": ""Running"", ""is_control_domain"": true, ""resident_on"": """ + H1 + @"""},
 {""uuid"": ""bbbbbbbb-0000-4000-8000-000000000005"", ""name_label"": ""a-template"", ""is_a_template"": true, ""resident_on"": """ + H1 + @"""}]}");
        var script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xen_pool_master.py");
        _process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" \"{_state}\" 80") { UseShellExecute = false, RedirectStandardOutput = true });
        Assert.Equal("listening 80", _process.StandardOutput.ReadLine());
    }

    public void Dispose()
    {
        _process.Kill();
        _process.WaitForExit();
        File.Delete(_state);
    }
}

public class XenServerRRDSensorTests : IClassFixture<PoolMaster>
{
    public XenServerRRDSensorTests(PoolMaster master) { }

    static (int code, string output) Run(string args)
    {
        var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XenServerRRDSensor.exe");
        var info = new ProcessStartInfo("mono", $"\"{exe}\" -host=127.0.0.1 -user=root {args}") { UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = Process.Start(info))
        {
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return (p.ExitCode, output);
        }
    }

    [Fact]
    public void ListVMsSkipsTemplatesAndRenamesControlDomain()
    {
        var output = Run("-pass=xenpass -act=listVMsForPool").output;
        Assert.Contains("<VM><Name>web01</Name><ID>bbbbbbbb-0000-4000-8000-000000000001</ID></VM>", output);
        Assert.Contains("<Name>db01</Name>", output);
        Assert.Contains("<Name>Control Domain: xs1</Name>", output);
        Assert.DoesNotContain("a-template", output);
    }

    [Fact]
    public void ListHostsGivesBothHosts()
    {
        var output = Run("-pass=xenpass -act=listHosts").output;
        Assert.Contains("<Host><Name>xs1</Name><ID>aaaaaaaa-0000-4000-8000-000000000001</ID><Type>Pool</Type></Host>", output);
        Assert.Contains("<Name>xs2</Name>", output);
    }

    [Fact]
    public void VMDetailsAverageAndScaleTheVMsMetrics()
    {
        var output = Run("-pass=xenpass -act=getVMDetails -id=bbbbbbbb-0000-4000-8000-000000000001").output;
        Assert.Contains("<channel>CPU 0 Usage</channel>", output);
        Assert.Contains("<value>25</value>", output);
        Assert.Contains("<channel>Latency read xvda</channel>", output);
        Assert.Contains("<value>3</value>", output);
        Assert.Contains("<channel>Network 0 receive</channel>", output);
        Assert.DoesNotContain("<value>50</value>", output);
        Assert.Contains("<text>OK</text>", output);
    }

    [Fact]
    public void HostDetailsCountRunningVMsWithoutControlDomain()
    {
        var output = Run("-pass=xenpass -act=getHostDetails -id=aaaaaaaa-0000-4000-8000-000000000001").output;
        Assert.Contains("<value>50</value>", output);
        Assert.Contains("<channel>Total Memory free</channel>", output);
        Assert.Contains("<value>1048576</value>", output);
        Assert.Contains("<channel>VMs running</channel>\n\t\t<Unit>Count</Unit>\n\t\t<float>0</float>\n\t\t<value>1</value>".Replace("\n", Environment.NewLine), output);
    }

    [Theory]
    [InlineData("bbbbbbbb-0000-4000-8000-000000000003", "VM is not running. It is Halted.")]
    [InlineData("bbbbbbbb-0000-4000-8000-0000000000ff", "Could not find a vm with the uuid: bbbbbbbb-0000-4000-8000-0000000000ff in the pool")]
    public void VMDetailsOfStoppedOrUnknownVMIsAnError(string id, string text)
    {
        var output = Run("-pass=xenpass -act=getVMDetails -id=" + id).output;
        Assert.Contains("<error>1</error>", output);
        Assert.Contains(text, output);
    }

    [Fact]
    public void WrongPasswordExitsWithError()
    {
        var (code, output) = Run("-pass=wrong -act=listHosts");
        Assert.Equal(1, code);
        Assert.Contains("SESSION_AUTHENTICATION_FAILED", output);
    }
}
