/*
 * Quartz job listener that turns each pre-execution notification into a NewTriggerReceived event
 * carrying the execution context, ignores vetoes, and writes two console lines naming the job
 * after it runs.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Quartz;

namespace QTaskScheduler
{
    public class QJobListener : IJobListener
    {
        public event NewTriggerReceivedEventHandler NewTriggerReceived;

        public delegate void NewTriggerReceivedEventHandler(IJobExecutionContext Context);

        public Task JobExecutionVetoed(IJobExecutionContext context, CancellationToken cancellationToken = default)
        {
            return Task.CompletedTask;
        }

        public Task JobToBeExecuted(IJobExecutionContext context, CancellationToken cancellationToken = default)
        {
            // Copying the delegate before the null check keeps a subscriber removed on another
            // thread from causing a null call between the check and the invoke.
            NewTriggerReceivedEventHandler handler = NewTriggerReceived;
            if (handler != null)
            {
                handler(context);
            }
            return Task.CompletedTask;
        }

        public Task JobWasExecuted(IJobExecutionContext context, JobExecutionException jobException, CancellationToken cancellationToken = default)
        {
            Console.WriteLine("=====NJobListener: Job Name: {0} Trigger started", context.JobDetail.Key.Name);
            Console.WriteLine("=====NJobListener: Job Name: {0} Trigger Completed", context.JobDetail.Key.Name);
            return Task.CompletedTask;
        }

        public string Name
        {
            get
            {
                // Fixed name, the same for every instance.
                return "SchedulerJobListener";
            }
        }
    }
}
