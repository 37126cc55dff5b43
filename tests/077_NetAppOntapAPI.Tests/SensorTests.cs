using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>Runs the cluster stand-in (stubs/NetAppCluster/cluster.py) on 127.0.0.1, a free port.</summary>
sealed class Cluster : IDisposable
{
    readonly Process server;
    public readonly int Port;

    public Cluster(string options = "")
    {
        var dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs", "NetAppCluster")))
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        var script = Path.Combine(dir, "stubs", "NetAppCluster", "cluster.py");
        server = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" --port 0 {options}")
        { UseShellExecute = false, RedirectStandardOutput = true });
        Port = int.Parse(server.StandardOutput.ReadLine().Split(' ').Last());
    }

    /// <summary>Starts a sensor exe as the probe does and returns what it prints.</summary>
    public string Run(string exe, string args, string password = "secret")
    {
        var cmd = $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe)}\" -host=127.0.0.1 -port={Port} -https=0 -user=admin -password={password} {args}";
        using (var p = Process.Start(new ProcessStartInfo("mono", cmd) { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    public void Dispose() { if (!server.HasExited) server.Kill(); server.WaitForExit(); }
}

public class SensorTests
{
    const string Node1 = "c0a8e1d2-0001-11e9-8e3c-00a098000001", Node2 = "c0a8e1d2-0002-11e9-8e3c-00a098000002";
    static readonly string Cache = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

    static string Channel(string name, string value) => $"<channel>{name}</channel>\n    <value>{value}</value>".Replace("\n", Environment.NewLine);
    static string Id(int id, string value) => $"<channelid>{id}</channelid>\n    <value>{value}</value>".Replace("\n", Environment.NewLine);

    [Fact]
    public void IOSensorReportsNodeCountersInBytes()
    {
        using (var c = new Cluster())
        {
            var output = c.Run("Lordalix_006.exe", "-sensorid=1 -nodeuuid=" + Node1);
            Assert.Contains(Channel("CIFS Ops", "120"), output);
            Assert.Contains(Channel("Disk Read", "16777216"), output);
            Assert.Contains("ISCSI Partner Ops", output);
        }
    }

    [Fact]
    public void IOSensorLeavesOutPartnerChannelsBefore83()
    {
        using (var c = new Cluster("--version 8.2.0"))
        {
            var output = c.Run("Lordalix_006.exe", "-sensorid=1 -nodeuuid=" + Node1);
            Assert.Contains("<text>OK</text>", output);
            Assert.DoesNotContain("ISCSI Partner Ops", output);
        }
    }

    [Fact]
    public void SystemSensorReportsCpuFromSecondRunAndFanMessage()
    {
        using (var c = new Cluster())
        {
            var args = $"-sensorid=19 -cache={Cache} -nodeuuid={Node2}";
            Assert.DoesNotContain(Id(0, ""), c.Run("NetAppCDotSystemSensor.exe", args));
            var output = c.Run("NetAppCDotSystemSensor.exe", args);
            Assert.Contains(Id(0, "30"), output);
            Assert.Contains(Id(11, "6"), output);
            Assert.Contains("<text>Fan 2 of PSU1 failed</text>", output);
        }
    }

    [Fact]
    public void SystemSensorCountsSpareDisksOfAllPages()
    {
        using (var c = new Cluster("--page-size 1"))
        {
            var output = c.Run("NetAppCDotSystemSensor.exe", $"-sensorid=19 -cache={Cache} -nodeuuid={Node1}");
            Assert.Contains(Id(4, "1825361100800"), output);
            Assert.Contains(Id(6, "2"), output);
        }
    }

    [Fact]
    public void VolumeSensorReportsReservesAndSnapshots()
    {
        using (var c = new Cluster())
        {
            var data = c.Run("Lordalix_022.exe", "-sensorid=22 -uuid=f1e2d3c4-0001-4a5b-8c7d-000000000001");
            Assert.Contains(Channel("Overwrite reserve free %", "80"), data);
            Assert.Contains(Channel("Snapshots #", "2"), data);
            Assert.Contains("<text>online</text>", data);
            // nothing used of the overwrite reserve: both of its channels are left out
            var logs = c.Run("Lordalix_022.exe", "-sensorid=22 -uuid=f1e2d3c4-0002-4a5b-8c7d-000000000002");
            Assert.DoesNotContain("Overwrite reserve", logs);
            Assert.Contains(Channel("Oldest snapshot", "170"), logs);
        }
    }

    [Fact]
    public void AggrSensorReportsLatencyFromCachedCountersAndState()
    {
        using (var c = new Cluster())
        {
            var args = $"-sensorid=43 -cache={Cache} -aggruuid=a7d50f3e-0002-4c1e-9d3a-000000000002";
            Assert.DoesNotContain("Latency", c.Run("Lordalix_043.exe", args));
            var output = c.Run("Lordalix_043.exe", args);
            Assert.Contains(Channel("Latency", "3"), output);
            Assert.Contains(Channel("Bytes Free %", "4"), output);
            Assert.Contains(Channel("Aggregate State", "2"), output);
        }
    }

    [Fact]
    public void DiskSensorReportsOpsLatencyOnSecondRun()
    {
        using (var c = new Cluster())
        {
            var args = $"-sensorid=71 -cache={Cache} -diskuuid=50000394:08217C90:00000000:00000001";
            Assert.Contains(Channel("Read Ops", "40000"), c.Run("Lordalix_071.exe", args));
            Assert.Contains(Channel("Ops latency", "2"), c.Run("Lordalix_071.exe", args));
        }
    }

    [Fact]
    public void LifSensorReportsCountersAndAwayFromHome()
    {
        using (var c = new Cluster())
        {
            var output = c.Run("NetAppCDotLifSensor.exe", "-sensorid=72 -uuid=svm1:lif_data2");
            Assert.Contains(Id(0, "700000000"), output);
            Assert.Contains(Id(6, "2"), output);
            Assert.Contains("<text>OK - Current port: cl1-01:e0a</text>", output);
        }
    }

    [Fact]
    public void LunSensorReportsStateSpaceAndStats()
    {
        using (var c = new Cluster())
        {
            var output = c.Run("Lordalix_073.exe", "-sensorid=73 -uuid=9a8b7c6d-0002-4e5f-a1b2-000000000002");
            Assert.Contains(Channel("Lun State", "1"), output);
            Assert.Contains(Channel("Bytes free %", "10"), output);
            Assert.Contains(Channel("Mapped", "2"), output);
            Assert.Contains(Channel("SCSI errors", "1"), output);
        }
    }

    [Fact]
    public void NicSensorReportsHealthFrom92Only()
    {
        using (var c = new Cluster())
        {
            var output = c.Run("NetAppCDotNicSensor.exe", "-sensorid=74 -uuid=cl1-02:kernel:e0b");
            Assert.Contains(Id(1, "1000000000"), output);
            Assert.Contains(Id(5, "2"), output);
        }
        using (var c = new Cluster("--version 9.1.0"))
            Assert.DoesNotContain("<channelid>5</channelid>", c.Run("NetAppCDotNicSensor.exe", "-sensorid=74 -uuid=cl1-02:kernel:e0b"));
    }

    [Fact]
    public void SnapshotSensorSumsSnapshots()
    {
        using (var c = new Cluster())
        {
            var output = c.Run("Lordalix_075.exe", "-sensorid=75");
            Assert.Contains(Channel("# snapshots", "3"), output);
            Assert.Contains(Channel("Oldest snapshot", "170"), output);
            Assert.Contains(Channel("Total bytes", "9663676416"), output);
        }
    }

    [Fact]
    public void DiscoveryListsVolumesOverSeveralPages()
    {
        using (var c = new Cluster("--page-size 1"))
        {
            var output = c.Run("Lordalix_076.exe", "-act=volume");
            Assert.Contains("<volume><Name>svm1:vol_data</Name><UUID>f1e2d3c4-0001-4a5b-8c7d-000000000001</UUID></volume>", output);
            Assert.Contains("<volume><Name>svm1:vol_logs</Name>", output);
            Assert.Contains("<snapmirror><Name>svm1:vol_logs::DP</Name><UUID>svm1:vol_logs||svm2:vol_logs_dst||data_protection</UUID>", c.Run("Lordalix_076.exe", "-act=snapmirror"));
        }
    }

    [Fact]
    public void DiscoveryListsVolumesForSnapshotSensors()
    {
        using (var c = new Cluster())
            Assert.Contains("<snapshot><Name>svm1:vol_data</Name><UUID>f1e2d3c4-0001-4a5b-8c7d-000000000001</UUID></snapshot>", c.Run("Lordalix_076.exe", "-act=snapshot"));
    }

    [Fact]
    public void SnapMirrorSensorReportsLagAndTransferError()
    {
        using (var c = new Cluster())
        {
            var healthy = c.Run("NetAppSnapMirrorSensor.exe", "-sensorid=78 \"-id=svm1:vol_data||svm2:vol_data_dst||extended_data_protection\"");
            Assert.Contains(Channel("Healthy", "1"), healthy);
            Assert.Contains(Channel("Last Transfer Timestamp", "2"), healthy);
            Assert.Contains("<text>OK</text>", healthy);
            var failing = c.Run("NetAppSnapMirrorSensor.exe", "-sensorid=78 -id=5f3c1b2a-0002-11e9-8e3c-00a098000022");
            Assert.Contains(Channel("Update Fails", "3"), failing);
            Assert.Contains("<text>Destination volume is full (update)</text>", failing);
        }
    }

    [Fact]
    public void WrongPasswordGivesLoginError()
    {
        using (var c = new Cluster())
        {
            Assert.Contains("<text>Bad login/password </text>", c.Run("Lordalix_022.exe", "-sensorid=22 -uuid=x", "wrong"));
            Assert.Contains("<text>Error: Authorization failed", c.Run("NetAppSnapMirrorSensor.exe", "-sensorid=78 -id=x", "wrong"));
        }
    }

    [Fact]
    public void ErrorResultsForMissingArgumentUnknownIdAndClosedPort()
    {
        using (var c = new Cluster())
        {
            Assert.Contains("Missing mandatory parameter (id)", c.Run("NetAppSnapMirrorSensor.exe", "-sensorid=78"));
            Assert.Contains("<text>Error: SnapMirror not found</text>", c.Run("NetAppSnapMirrorSensor.exe", "-sensorid=78 -id=nope"));
            Assert.Contains("<text>API failed</text>", c.Run("Lordalix_071.exe", $"-sensorid=71 -cache={Cache} -diskuuid=nope"));
        }
        using (var c = new Cluster())
        {
            c.Dispose();
            Assert.Contains("<text>Error: Failed opening connection to Filer, check TLS settings</text>", c.Run("Lordalix_076.exe", "-act=disk"));
        }
    }
}
