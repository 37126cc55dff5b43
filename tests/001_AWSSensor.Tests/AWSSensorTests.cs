using Xunit;

public class AWSSensorTests : IClassFixture<AwsCloudFixture>
{
    readonly AwsCloudFixture cloud;

    public AWSSensorTests(AwsCloudFixture cloud) { this.cloud = cloud; }

    string Run(string args) => cloud.Run("AWS_Sensor.exe", args, systemProxy: true);

    [Fact]
    public void ListModeListsTheResourcesOfEveryService()
    {
        string output = Run(AwsCloudFixture.Keys + " -re=eu-west");
        Assert.Contains("<item><id>EC2@i-0a1b2c3d4e5f60001</id><service>EC2</service><name>i-0a1b2c3d4e5f60001</name></item>", output);
        Assert.Contains("<id>EC2@i-0a1b2c3d4e5f60002</id>", output);
        Assert.Contains("<id>EBS@vol-0000000000000aaa2</id>", output);
        Assert.Contains("<id>SQS@orders</id>", output);
        Assert.Contains("<id>SQS@billing</id>", output);
    }

    [Fact]
    public void MetricModeReducesFiveMinutesOfDatapoints()
    {
        // the sensor's window is a UTC clock time of unspecified kind: a zone other than UTC must not move it
        string output, tz = System.Environment.GetEnvironmentVariable("TZ");
        System.Environment.SetEnvironmentVariable("TZ", "America/New_York");
        try { output = Run(AwsCloudFixture.Keys + " -re=eu-west-1 -id=EC2@i-0a1b2c3d4e5f60001 -frequency=300"); }
        finally { System.Environment.SetEnvironmentVariable("TZ", tz); }
        // CPU: mean of 20/40 alternating minutes; NetworkIn: 6000/12000 bytes a minute summed, per second
        Assert.Matches("<Channel>CPU Utilization</Channel>\\s*<Unit>CPU</Unit>[\\s\\S]*?<Value>(28|32)</Value>", output);
        Assert.Matches("<Channel>Network In</Channel>\\s*<Unit>SpeedNet</Unit>[\\s\\S]*?<Value>(140|160)</Value>", output);
        Assert.Contains("<text>OK</text>", output);
    }

    [Fact]
    public void UnknownIdIsAnErrorResult()
    {
        string output = Run(AwsCloudFixture.Keys + " -re=eu-west-1 -id=EC2@i-nosuch");
        Assert.Contains("<error>1</error>", output);
        Assert.Contains("There is no instance with the given ID (i-nosuch)", output);
    }

    [Fact]
    public void BadSecretKeyGivesTheServicesErrorAsErrorResult()
    {
        string output = Run("-ak=AKIDTEST0000000000001 -sk=wrong -re=eu-west-1");
        Assert.Contains("<error>1</error>", output);
        Assert.Contains("The request signature we calculated does not match the signature you provided.", output);
    }
}
