/*
 * Schedules and deletes jobs on the singleton's scheduler, blocking on each Quartz call.
 */
using Quartz;

namespace QTaskScheduler
{
    public class QTaskActions
    {
        private IScheduler m_scheduler;

        public QTaskActions()
        {
            // The singleton's scheduler stays null until StartSchedular runs, so construct this
            // afterwards.
            m_scheduler = QuartzExtended.Instance.Scheduler;
        }

        public void ScheduleJob(IJobDetail NJobDetail, string GroupTaskType, ITrigger[] triggers)
        {
            int Counter = 0;
            NJobDetail.JobDataMap.Add("Counter", Counter);
            foreach (var trigger in triggers)
            {
                // Non-cron triggers throw InvalidCastException here.
                ICronTrigger newcron = (ICronTrigger)trigger;
                m_scheduler.ScheduleJob(NJobDetail, newcron).Wait();

            }

        }

        public void RemoveJob(IJobDetail NJobDetail)
        {
            // Deletes by name in group "test", whatever the detail's own group is.
            m_scheduler.DeleteJob(new JobKey(NJobDetail.Key.Name, "test")).Wait();
        }
    }
}
