using System;
using System.Threading.Tasks;
using Quartz;

namespace QTaskScheduler
{
    /// <summary>
    /// With these two attributes, Quartz does not run it concurrently and keeps its JobDataMap changes
    /// between runs.
    /// </summary>
    [DisallowConcurrentExecution, PersistJobDataAfterExecution]
    public class QTask:IJob
    {
        public Task Execute(IJobExecutionContext context)
        {
            Console.WriteLine("++++++DateTime: {0}, Job Name: {1} Trigger Execute", DateTime.Now, context.JobDetail.Key.Name);
            return Task.CompletedTask;
        }
    }
}
