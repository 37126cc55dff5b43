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

    static string Tool(string file, string args)
    {
        var info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = Process.Start(info)) { var o = p.StandardOutput.ReadToEnd(); p.WaitForExit(); return o; }
    }

    [Fact]
    public void AddAndRemoveChangeTheGac()
    {
        var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        var name = "ZalnoTixProbe" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
        var dll = Path.Combine(dir, name + ".dll");
        File.WriteAllText(Path.Combine(dir, "a.cs"), "public class Probe {}");
        Tool("sn", "-k \"" + Path.Combine(dir, "k.snk") + "\"");
        Tool("mcs", "-target:library -keyfile:\"" + Path.Combine(dir, "k.snk") + "\" -out:\"" + dll + "\" \"" + Path.Combine(dir, "a.cs") + "\"");

        Assert.Equal(0, Run("add", dll).code);
        Assert.Contains(name + ", Version=0.0.0.0", Tool("gacutil", "-l " + name));
        Assert.Equal(0, Run("REMOVE", dll).code);
        Assert.DoesNotContain(name + ", Version", Tool("gacutil", "-l " + name));
        Assert.Equal(3, Run("remove", dll).code);
    }

    [Fact]
    public void UnknownActionPrintsUsage()
    {
        Assert.Equal(1, Run("list", "x.dll").code);
    }
}
