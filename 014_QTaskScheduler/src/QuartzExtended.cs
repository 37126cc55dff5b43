/*
 * Wraps one shared Quartz scheduler behind a static instance: StartSchedular creates it from a
 * StdSchedulerFactory, attaches a listener to all jobs and starts it after a delay, and the other
 * methods store, look up and delete jobs and read trigger fire times through it. Start and stop
 * are serialised by a lock and a Started flag. The other calls block on Quartz tasks and need
 * StartSchedular or the Scheduler setter to have run first, since the field starts null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;

namespace QTaskScheduler
{
    public class QuartzExtended
    {

        private IScheduler scheduler = null;

        private bool Started = false;

        private StdSchedulerFactory scheduleFactory = null;

        private object LockStart = new object();

        private static QuartzExtended instance = new QuartzExtended();

        public static QuartzExtended Instance
        {
            get
            {
                return instance;
            }
        }

        public IScheduler Scheduler
        {
            get
            {
                return scheduler;
            }
            set
            {
                scheduler = value;
            }
        }

        public void StartSchedular(IJobListener NJobListener, TimeSpan Delay)
        {
            lock (this.LockStart)
            {
                // Only the first call builds the scheduler; later calls, and their listeners, are
                // ignored.
                if (!this.Started)
                {
                    AddListener(NJobListener);
                    // The returned task is not waited on; jobs begin firing once Delay has passed.
                    scheduler.StartDelayed(Delay);
                    Started = true;
                }
            }
        }

        public void StopSchedular(bool WaitforComplet)
        {
            lock (this.LockStart)
            {
                // Started stays true after shutdown, so a later StartSchedular does nothing.
                if (this.Started)
                {
                    // Shutdown(true) waits for running jobs to finish before returning.
                    if (WaitforComplet)
                    {
                        scheduler.Shutdown(true).Wait();
                    }
                    else
                    {
                        scheduler.Shutdown().Wait();
                    }
                }
            }
        }

        private void AddListener(IJobListener NJobListener)
        {
           scheduleFactory = new StdSchedulerFactory();
           scheduler = scheduleFactory.GetScheduler().Result;
           // EverythingMatcher registers the listener for every job key in every group.
           scheduler.ListenerManager.AddJobListener(NJobListener, EverythingMatcher<JobKey>.AllJobs());
        }

        public void ScheduleJob(IJobDetail JDetails, ITrigger[] Triggers)
        {
            // Deleting an existing job also drops its triggers, so the job is rebuilt from
            // scratch.
            if (IsJobExists(JDetails.Key.Name, JDetails.Key.Group))
            {
                scheduler.DeleteJob(JDetails.Key).Wait();
            }
            scheduler.AddJob(JDetails, true).Wait();
            scheduler.PauseJob(JDetails.Key).Wait();
            // Each trigger must already name this job's key, which AddJob above has stored.
            foreach (ITrigger TriggerItem in Triggers)
            {
                scheduler.ScheduleJob(TriggerItem).Wait();
            }
            scheduler.ResumeJob(JDetails.Key).Wait();
        }

        public bool DeleteJobIfExists(string name, string group)
        {
            bool result = false;
            if (scheduler != null)
            {
                if (IsJobExists(name, group))
                {
                    // IsJobExists matches names ignoring case but DeleteJob needs the exact key,
                    // so a name that differs only in case gives false.
                    result = scheduler.DeleteJob(new JobKey(name, group)).Result;
                }
            }
            return result;
        }  

        public bool IsJobExists(string JobName, string GroupName)
        {  
            foreach (string JobNameTmp in Scheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals(GroupName)).Result.Select(k => k.Name))
            {
                if (JobNameTmp.Equals(JobName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public List<IJobDetail> GetAllTasks(String TaskType)
        {
            List<IJobDetail> AllTasks = new List<IJobDetail>();
            foreach (string item in scheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals(TaskType)).Result.Select(k => k.Name))
            {
                AllTasks.Add(scheduler.GetJobDetail(new JobKey(item, TaskType)).Result);
            }
            return AllTasks;
        }

        public Dictionary<string, DateTime> GetAllJobsNextScanTime(String TaskType)
        {
            Dictionary<string, DateTime> AllTasksNextScan = new Dictionary<string, DateTime>();
            foreach (string item in scheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals(TaskType)).Result.Select(k => k.Name))
            {
                ITrigger[] Triggers = scheduler.GetTriggersOfJob(new JobKey(item, TaskType)).Result.ToArray();
                //Schedule firsttime
                foreach (ITrigger TriggerItem in Triggers)
                {
                    // Only the first returned trigger counts; jobs with no triggers are left out,
                    // and a trigger with no next fire time throws on Value. Example: a next fire
                    // at 10:00 UTC on a UTC+2 machine stores 12:00.
                    AllTasksNextScan.Add(item, TriggerItem.GetNextFireTimeUtc().Value.LocalDateTime);
                    break;
                }
            }
            return AllTasksNextScan;
        }

        public DateTime? GetJobsNextScanTimeUTC(string jobname,string TaskType)
        {
            DateTime? nextscan = null;
            //Schedule firsttime
            ITrigger[] Triggers = scheduler.GetTriggersOfJob(new JobKey(jobname, TaskType)).Result.ToArray();
            foreach (ITrigger TriggerItem in Triggers)
            {
                // Null when the job has no triggers or its first trigger never fires after now.
                nextscan = TriggerItem.GetFireTimeAfter(DateTime.Now.ToUniversalTime())?.UtcDateTime;
                break;
            }
            return nextscan;
        }

    }
}
