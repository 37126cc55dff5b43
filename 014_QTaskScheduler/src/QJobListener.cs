using System;
using Quartz;

namespace QTaskScheduler
{
    public class QJobListener : IJobListener
    {
        public event NewTriggerReceivedEventHandler NewTriggerReceived;

        public delegate void NewTriggerReceivedEventHandler(JobExecutionContext Context);

        public void JobExecutionVetoed(JobExecutionContext context)
        {
            
        }

        /// <summary>
        /// Raises NewTriggerReceived before each run; copied to a local first so an unsubscribe
        /// between check and call is harmless.
        /// </summary>
        public void JobToBeExecuted(JobExecutionContext context)
        {
            NewTriggerReceivedEventHandler handler = NewTriggerReceived;
            if (handler != null)
            {
                handler(context);
            }
        }

        /// <summary>
        /// Both lines are written after the run has finished.
        /// </summary>
        public void JobWasExecuted(JobExecutionContext context, JobExecutionException jobException)
        {
            Console.WriteLine("=====NJobListener: Job Name: {0} Trigger started", context.JobDetail.Name);
            Console.WriteLine("=====NJobListener: Job Name: {0} Trigger Completed", context.JobDetail.Name);
        }

        public string Name
        {
            get
            {
                // Name under which the listener is registered with the scheduler.
                return "SchedulerJobListener";
            }
        }
    }
}
