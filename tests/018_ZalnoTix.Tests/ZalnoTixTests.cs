using System.Diagnostics;
using System.IO;
using Xunit;

public class ZalnoTixTests
{
    static (int code, string output) Run(params string[] args)
    {
        var exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ZalnoTix.exe");
        var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args)) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        using (var p = Process.Start(info))
        {
            var output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            return (p.ExitCode, output);
        }
    }

    [Fact]
    public void WrongArgumentCountPrintsUsageAndExitsWithOne()
    {
        var (code, output) = Run("add");
        Assert.Equal(1, code);
        Assert.Contains("Usage: Gacutil [add|remove] {assembly}", output);
    }
}
