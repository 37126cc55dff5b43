// Replacement for the vendor's common library (not served): the scheduled task of the job
// (NetWrixLib.TaskScheduler). The Windows task scheduler is not here, so the task (its
// command-line parameters, whether it is enabled, the account it runs under) is kept in a file
// per job name in the application data folder; its property pages can't be shown.
using System;
using System.IO;
using System.Xml.Linq;

namespace NetWrixLib.TaskScheduler
{
    public static class CScheduledTaskMaster
    {
        private static string jobName = string.Empty;

        public static void SetJobName(string name)
        {
            jobName = name ?? string.Empty;
        }

        private static string TaskFile()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ScheduledTasks");
            return Path.Combine(dir, (jobName.Length > 0 ? jobName : "task") + ".xml");
        }

        /// <summary>The parameters stored with the job's task, empty when there is none.</summary>
        public static string GetCmdLineParameters()
        {
            string file = TaskFile();
            return File.Exists(file) ? (string)XElement.Load(file).Element("parameters") ?? string.Empty : string.Empty;
        }

        public static bool SetScheduledTaskInfo(string parameters, bool enabled, string userName, string password, ref string errorMessage)
        {
            try
            {
                string file = TaskFile();
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                new XElement("task", new XElement("parameters", parameters), new XElement("enabled", enabled), new XElement("user", userName)).Save(file);
                return true;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return false;
            }
        }

        /// <summary>Opens the task's property pages: there is no task scheduler UI here.</summary>
        public static bool ShowPages()
        {
            return false;
        }
    }
}
