using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using Quartz;
using Quartz.Impl;
using QTaskScheduler;
using Xunit;

public class SchedulerTests
{
    [Fact]
    public void DemoSchedulesListsAndDeletes()
    {
        var psi = new ProcessStartInfo("mono", "QTaskScheduler.exe \"0 0 12 * * ?\"")
        { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = Process.Start(psi))
        {
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            Assert.Contains("Job: scan1, next fire time: ", output);
            Assert.Contains("Job: scan2, next fire time: ", output);
            Assert.Contains("Jobs left: 1", output);
        }
    }

    [Fact]
    public void ScheduleReplacesSameNameIgnoringCase()
    {
        var props = new NameValueCollection { { "quartz.scheduler.instanceName", "t" + Guid.NewGuid().ToString("N") } };
        var q = new QuartzExtended { Scheduler = new StdSchedulerFactory(props).GetScheduler().Result };
        Assert.False(new QuartzExtended().DeleteJobIfExists("a", "g"));
        foreach (string cron in new[] { "0 0 1 * * ?", "0 0 2 * * ?" })
        {
            var job = JobBuilder.Create<QTask>().WithIdentity("Scan", "g").StoreDurably().Build();
            q.ScheduleJob(job, new[] { TriggerBuilder.Create().ForJob(job).WithCronSchedule(cron).Build() });
        }
        Assert.Single(q.GetAllTasks("g"));
        Assert.True(q.IsJobExists("scan", "g"));
        Assert.Equal(2, q.GetJobsNextScanTimeUTC("Scan", "g").Value.ToLocalTime().Hour);
        Assert.Null(q.GetJobsNextScanTimeUTC("none", "g"));
        Assert.False(q.DeleteJobIfExists("other", "g"));
        Assert.True(q.DeleteJobIfExists("Scan", "g"));
        q.Scheduler.Shutdown().Wait();
    }
}
