/*
 * Starts the shared scheduler with a five-minute delay and returns without scheduling jobs.
 */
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
            QuartzExtended.Instance.StartSchedular(JobListener, new TimeSpan(0, 5, 0));
        }
    }
}
