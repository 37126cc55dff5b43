using Xunit;

// 099 started as the probe starts it.
public class UserLoggedinTests
{
    [Fact]
    public void ParentProcessCheck_FailsOffWindows_AndTheErrorPathStopsAtAHiddenString()
    {
        var (code, output, error) = ProbeRun.Run("SensorRuntime.exe", string.Empty);
        // The parent-process check (ntdll) throws off Windows; reporting that error asks the
        // program's description for a hidden marker (null), which throws again.
        Assert.Equal(string.Empty, output);
        Assert.Contains("at SensorRuntime.HostChecks.HasDescriptionMarker", error);
        Assert.Equal(1, code);
    }
}
