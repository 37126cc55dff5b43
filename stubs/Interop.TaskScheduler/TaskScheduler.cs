// Stand-in for the Task Scheduler 2.0 COM interop (namespace TaskScheduler, taskschd.dll): the task
// service does not exist under Mono/Linux. It answers from a task store on disk: the folder that the
// environment variable TASKSCHEDULER_STORE names. Each sub-folder is a task folder, each *.xml file a
// registered task, e.g. <Task Enabled="true" Hidden="false" LastRunTime="2026-12-13T10:00:00" LastTaskResult="0" />
// (LastRunTime left out: never run). The service named in Connect is the one this store plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TaskScheduler
{
    public enum _TASK_ENUM_FLAGS
    {
        TASK_ENUM_HIDDEN = 1,
    }

    public enum _TASK_ACTION_TYPE
    {
        TASK_ACTION_EXEC = 0,
    }

    public enum _TASK_TRIGGER_TYPE2
    {
        TASK_TRIGGER_MONTHLYDOW = 5,
        TASK_TRIGGER_IDLE = 6,
        TASK_TRIGGER_LOGON = 9,
    }

    public interface IAction
    {
    }

    public interface ITrigger
    {
    }

    public interface IRepetitionPattern
    {
    }

    public interface IRegisteredTask
    {
        string Name { get; }
        string Path { get; }
        bool Enabled { get; }
        DateTime LastRunTime { get; }
        int LastTaskResult { get; }
    }

    public interface IRegisteredTaskCollection : IEnumerable
    {
    }

    public interface ITaskFolder
    {
        ITaskFolderCollection GetFolders(int flags);
        IRegisteredTaskCollection GetTasks(int flags);
    }

    public interface ITaskFolderCollection : IEnumerable
    {
    }

    public class TaskSchedulerClass
    {
        /// <summary>The date the service reports as last run time of a task that has never run.</summary>
        public static readonly DateTime NeverRun = new DateTime(1899, 12, 30);

        private bool connected;

        /// <summary>Connects to the task service of the named computer (null: this one).</summary>
        public void Connect(object serverName, object user, object domain, object password)
        {
            string root = Environment.GetEnvironmentVariable("TASKSCHEDULER_STORE");
            if (string.IsNullOrEmpty(root) || !Directory.Exists(root))
            {
                throw new UnauthorizedAccessException("The task service is not available (TASKSCHEDULER_STORE).");
            }
            connected = true;
        }

        /// <summary>Folder by path: "\", "" or null is the root, "\Backups" a sub-folder.</summary>
        public ITaskFolder GetFolder(string path)
        {
            if (!connected)
            {
                throw new InvalidOperationException("Connect must be called first.");
            }
            string relative = (path ?? string.Empty).Trim('\\');
            string dir = System.IO.Path.Combine(Environment.GetEnvironmentVariable("TASKSCHEDULER_STORE"), relative.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            if (!Directory.Exists(dir))
            {
                throw new FileNotFoundException("The system cannot find the file specified.", path);
            }
            return new TaskFolder(dir, "\\" + relative);
        }
    }

    internal class TaskFolder : ITaskFolder
    {
        private readonly string dir;

        internal TaskFolder(string dir, string path)
        {
            this.dir = dir;
            Path = path;
        }

        private string Path { get; }

        public ITaskFolderCollection GetFolders(int flags)
        {
            return new Collection<ITaskFolder>(Directory.GetDirectories(dir).OrderBy(d => d, StringComparer.OrdinalIgnoreCase)
                .Select(d => (ITaskFolder)new TaskFolder(d, Join(System.IO.Path.GetFileName(d)))));
        }

        /// <summary>The folder's tasks; hidden ones only with TASK_ENUM_HIDDEN.</summary>
        public IRegisteredTaskCollection GetTasks(int flags)
        {
            bool withHidden = (flags & (int)_TASK_ENUM_FLAGS.TASK_ENUM_HIDDEN) != 0;
            return new Collection<IRegisteredTask>(Directory.GetFiles(dir, "*.xml").OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                .Select(f => new RegisteredTask(f, Join(System.IO.Path.GetFileNameWithoutExtension(f))))
                .Where(t => withHidden || !t.Hidden));
        }

        private string Join(string name)
        {
            return (Path == "\\" ? string.Empty : Path) + "\\" + name;
        }
    }

    internal class RegisteredTask : IRegisteredTask
    {
        private readonly XElement task;

        internal RegisteredTask(string file, string path)
        {
            task = XDocument.Load(file).Root;
            Path = path;
        }

        public string Name => Path.Substring(Path.LastIndexOf('\\') + 1);
        public string Path { get; }
        public bool Enabled => (bool?)task.Attribute("Enabled") ?? true;
        internal bool Hidden => (bool?)task.Attribute("Hidden") ?? false;

        public DateTime LastRunTime
        {
            get
            {
                string value = (string)task.Attribute("LastRunTime");
                return value == null ? TaskSchedulerClass.NeverRun : DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
            }
        }

        /// <summary>0x41303 (SCHED_S_TASK_HAS_NOT_RUN) until the task has run.</summary>
        public int LastTaskResult => (int?)task.Attribute("LastTaskResult") ?? 0x41303;
    }

    internal class Collection<T> : IRegisteredTaskCollection, ITaskFolderCollection
    {
        private readonly List<T> items;

        internal Collection(IEnumerable<T> items)
        {
            this.items = items.ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
