using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// The value:message sensors on the shared runtime of 051, each started as the probe starts it.
public class SensorTests
{
    static (int code, string output) Run(string exe, params string[] args)
    {
        var info = new ProcessStartInfo("mono", exe + " " + string.Join(" ", args))
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardInput = true,
        };
        info.EnvironmentVariables["telbeto_version"] = "1";
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (var p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            return (p.ExitCode, output.Trim());
        }
    }

    static string TempFile(string text)
    {
        // The sensors lowercase the file argument.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void PingJitter_PingsLoopbackAndPrintsJitter()
    {
        var (code, output) = Run("PingJitter.exe", "127.0.0.1", "-n=5");
        Assert.Equal(0, code);
        Assert.Matches(@"^\d+\.\d\d:Ok$", output);
    }

    [Fact]
    public void MissingArguments_PrintUsageAndExitWithCustomError()
    {
        Assert.Equal((9, "Missing or invalid parameters. Usage: ip-address|hostname"), Run("PingJitter.exe"));
    }

    [Theory]
    [InlineData("-d=port", "8080:", 0)]
    [InlineData("-d=mode", "0:a=b", 0)]
    [InlineData("-d=name", "0:Section and/or Field not found", 1)]
    [InlineData("-d=empty", "0:Empty value", 1)]
    public void INIFileValue_ReadsFieldOfSection(string field, string expected, int expectedCode)
    {
        string ini = TempFile("[General]\nname=alpha\n[Main]\nport=8080\nmode=a=b\nempty=\n");
        var (code, output) = Run("INIFileValue.exe", "-f=" + ini, "-s=main", field);
        File.Delete(ini);
        Assert.Equal(expected, output);
        Assert.Equal(expectedCode, code);
    }

    [Fact]
    public void LogfileReader_ReportsOnlyNewMatches()
    {
        string log = TempFile("start\nERROR disk full\nINFO ok\n");
        string id = "-id=" + Guid.NewGuid().ToString("N");
        Assert.Equal("2:New match found at line 2", Run("LogfileReader.exe", "-f=" + log, "-s=error", id).output);
        Assert.Equal("1:No new match found (last found at line 2)", Run("LogfileReader.exe", "-f=" + log, "-s=error", id).output);
        File.AppendAllText(log, "x: cpu  hot\n");
        Assert.Equal("2:x; cpu  hot", Run("LogfileReader.exe", "-f=" + log, "-r=CPU.+HOT", "-t", id).output);
        Assert.Equal("0:No match found", Run("LogfileReader.exe", "-f=" + log, "-s=nothing", id).output);
        File.Delete(log);
    }
}
