// Stand-in for the Task Scheduler 1.0 wrapper library (namespace Edanmo.TaskScheduler): the v1 task
// service is not here either. It hands on to the Task Scheduler 2.0 stand-in (stubs/Interop.TaskScheduler),
// so both APIs read the same task store; v1 sees the tasks of the root folder as "Name.job".
using System;
using System.Collections;
using System.Collections.Generic;
using TaskScheduler;

namespace Edanmo.TaskScheduler
{
    public class TaskCollection : IEnumerable
    {
        private string targetComputer;

        /// <summary>The computer whose tasks are read (null or "": this one).</summary>
        public string TargetComputer
        {
            get { return targetComputer; }
            set { targetComputer = value; }
        }

        /// <summary>The task of that name (with or without ".job"), or null.</summary>
        public Task this[string name]
        {
            get
            {
                string wanted = name.EndsWith(".job", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 4) : name;
                foreach (IRegisteredTask task in Tasks())
                {
                    if (string.Equals(task.Name, wanted, StringComparison.OrdinalIgnoreCase))
                    {
                        return new Task(task);
                    }
                }
                return null;
            }
        }

        /// <summary>Enumerates the task file names, "Name.job".</summary>
        public IEnumerator GetEnumerator()
        {
            List<string> names = new List<string>();
            foreach (IRegisteredTask task in Tasks())
            {
                names.Add(task.Name + ".job");
            }
            return names.GetEnumerator();
        }

        private IRegisteredTaskCollection Tasks()
        {
            TaskSchedulerClass service = new TaskSchedulerClass();
            service.Connect(string.IsNullOrEmpty(targetComputer) ? null : targetComputer, null, null, null);
            return service.GetFolder("\\").GetTasks((int)_TASK_ENUM_FLAGS.TASK_ENUM_HIDDEN);
        }
    }

    public class Task : IDisposable
    {
        [Flags]
        public enum TaskFlags
        {
            Disabled = 0x4,
        }

        private readonly IRegisteredTask task;

        internal Task(IRegisteredTask task)
        {
            this.task = task;
        }

        public TaskFlags Flags => task.Enabled ? 0 : TaskFlags.Disabled;

        /// <summary>DateTime.MinValue when the task has never run.</summary>
        public DateTime LastRunTime => task.LastRunTime == TaskSchedulerClass.NeverRun ? DateTime.MinValue : task.LastRunTime;

        public int ExitCode => task.LastTaskResult;

        public void Dispose()
        {
        }
    }
}
