using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Management.Automation;
using System.Security;
using SnapDrive.Client.PSModule;
using SnapDrive.Pelnetia.Interfaces;
using Xunit;

/// <summary>
/// Set-/Get-SdStorageConnectionSetting and the snapshot jobs through the service (029 started by mono-service from a copy of its output
/// folder, its ports moved to a free one, with the port-sharing stand-in in front); the service checks the setting
/// against the controller (the cluster stand-in) before it saves it.
/// </summary>
[Collection("USE_SDPS")]
public class StorageConnectionTests
{
    internal static string Root()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "stubs", "NetTcpPortSharing"))) root = Path.GetDirectoryName(root);
        return root;
    }

    static SetSdStorageConnectionSetting Setting(string host, ushort port)
    {
        var password = new SecureString();
        foreach (char c in "secret") password.AppendChar(c);
        return new SetSdStorageConnectionSetting { Host = host, StorageSystem = "127.0.0.1", Port = port, Protocol = ConnectProtocol.Http,
            Credential = new PSCredential("admin", password), Force = true };
    }

    static string[] SavedNames(string host) =>
        new GetSdStorageConnectionSetting { Host = host }.Invoke().Cast<SDStorageConnectionSetting>().Select(s => s.Name).ToArray();

    [Fact]
    public void ASettingIsSavedAndListedByTheService()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        string service = Path.Combine(Path.GetTempPath(), "sd029-" + Guid.NewGuid().ToString("N"));
        string built = Path.Combine(Root(), "029_SnapDriveService", "bin", "Debug", "net48");
        Directory.CreateDirectory(Path.Combine(service, "wmi", "root", "default"));
        foreach (string file in Directory.GetFiles(built)) File.Copy(file, Path.Combine(service, Path.GetFileName(file)));
        File.Delete(Path.Combine(service, "Pelnetia.Config")); // a run of the README's service leaves its settings there
        string config = Path.Combine(service, "SnapDrive.Service.exe.config");
        File.WriteAllText(config, File.ReadAllText(config).Replace(":808/", ":" + port + "/"));
        // the service host's registry (read through WMI for a host named by address): its port
        File.WriteAllText(Path.Combine(service, "wmi", "root", "default", "StdRegProv.xml"),
            "<Instances><Instance sSubKeyName=\"SYSTEM\\CurrentControlSet\\Services\\SWSvc\\Parameters\" sValueName=\"WebServiceTCPPortNo\" sValue=\"" + port + "\" /></Instances>");
        Environment.SetEnvironmentVariable("WMI_STORE", Path.Combine(service, "wmi"));

        var cluster = StandaloneTests.StartCluster(out ushort clusterPort);
        var host = Process.Start(new ProcessStartInfo("mono-service", "--no-daemon -l:sd.lock SnapDrive.Service.exe") { WorkingDirectory = service, UseShellExecute = false });
        var sharing = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Root(), "stubs", "NetTcpPortSharing", "portsharing.py") + "\" SnapDrive.Service.exe.config " + port)
            { WorkingDirectory = service, UseShellExecute = false, RedirectStandardOutput = true });
        try
        {
            sharing.StandardOutput.ReadLine();
            for (int i = 0; i < 100 && !Listening("127.0.0.13", port); i++) System.Threading.Thread.Sleep(200);

            // the service's store has no setting for the controller: with -LegacyContext the wrong password is refused, the right one accepted
            var wrong = new SecureString();
            foreach (char c in "wrong") wrong.AppendChar(c);
            var refused = Setting("127.0.0.1", clusterPort);
            refused.Credential = new PSCredential("admin", wrong);
            refused.LegacyContext = true;
            Assert.Throws<ActionPreferenceStopException>(() => refused.Invoke());
            var accepted = Setting("127.0.0.1", clusterPort);
            accepted.LegacyContext = true;
            Assert.IsType<SDStorageConnectionSetting>(accepted.Invoke().Cast<object>().Single());
            Assert.Contains("connect_127.0.0.1", File.ReadAllText(Path.Combine(service, "Pelnetia.Config")));
            Assert.Equal(new[] { "127.0.0.1" }, SavedNames("127.0.0.1"));

            // the snapshot jobs (XmlSerializer-format operations) through the service
            foreach (string name in new[] { "first", "second" })
                Assert.Equal(name, new NewSdSnapshot { Host = "127.0.0.1", Path = new object[] { @"\\svm1\eng" }, Snapshot = name }.Invoke().Cast<SnapshotLocator>().Single().SnapshotName);
            new RenameSdSnapshot { Host = "127.0.0.1", Path = new object[] { @"\\svm1\eng" }, Snapshot = "first", NewName = "renamed" }.Invoke();
            new RemoveSdSnapshot { Host = "127.0.0.1", Path = new object[] { @"\\svm1\eng" }, Snapshot = new[] { "second" } }.Invoke();
            var snapshots = new GetSdSnapshot { Host = "127.0.0.1", Path = new object[] { @"\\svm1\eng" } }.Invoke().Cast<SDSnapshot>().Select(s => s.SnapshotName).ToArray();
            Assert.Contains("renamed", snapshots);
            Assert.DoesNotContain("first", snapshots);
            Assert.DoesNotContain("second", snapshots);

            Assert.Equal("svm1 : vol_data ==> svm2 : vol_data_dst", new GetSdSnapMirror { Host = "127.0.0.1", StorageSystem = "svm1", Volume = new[] { "vol_data" } }
                .Invoke().Cast<SnapMirrorRelationshipStatus>().Single().SnapMirrorRelationship.ToString());
            Assert.Equal("svm1 : vol_data ==> svm2 : vol_data_dst", new InvokeSdSnapMirrorUpdate { Host = "127.0.0.1", Path = @"\\svm1\eng" }
                .Invoke().Cast<SnapMirrorRelationshipStatus>().Single().SnapMirrorRelationship.ToString());
            Assert.Equal((180L << 30).ToString(), new GetSdVolumeSplitEstimate { Host = "127.0.0.1", Path = new object[] { @"\\svm1\eng_clone" } }
                .Invoke().Cast<SplitEstimateResult>().Single().RequiredSpace);
            Assert.Equal(0, new StartSdVolumeSplit { Host = "127.0.0.1", Path = new object[] { @"\\svm1\eng_clone" } }.Invoke().Cast<SplitStartResult>().Single().Message.SDError);
            Assert.Equal("vol_data_clone", new GetSdVolumeSplit { Host = "127.0.0.1", Path = new object[] { @"\\svm1\eng_clone" } }.Invoke().Cast<SplitStatusResult>().Single().ResourceName);
            Assert.Equal(@"\\SVM1\docs", new NewSdCIFSShare { Host = "127.0.0.1", Name = "docs", Path = "/vol_data/docs", CIFSServer = "SVM1" }.Invoke().Cast<object>().Single().ToString());
            new RemoveSdCIFSShare { Host = "127.0.0.1", Path = new object[] { @"\\SVM1\docs" } }.Invoke();
            Func<object> volume = () => new NewSdVolume { Host = "127.0.0.1", Name = "vol_new", Aggregate = "aggr1", Size = "1g", JunctionPath = "/vol_new", StorageSystem = "svm1" }.Invoke().Cast<object>().Single();
            Assert.Equal("svm1:/vol/vol_new", volume().ToString());
            new RemoveSdVolume { Host = "127.0.0.1", Volume = "vol_new", StorageSystem = "svm1" }.Invoke();
            Assert.Equal("svm1:/vol/vol_new", volume().ToString()); // removed, so it can be created again
            Assert.StartsWith("Version: ", new GetSdInfo { Host = "127.0.0.1" }.Invoke().Cast<object>().Single().ToString());
        }
        finally
        {
            foreach (Process process in new[] { host, sharing, cluster })
            {
                process.Kill();
                process.WaitForExit();
            }
            Directory.Delete(service, true);
            Environment.SetEnvironmentVariable("WMI_STORE", null);
        }
    }

    static bool Listening(string address, int port)
    {
        try { using (new TcpClient(address, port)) return true; }
        catch (SocketException) { return false; }
    }

    // no service on 127.0.0.254
    [Fact]
    public void VirtualMachinesOfAHostWithoutTheServiceEndWithTheReason() =>
        Assert.Contains("127.0.0.254", Assert.Throws<ActionPreferenceStopException>(() => new GetSdVM { Host = "127.0.0.254" }.Invoke()).Message);

    [Fact]
    public void SnapshotsOfAHostWithoutTheServiceEndInAnError() =>
        Assert.Throws<ActionPreferenceStopException>(() => new GetSdSnapshot { Host = "127.0.0.254", StorageSystem = "svm1", VolumeName = "vol_data" }.Invoke());
}
