using Quartz;

namespace QTaskScheduler
{
    /// <summary>
    /// Takes the shared scheduler at construction, so create it only after StartSchedular.
    /// </summary>
    public class QTaskActions
    {
        private IScheduler m_scheduler;

        public QTaskActions()
        {
            m_scheduler = QuartzExtended.Instance.Scheduler;
        }

        public void ScheduleJob(JobDetail NJobDetail, string GroupTaskType, Trigger[] triggers)
        {
            int Counter = 0;
            // Adds Counter with 0; Add throws when the map already holds that key.
            NJobDetail.JobDataMap.Add("Counter", Counter);
            foreach (var trigger in triggers)
            {
                // Every trigger must be a CronTrigger, otherwise the cast throws.
                CronTrigger newcron = (CronTrigger)trigger;
                m_scheduler.ScheduleJob(NJobDetail, newcron);

            }

        }

        public void RemoveJob(JobDetail NJobDetail)
        {
            m_scheduler.DeleteJob(NJobDetail.Name, "test");
        }
    }
}
