/*
 * Checks one scheduled task on the local machine or a remote one, or lists every task, and reports
 * the task's last result and the seconds since it last ran. Execute parses the command line into
 * shared static fields and impersonates the given user if one was supplied. It then confirms that
 * a Windows service is running on a remote target and reads that target's operating-system major
 * version over WMI. CheckTask uses the local and remote major versions to choose between the
 * TaskCollection enumerator in CheckTaskVersion1 and the TaskSchedulerClass COM API in
 * CheckTaskVersion2. Both paths fill the same TaskReporter, and any exception raised along the way
 * is caught in Execute and passed to Helpers.ReportException.
 */
namespace App.Impersonation
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Management;
    using System.ServiceProcess;
    using Edanmo.TaskScheduler;
    using Microsoft.VisualBasic.CompilerServices;
    using TaskScheduler;

    /// <summary>
    /// All state lives in static fields that ParseArguments fills and later methods read and
    /// sometimes rewrite, so the methods depend on the order in which Execute calls them. The
    /// fields are not reset between calls; only folders is cleared, by CheckTaskVersion2.
    /// </summary>
    internal static class TaskStatusMonitor
    {
        /// <summary>
        /// Static fields initialise in textual order, so the console check runs before the writer
        /// and reporter below are built.
        /// </summary>
        private static bool consoleHidden = Helpers.IsConsoleHidden();
        /// <summary>
        /// One writer is shared by Log, ParseArguments, ShowUsage, the exception handler in Execute
        /// and the reporter below, so all output goes through the same object.
        /// </summary>
        private static ResultWriter writer = new ResultWriter();
        /// <summary>
        /// The reporter wraps the writer, so it has to be built after it; the textual order of the
        /// initialisers guarantees that.
        /// </summary>
        private static TaskReporter reporter = new TaskReporter(writer);
        /// <summary>
        /// The Windows service that CheckServiceRunning queries on a remote target.
        /// </summary>
        private static string serviceName = StringTable.GetString(1900408798);
        /// <summary>
        /// Left empty when no user is given, which skips impersonation and makes WMI connect with
        /// the current identity.
        /// </summary>
        private static string userName = string.Empty;
        /// <summary>
        /// ParseArguments replaces this with the result of Helpers.ResolveEncryptedValue before it
        /// is used for WMI.
        /// </summary>
        private static string password = string.Empty;
        /// <summary>
        /// Starts as typed, then has its leading characters stripped and a fixed StringTable prefix
        /// prepended. CheckTaskVersion2 sets it to null for a local target.
        /// </summary>
        private static string serverPath = string.Empty;
        /// <summary>
        /// Keeps the server as typed, or its default, for not-found messages, because serverPath is
        /// rewritten later.
        /// </summary>
        private static string serverName = StringTable.GetString(1900406817);
        private static string taskPath = string.Empty;
        /// <summary>
        /// Each major version is compared with 5 in CheckTask to pick the scheduler API.
        /// </summary>
        private static int localMajorVersion = 0;
        private static int remoteMajorVersion = 0;
        /// <summary>
        /// When set, the run prints task names instead of checking one task, a task path is no
        /// longer required, and Log passes false as its second writer argument.
        /// </summary>
        private static bool listAll = false;
        /// <summary>
        /// Only changes the enumeration flags in CheckTaskVersion2 when every task is listed.
        /// </summary>
        private static bool includeHidden = false;
        /// <summary>
        /// Filled by CheckTaskVersion2 and AddFolders; it holds the root and all subfolders when
        /// listing, and a single folder otherwise.
        /// </summary>
        private static List<ITaskFolder> folders = new List<ITaskFolder>();
        /// <summary>
        /// Compared with lastResult.ToString(). A match turns the result into -1 and clears any
        /// read error, and -1 keeps the disabled and stale branches from firing.
        /// </summary>
        private static List<string> ignoredResults = new List<string>();

        //-----------------------------------------------------------------------------
        // Entry point.
        //-----------------------------------------------------------------------------
        [STAThread]
        public static void Execute()
        {
            // Stays null unless a user name is supplied, so the finally block can tell whether
            // Revert is needed.
            Impersonator impersonator = null;

            try
            {
                // This has to run first, because every later step reads the fields it fills.
                ParseArguments();    // Extract command line arguments into variables.

                // A name made only of spaces is trimmed to nothing here, so it skips
                // impersonation.
                if (userName.Trim().Length > 0)
                {
                    impersonator = new Impersonator(userName, password);

                    // Impersonation starts before the service, WMI and scheduler calls, so all of
                    // them run under the supplied account.
                    impersonator.Impersonate();
                }

                // Runs before CheckTask, so a service that is not running on a remote target stops
                // the run with its status before any task lookup.
                CheckServiceRunning();   // Check that the required service is running on the target machine.

                CheckTask();             // Check that the task is available and then acquire the last exit code and time since it last ran.
            }
            catch (Exception ex)
            {
                // Every failure, including usage errors and task-not-found, ends here and goes to
                // Helpers.ReportException with the writer.
                Log(string.Empty, true);
                Helpers.ReportException(ex, writer, false);
            }
            finally
            {
                // Reverting in finally restores the thread identity after both success and
                // failure.
                if (impersonator != null)
                {
                    impersonator.Revert();
                }
            }
        }

        //-----------------------------------------------------------------------------
        // Extract as much information from the command line as possible.
        //-----------------------------------------------------------------------------
        private static void ParseArguments()
        {
            // The arguments come from the console application object that ApplicationHelpers keeps
            // once per thread.
            ReadOnlyCollection<string> args = ApplicationHelpers.GetConsoleApp().CommandLineArgs;

            if (args == null)
            {
                ShowUsage();
            }

            // A single pass over the arguments. A later copy of an option overwrites an earlier
            // one, and arguments matching no prefix are ignored. One argument can go through both
            // the three- and four-character prefix tests.
            foreach (string arg in args)
            {
                // Exact two-character switches, compared with == and so case-sensitive.
                if (arg.Length == 2)
                {
                    if (arg == StringTable.GetString(1900406833))
                    {
                        listAll = true;
                    }
                    else if (arg == StringTable.GetString(1900406792))
                    {
                        includeHidden = true;
                    }
                }

                // Each option has two accepted three-character prefixes, and its value is
                // everything after the prefix. An argument of length 3 or less is skipped, so a
                // prefix with no value changes nothing. For example, a 7-character argument with
                // the user prefix gives a 4-character userName.
                if (arg.Length > 3)
                {
                    string prefix = arg.Substring(0, 3);

                    if (prefix == StringTable.GetString(1900406791) || prefix == StringTable.GetString(1900406813))
                    {
                        userName = arg.Substring(3);
                    }
                    else if (prefix == StringTable.GetString(1900406891) || prefix == StringTable.GetString(1900406881))
                    {
                        password = arg.Substring(3);
                    }
                    else if (prefix == StringTable.GetString(1900406911) || prefix == StringTable.GetString(1900406901))
                    {
                        serverPath = arg.Substring(3);
                        // Both fields take the same text; only serverPath is normalised below.
                        serverName = arg.Substring(3);
                    }
                    else if (prefix == StringTable.GetString(1900406851) || prefix == StringTable.GetString(1900406873))
                    {
                        // Used as given here; CheckTaskVersion1 drops a leading character, and
                        // CheckTaskVersion2 uses the directory part to pick the folder.
                        taskPath = arg.Substring(3);
                    }
                }

                // A four-character prefix whose value is split on commas, replacing any earlier
                // list. A value of "0,1" gives two entries. Entries are not trimmed, so " 1" would
                // not match a result of 1.
                if (arg.Length > 4)
                {
                    string longPrefix = arg.Substring(0, 4);

                    if (longPrefix == StringTable.GetString(1900406871) || longPrefix == StringTable.GetString(1900406956))
                    {
                        ignoredResults.Clear();
                        ignoredResults.AddRange(arg.Substring(4).Split(','));
                    }
                }
            }

            // Runs before the password is passed through Helpers.ResolveEncryptedValue, so it
            // receives the password as typed.
            writer.WriteReport(args, new string[] { userName, password });

            //-----------------------------------------------------------------------------
            // Verify the information we have been supplied.
            //-----------------------------------------------------------------------------
            if (serverPath == string.Empty || (taskPath == string.Empty && !listAll))
            {
                ShowUsage();
            }

            // Decryption happens only after the arguments have passed validation.
            password = Helpers.ResolveEncryptedValue(password);

            // Leading copies of one StringTable character are removed one at a time until none
            // remain.
            while (serverPath.StartsWith(StringTable.GetString(1900405891)))
            {
                serverPath = serverPath.Substring(1);
            }

            // The fixed prefix is prepended. Later code compares serverPath with this prefix alone
            // to detect that no server name followed, and strips the prefix to get the bare name
            // for ServiceController.
            serverPath = StringTable.GetString(1900404964) + serverPath;
        }

        //-----------------------------------------------------------------------------
        // Write a message through the result writer.
        //-----------------------------------------------------------------------------
        private static void Log(string message, bool detail)
        {
            // A detail message ends its line. A non-detail message leaves the line open, so
            // CheckTask can write a label and then its value on the same line.
            if (detail)
            {
                writer.WriteLine(message, !listAll);
            }
            else
            {
                writer.Write(message, !listAll);
            }
        }

        private static void CheckServiceRunning()
        {
            // Skipped when no server name follows the prefix, or when Helpers.IsLocalHost accepts the
            // path.
            if (serverPath != StringTable.GetString(1900404964) && !Helpers.IsLocalHost(serverPath))
            {
                Log(StringTable.GetString(1900406969), true);

                // Replace removes every occurrence of the prefix, not only the leading one, to get
                // the machine name.
                ServiceController service = new ServiceController(serviceName, serverPath.Replace(StringTable.GetString(1900404964), string.Empty));

                // Any status other than Running, including pending states, throws an
                // ApplicationException that names the status.
                if (service.Status != ServiceControllerStatus.Running)
                {
                    throw new ApplicationException(string.Format(StringTable.GetString(1900407022), service.Status.ToString()));
                }

                Log(StringTable.GetString(1900406996), true);
            }
        }

        private static void CheckTask()
        {
            Log(StringTable.GetString(1900407042), false);
            // The local version comes from Environment.OSVersion; the remote one comes from WMI
            // below.
            localMajorVersion = Environment.OSVersion.Version.Major;
            Log(localMajorVersion.ToString(), true);

            Log(StringTable.GetString(1900407167), false);
            remoteMajorVersion = GetRemoteMajorVersion();
            Log(remoteMajorVersion.ToString(), true);

            // The decision table works like this. Local 5 with remote 5 uses version 1, and local
            // 5 with a remote above 5 throws. Local above 5 with remote 5 uses version 1, and
            // local above 5 with a remote above 5 uses version 2. A remote below 5 throws, and so
            // does a local below 5. For example, local 6 with remote 10 reaches CheckTaskVersion2.
            if (localMajorVersion == 5)
            {
                if (remoteMajorVersion == 5)
                {
                    CheckTaskVersion1();
                }
                else if (remoteMajorVersion > 5)
                {
                    throw new Exception(StringTable.GetString(1900407211));
                }
                else
                {
                    throw new Exception(StringTable.GetString(1900407291));
                }
            }
            else if (localMajorVersion > 5)
            {
                if (remoteMajorVersion == 5)
                {
                    CheckTaskVersion1();
                }
                else if (remoteMajorVersion > 5)
                {
                    CheckTaskVersion2();
                }
                else
                {
                    throw new Exception(StringTable.GetString(1900407291));
                }
            }
            else
            {
                throw new Exception(StringTable.GetString(1900407257));
            }
        }

        //-----------------------------------------------------------------------------
        // Connect to WMI on the target machine and return the major version of
        // its operating system.
        //-----------------------------------------------------------------------------
        private static int GetRemoteMajorVersion()
        {
            ConnectionOptions options = new ConnectionOptions();

            // Credentials and the Impersonate level are set only when a user name was given;
            // otherwise the connection uses the current identity.
            if (userName.Length > 0)
            {
                options.Username = userName;
                options.Password = password;
                options.Impersonation = ImpersonationLevel.Impersonate;
            }

            // The scope path is the normalised serverPath followed by a StringTable suffix.
            ManagementScope scope = new ManagementScope(serverPath + StringTable.GetString(1900407352), options);

            // On a ManagementException the connection is retried with default options and no
            // explicit credentials. Any other exception type propagates to Execute.
            try
            {
                scope.Connect();
            }
            catch (ManagementException)
            {
                scope = new ManagementScope(serverPath + StringTable.GetString(1900407352));
                scope.Connect();
            }

            ObjectQuery query = new ObjectQuery(StringTable.GetString(1900407310));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            string caption = string.Empty;
            string version = string.Empty;

            // If the query returns several objects, the values from the last one win.
            foreach (ManagementObject operatingSystem in searcher.Get())
            {
                caption = Conversions.ToString(operatingSystem[StringTable.GetString(1900407396)]).Split('|')[0].Trim();
                version = Conversions.ToString(operatingSystem[StringTable.GetString(1900407409)]);
            }

            // Only the text before the first dot is converted, so a version of "10.0.19045" gives
            // 10.
            return Conversions.ToInteger(version.Split('.')[0]);
        }

        //-----------------------------------------------------------------------------
        // Collect all subfolders recursively; only used when listing every task.
        //-----------------------------------------------------------------------------
        private static void AddFolders(ITaskFolder parent)
        {
            // Depth-first: each folder is added before its own subfolders, so the list ends up in
            // pre-order after the root.
            foreach (ITaskFolder folder in parent.GetFolders(0))
            {
                folders.Add(folder);
                AddFolders(folder);
            }
        }

        private static void CheckTaskVersion2()
        {
            Log(StringTable.GetString(1900407363), true);

            TaskSchedulerClass scheduler = new TaskSchedulerClass();

            // A target with no server name, or one that Helpers.IsLocalHost accepts, is changed to
            // null, so Connect targets the local machine. This rewrites the shared field for the
            // rest of the run.
            if (serverPath == StringTable.GetString(1900404964) || Helpers.IsLocalHost(serverPath))
            {
                serverPath = null;
            }

            // The user, domain and password are passed as null, so the scheduler connects with the
            // current and possibly impersonated identity.
            scheduler.Connect(serverPath, null, null, null);
            folders.Clear();

            if (listAll)
            {
                // The empty string fetches the root folder, which AddFolders then walks in full.
                folders.Add(scheduler.GetFolder(string.Empty));
                AddFolders(folders[0]);
            }
            else
            {
                // Only the folder containing the task is searched; a taskPath of "\A\B\Task" gives
                // "\A\B", and "\Task" gives "\".
                folders.Add(scheduler.GetFolder(Path.GetDirectoryName(taskPath)));
            }

            int flags = 0;

            // Flag 1 includes hidden tasks. It is set for every single-task lookup and for a
            // listing that asks for hidden tasks, so the only case using 0 is a listing without
            // includeHidden.
            if (includeHidden || !listAll)
            {
                flags = 1;
            }

            List<IRegisteredTaskCollection> taskCollections = new List<IRegisteredTaskCollection>();

            foreach (ITaskFolder folder in folders)
            {
                taskCollections.Add(folder.GetTasks(flags));
            }

            if (listAll)
            {
                List<string> names = new List<string>();

                foreach (IRegisteredTaskCollection collection in taskCollections)
                {
                    foreach (IRegisteredTask task in collection)
                    {
                        // Each path has every occurrence of one StringTable string replaced by
                        // another; the first string is then used to join the names.
                        names.Add(task.Path.Replace(StringTable.GetString(1900405638), StringTable.GetString(1900407469)));
                    }
                }

                // The header goes through the writer, while the joined names go straight to the
                // console.
                writer.WriteLine(StringTable.GetString(1900406738), false);
                Console.WriteLine(string.Join(StringTable.GetString(1900405638), names.ToArray()));
            }
            else
            {
                IRegisteredTask found = null;

                foreach (IRegisteredTaskCollection collection in taskCollections)
                {
                    foreach (IRegisteredTask task in collection)
                    {
                        // The full path is compared case-insensitively, so taskPath must include
                        // its folder. break leaves only the inner loop, but in this mode there is
                        // a single folder and so a single collection.
                        if (task.Path.ToLower() == taskPath.ToLower())
                        {
                            found = task;
                            break;
                        }
                    }
                }

                if (found == null)
                {
                    throw new ApplicationException(string.Format(StringTable.GetString(1900407460), taskPath, serverName));
                }

                string error = string.Empty;
                int lastResult = 0;

                if (found != null)
                {
                    try
                    {
                        // Reading LastTaskResult can throw. The message is kept and raised only in
                        // the normal branch, so the disabled and stale branches still report.
                        lastResult = found.LastTaskResult;
                    }
                    catch (Exception ex)
                    {
                        error = ex.Message;
                    }
                }

                // If ignoredResults holds "0" and the result is 0, lastResult becomes -1 and the
                // error is cleared. The same happens when the read failed, because lastResult then
                // stays 0.
                if (ignoredResults.Contains(lastResult.ToString()))
                {
                    error = string.Empty;
                    lastResult = -1;
                }

                string secondsSinceRun = string.Empty;

                try
                {
                    // Elapsed seconds are rounded, so 90.6 gives "91". Any failure, including
                    // checked overflow, falls back to a StringTable string.
                    TimeSpan elapsed = DateTime.Now - found.LastRunTime;
                    secondsSinceRun = Conversions.ToString(checked((long)Math.Round(elapsed.TotalSeconds)));
                }
                catch (Exception)
                {
                    secondsSinceRun = StringTable.GetString(1900407452);
                }

                // For a disabled task that is not ignored, the result is replaced by a hex
                // constant parsed from StringTable in base 16, then the same two entries are added
                // with a fixed status.
                if (!found.Enabled && lastResult != -1)
                {
                    lastResult = Convert.ToInt32(StringTable.GetString(1900407531), 16);
                    reporter.AddEntry(StringTable.GetString(1900407527), secondsSinceRun, true, TaskReporter.ReportUnit.TimeSeconds, string.Empty, TaskReporter.ReportMode.notset, TaskReporter.ReportFlag.notset, TaskReporter.ReportScope.notset, TaskReporter.ReportPosition.Absolute, TaskReporter.ReportColor.on, TaskReporter.ReportAlignment.debug, TaskReporter.ReportStyle.none, TaskReporter.ReportPriority.NotSet, string.Empty, 999, TaskReporter.ReportLevel.key, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    reporter.AddEntry(StringTable.GetString(1900407537), Conversions.ToString(lastResult), true, TaskReporter.ReportUnit.Count, string.Empty, TaskReporter.ReportMode.notset, TaskReporter.ReportFlag.notset, TaskReporter.ReportScope.notset, TaskReporter.ReportPosition.Absolute, TaskReporter.ReportColor.on, TaskReporter.ReportAlignment.debug, TaskReporter.ReportStyle.none, TaskReporter.ReportPriority.NotSet, string.Empty, 999, TaskReporter.ReportLevel.key, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    reporter.SetStatus(StringTable.GetString(1900407490));
                    reporter.WriteAndExit();
                }
                else if (found.LastRunTime.Year < DateTime.Now.Year - 10 && lastResult != -1)
                {
                    lastResult = Convert.ToInt32(StringTable.GetString(1900407594), 16);
                    reporter.AddEntry(StringTable.GetString(1900407527), secondsSinceRun, true, TaskReporter.ReportUnit.TimeSeconds, string.Empty, TaskReporter.ReportMode.notset, TaskReporter.ReportFlag.notset, TaskReporter.ReportScope.notset, TaskReporter.ReportPosition.Absolute, TaskReporter.ReportColor.on, TaskReporter.ReportAlignment.debug, TaskReporter.ReportStyle.none, TaskReporter.ReportPriority.NotSet, string.Empty, 999, TaskReporter.ReportLevel.key, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    reporter.AddEntry(StringTable.GetString(1900407537), Conversions.ToString(lastResult), true, TaskReporter.ReportUnit.Count, string.Empty, TaskReporter.ReportMode.notset, TaskReporter.ReportFlag.notset, TaskReporter.ReportScope.notset, TaskReporter.ReportPosition.Absolute, TaskReporter.ReportColor.on, TaskReporter.ReportAlignment.debug, TaskReporter.ReportStyle.none, TaskReporter.ReportPriority.NotSet, string.Empty, 999, TaskReporter.ReportLevel.key, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    reporter.SetStatus(StringTable.GetString(1900407590));
                    reporter.WriteAndExit();
                }
                else
                {
                    // The saved read error is raised only here, after the disabled and stale
                    // checks.
                    if (error.Length > 0)
                    {
                        throw new ApplicationException(error);
                    }

                    reporter.AddEntry(StringTable.GetString(1900407527), secondsSinceRun, true, TaskReporter.ReportUnit.TimeSeconds, string.Empty, TaskReporter.ReportMode.notset, TaskReporter.ReportFlag.notset, TaskReporter.ReportScope.notset, TaskReporter.ReportPosition.Absolute, TaskReporter.ReportColor.on, TaskReporter.ReportAlignment.debug, TaskReporter.ReportStyle.none, TaskReporter.ReportPriority.NotSet, string.Empty, 999, TaskReporter.ReportLevel.key, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    reporter.AddEntry(StringTable.GetString(1900407537), Conversions.ToString(lastResult), true, TaskReporter.ReportUnit.Count, string.Empty, TaskReporter.ReportMode.notset, TaskReporter.ReportFlag.notset, TaskReporter.ReportScope.notset, TaskReporter.ReportPosition.Absolute, TaskReporter.ReportColor.on, TaskReporter.ReportAlignment.debug, TaskReporter.ReportStyle.none, TaskReporter.ReportPriority.NotSet, string.Empty, 999, TaskReporter.ReportLevel.key, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    // The status shows whole minutes by integer division, so "91" seconds gives 1.
                    reporter.SetStatus(string.Format(StringTable.GetString(1900407554), checked((int)(Conversions.ToLong(secondsSinceRun) / 60L))));
                    reporter.WriteAndExit();
                }
            }
        }

        /// <summary>
        /// The version 1 path enumerates task names through TaskCollection instead of the COM
        /// folders.
        /// </summary>
        private static void CheckTaskVersion1()
        {
            Log(StringTable.GetString(1900407650), true);

            TaskCollection scheduledTasks = new TaskCollection();

            // The enumerator is pointed at a remote server only when a server name follows the
            // prefix and Helpers.IsLocalHost rejects the path.
            if (serverPath != StringTable.GetString(1900404964) && !Helpers.IsLocalHost(serverPath))
            {
                // TargetComputer receives the full prefixed serverPath, not the bare name.
                scheduledTasks.TargetComputer = serverPath;
            }

            if (listAll)
            {
                List<string> names = new List<string>();

                foreach (object item in scheduledTasks)
                {
                    string name = Conversions.ToString(item);
                    // Each name has one StringTable string removed and every occurrence of another
                    // replaced before the names are joined.
                    names.Add(name.Replace(StringTable.GetString(1900407628), string.Empty).Replace(StringTable.GetString(1900405638), StringTable.GetString(1900407469)));
                }

                writer.WriteLine(StringTable.GetString(1900406738), false);
                Console.WriteLine(string.Join(StringTable.GetString(1900405638), names.ToArray()));
            }
            else
            {
                bool found = false;

                // Only one leading character is removed here, unlike the loop that strips
                // serverPath.
                if (taskPath.StartsWith(StringTable.GetString(1900405891)))
                {
                    taskPath = taskPath.Substring(1);
                }

                Log(StringTable.GetString(1900407641), true);

                string taskName = string.Empty;

                foreach (object item in scheduledTasks)
                {
                    string name = Conversions.ToString(item);

                    // Both sides are lowercased and stripped of the same StringTable string, so
                    // the match ignores case and that string. taskName keeps the enumerated
                    // spelling for the indexer.
                    if (name.ToLower().Replace(StringTable.GetString(1900407628), string.Empty) == taskPath.ToLower().Replace(StringTable.GetString(1900407628), string.Empty))
                    {
                        found = true;
                        taskName = name;
                        break;
                    }
                }

                if (!found)
                {
                    throw new ApplicationException(string.Format(StringTable.GetString(1900407460), taskPath, serverName));
                }

                Log(StringTable.GetString(1900407726), true);

                // The lookup uses the name exactly as the enumerator returned it.
                Task task = scheduledTasks[taskName];

                Log(StringTable.GetString(1900407741), true);

                string error = string.Empty;
                int lastResult = 0;

                if (task != null)
                {
                    try
                    {
                        lastResult = task.ExitCode;
                    }
                    catch (Exception ex)
                    {
                        error = ex.Message;
                    }
                }

                if (ignoredResults.Contains(lastResult.ToString()))
                {
                    error = string.Empty;
                    lastResult = -1;
                }

                string secondsSinceRun = string.Empty;

                try
                {
                    TimeSpan elapsed = DateTime.Now - task.LastRunTime;
                    secondsSinceRun = Conversions.ToString(checked((long)Math.Round(elapsed.TotalSeconds)));
                }
                catch (Exception)
                {
                    secondsSinceRun = StringTable.GetString(1900407452);
                }

                // If task is null, the LastRunTime read above throws inside its try and falls back
                // to the default string; the same not-found message is then raised here.
                if (task == null)
                {
                    throw new ApplicationException(string.Format(StringTable.GetString(1900407460), taskPath, serverName));
                }

                // A disabled task is detected by testing the Disabled bit in the task's flags.
                if ((task.Flags & Task.TaskFlags.Disabled) != 0 && lastResult != -1)
                {
                    lastResult = Convert.ToInt32(StringTable.GetString(1900407531), 16);
                    reporter.AddEntry(StringTable.GetString(1900407527), secondsSinceRun, true, TaskReporter.ReportUnit.TimeSeconds, string.Empty, TaskReporter.ReportMode.notset, TaskReporter.ReportFlag.notset, TaskReporter.ReportScope.notset, TaskReporter.ReportPosition.Absolute, TaskReporter.ReportColor.on, TaskReporter.ReportAlignment.debug, TaskReporter.ReportStyle.none, TaskReporter.ReportPriority.NotSet, string.Empty, 999, TaskReporter.ReportLevel.key, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    reporter.AddEntry(StringTable.GetString(1900407537), Conversions.ToString(lastResult), true, TaskReporter.ReportUnit.Count, string.Empty, TaskReporter.ReportMode.notset, TaskReporter.ReportFlag.notset, TaskReporter.ReportScope.notset, TaskReporter.ReportPosition.Absolute, TaskReporter.ReportColor.on, TaskReporter.ReportAlignment.debug, TaskReporter.ReportStyle.none, TaskReporter.ReportPriority.NotSet, string.Empty, 999, TaskReporter.ReportLevel.key, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    reporter.SetStatus(StringTable.GetString(1900407490));
                    reporter.WriteAndExit();
                }
                else if (task.LastRunTime.Year < DateTime.Now.Year - 10 && lastResult != -1)
                {
                    lastResult = Convert.ToInt32(StringTable.GetString(1900407594), 16);
                    reporter.AddEntry(StringTable.GetString(1900407527), secondsSinceRun, true, TaskReporter.ReportUnit.TimeSeconds, string.Empty, TaskReporter.ReportMode.notset, TaskReporter.ReportFlag.notset, TaskReporter.ReportScope.notset, TaskReporter.ReportPosition.Absolute, TaskReporter.ReportColor.on, TaskReporter.ReportAlignment.debug, TaskReporter.ReportStyle.none, TaskReporter.ReportPriority.NotSet, string.Empty, 999, TaskReporter.ReportLevel.key, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    reporter.AddEntry(StringTable.GetString(1900407537), Conversions.ToString(lastResult), true, TaskReporter.ReportUnit.Count, string.Empty, TaskReporter.ReportMode.notset, TaskReporter.ReportFlag.notset, TaskReporter.ReportScope.notset, TaskReporter.ReportPosition.Absolute, TaskReporter.ReportColor.on, TaskReporter.ReportAlignment.debug, TaskReporter.ReportStyle.none, TaskReporter.ReportPriority.NotSet, string.Empty, 999, TaskReporter.ReportLevel.key, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    reporter.SetStatus(StringTable.GetString(1900407590));
                    reporter.WriteAndExit();
                }
                else
                {
                    if (error.Length > 0)
                    {
                        throw new ApplicationException(error);
                    }

                    reporter.AddEntry(StringTable.GetString(1900407527), secondsSinceRun, true, TaskReporter.ReportUnit.TimeSeconds, string.Empty, TaskReporter.ReportMode.notset, TaskReporter.ReportFlag.notset, TaskReporter.ReportScope.notset, TaskReporter.ReportPosition.Absolute, TaskReporter.ReportColor.on, TaskReporter.ReportAlignment.debug, TaskReporter.ReportStyle.none, TaskReporter.ReportPriority.NotSet, string.Empty, 999, TaskReporter.ReportLevel.key, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    reporter.AddEntry(StringTable.GetString(1900407537), Conversions.ToString(lastResult), true, TaskReporter.ReportUnit.Count, string.Empty, TaskReporter.ReportMode.notset, TaskReporter.ReportFlag.notset, TaskReporter.ReportScope.notset, TaskReporter.ReportPosition.Absolute, TaskReporter.ReportColor.on, TaskReporter.ReportAlignment.debug, TaskReporter.ReportStyle.none, TaskReporter.ReportPriority.NotSet, string.Empty, 999, TaskReporter.ReportLevel.key, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    reporter.SetStatus(string.Format(StringTable.GetString(1900407554), checked((int)(Conversions.ToLong(secondsSinceRun) / 60L))));
                    reporter.WriteAndExit();
                }

                if (task != null)
                {
                    task.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds seven usage lines from StringTable and passes them, with the shared writer, to
        /// Helpers.ShowErrorForm.
        /// </summary>
        private static void ShowUsage()
        {
            List<string> usageLines = new List<string>();

            usageLines.Add(StringTable.GetString(1900407687));
            usageLines.Add(StringTable.GetString(1900407774));
            usageLines.Add(StringTable.GetString(1900409916));
            usageLines.Add(StringTable.GetString(1900409971));
            usageLines.Add(StringTable.GetString(1900410046));
            usageLines.Add(StringTable.GetString(1900410000));
            usageLines.Add(StringTable.GetString(1900410051));

            Helpers.ShowErrorForm(StringTable.GetString(1900410169), usageLines, writer, StringTable.GetString(1900410181), false);
        }
    }
}
