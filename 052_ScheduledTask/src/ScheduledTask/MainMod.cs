/*
 * Checks a Windows scheduled task on a local or remote computer and reports how many minutes ago
 * it last ran. Main parses the command line into static fields and confirms the RemoteRegistry
 * service is running on a remote target. GetValue then optionally impersonates the given user and
 * queries the task through the Task Scheduler 2.0 COM interface. It falls back to the version 1
 * TaskCollection when that throws or when Windows is older than version 6.0. Each named lookup
 * either throws an ApplicationException (missing, disabled, never run, unreadable or unexpected
 * exit code) or prints the elapsed minutes and sets exit code 0. With no task name in console use,
 * both lookups list task names instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceProcess;
using CustomSensors;
using Edanmo.TaskScheduler;

namespace ScheduledTask
{
    internal static class MainMod
    {
        /// <summary>
        /// Read once at type initialization; when true, all console progress messages and the
        /// interactive task listing are suppressed.
        /// </summary>
        private static bool _runByService = Globals.RunByService();
        /// <summary>
        /// Windows service that must be running on a remote target before any lookup is attempted.
        /// </summary>
        private static string _service = "RemoteRegistry";
        private static string _user = "";
        private static string _password = "";
        /// <summary>
        /// After parsing, _computer holds the \\-prefixed form, while _orgComputer keeps the text
        /// as typed (or localhost) for messages and the ServiceController.
        /// </summary>
        private static string _computer = "";
        private static string _orgComputer = "localhost";
        private static string _task = "";
        /// <summary>
        /// -1 means no exit code is expected, so any LastTaskResult or ExitCode is accepted.
        /// </summary>
        private static int _exitCode = -1;

        [STAThread]
        public static void Main()
        {
            // The order matters: the service check and the lookups read the fields
            // GetCommandLineInput fills, and any exception from the three steps goes to
            // Globals.HandleError.
            try
            {
                GetCommandLineInput();
                isServiceRunning();
                GetValue();
            }
            catch (Exception ex)
            {
                Globals.HandleError(ex);
            }
        }

        private static void GetCommandLineInput()
        {
            ReadOnlyCollection<string> args = My.MyProject.Application.CommandLineArgs;
            if (args == null)
            {
                ShowHelp();
            }

            // Only arguments longer than three characters count, so an empty option such as -t= is
            // ignored. Prefixes are case-sensitive and accept ':' or '='; unknown ones are
            // skipped, and a repeated option overwrites the earlier value.
            foreach (string arg in args)
            {
                if (arg.Length > 3)
                {
                    string prefix = arg.Substring(0, 3);
                    if (prefix == "-u:" || prefix == "-u=")
                    {
                        _user = arg.Substring(3);
                    }
                    else if (prefix == "-p:" || prefix == "-p=")
                    {
                        _password = arg.Substring(3);
                    }
                    else if (prefix == "-c:" || prefix == "-c=")
                    {
                        // Example: -c=srv01 leaves _orgComputer as srv01, and the prefix step
                        // below turns _computer into \\srv01.
                        _computer = arg.Substring(3);
                        _orgComputer = arg.Substring(3);
                    }
                    else if (prefix == "-t:" || prefix == "-t=")
                    {
                        _task = arg.Substring(3);
                    }
                    else if (prefix == "-x:" || prefix == "-x=")
                    {
                        int x = 0;
                        // A non-numeric value is ignored, leaving the earlier expected code
                        // (initially -1).
                        if (int.TryParse(arg.Substring(3), out x))
                        {
                            _exitCode = x;
                        }
                    }
                }
            }

            _password = Globals.FormatString(_password);

            // With no -c option, _computer becomes just \\, which later checks treat as the local
            // machine.
            if (!_computer.StartsWith("\\\\")) _computer = "\\\\" + _computer;
        }

        private static void isServiceRunning()
        {
            // Skipped when no computer was given or Globals.IsLocalIpAddress accepts it;
            // ServiceController takes the unprefixed name, hence _orgComputer.
            if (_computer != "\\\\" && !Globals.IsLocalIpAddress(_computer))
            {
                if (!_runByService) Console.WriteLine("Check if Remote Registry Service is running.");
                ServiceController sc = new ServiceController(_service, _orgComputer);
                sc = new ServiceController(_service, _orgComputer);
                if (sc.Status != ServiceControllerStatus.Running)
                {
                    throw new Exception(string.Format("Remote Registry Service status: {0}", sc.Status.ToString()));
                }
                if (!_runByService) Console.WriteLine("Remote Registry Service is running.");
            }
        }

        /// <summary>
        /// Picks the V2 or V1 lookup and wraps both in optional impersonation.
        /// </summary>
        private static void GetValue()
        {
            if (!_runByService) Console.WriteLine("Determine if TaskManager V2 is supported on local machine.");
            // Version 2 support is judged on the machine running this program, not on the target.
            bool isV2SupportedOnWorkStation = Environment.OSVersion.Version >= new Version(6, 0);

            App.Impersonation.Impersonator impersonateAliasAccount = null;
            try
            {
                // if we need to use other credentials than current user
                if (_user.Trim().Length > 0)
                {
                    impersonateAliasAccount = new App.Impersonation.Impersonator(_user, _password);
                    // Impersonation starts before either lookup so scheduler access uses these
                    // credentials; the finally block reverts it even when both lookups throw.
                    impersonateAliasAccount.Impersonate();
                }

                if (isV2SupportedOnWorkStation)
                {
                    if (!_runByService) Console.WriteLine("TaskManager V2 is supported on local machine.");

                    try
                    {
                        if (!_runByService) Console.WriteLine("Getting tasks using TaskManager V2.");
                        GetValueV2();
                    }
                    catch (Exception)
                    {
                        if (!_runByService) Console.WriteLine("Getting tasks using TaskManager V2 failed.");
                        // so fall back to task manager v1
                        if (!_runByService) Console.WriteLine("Getting tasks using TaskManager V1.");
                        // Any exception from the V2 path, including a failed connection, triggers
                        // a full retry through the V1 API.
                        GetValueV1();
                    }
                }
                else
                {
                    if (!_runByService) Console.WriteLine("TaskManager V2 is not supported on local machine.");
                    if (!_runByService) Console.WriteLine("Getting tasks using TaskManager V1.");
                    GetValueV1();
                }
            }
            finally
            {
                if (impersonateAliasAccount != null)
                {
                    impersonateAliasAccount.Revert();
                }
            }
        }

        private static void GetValueV2()
        {
            TaskScheduler.TaskSchedulerClass scheduler = new TaskScheduler.TaskSchedulerClass();
            // A null server makes Connect target the local machine; this overwrites the shared
            // field, so a V1 fallback afterwards sees null instead of the prefixed name.
            if (_computer == "\\\\" || Globals.IsLocalIpAddress(_computer)) _computer = null;
            scheduler.Connect(_computer, null, null, null);
            TaskScheduler.ITaskFolder taskFolder = scheduler.GetFolder("\\");
            // Only tasks directly in the root folder are enumerated, hidden ones included;
            // subfolders are not searched.
            TaskScheduler.IRegisteredTaskCollection taskFolderItems = taskFolder.GetTasks((int)TaskScheduler._TASK_ENUM_FLAGS.TASK_ENUM_HIDDEN);
            if (!_runByService) Console.WriteLine("");

            // Listing mode prints every root task name and waits for a key. Under a service, an
            // empty name falls through to the lookup branch instead.
            if (_task.Length == 0 && !_runByService)
            {
                string tasklist = string.Format("Tasks on host {0}", _orgComputer);
                Console.WriteLine(tasklist);
                Console.WriteLine(new string('=', tasklist.Length));

                foreach (TaskScheduler.IRegisteredTask item in taskFolderItems)
                {
                    Console.WriteLine(item.Name);
                }
                Console.WriteLine();

                Console.WriteLine("Press any key to continue");
                Console.ReadKey();
            }
            else
            {
                TaskScheduler.IRegisteredTask task = null;
                foreach (TaskScheduler.IRegisteredTask item in taskFolderItems)
                {
                    // Names match case-insensitively, and the first match wins.
                    if (item.Name.ToLower() == _task.ToLower())
                    {
                        task = item;
                        break;
                    }
                }

                if (task == null) Globals.HandleError(string.Format("Task {0} not found on host {1}.", _task, _orgComputer), false);

                string exceptionString = "";
                int exitCode = 0;
                if (task != null)
                {
                    // Reading the result can throw; the message is kept and rethrown only after
                    // the not-found, disabled and never-run checks, so those take precedence.
                    try
                    {
                        exitCode = task.LastTaskResult;
                    }
                    catch (Exception ex)
                    {
                        exceptionString = ex.Message;
                    }
                }

                if (task == null) throw new ApplicationException(string.Format("Task {0} not found on host {1}.", _task, _orgComputer));
                if (!task.Enabled) throw new ApplicationException(string.Format("Task {0} is disabled.", _task));
                // A last-run year more than ten years before the current year is treated as never
                // run.
                if (task.LastRunTime.Year < DateTime.Now.Year - 10) throw new ApplicationException(string.Format("Task {0} has never run.", _task));
                if (exceptionString.Length > 0) throw new ApplicationException(exceptionString);
                // Example: -x=0 with LastTaskResult 1 throws 'has exitcode 1'; with -x omitted the
                // check passes.
                if (!(exitCode == _exitCode || _exitCode == -1)) throw new ApplicationException(string.Format("Task '{0}' has exitcode {1}.", _task, exitCode));

                // Elapsed minutes are rounded with Math.Round's default round-to-even rule, so
                // 90.5 gives 90.
                Console.WriteLine(string.Format("{0}:Last run {0} minutes ago.", Math.Round((DateTime.Now - task.LastRunTime).TotalMinutes)));
                Environment.ExitCode = 0;
            }
        }

        private static void GetValueV1()
        {
            if (!_runByService) Console.WriteLine("");
            TaskCollection taskCollection = new TaskCollection();

            // TargetComputer is left unset for the local machine and otherwise gets the
            // \\-prefixed name.
            if (_computer != "\\\\" && !Globals.IsLocalIpAddress(_computer))
            {
                taskCollection.TargetComputer = _computer;
            }

            if (_task.Length == 0 && !_runByService)
            {
                string tasklist = string.Format("Tasks on host {0}", _orgComputer);
                Console.WriteLine(tasklist);
                Console.WriteLine(new string('=', tasklist.Length));

                foreach (object entry in taskCollection)
                {
                    string item = Convert.ToString(entry);
                    // V1 entries carry a .job suffix, which is stripped for display.
                    Console.WriteLine(item.Replace(".job", ""));
                }
                Console.WriteLine();

                Console.WriteLine("Press any key to continue");
                Console.ReadKey();
            }
            else
            {
                bool found = false;
                foreach (object entry in taskCollection)
                {
                    string item = Convert.ToString(entry);
                    // Both sides are lowercased and stripped of .job, so 'Backup' and 'backup.job'
                    // match.
                    if (item.ToLower().Replace(".job", "") == _task.ToLower().Replace(".job", ""))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found) Globals.HandleError(string.Format("Task {0} not found on host {1}.", _task, _orgComputer), false);

                // The indexer receives the name as typed, not the matched entry's text.
                Task task = taskCollection[_task];

                string exceptionString = "";
                int exitCode = 0;
                if (task != null)
                {
                    try
                    {
                        exitCode = task.ExitCode;
                    }
                    catch (Exception ex)
                    {
                        exceptionString = ex.Message;
                    }
                }

                if (task == null) throw new ApplicationException(string.Format("Task {0} not found on host {1}.", _task, _orgComputer));
                // Disabled is detected from the flag bit rather than from an Enabled property as
                // in V2.
                if ((task.Flags & Task.TaskFlags.Disabled) != 0) throw new ApplicationException(string.Format("Task {0} is disabled.", _task));
                if (task.LastRunTime.Year < DateTime.Now.Year - 10) throw new ApplicationException(string.Format("Task {0} has never run.", _task));
                if (exceptionString.Length > 0) throw new ApplicationException(exceptionString);
                if (!(exitCode == _exitCode || _exitCode == -1)) throw new ApplicationException(string.Format("Task '{0}' has exitcode {1}.", _task, exitCode));

                Console.WriteLine(string.Format("{0}:Last run {0} minutes ago.", Math.Round((DateTime.Now - task.LastRunTime).TotalMinutes)));
                Environment.ExitCode = 0;
                if (task != null) task.Dispose();
            }
        }

        /// <summary>
        /// Builds one help line per option and passes them to Globals.ShowHelp, together with the
        /// usage line and a description of the printed value.
        /// </summary>
        private static void ShowHelp()
        {
            List<string> helptexts = new List<string>();
            helptexts.Add("-c=   The ip-address or hostname of the computer running the task.");

            helptexts.Add("-t=   The name of the task.");
            helptexts.Add("-x=   Optional exitcode of the task to monitor.");
            helptexts.Add("-u=   Optional Domain\\Username.");
            helptexts.Add("-p=   Optional Password or PassHash *.");

            Globals.ShowHelp("-c=computer -t=taskname [-u=username] [-p=password|passhash]", helptexts, "The number of minutes since the last run of the task.");
        }
    }
}
