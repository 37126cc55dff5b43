using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using Xunit;

// 101's export against the vim25 simulator's two VMs, and its two starts (command line and
// window) under an X server of the test's own.
public sealed class ExportTests : IDisposable
{
    readonly Sim443 sim = new Sim443("");
    readonly string work = Path.Combine(Path.GetTempPath(), "part-" + Guid.NewGuid().ToString("N"));

    public ExportTests()
    {
        // the connection's settings file that ExportJob names: <server>\datasets.exml
        Directory.CreateDirectory(Path.Combine(work, "127.0.0.1"));
        File.WriteAllText(Path.Combine(work, "127.0.0.1", "datasets.exml"), "<connection username=\"root\" password=\"secret\"/>");
    }

    public void Dispose()
    {
        sim.Dispose();
        Directory.Delete(work, true);
    }

    [Fact]
    public void CollectsPerformanceOfEveryVmAndFormatsTheReport()
    {
        string cwd = Environment.CurrentDirectory;
        Environment.CurrentDirectory = work;
        var options = new ScanOptions { environmentName = "127.0.0.1", isVerbose = true, isLocked = true, warningThreshold = 1, criticalThreshold = 1 };
        var job = new ExportJob();
        try
        {
            Assert.True(job.CollectPerformance(options, new ArrayList()), job.ErrorLog);
        }
        finally
        {
            Environment.CurrentDirectory = cwd;
        }
        Assert.Equal(2, job.Entities.Count);
        foreach (ExportEntry entry in job.Entities)
        {
            Assert.StartsWith("ha-host_VM", entry.Name);
            Assert.Equal("poweredOn", entry.PowerState);
            Assert.NotEmpty(entry.Series);
            Assert.True(entry.GetCpuUsage() > 0);
        }
        string html = new ExportFormatter().FormatEntries(options, job.Entities, null, null, null, null, null);
        Assert.Contains("<td>ha-host_VM0</td><td>Virtual Machine</td>", html);
    }

    [Fact]
    public void CommandLineRunsTheExportUntilTheHiddenStrings()
    {
        using (Process p = Run(work, "mono part.exe environmentName=127.0.0.1 isVerbose=true warningThreshold=1 accountList=ops@example.test normalizedName=127.0.0.1 retryLimit=25 accountName=report@example.test"))
        {
            string output = p.StandardError.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            Assert.Contains("In Core SD MORvm-", output);
            Assert.Contains("In Core Disconnecting", output);
        }
    }

    // the window stays open until timeout ends it (exit code 124)
    [Fact]
    public void WindowStaysOpen()
    {
        using (Process p = Run(work, "timeout 6 mono part.exe"))
        {
            string output = p.StandardError.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            Assert.True(p.ExitCode == 124, output);
        }
    }

    // part.exe needs an X display in both of its starts
    static Process Run(string workdir, string command)
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "part.exe");
        var psi = new ProcessStartInfo("xvfb-run", "-a " + command.Replace("part.exe", "\"" + exe + "\"")) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = workdir };
        return Process.Start(psi);
    }
}

// the number boxes of the scheduled-task window, on an X server of the test's own
public sealed class NumericTextBoxTests : IDisposable
{
    readonly Process xvfb;

    public NumericTextBoxTests()
    {
        if (Environment.GetEnvironmentVariable("DISPLAY") != null)
            return;
        xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp") { UseShellExecute = false, RedirectStandardOutput = true });
        Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
    }

    public void Dispose()
    {
        if (xvfb != null)
            xvfb.Kill();
    }

    // a whole number beyond the int range is no int, but the box still takes it as a decimal
    [Fact]
    public void NumberBeyondIntRangeGivesNoInteger()
    {
        var box = new NumericTextBox { Text = "3000000000" };
        Assert.Null(box.ParseInteger());
        Assert.Equal(3000000000m, box.ParseDecimal());
    }
}
