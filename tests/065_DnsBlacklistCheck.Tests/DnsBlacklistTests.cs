using System;
using System.Diagnostics;
using Xunit;

// 065 from its start (Bootstrap), against dnsmasq serving two test block lists (zones.conf), run
// through dnsbl-run.sh in a private namespace so that the system resolver asks dnsmasq.
public class DnsBlacklistTests
{
    static string Run(string arguments)
    {
        var info = new ProcessStartInfo("unshare", "-mn bash dnsbl-run.sh zones.conf DnsBlacklistCheck.exe " + arguments)
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        using (var p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            return output;
        }
    }

    [Fact]
    public void Address_IsCheckedInEachZone_ThenResultLineStopsAtHiddenString()
    {
        string output = Run("-IP:192.0.2.11 -BL:bl1.test,bl2.test");
        Assert.Matches(@"Checking bl1\.test\.\.\.Done: YES \([\d.]+ms\)", output);
        Assert.Matches(@"Checking bl2\.test\.\.\.Done: NO \([\d.]+ms\)", output);
        // The "value:message" line and the exit code (= hits) need the hidden format string.
        Assert.Contains("at DnsBlacklistCheck.SensorHost.UsesReportOutput", output);
    }

    [Fact]
    public void LowerCaseAndShortOptions_AreRead()
    {
        Assert.Matches(@"Checking bl1\.test\.\.\.Done: YES \([\d.]+ms\)", Run("-ip:192.0.2.11 -b:bl1.test"));
    }
}
