using System;
using Quartz;
using Quartz.Impl;

namespace QTaskScheduler
{
    class Test
    {
        static void Main(string[] args)
        {
            QJobListener JobListener = new QJobListener();
            // The scheduler only starts after a five-minute delay, so the demo jobs below are
            // listed and removed before any of them fires.
            QuartzExtended.Instance.StartSchedular(JobListener, new TimeSpan(0, 5, 0));
            QTaskActions actions = new QTaskActions();
            IJobDetail first = null;
            foreach (string name in new[] { "scan1", "scan2" })
            {
                IJobDetail job = JobBuilder.Create<QTask>().WithIdentity(name, "test").Build();
                first = first ?? job;
                actions.ScheduleJob(job, "test", new ITrigger[] { TriggerBuilder.Create().WithIdentity(name, "test").WithCronSchedule(args.Length > 0 ? args[0] : "0 0/5 * * * ?").Build() });
            }
            foreach (var item in QuartzExtended.Instance.GetAllJobsNextScanTime("test"))
            {
                Console.WriteLine("Job: {0}, next fire time: {1}", item.Key, item.Value);
            }
            actions.RemoveJob(first);
            Console.WriteLine("Jobs left: {0}", QuartzExtended.Instance.GetAllTasks("test").Count);
            QuartzExtended.Instance.StopSchedular(false);
        }
    }
}
