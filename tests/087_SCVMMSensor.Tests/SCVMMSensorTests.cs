using Xunit;

public class SCVMMSensorTests : IClassFixture<RemoteHost>
{
    const string VM1 = "9a8b7c6d-0000-4e5f-a1b2-000000000001", Host1 = "6f1d2c3b-0000-4a5e-8b7c-000000000001";
    readonly RemoteHost _host;

    public SCVMMSensorTests(RemoteHost host) { _host = host; }

    string Run(string args)
    {
        var (code, output) = _host.Run("SCVMMSensor.exe", "-pass=secret " + args);
        Assert.True(code == 0, output);
        return output.Replace("\r", "").Replace("\n", "").Replace(" ", "");
    }

    [Fact]
    public void ListVMsGivesEachVMsFields()
    {
        var output = Run("-act=ListVMs");
        Assert.Contains($"<item><id>{VM1}</id><name>web01</name><status>Running</status><hostname>hv01</hostname><objecttpye>VM</objecttpye></item>", output);
        Assert.Contains("<name>db01</name><status>PowerOff</status><hostname>hv02</hostname>", output);
    }

    [Fact]
    public void ListVMsStartsWithTheXmlDeclaration()
    {
        Assert.StartsWith("<?xmlversion=", Run("-act=ListVMs"));
    }

    [Fact]
    public void ListHostsGivesIdNameAndState()
    {
        var output = Run("-act=ListHosts");
        Assert.Contains($"<item><id>{Host1}</id><name>hv01</name><status>OK</status></item>", output);
        Assert.Contains("<name>hv02</name>", output);
    }

    [Fact]
    public void ListVolumesGivesHostAndVolume()
    {
        var output = Run("-act=ListVolumes");
        Assert.Contains("<item><host>hv01.lab.local</host><volume>C:\\</volume></item>", output);
        Assert.Contains("<item><host>hv02.lab.local</host><volume>D:\\</volume></item>", output);
    }

    [Fact]
    public void VMDataGivesCpuStateAndDiskBytes()
    {
        var output = Run("-act=GetVMData -id=" + VM1);
        Assert.Contains("<channelid>0</channelid><value>23</value>", output);
        Assert.Contains("<channelid>1</channelid><value>0</value>", output);
        Assert.Contains("<channelid>2</channelid><value>1048576</value>", output);
        Assert.Contains("<channelid>3</channelid><value>524288</value>", output);
    }

    [Fact]
    public void HostDataGivesMemoryStatesAndVMCount()
    {
        var output = Run("-act=GetHostData -id=" + Host1);
        Assert.Contains("<channelid>1</channelid><value>17179869184</value>", output);
        Assert.Contains("<channelid>2</channelid><value>25</value>", output);
        Assert.Contains("<channelid>3</channelid><value>9</value>", output);
        Assert.Contains("<channelid>5</channelid><value>1</value>", output);
        Assert.Contains("<channelid>8</channelid><value>1</value>", output);
        // A host with an empty HostCluster reports NoCluster (3), whatever its ClusterNodeStatus says.
        Assert.Contains("<channelid>5</channelid><value>3</value>", Run("-act=GetHostData -id=6f1d2c3b-0000-4a5e-8b7c-000000000002"));
    }

    [Fact]
    public void UnknownVMGivesNotFoundError()
    {
        var (code, output) = _host.Run("SCVMMSensor.exe", "-pass=secret -act=GetVMData -id=nope");
        Assert.Equal(5, code);
        Assert.Contains("<error>1</error>", output);
        Assert.Contains("<text>@#O217[nope]</text>", output);
    }

    [Fact]
    public void VolumeDataGivesFreeBytesAndPercent()
    {
        var output = Run("-act=GetVolumeData '-id=C:\\' -hostServer=hv01.lab.local");
        Assert.Contains("<channel>FreeBytes</channel><value>125000000000</value>", output);
        Assert.Contains("<channel>FreeSpace</channel><float>1</float><value>25</value>", output);
    }
}
