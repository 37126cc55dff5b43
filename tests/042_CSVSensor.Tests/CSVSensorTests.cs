using Xunit;

public class CSVSensorTests : IClassFixture<RemoteHost>
{
    readonly RemoteHost _host;

    public CSVSensorTests(RemoteHost host) { _host = host; }

    [Fact]
    public void ListGivesEachSharedVolumeWithItsName()
    {
        var (code, output) = _host.Run("CSVSensor.exe", "-pass=secret -act=List");
        Assert.Equal(0, code);
        Assert.Contains("<server>Cluster Disk 1</server>\n    <volume>C:\\ClusterStorage\\Volume1</volume>", output.Replace("\r", ""));
        Assert.Contains("<server>Cluster Disk 2</server>\n    <volume>C:\\ClusterStorage\\Volume2</volume>", output.Replace("\r", ""));
    }

    [Fact]
    public void GetDataGivesFreePercentFreeBytesAndSize()
    {
        var (code, output) = _host.Run("CSVSensor.exe", "-pass=secret -act=GetData \"-serv=Cluster Disk 1\" '-inst=C:\\ClusterStorage\\Volume1'");
        Assert.Equal(0, code);
        output = output.Replace("\r", "").Replace("\n", "").Replace(" ", "");
        Assert.Contains("<channelid>0</channelid><value>37.5</value>", output);
        Assert.Contains("<channelid>1</channelid><value>412316860416</value>", output);
        Assert.Contains("<channelid>2</channelid><value>1099511627776</value>", output);
    }

    [Fact]
    public void WrongPasswordIsRefusedAndPrintedAsError()
    {
        var (code, output) = _host.Run("CSVSensor.exe", "-pass=wrong -act=List");
        Assert.Equal(5, code);
        Assert.Contains("<error>1</error>", output);
        Assert.Contains("failed with the following error message : Access is denied.", output);
    }
}
