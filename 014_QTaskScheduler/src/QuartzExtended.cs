using System;
using System.Collections.Generic;
using Quartz;
using Quartz.Impl;

namespace QTaskScheduler
{
    /// <summary>
    /// Process-wide wrapper around one Quartz scheduler, reached through Instance; the scheduler is
    /// created by StartSchedular, so members that use it before then have no scheduler to call.
    /// </summary>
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

        /// <summary>
        /// Guarded by LockStart so concurrent callers start at most once; later calls are ignored,
        /// including their listener.
        /// </summary>
        public void StartSchedular(IJobListener NJobListener, TimeSpan Delay)
        {
            lock (this.LockStart)
            {
                if (!this.Started)
                {
                    // Builds the scheduler and registers the listener before the delayed start, so
                    // the listener sees the first run.
                    AddListener(NJobListener);
                    // Returns at once; jobs first fire after Delay has passed.
                    scheduler.StartDelayed(Delay);
                    Started = true;
                }
            }
        }

        /// <summary>
        /// Does nothing unless started; Started stays true afterwards, so a later StartSchedular
        /// call does nothing.
        /// </summary>
        public void StopSchedular(bool WaitforComplet)
        {
            lock (this.LockStart)
            {
                if (this.Started)
                {
                    // Passing true makes Shutdown wait for running jobs to finish.
                    if (WaitforComplet)
                    {
                        scheduler.Shutdown(true);
                    }
                    else
                    {
                        scheduler.Shutdown();
                    }
                }
            }
        }

        private void AddListener(IJobListener NJobListener)
        {
           // Each call replaces any scheduler assigned through the Scheduler property.
           scheduleFactory = new StdSchedulerFactory();
           scheduler = scheduleFactory.GetScheduler();
           scheduler.AddGlobalJobListener(NJobListener); 
        }

        /// <summary>
        /// Replaces a job with the same name and group, matched ignoring case, along with its old
        /// triggers.
        /// </summary>
        public void ScheduleJob(JobDetail JDetails, Trigger[] Triggers)
        {
            if (IsJobExists(JDetails.Name, JDetails.Group))
            {
                scheduler.DeleteJob(JDetails.Name, JDetails.Group);
            }
            scheduler.AddJob(JDetails, true);
            // Paused while its triggers are added so none fires before all of them are in place.
            scheduler.PauseJob(JDetails.Name, JDetails.Group);
            foreach (Trigger TriggerItem in Triggers)
            {
                scheduler.ScheduleJob(TriggerItem);
            }
            scheduler.ResumeJob(JDetails.Name, JDetails.Group);
        }

        /// <summary>
        /// Returns false when there is no scheduler yet or no matching job.
        /// </summary>
        public bool DeleteJobIfExists(string name, string group)
        {
            bool result = false;
            if (scheduler != null)
            {
                if (IsJobExists(name, group))
                {
                    result = scheduler.DeleteJob(name, group);
                }
            }
            return result;
        }  

        /// <summary>
        /// Compares names ignoring case, so "Scan" matches an existing "scan".
        /// </summary>
        public bool IsJobExists(string JobName, string GroupName)
        {  
            foreach (string JobNameTmp in Scheduler.GetJobNames(GroupName))
            {
                if (JobNameTmp.Equals(JobName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public List<JobDetail> GetAllTasks(String TaskType)
        {
            List<JobDetail> AllTasks = new List<JobDetail>();
            foreach (string item in scheduler.GetJobNames(TaskType))
            {
                AllTasks.Add(scheduler.GetJobDetail(item, TaskType));
            }
            return AllTasks;
        }

        public Dictionary<string, DateTime> GetAllJobsNextScanTime(String TaskType)
        {
            Dictionary<string, DateTime> AllTasksNextScan = new Dictionary<string, DateTime>();
            foreach (string item in scheduler.GetJobNames(TaskType))
            {
                Trigger[] Triggers = scheduler.GetTriggersOfJob(item, TaskType);
                //Schedule firsttime
                foreach (Trigger TriggerItem in Triggers)
                {
                    // Uses only the first trigger of each job, converted to local time; Add throws
                    // on a repeated key.
                    AllTasksNextScan.Add(item, TriggerItem.GetNextFireTimeUtc().Value.ToLocalTime());
                    break;
                }
            }
            return AllTasksNextScan;
        }

        public DateTime? GetJobsNextScanTimeUTC(string jobname,string TaskType)
        {
            DateTime? nextscan = null;
            //Schedule firsttime
            Trigger[] Triggers = scheduler.GetTriggersOfJob(jobname, TaskType);
            foreach (Trigger TriggerItem in Triggers)
            {
                // Fire time after the current UTC instant from the first trigger; null when the
                // job has no triggers.
                nextscan = TriggerItem.GetFireTimeAfter(DateTime.Now.ToUniversalTime());
                break;
            }
            return nextscan;
        }

    }
}
