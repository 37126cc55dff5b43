using Xunit;

// 107 started as the probe starts it.
public class WsusReporterTests
{
    [Fact]
    public void HiddenOptionPrefixes_LeaveArgumentsUnread_AndHiddenUsageStopsTheJob()
    {
        var (code, output, _) = ProbeRun.Run("WsusReporter.exe", "-s=127.0.0.1 -port=8530");
        // No server name is read, so the usage help gets the hidden (null) usage text.
        Assert.Equal("Object reference not set to an instance of an object", output);
        Assert.Equal(9, code);
    }
}
