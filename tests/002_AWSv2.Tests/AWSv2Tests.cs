using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class AWSv2Tests : IClassFixture<AwsCloudFixture>
{
    readonly AwsCloudFixture cloud;

    public AWSv2Tests(AwsCloudFixture cloud) { this.cloud = cloud; }

    string Run(string args) => cloud.Run("AWSv2.Service.exe", $"{args} -pr=127.0.0.1 -prpo={cloud.Port}");

    static DateTime[] Times(string output) =>
        Regex.Matches(output, "<time>([^<]*)</time>").Cast<Match>().Select(m => DateTime.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal)).ToArray();

    [Fact]
    public void ListModeListsTheInstancesOfEveryRegion()
    {
        string output = Run("-service=EC2 " + AwsCloudFixture.Keys);
        Assert.Contains("<region>eu-west-1</region>\r\n    <id>i-0a1b2c3d4e5f60001</id>\r\n    <dimensions>InstanceId</dimensions>\r\n    <Detailed>1</Detailed>\r\n    <Name>web01</Name>".Replace("\r\n", Environment.NewLine), output);
        Assert.Contains("<id>i-0a1b2c3d4e5f60002</id>", output);
        Assert.Equal(2, Regex.Matches(output, "<item>").Count);
    }

    [Fact]
    public void ListModeListsTheQueues()
    {
        string output = Run("-service=SQS " + AwsCloudFixture.Keys);
        Assert.Contains("<id>orders</id>", output);
        Assert.Contains("<id>billing</id>", output);
        Assert.Contains("<dimensions>QueueName</dimensions>", output);
    }

    [Fact]
    public void Ec2StatisticsStartAfterTheTimeKeptInTheFile()
    {
        string file = Path.GetTempFileName();
        File.Delete(file);
        string args = "-service=EC2 " + AwsCloudFixture.Keys + " -reg=eu-west-1 -inst=i-0a1b2c3d4e5f60001 -dim=InstanceId -detail=1 -file=" + file;
        string first = Run(args);
        Assert.Contains("<channelid>6</channelid>", first);
        // NetworkIn Sum over 60 s, per second: 6000 or 12000 bytes a minute
        Assert.Matches("<channelid>6</channelid>\\s*<value>(100|200)</value>", first);
        var us = CultureInfo.CreateSpecificCulture("en-US");
        DateTime kept = DateTime.ParseExact(File.ReadAllText(file), "MM/dd/yy H:mm:ss zzz", us, DateTimeStyles.AdjustToUniversal);
        Assert.Equal(Times(first).Max(), kept);

        File.WriteAllText(file, kept.AddMinutes(-3).ToLocalTime().ToString("MM/dd/yy H:mm:ss zzz", us));
        DateTime[] second = Times(Run(args));
        Assert.NotEmpty(second);
        Assert.All(second, t => Assert.True(t > kept.AddMinutes(-3)));
        File.Delete(file);
    }

    [Fact]
    public void SqsStatisticsSumTheQueueFiguresOverFiveMinutes()
    {
        string file = Path.GetTempFileName();
        File.Delete(file);
        string output = Run("-service=SQS " + AwsCloudFixture.Keys + " -reg=eu-west-1 -inst=orders -dim=QueueName -file=" + file);
        Assert.Matches("<channelid>8</channelid>\\s*<value>2560</value>", output);
        Assert.Matches("<channelid>7</channelid>\\s*<value>10</value>", output);
        Assert.True(File.Exists(file));
        File.Delete(file);
    }

    [Fact]
    public void AlarmStatesMapToChannelValues()
    {
        foreach (var alarm in new[] { ("queue-depth", 0), ("disk-idle", 1), ("cpu-high", 2) })
        {
            string output = Run("-service=Alarm " + AwsCloudFixture.Keys + " -reg=eu-west-1 -dim=x -inst=" + alarm.Item1);
            Assert.Matches($"<channelid>1</channelid>\\s*<value>{alarm.Item2}</value>", output);
        }
        Assert.Contains("Could not find an alarm named: nosuch", Run("-service=Alarm " + AwsCloudFixture.Keys + " -reg=eu-west-1 -dim=x -inst=nosuch"));
    }

    [Fact]
    public void BadSecretKeyGivesTheServicesErrorAsErrorResult()
    {
        string output = Run("-service=EC2 -ak=AKIDTEST0000000000001 -sk=wrong");
        Assert.Contains("<error>1</error>", output);
        Assert.Contains("The request signature we calculated does not match the signature you provided.", output);
    }
}
