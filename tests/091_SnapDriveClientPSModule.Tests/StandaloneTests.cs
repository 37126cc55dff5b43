using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Security;
using SnapDrive.Client.PSModule;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Interfaces;
using Xunit;

/// <summary>
/// The cmdlets in standalone mode (USE_SDPS=TRUE: 016's providers in this process) against the cluster stand-in
/// (stubs/NetAppCluster/cluster.py on a free port): its vserver svm1 shares eng from volume vol_data. USE_SDPS is
/// process-wide: the proxied tests share the collection, so they do not run meanwhile.
/// </summary>
[Collection("USE_SDPS")]
public class StandaloneTests : IClassFixture<StandaloneTests.Controller>, IDisposable
{
    /// <summary>One cluster stand-in for the class, its connection setting saved once.</summary>
    public class Controller : IDisposable
    {
        readonly Process cluster;
        public readonly ushort Port;

        public Controller()
        {
            cluster = StartCluster(out Port);
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pelnetia.Config"));
            Environment.SetEnvironmentVariable("USE_SDPS", "TRUE");
            var password = new SecureString();
            foreach (char c in "secret") password.AppendChar(c);
            new SetSdStorageConnectionSetting { StorageSystem = "127.0.0.1", Port = Port, Protocol = ConnectProtocol.Http,
                Credential = new PSCredential("admin", password), Force = true }.Invoke();
            Environment.SetEnvironmentVariable("USE_SDPS", null);
        }

        public void Dispose()
        {
            cluster.Kill();
            cluster.WaitForExit();
        }
    }

    readonly ushort port;

    public StandaloneTests(Controller controller)
    {
        port = controller.Port;
        Environment.SetEnvironmentVariable("USE_SDPS", "TRUE");
    }

