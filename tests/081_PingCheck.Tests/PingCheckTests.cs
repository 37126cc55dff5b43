using Xunit;

// 081 from its start, run as the probe runs it. The option prefixes (-f= state file, timeout, TTL,
// size, wait) and the usage texts are hidden strings (null here): the state file is never named,
// so the run goes to the usage help, which fails on the null usage text and ends as an error (9).
public class PingCheckTests
{
    [Fact]
    public void Start_TracesCommandLine_ThenStopsAtHiddenUsageText()
    {
        var (code, output, trace) = SensorRun.Run("PingCheck.exe", "127.0.0.1 -f=state1");
        Assert.Equal(9, code);
        Assert.Contains("Object reference not set", output);
        Assert.Contains("127.0.0.1-f=state1/debug:TRACE", trace);
        Assert.EndsWith("Object reference not set to an instance of an object\n", trace.Replace("\r", ""));
    }
}
