using System.Linq;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using Xunit;

[Collection("cluster")]
public class ControllerJobTests
{
    public ControllerJobTests(ClusterFixture cluster) { }

    static T Request<T>(string volume) where T : VolumeSplitRequest, new() => new T { StorageSystem = ClusterFixture.StorageSystem, Volume = volume };

    [Fact]
    public void ACloneSplitIsEstimatedStartedFollowedAndStoppedAndASecondStartIsRefused()
    {
        var provider = new VolumeSplitServiceProvider();
        VolumeSplitEstimateResponse estimate = provider.EstimateVolumeSplit(Request<VolumeSplitEstimateRequest>("vol_data_clone"));
        Assert.Equal(180L << 30, estimate.VolSplitEstimate[0].EstimateBytes);

        VolumeSplitStartResponse started = provider.StartVolumeSplit(Request<VolumeSplitStartRequest>("vol_data_clone"));
        Assert.True(started.Result.SDError == 0, started.Result.Message);
        Assert.Equal("41", started.JobId);
        Assert.Equal(806, provider.StartVolumeSplit(Request<VolumeSplitStartRequest>("vol_data_clone")).Result.SDError);

        long first = provider.VolumeSplitStatus(Request<VolumeSplitStatusRequest>("vol_data_clone")).BlocksScanned.Value;
        long second = provider.VolumeSplitStatus(Request<VolumeSplitStatusRequest>("vol_data_clone")).BlocksScanned.Value;
        Assert.True(second > first);
        VolumeSplitStatusResponse status = provider.VolumeSplitStatus(Request<VolumeSplitStatusRequest>("vol_data_clone"));
        Assert.Equal(status.BytesScanned / 2, status.BytesUpdated);

        Assert.Equal(0, provider.StopVolumeSplit(Request<VolumeSplitStopRequest>("vol_data_clone")).Result.SDError);
        Assert.Equal(808, provider.StopVolumeSplit(Request<VolumeSplitStopRequest>("vol_data_clone")).Result.SDError);
    }

    [Fact]
    public void ASnapMirrorUpdateTransfersAndReturnsTheRelationship()
    {
        UpdateSnapMirrorResponse response = new SnapMirrorManager().UpdateSnapMirror(
            new UpdateSnapMirrorRequest(ClusterFixture.StorageSystem) { Destination = "svm2:vol_data_dst" });

        Assert.True(response.Result.SDError == 0, response.Result.Message);
        Assert.Equal("svm1:vol_data", response.SnapMirrorInfo.Source);
    }
}

[Collection("cluster")]
public class ControllerInfoTests
{
    public ControllerInfoTests(ClusterFixture cluster) { }

    [Fact]
    public void TheVserversComeWithTheirAggregatesAndAnEmsMessageIsLogged()
    {
        GetVserverInfoResponse vservers = new VserverManagementServiceProvider().GetVserverInfo(new GetVserverInfoRequest(ClusterFixture.StorageSystem));
        Assert.True(vservers.Result.SDError == 0, vservers.Result.Message);
        var svm2 = vservers.VserverInfo.Single(v => v.VserverName == "svm2");
        Assert.Equal("aggr2", svm2.AggrInfoList.Single().AggrName);

        SendEmsAutoSupportResponse ems = new EmsAutosupportServiceProvider().SendEmsAutoSupport(
            new SendEmsAutoSupportRequest(ClusterFixture.StorageSystem, "7.1", "backup", true, "backup", "hv01", "backup done", 4, 6));
        Assert.True(ems.Result.SDError == 0, ems.Result.Message);
    }
}
