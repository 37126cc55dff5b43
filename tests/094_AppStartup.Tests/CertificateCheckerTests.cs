using Xunit;

// 094 from its start (Program.Main -> CertificateChecker.Run), run as the probe runs it. The
// option names (-u= URL, proxy, serial, thumbprint, flags) and the usage texts are hidden strings
// (null here): the URL is never taken, so the run goes to the usage help, which fails on the null
// usage text and ends as an error (9) before any TLS connection.
public class CertificateCheckerTests
{
    [Fact]
    public void Start_TracesCommandLine_ThenStopsAtHiddenUsageText()
    {
        var (code, output, trace) = SensorRun.Run("App.Startup.exe", "-u=https://localhost:1/");
        Assert.Equal(9, code);
        Assert.Contains("Object reference not set", output);
        Assert.Contains("-u=https://localhost:1//debug:TRACE", trace);
    }
}
