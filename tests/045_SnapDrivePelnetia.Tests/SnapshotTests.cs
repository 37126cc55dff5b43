using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using Xunit;

[Collection("cluster")]
public class SnapshotTests
{
    readonly ClusterFixture cluster;

    public SnapshotTests(ClusterFixture cluster) { this.cluster = cluster; }

    [Fact]
    public void CreateSnapshotMakesTheSnapshotOnTheControllerAndGetSnapshotFindsIt()
    {
        var provider = new SnapshotManagementServiceProvider();
        CreateSnapshotResponse created = provider.CreateSnapshot(new CreateSnapshotRequest(new List<string> { "vol_data" }, "backup_1", ClusterFixture.StorageSystem));
        Assert.True(created.Result.SDError == 0, created.Result.Message);

        GetSnapshotResponse found = provider.GetSnapshot(new GetSnapshotRequest(ClusterFixture.StorageSystem, new[] { "vol_data" }));
        Assert.True(found.Result.SDError == 0, found.Result.Message);
        Assert.Contains(found.SnapshotResults.Single(r => r.Volume == "vol_data").Snapshots, s => s.SnapshotName == "backup_1");
    }

    [Fact]
    public void ASnapshotIsRenamedABusyOneIsNotRemovedAndAVolumeRestoreDropsTheNewerOnes()
    {
        var provider = new SnapshotManagementServiceProvider();
        var logs = new List<string> { "vol_logs" };
        Assert.Equal(0, provider.CreateSnapshot(new CreateSnapshotRequest(logs, "cycle_1", ClusterFixture.StorageSystem)).Result.SDError);

        RenameSnapshotResponse renamed = provider.RenameSnapshot(new RenameSnapshotRequest(logs, "cycle_1", "cycle_2", ClusterFixture.StorageSystem));
        Assert.True(renamed.Result.SDError == 0, renamed.Result.Message);

        RemoveSnapshotResponse removed = provider.RemoveSnapshot(new RemoveSnapshotRequest(new List<string> { "vol_data" }, "daily.0", ClusterFixture.StorageSystem));
        Assert.Equal((int)SDAPIErrors.SDAPI_INTERNAL_ERROR, removed.Result.SDError);
        Assert.Contains("daily.0 vol_data", removed.SnapshotResults.Single().Message);

        RestoreSnapshotResponse restored = provider.RestoreSnapshot(new RestoreSnapshotRequest("vol_logs", "weekly.0", ClusterFixture.StorageSystem, fileLevelRestore: false));
        Assert.True(restored.Result.SDError == 0, restored.Result.Message);
        GetSnapshotResponse left = provider.GetSnapshot(new GetSnapshotRequest(ClusterFixture.StorageSystem, logs));
        Assert.Equal(new[] { "weekly.0" }, left.SnapshotResults.Single().Snapshots.Select(s => s.SnapshotName));
    }
}

[Collection("cluster")]
public class StorageRulesTests
{
    public StorageRulesTests(ClusterFixture cluster) { }

    [Fact]
    public void AVolumeTheControllerRefusesIsReportedPerVolumeWithItsReason()
    {
        var provider = new SnapshotManagementServiceProvider();
        CreateSnapshotResponse created = provider.CreateSnapshot(new CreateSnapshotRequest(new List<string> { "vol_logs", "vol_gone" }, "multi_1", ClusterFixture.StorageSystem));

        Assert.Equal(502, created.Result.SDError);
        Assert.Equal(0, created.SnapshotResults.Single(r => r.StorageVolume == "vol_logs").SDError);
        CreateSnapshotResult failed = created.SnapshotResults.Single(r => r.StorageVolume == "vol_gone");
        Assert.Equal(502, failed.SDError);
        Assert.Contains("does not exist", failed.Message);
    }

    [Fact]
    public void AnUnknownStorageSystemIsABadParameter()
    {
        CreateSnapshotResponse created = new SnapshotManagementServiceProvider().CreateSnapshot(
            new CreateSnapshotRequest(new List<string> { "vol_data" }, "x", "filer-not-configured"));
        Assert.Equal((int)SDAPIErrors.SDAPI_INVALID_INPUT, created.Result.SDError);
    }

    [Fact]
    public void AReturnedConnectionIsReusedAndABusyOneIsNot()
    {
        SDStorageSystemId id = StorageSystemManager.GetStorageSystemId(ClusterFixture.StorageSystem);
        StorageConnection first;
        using (var handle = PoolFactory.StorageConnectionPool.GetResource(id))
        {
            first = handle.Instance;
            using (var busy = PoolFactory.StorageConnectionPool.GetResource(id))
                Assert.NotSame(first, busy.Instance);
        }
        using (var again = PoolFactory.StorageConnectionPool.GetResource(id))
            Assert.Same(first, again.Instance);
    }

    [Fact]
    public void AWrongPasswordFailsTheConnect()
    {
        SDStorageSystemId id = StorageSystemManager.GetStorageSystemId(ClusterFixture.StorageSystem);
        var wrong = new SDStorageSystemId(id, "admin", ClusterFixture.Secure("wrong"), ConnectProtocol.Http, id.Port.Value, 30000);
        var error = Assert.Throws<PelnetiaException>(() => new StorageConnection(wrong));
        Assert.Contains("401", error.ToString());
    }

    [Fact]
    public void ShareAclEntriesAreChangedOrAddedAndReadBack()
    {
        var provider = new CIFSServerManagementServiceProvider();
        var request = new SetSdCifsShareACLRequest(ClusterFixture.StorageSystem)
        {
            ShareAclInfo = new List<CifsShareAclInfo>
            {
                new CifsShareAclInfo { ShareName = "eng", UserAclInfo = new List<AclInfo>
                {
                    new AclInfo { UserName = "Everyone", AccessRights = "read" },
                    new AclInfo { UnixGroupName = "eng", AccessRights = "change" },
                } },
                new CifsShareAclInfo { ShareName = "nosuch", UserAclInfo = new List<AclInfo> { new AclInfo { UserName = "Everyone", AccessRights = "read" } } },
            },
        };
        SetSdCifsShareACLResponse set = provider.SetCifsShareAcl(request);
        Assert.Equal(0, set.ShareAclInfo.Single(r => r.ShareAcl.ShareName == "eng").SDError);
        Assert.Equal(102, set.ShareAclInfo.Single(r => r.ShareAcl.ShareName == "nosuch").SDError);

        GetSdCifsShareACLResponse got = provider.GetCifsShareAcl(new GetSdCifsShareACLRequest(ClusterFixture.StorageSystem, new List<string> { "eng" }));
        List<AclInfo> acl = got.ShareAclInfo.Single().UserAclInfo;
        Assert.Equal("read", acl.Single(a => a.UserName == "Everyone").AccessRights);
        Assert.Equal("change", acl.Single(a => a.UnixGroupName == "eng").AccessRights);
    }
}
