using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class SnapInJobs
{
    /// <summary>Runs the console stand-in on the snap-in under a private Xvfb and returns what it printed.</summary>
    static string RunConsole(string nodePath)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        using (Process xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -screen 0 1024x768x24") { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            try
            {
                var psi = new ProcessStartInfo("mono", "Microsoft.ManagementConsole.exe SnapDriveSnapIn.dll " + nodePath + " --list")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = dir };
                psi.EnvironmentVariables["DISPLAY"] = ":" + xvfb.StandardOutput.ReadLine();
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (Process console = Process.Start(psi))
                {
                    string output = console.StandardOutput.ReadToEnd();
                    Assert.True(console.WaitForExit(60000));
                    return output;
                }
            }
            finally
            {
                xvfb.Kill();
                xvfb.WaitForExit(5000);
            }
        }
    }

    [Fact]
    public void OpenSnapIn_PutsSnapDriveBelowThePrimaryNodeAndShowsItsView()
    {
        string[] lines = RunConsole("SnapDrive").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        Assert.Equal("Storage", lines[0].TrimEnd());
        Assert.Equal("  SnapDrive", lines[1].TrimEnd());
        Assert.Equal("    Storage System Management", lines[2].TrimEnd());
        Assert.Contains("view: SnapDriveSnapIn.SnapDriveRootView control: SnapDriveSnapIn.SnapDriveRootCtrl", lines);
    }
}
