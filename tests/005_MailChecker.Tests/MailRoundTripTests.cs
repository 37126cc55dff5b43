using System;
using System.Diagnostics;
using Xunit;

// The mail round trip, started as the probe starts it. Its version, argument names, mail headers
// and texts are hidden strings whose table is not in the tree (StringTable.db answers null), so
// the program stops in its type initializer, before it reads an argument or sends a mail.
public class MailRoundTripTests
{
    [Fact]
    public void Start_StopsAtHiddenStringTable()
    {
        var info = new ProcessStartInfo("mono", "MailChecker.exe hos127.0.0.1 popalice passecret")
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardError = true,
        };
        info.EnvironmentVariables["telbeto_version"] = "1";
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (var p = Process.Start(info))
        {
            string error = p.StandardError.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            Assert.NotEqual(0, p.ExitCode);
            Assert.Contains("type initializer for 'MailChecker.MailChecker2'", error);
            Assert.Contains("System.Version", error);
        }
    }
}
