using System;
using Quartz;

namespace QTaskScheduler
{
    /// <summary>
    /// As an IStatefulJob, Quartz does not run it concurrently and keeps its JobDataMap changes
    /// between runs.
    /// </summary>
    public class QTask:IStatefulJob
    {
        public void Execute(JobExecutionContext context)
        {
            Console.WriteLine("++++++DateTime: {0}, Job Name: {1} Trigger Execute", DateTime.Now, context.JobDetail.Name); 
        }
    }
}
