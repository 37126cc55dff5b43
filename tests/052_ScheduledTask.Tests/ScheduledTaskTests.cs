using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// 052 started as the probe starts it, against the Task Scheduler and service stand-ins (stubs/), whose
// stores this test seeds: Backup ran 90 minutes ago with result 0, Cleanup is disabled and failed.
public class ScheduledTaskTests : IDisposable
{
    readonly string store = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    public ScheduledTaskTests()
    {
        Directory.CreateDirectory(Path.Combine(store, "tasks"));
        string ran = DateTime.Now.AddMinutes(-90).ToString("s");
        File.WriteAllText(Path.Combine(store, "tasks", "Backup.xml"), "<Task Enabled=\"true\" LastRunTime=\"" + ran + "\" LastTaskResult=\"0\" />");
        File.WriteAllText(Path.Combine(store, "tasks", "Cleanup.xml"), "<Task Enabled=\"false\" LastRunTime=\"" + ran + "\" LastTaskResult=\"1\" />");
        File.WriteAllText(Path.Combine(store, "tasks", "Fresh.xml"), "<Task Enabled=\"true\" />");
        File.WriteAllText(Path.Combine(store, "services.xml"), "<Services><Service Name=\"RemoteRegistry\" Machine=\"fileserver\" Status=\"Stopped\" /></Services>");
    }

    public void Dispose()
    {
        Directory.Delete(store, true);
    }

    (int code, string output) Run(params string[] args)
    {
        var info = new ProcessStartInfo("mono", "ScheduledTask.My.exe " + string.Join(" ", args))
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };
        info.EnvironmentVariables["telbeto_version"] = "1";
        info.EnvironmentVariables["TASKSCHEDULER_STORE"] = Path.Combine(store, "tasks");
        info.EnvironmentVariables["SERVICES_STORE"] = Path.Combine(store, "services.xml");
        using (var p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            return (p.ExitCode, output.Trim());
        }
    }

    [Fact]
    public void TaskThatRan_MinutesSinceLastRun()
    {
        Assert.Equal((0, "90:Last run 90 minutes ago."), Run("-t=backup", "-x=0"));
    }

    [Theory]
    [InlineData("-t=Cleanup", "Task Cleanup is disabled.")]
    [InlineData("-t=Fresh", "Task Fresh has never run.")]
    [InlineData("-t=Backup -x=1", "Task 'Backup' has exitcode 0.")]
    [InlineData("-t=Backup -c=fileserver", "Remote Registry Service status: Stopped")]
    [InlineData("-t=Missing", "Task Missing not found on host localhost.")]
    [InlineData("", "Task  not found on host localhost.")]
    public void FailedCheck_CustomError(string args, string message)
    {
        // The whole output: a message printed more than once fails.
        Assert.Equal((9, message), Run(args));
    }
}