    /// <summary>Starts the cluster stand-in on a free port of 127.0.0.1.</summary>
    internal static Process StartCluster(out ushort port)
    {
        var cluster = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(StorageConnectionTests.Root(), "stubs", "NetAppCluster", "cluster.py") + "\" --port 0")
            { UseShellExecute = false, RedirectStandardOutput = true });
        port = ushort.Parse(cluster.StandardOutput.ReadLine().Substring("listening on ".Length));
        return cluster;
    }

    public void Dispose() => Environment.SetEnvironmentVariable("USE_SDPS", null);

    static string[] Snapshots() =>
        new GetSdSnapshot { Path = new object[] { @"\\svm1\eng" } }.Invoke().Cast<SDSnapshot>().Select(s => s.SnapshotName).ToArray();

    [Fact]
    public void SnapshotsOfAShareAreCreatedListedRenamedAndRemoved()
    {
        Assert.Equal(new[] { "127.0.0.1" }, new GetSdStorageConnectionSetting().Invoke().Cast<SDStorageConnectionSetting>().Select(s => s.Name));
        foreach (string name in new[] { "first", "second" })
            Assert.Equal(name, new NewSdSnapshot { Path = new object[] { @"\\svm1\eng" }, Snapshot = name }.Invoke().Cast<SnapshotLocator>().Single().SnapshotName);
        Assert.Subset(Snapshots().ToHashSet(), new[] { "first", "second" }.ToHashSet());

        new RenameSdSnapshot { Path = new object[] { @"\\svm1\eng" }, Snapshot = "first", NewName = "renamed" }.Invoke();
        new RemoveSdSnapshot { Path = new object[] { @"\\svm1\eng" }, Snapshot = new[] { "second" } }.Invoke();
        Assert.Contains("renamed", Snapshots());
        Assert.DoesNotContain("first", Snapshots());
        Assert.DoesNotContain("second", Snapshots());
    }

    [Fact]
    public void AnUnknownSnapshotNameEndsWithTheControllersReason()
    {
        var error = Assert.Throws<ActionPreferenceStopException>(() =>
            new RenameSdSnapshot { Path = new object[] { @"\\svm1\eng" }, Snapshot = "nosuch", NewName = "x" }.Invoke());
        Assert.Contains("Snapshot \"nosuch\" of volume \"vol_data\" does not exist", error.Message);
    }

    [Fact]
    public void AnUnknownSnapshotNameOfAVolumeEndsWithTheControllersReason()
    {
        var error = Assert.Throws<ActionPreferenceStopException>(() =>
            new RenameSdSnapshot { StorageSystem = "svm1", VolumeName = "vol_data", Snapshot = "nosuch", NewName = "x" }.Invoke());
        Assert.Contains("Snapshot \"nosuch\" of volume \"vol_data\" does not exist", error.Message);
    }

    [Fact]
    public void SnapshotsOfAShareAndAnUnknownShareEndInAnError() =>
        Assert.Throws<ActionPreferenceStopException>(() => new GetSdSnapshot { Path = new object[] { @"\\svm1\eng", @"\\svm1\nosuch" } }.Invoke());

    [Fact]
    public void AWrongControllerPasswordIsRefusedUnlessTheSettingGoesToTheLegacyStore()
    {
        var wrong = new SecureString();
        foreach (char c in "wrong") wrong.AppendChar(c);
        // A forwarded request (the default) that fails validation is saved for the legacy product, which is not installed.
        new SetSdStorageConnectionSetting { StorageSystem = "127.0.0.1", Port = port, Protocol = ConnectProtocol.Http,
            Credential = new PSCredential("admin", wrong), Force = true }.Invoke();
        // From a store with no setting for the controller (the store is held in the process: it is set afresh), the same call
        // is refused with the wrong password and accepted with the right one, which saves the setting again.
        string store = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pelnetia.Config");
        File.Delete(store);
        new ConfigStoreAppCfg().SetFile(out _, store);
        Assert.Empty(new GetSdStorageConnectionSetting().Invoke());
        Func<SecureString, SetSdStorageConnectionSetting> legacy = password => new SetSdStorageConnectionSetting { StorageSystem = "127.0.0.1", Port = port,
            Protocol = ConnectProtocol.Http, Credential = new PSCredential("admin", password), Force = true, LegacyContext = true };
        Assert.Throws<ActionPreferenceStopException>(() => legacy(wrong).Invoke());
        var right = new SecureString();
        foreach (char c in "secret") right.AppendChar(c);
        Assert.IsType<SDStorageConnectionSetting>(legacy(right).Invoke().Cast<object>().Single());
        Assert.Contains("daily.0", Snapshots());
    }

    [Fact]
    public void TheCloneBehindAShareIsEstimatedSplitAndFollowed()
    {
        object[] clone = { @"\\svm1\eng_clone" };
        var estimate = new GetSdVolumeSplitEstimate { Path = clone }.Invoke().Cast<SplitEstimateResult>().Single();
        Assert.Equal(0, estimate.Message.SDError);
        Assert.Equal((180L << 30).ToString(), estimate.RequiredSpace); // the clone's shared blocks
        Assert.Equal(0, new StartSdVolumeSplit { Path = clone }.Invoke().Cast<SplitStartResult>().Single().Message.SDError);
        var status = new GetSdVolumeSplit { Path = clone }.Invoke().Cast<SplitStatusResult>().Single();
        Assert.Equal("vol_data_clone", status.ResourceName);
        Assert.InRange(status.PercentComplete, 0, 100);
    }

    [Fact]
    public void TheMirrorOfAVolumeIsListedAndUpdated()
    {
        const string relationship = "svm1 : vol_data ==> svm2 : vol_data_dst";
        Assert.Equal(relationship, new GetSdSnapMirror { StorageSystem = "svm1", Volume = new[] { "vol_data" } }.Invoke()
            .Cast<SnapMirrorRelationshipStatus>().Single().SnapMirrorRelationship.ToString());
        Assert.Equal(relationship, new InvokeSdSnapMirrorUpdate { Path = @"\\svm1\eng" }.Invoke()
            .Cast<SnapMirrorRelationshipStatus>().Single().SnapMirrorRelationship.ToString());
    }

    [Fact]
    public void AnSmbShareIsCreatedAndRemoved()
    {
        Func<object> create = () => new NewSdCIFSShare { Name = "docs", Path = "/vol_data/docs", CIFSServer = "SVM1" }.Invoke().Cast<object>().Single();
        Assert.Equal(@"\\SVM1\docs", create().ToString());
        Assert.Contains(":/vol/vol_data", new GetSdStorage { Path = new object[] { @"\\svm1\docs" } }.Invoke().Cast<object>().Single().ToString());
        Assert.Throws<ActionPreferenceStopException>(create); // it exists
        new RemoveSdCIFSShare { Path = new object[] { @"\\SVM1\docs" } }.Invoke();
        Assert.Equal(@"\\SVM1\docs", create().ToString());
        new RemoveSdCIFSShare { Path = new object[] { @"\\SVM1\docs" } }.Invoke();
    }

    [Fact]
    public void AVolumeIsCreatedAndRemoved()
    {
        Func<object> create = () => new NewSdVolume { Name = "vol_new", Aggregate = "aggr1", Size = "1g", JunctionPath = "/vol_new", StorageSystem = "svm1" }.Invoke().Cast<object>().Single();
        Assert.Equal("svm1:/vol/vol_new", create().ToString());
        Assert.Throws<ActionPreferenceStopException>(create); // it exists
        new RemoveSdVolume { Volume = "vol_new", StorageSystem = "svm1" }.Invoke();
        Assert.Equal("svm1:/vol/vol_new", create().ToString());
        new RemoveSdVolume { Volume = "vol_new", StorageSystem = "svm1" }.Invoke();
    }

    [Fact]
    public void InfoAndTheStorageBehindAShare()
    {
        Assert.StartsWith("Version: ", new GetSdInfo().Invoke().Cast<object>().Single().ToString());
        Assert.Contains(":/vol/vol_data", new GetSdStorage { Path = new object[] { @"\\svm1\eng" } }.Invoke().Cast<object>().Single().ToString());
    }
}
