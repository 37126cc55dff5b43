using System;
using System.Collections.Specialized;
using System.Linq;
using Quartz;
using Quartz.Impl;
using QTaskScheduler;
using Xunit;

public class SchedulerTests
{
    [Fact]
    public void ReadmeExampleSchedulesListsAndRemoves()
    {
        QuartzExtended.Instance.StartSchedular(new QJobListener(), TimeSpan.FromMinutes(5));
        var actions = new QTaskActions();
        var scan1 = JobBuilder.Create<QTask>().WithIdentity("scan1", "test").Build();
        var scan2 = JobBuilder.Create<QTask>().WithIdentity("scan2", "test").Build();
        actions.ScheduleJob(scan1, "test", new ITrigger[] { TriggerBuilder.Create().WithIdentity("scan1", "test").WithCronSchedule("0 0/5 * * * ?").Build() });
        actions.ScheduleJob(scan2, "test", new ITrigger[] { TriggerBuilder.Create().WithIdentity("scan2", "test").WithCronSchedule("0 0 12 * * ?").Build() });
        var next = QuartzExtended.Instance.GetAllJobsNextScanTime("test");
        Assert.Equal(new[] { "scan1", "scan2" }, next.Keys.OrderBy(k => k));
        Assert.Equal(0, next["scan1"].Minute % 5);
        Assert.Equal(12, next["scan2"].Hour);
        actions.RemoveJob(scan1);
        Assert.Equal("scan2", QuartzExtended.Instance.GetAllTasks("test").Single().Key.Name);
        QuartzExtended.Instance.StopSchedular(false);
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
