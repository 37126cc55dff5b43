using Xunit;

// 060 from its start, run as the probe runs it. The option prefixes (user, password, host), the
// router's URLs and XML node names and the usage texts are hidden strings (null here): the host is
// never taken, so the run goes to the usage help, which fails on the null usage text and ends as an
// error (9) before any request to the router.
public class RouterTrafficTests
{
    [Fact]
    public void Start_TracesCommandLine_ThenStopsAtHiddenUsageText()
    {
        var (code, output, trace) = SensorRun.Run("EmbeddedAssemblyLoader.exe", "-h=127.0.0.1:1 -u=admin");
        Assert.Equal(9, code);
        Assert.Contains("Object reference not set", output);
        Assert.Contains("-h=127.0.0.1:1-u=admin/debug:TRACE", trace);
    }
}
