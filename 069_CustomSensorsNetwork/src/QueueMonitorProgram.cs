/*
 * Implements a command-line sensor that reports on message queues on a local or remote host. Main
 * runs ParseArguments to fill the shared static fields, impersonates the given user if there is
 * one, and calls CheckServices to confirm a service is running. It then picks one mode: a total
 * across all queues, a list of queue names, sending test messages, or counting the messages in one
 * target queue. GetQueuePath finds the target queue and caches its path for the count and send
 * modes. CountMessages tries a WMI query first and falls back to peeking through the queue;
 * results leave through SensorHost.ExitWithCode and failures through SensorHost.ReportException.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Management;
using System.Messaging;
using System.Net;

namespace CustomSensors.Network
{
    [StandardModule]
    internal sealed class QueueMonitorProgram
    {
        /// <summary>
        /// Shared by every method for progress lines, the argument report and the final result or
        /// error.
        /// </summary>
        private static Logger logger;

        /// <summary>
        /// Empty means no impersonation and no explicit WMI credentials; ParseArguments also clears
        /// it when it equals one particular resource string.
        /// </summary>
        private static string userName;

        /// <summary>
        /// Holds the value as typed until the end of ParseArguments, where
        /// SensorHost.ResolveEncryptedValue replaces it.
        /// </summary>
        private static string password;

        /// <summary>
        /// GetQueuePath upper-cases this and compares it to choose public queues; any other value
        /// selects private queues.
        /// </summary>
        private static string queueType;

        /// <summary>
        /// Matched as a suffix of queue names, not as a whole name.
        /// </summary>
        private static string targetQueueName;

        /// <summary>
        /// Working name for queue and WMI calls; ResolveHostName may replace it with a fixed local
        /// name or a short DNS name.
        /// </summary>
        private static string hostName;

        /// <summary>
        /// The host as given on the command line, kept for the remote service check and its
        /// message.
        /// </summary>
        private static string originalHostName;

        /// <summary>
        /// Zero lets CountMessages try the WMI count first; a positive value forces the per-message
        /// age scan.
        /// </summary>
        private static int minimumAgeMinutes;

        /// <summary>
        /// Main tests countAllQueues, then listQueues, then sendTestMessages, so the first flag
        /// that is set decides the mode.
        /// </summary>
        private static bool listQueues;

        private static bool countAllQueues;

        private static bool sendTestMessages;

        /// <summary>
        /// Running total of messages peeked by CountOldMessages; it drives the progress mark and
        /// the summary line.
        /// </summary>
        private static int messagesScanned;

        /// <summary>
        /// Empty until GetQueuePath finds a match; after that, each call returns this path without
        /// listing the queues again.
        /// </summary>
        private static string cachedQueuePath;

        /// <summary>
        /// Both host fields start from the same resource string, so with no host argument the
        /// working name and the original name agree.
        /// </summary>
        static QueueMonitorProgram()
        {
            QueueMonitorProgram.logger = new Logger();
            QueueMonitorProgram.userName = string.Empty;
            QueueMonitorProgram.password = string.Empty;
            QueueMonitorProgram.queueType = ResourceStrings.GetString(418207560);
            QueueMonitorProgram.targetQueueName = string.Empty;
            QueueMonitorProgram.hostName = ResourceStrings.GetString(418207582);
            QueueMonitorProgram.originalHostName = ResourceStrings.GetString(418207582);
            QueueMonitorProgram.minimumAgeMinutes = 0;
            QueueMonitorProgram.listQueues = false;
            QueueMonitorProgram.countAllQueues = false;
            QueueMonitorProgram.sendTestMessages = false;
            QueueMonitorProgram.messagesScanned = 0;
            QueueMonitorProgram.cachedQueuePath = string.Empty;
        }

        [STAThread]
        public static void Main()
        {
            // Declared outside the try so the finally block can revert the impersonation even when
            // a later step throws.
            App.Impersonation.Impersonator session = null;
            try
            {
                ParseArguments();
                // A blank or whitespace-only user name skips impersonation; any non-empty trimmed
                // name compares greater than the empty string.
                if (Operators.CompareString(QueueMonitorProgram.userName.Trim(), string.Empty, false) > 0)
                {
                    session = new App.Impersonation.Impersonator(QueueMonitorProgram.userName, QueueMonitorProgram.password);
                    session.Impersonate();
                }
                // Runs after impersonation has begun, so the service checks use the impersonated
                // identity when there is one.
                CheckServices();

                // Each case matches when its flag equals true, tested in order; for example,
                // count-all plus list runs only CountAllQueues, and with no flag set CountMessages
                // runs.
                switch (true)
                {
                    case var value when value == countAllQueues:
                        CountAllQueues();
                        break;
                    case var value1 when value1 == listQueues:
                        ListQueues();
                        break;
                    case var value2 when value2 == sendTestMessages:
                        SendTestMessages();
                        break;

                    default:
                        CountMessages();
                        break;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Failures from parsing, the service checks or the chosen mode all end here and
                // are reported with the shared logger.
                SensorHost.ReportException(ex, QueueMonitorProgram.logger, true);
                ProjectData.ClearProjectError();
            }
            finally
            {
                if (session != null)
                {
                    // Ends the impersonation whether the mode succeeded or threw.
                    session.Revert();
                }
            }
        }

        /// <summary>
        /// Reads every argument in one pass and tests it against each shape in turn: an exact
        /// count-all flag, a four-character prefix, a three-character prefix, then an exact
        /// two-character flag.
        /// </summary>
        private static void ParseArguments()
        {
            IEnumerator<string> enumerator = null;
            ReadOnlyCollection<string> commandLineArgs = ConsoleApplicationProvider.GetApplication().CommandLineArgs;
            if (commandLineArgs == null)
            {
                // A null argument list shows the usage text.
                ShowUsage();
            }
            try
            {
                enumerator = commandLineArgs.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    // The false argument to CompareString selects an exact, case-sensitive
                    // comparison; the same holds for every comparison in this loop.
                    if (Operators.CompareString(current, ResourceStrings.GetString(418207662), false) == 0)
                    {
                        countAllQueues = true;
                    }
                    // Length above 4 guarantees a non-empty value after the prefix; for example, a
                    // 9-character argument with a matching prefix yields a 5-character value from
                    // Substring(4).
                    if (current.Length > 4)
                    {
                        string str = current.Substring(0, 4);
                        // Two prefixes set the target queue name and two others set the queue
                        // type; any other prefix leaves both unchanged.
                        if (Operators.CompareString(str, ResourceStrings.GetString(418207664), false) != 0 && Operators.CompareString(str, ResourceStrings.GetString(418207621), false) != 0)
                        {
                            if (Operators.CompareString(str, ResourceStrings.GetString(418207630), false) == 0 || Operators.CompareString(str, ResourceStrings.GetString(418207635), false) == 0)
                            {
                                QueueMonitorProgram.queueType = current.Substring(4);
                            }
                        }
                        else
                        {
                            QueueMonitorProgram.targetQueueName = current.Substring(4);
                        }
                    }
                    if (current.Length > 3)
                    {
                        string str1 = current.Substring(0, 3);
                        // The three-character prefix is hashed with FNV-1a and the range is split
                        // at 1624080847 before testing exact hash values; each hit is then
                        // confirmed by an exact string comparison, so a hash collision cannot set
                        // a field.
                        if (HashCalculator.Fnv1aHash(str1) <= 1624080847u)
                        {
                            if (HashCalculator.Fnv1aHash(str1) == 1315123526u)
                            {
                                if (Operators.CompareString(str1, ResourceStrings.GetString(418207728), false) != 0)
                                {
                                    // A hash hit whose text does not match skips the rest of this
                                    // argument.
                                    continue;
                                }
                                // Two different prefixes set the password; the host name, the user
                                // name and the minimum age each likewise have two prefixes below.
                                QueueMonitorProgram.password = current.Substring(3);
                            }
                            else if (HashCalculator.Fnv1aHash(str1) == 1365456383u)
                            {
                                if (Operators.CompareString(str1, ResourceStrings.GetString(418207738), false) != 0)
                                {
                                    continue;
                                }
                                QueueMonitorProgram.password = current.Substring(3);
                            }
                            else if (HashCalculator.Fnv1aHash(str1) != 1434685430u)
                            {
                                if (HashCalculator.Fnv1aHash(str1) != 1624080847u || Operators.CompareString(str1, ResourceStrings.GetString(418207692), false) != 0)
                                {
                                    continue;
                                }
                                QueueMonitorProgram.hostName = current.Substring(3);
                            }
                            else
                            {
                                if (Operators.CompareString(str1, ResourceStrings.GetString(418207703), false) != 0)
                                {
                                    continue;
                                }
                                QueueMonitorProgram.hostName = current.Substring(3);
                            }
                        }
                        else if (HashCalculator.Fnv1aHash(str1) != 3513579995u)
                        {
                            if (HashCalculator.Fnv1aHash(str1) != 3580837566u)
                            {
                                if (HashCalculator.Fnv1aHash(str1) == 3631170423u)
                                {
                                    if (Operators.CompareString(str1, ResourceStrings.GetString(418207716), false) != 0)
                                    {
                                        continue;
                                    }
                                    QueueMonitorProgram.userName = current.Substring(3);
                                }
                                else
                                {
                                    if (HashCalculator.Fnv1aHash(str1) != 3597468090u || Operators.CompareString(str1, ResourceStrings.GetString(418207705), false) != 0)
                                    {
                                        continue;
                                    }
                                    // Conversions.ToInteger throws on a non-numeric value, which
                                    // aborts parsing and reaches the catch in Main.
                                    QueueMonitorProgram.minimumAgeMinutes = Conversions.ToInteger(current.Substring(3));
                                }
                            }
                            else
                            {
                                if (Operators.CompareString(str1, ResourceStrings.GetString(418207726), false) != 0)
                                {
                                    continue;
                                }
                                QueueMonitorProgram.userName = current.Substring(3);
                            }
                        }
                        else
                        {
                            if (Operators.CompareString(str1, ResourceStrings.GetString(418207267), false) != 0)
                            {
                                continue;
                            }
                            QueueMonitorProgram.minimumAgeMinutes = Conversions.ToInteger(current.Substring(3));
                        }
                    }
                    // Only arguments exactly two characters long can be the list or send-test
                    // flags.
                    if (current.Length != 2)
                    {
                        continue;
                    }
                    if (Operators.CompareString(current, ResourceStrings.GetString(418207285), false) == 0)
                    {
                        QueueMonitorProgram.listQueues = true;
                    }
                    else
                    {
                        if (Operators.CompareString(current, ResourceStrings.GetString(418207292), false) != 0)
                        {
                            continue;
                        }
                        QueueMonitorProgram.sendTestMessages = true;
                    }
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            // Written before the password is resolved, with the user name and password passed
            // alongside the raw arguments.
            QueueMonitorProgram.logger.WriteReport(commandLineArgs, new string[] { QueueMonitorProgram.userName, QueueMonitorProgram.password });
            // A user name equal to this resource string is treated as no user name, which disables
            // impersonation and WMI credentials.
            if (Operators.CompareString(QueueMonitorProgram.userName, ResourceStrings.GetString(418207239), false) == 0)
            {
                QueueMonitorProgram.userName = string.Empty;
            }
            // The default count mode and the send mode need a target queue, so when none is given
            // and neither listing nor counting all was requested, the usage text is shown.
            if (Operators.CompareString(QueueMonitorProgram.targetQueueName, string.Empty, false) == 0 && !QueueMonitorProgram.listQueues && !QueueMonitorProgram.countAllQueues)
            {
                ShowUsage();
            }
            // Resolved before Main starts impersonating, so the impersonation and WMI connections
            // use the resolved value.
            QueueMonitorProgram.password = SensorHost.ResolveEncryptedValue(QueueMonitorProgram.password);
            ResolveHostName();
        }

        private static void ResolveHostName()
        {
            // The name as given is saved before any rewrite, so CheckServices can still reach the
            // remote host by it.
            QueueMonitorProgram.originalHostName = QueueMonitorProgram.hostName;
            if (SensorHost.IsLocalHost(QueueMonitorProgram.hostName))
            {
                // When SensorHost.IsLocalHost accepts the name, a fixed name replaces it and no DNS lookup happens.
                QueueMonitorProgram.hostName = ResourceStrings.GetString(418209286);
                return;
            }
            IPAddress pAddress = null;
            // An IP address is turned into a name by reverse DNS and only the part before the
            // first dot is kept, so a.b.c becomes a; a failed lookup throws to Main, and any other
            // name stays as typed.
            if (IPAddress.TryParse(QueueMonitorProgram.hostName, out pAddress))
            {
                QueueMonitorProgram.hostName = Dns.GetHostEntry(pAddress).HostName.Split(new char[] { '.' })[0];
            }
        }

        private static void CheckServices()
        {
            // Each progress line in this method is written only outside list mode.
            if (!QueueMonitorProgram.listQueues)
            {
                QueueMonitorProgram.logger.WriteLine(ResourceStrings.GetString(418207242), true);
            }
            ServiceController serviceController = new ServiceController(ResourceStrings.GetString(418207310));
            if (serviceController.Status != ServiceControllerStatus.Running)
            {
                // The message carries the current status of the local service, for example
                // Stopped.
                throw new Exception(string.Format(ResourceStrings.GetString(418207315), serviceController.Status.ToString()));
            }
            if (!QueueMonitorProgram.listQueues)
            {
                QueueMonitorProgram.logger.WriteLine(ResourceStrings.GetString(418207382), true);
            }
            if (!QueueMonitorProgram.listQueues)
            {
                QueueMonitorProgram.logger.WriteLine(ResourceStrings.GetString(418207427), true);
            }
            // This is the same fixed name that ResolveHostName substitutes for local hosts, so a
            // local target skips the remote check.
            if (Operators.CompareString(QueueMonitorProgram.hostName, ResourceStrings.GetString(418209286), false) == 0 || SensorHost.IsLocalHost(QueueMonitorProgram.hostName))
            {
                return;
            }
            // Uses the name as given, not the shortened or substituted working name.
            serviceController = new ServiceController(ResourceStrings.GetString(418207310), QueueMonitorProgram.originalHostName);
            if (serviceController.Status != ServiceControllerStatus.Running)
            {
                throw new Exception(string.Format(ResourceStrings.GetString(418205966), QueueMonitorProgram.originalHostName));
            }
            if (!QueueMonitorProgram.listQueues)
            {
                QueueMonitorProgram.logger.WriteLine(string.Format(ResourceStrings.GetString(418206021), QueueMonitorProgram.originalHostName), true);
            }
        }

        /// <summary>
        /// Returns the path of the first queue on hostName whose name ends with targetQueueName.
        /// CountMessages, SendTestMessages and GetPerformanceMessageCount all call it, and the
        /// cache means the queues are listed only once after a successful lookup.
        /// </summary>
        private static string GetQueuePath()
        {
            string str;
            if (Operators.CompareString(QueueMonitorProgram.cachedQueuePath, string.Empty, false) != 0)
            {
                str = QueueMonitorProgram.cachedQueuePath;
            }
            else
            {
                MessageQueue[] publicQueuesByMachine;
                if (Operators.CompareString(QueueMonitorProgram.queueType.ToUpper(), ResourceStrings.GetString(418206132), false) == 0)
                {
                    QueueMonitorProgram.logger.WriteLine(ResourceStrings.GetString(418206139), true);
                    publicQueuesByMachine = MessageQueue.GetPublicQueuesByMachine(QueueMonitorProgram.hostName);
                }
                else
                {
                    QueueMonitorProgram.logger.WriteLine(ResourceStrings.GetString(418206106), true);
                    publicQueuesByMachine = MessageQueue.GetPrivateQueuesByMachine(QueueMonitorProgram.hostName);
                }
                string str1 = string.Empty;
                for (int i = 0; i < publicQueuesByMachine.Length; i = checked(i + 1))
                {
                    MessageQueue messageQueue = publicQueuesByMachine[i];
                    QueueMonitorProgram.logger.WriteLine(messageQueue.QueueName, true);
                    // This is a suffix match: a target of orders also matches neworders, the first
                    // match in listing order wins, and an empty target matches the first queue.
                    if (messageQueue.QueueName.EndsWith(QueueMonitorProgram.targetQueueName))
                    {
                        QueueMonitorProgram.logger.WriteLine(ResourceStrings.GetString(418206148), true);
                        str1 = messageQueue.Path;
                        break;
                    }
                }
                if (Operators.CompareString(str1, string.Empty, false) == 0)
                {
                    // When nothing matches it throws and leaves the cache empty.
                    throw new Exception(ResourceStrings.GetString(418206168));
                }
                QueueMonitorProgram.cachedQueuePath = str1;
                str = str1;
            }
            return str;
        }

        private static void ListQueues()
        {
            List<string> lists = new List<string>();
            try
            {
                // If the public listing fails, the error is swallowed below so the private queues
                // are still listed.
                MessageQueue[] publicQueuesByMachine = MessageQueue.GetPublicQueuesByMachine(QueueMonitorProgram.hostName);
                for (int i = 0; i < publicQueuesByMachine.Length; i = checked(i + 1))
                {
                    string queueName = publicQueuesByMachine[i].QueueName;
                    char[] chrArray = new char[] { '\u005C' };
                    string[] strArrays = queueName.Split(chrArray);
                    // Keeps the text after the last backslash. It replaces the same resource
                    // string that is used later as the join separator, so a name cannot add
                    // separators of its own.
                    lists.Add(strArrays[checked(strArrays.Length - 1)].Replace(ResourceStrings.GetString(418208642), ResourceStrings.GetString(418205704)));
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
            // Marker between the two groups: public a, b and private c print as a, b, marker, c,
            // joined by the separator.
            lists.Add(ResourceStrings.GetString(418205715));
            try
            {
                MessageQueue[] privateQueuesByMachine = MessageQueue.GetPrivateQueuesByMachine(QueueMonitorProgram.hostName);
                for (int j = 0; j < privateQueuesByMachine.Length; j = checked(j + 1))
                {
                    string queueName1 = privateQueuesByMachine[j].QueueName;
                    char[] chrArray1 = new char[] { '\u005C' };
                    string[] strArrays1 = queueName1.Split(chrArray1);
                    lists.Add(strArrays1[checked(strArrays1.Length - 1)].Replace(ResourceStrings.GetString(418208642), ResourceStrings.GetString(418205704)));
                }
            }
            catch (Exception exception3)
            {
                ProjectData.SetProjectError(exception3);
                ProjectData.ClearProjectError();
            }
            Console.WriteLine(string.Join(ResourceStrings.GetString(418208642), lists.ToArray()));
        }

        private static void CountMessages()
        {
            int num = 0;
            DateTime now = DateTime.Now;
            // Finds the queue first, so a missing queue fails before any counting, and fills the
            // cache for the calls below.
            QueueMonitorProgram.GetQueuePath();
            bool flag = false;
            // With no age limit the WMI count is enough; an age limit needs the arrival time of
            // each message.
            if (QueueMonitorProgram.minimumAgeMinutes == 0)
            {
                QueueMonitorProgram.logger.WriteLine(ResourceStrings.GetString(418205723), true);
                try
                {
                    int.TryParse(QueueMonitorProgram.GetPerformanceMessageCount(), out num);
                    flag = true;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    // A WMI failure is logged and the method falls back to scanning the queue.
                    QueueMonitorProgram.logger.WriteLine(string.Concat(ResourceStrings.GetString(418205764), exception.Message), true);
                    QueueMonitorProgram.logger.WriteLine(ResourceStrings.GetString(418205791), true);
                    ProjectData.ClearProjectError();
                }
            }
            if (!flag)
            {
                QueueMonitorProgram.logger.WriteLine(ResourceStrings.GetString(418205825), true);
                MessageQueue messageQueue = new MessageQueue(QueueMonitorProgram.GetQueuePath(), QueueAccessMode.Peek);
                // SetAll makes each peeked message carry all of its properties, including the
                // ArrivedTime that CountOldMessages reads.
                messageQueue.MessageReadPropertyFilter.SetAll();
                num = QueueMonitorProgram.CountOldMessages(messageQueue);
                // Reports how many messages were scanned and how many seconds have passed since
                // this method started.
                QueueMonitorProgram.logger.WriteLine(string.Format(ResourceStrings.GetString(418205935), QueueMonitorProgram.messagesScanned, (DateTime.Now - now).TotalSeconds), true);
            }
            SensorHost.ExitWithCode(num, ResourceStrings.GetString(418208650), SensorHost.ResultCode.ok, false, QueueMonitorProgram.logger);
        }

        /// <summary>
        /// Sends ten recoverable messages, each with a body and label taken from resource strings;
        /// this mode ends without calling SensorHost.ExitWithCode.
        /// </summary>
        private static void SendTestMessages()
        {
            MessageQueue messageQueue = new MessageQueue(QueueMonitorProgram.GetQueuePath(), QueueAccessMode.SendAndReceive);
            QueueMonitorProgram.logger.WriteLine(ResourceStrings.GetString(418205918), true);
            messageQueue.DefaultPropertiesToSend.Recoverable = true;
            for (int i = 1; i <= 10; i = checked(i + 1))
            {
                messageQueue.Send(ResourceStrings.GetString(418206467), ResourceStrings.GetString(418206482));
            }
            messageQueue.Close();
        }

        private static string GetPerformanceMessageCount()
        {
            // Takes the third part of the path split on colons, so A:B:host\queue gives
            // host\queue; a path with fewer than two colons throws IndexOutOfRangeException.
            string queuePathName = QueueMonitorProgram.GetQueuePath().Split(new char[] { ':' })[2];
            ConnectionOptions connectionOption = new ConnectionOptions();
            if (QueueMonitorProgram.userName.Length > 0)
            {
                connectionOption.Username = QueueMonitorProgram.userName;
                connectionOption.Password = QueueMonitorProgram.password;
                connectionOption.Impersonation = ImpersonationLevel.Impersonate;
            }

            ManagementScope managementScope = new ManagementScope(ResourceStrings.GetString(418209529) + QueueMonitorProgram.hostName + ResourceStrings.GetString(418206563), connectionOption);
            try
            {
                // If connecting with the explicit credentials fails, it retries once with the
                // current identity; a second failure propagates.
                managementScope.Connect();
            }
            catch (ManagementException managementException)
            {
                ProjectData.SetProjectError(managementException);
                managementScope = new ManagementScope(ResourceStrings.GetString(418209529) + QueueMonitorProgram.hostName + ResourceStrings.GetString(418206563));
                managementScope.Connect();
                ProjectData.ClearProjectError();
            }
            ObjectQuery objectQuery = new ObjectQuery(ResourceStrings.GetString(418206589));
            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery);
            ManagementObjectCollection managementObjectCollections = managementObjectSearcher.Get();
            try
            {
                // Reading Count runs the query, so any query error surfaces here and is rethrown
                // unchanged.
                int count = managementObjectCollections.Count;
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                throw;
            }
            // Lower-cases the queue part and applies the same replacement used on the instance
            // names, then keeps the text from the first occurrence of the replacement; if that
            // text is absent, IndexOf returns -1 and Substring throws.
            string queueSuffix = queuePathName.ToLower().Replace(ResourceStrings.GetString(418206646), ResourceStrings.GetString(418209165));
            queueSuffix = queueSuffix.Substring(queueSuffix.IndexOf(ResourceStrings.GetString(418209165)));
            QueueMonitorProgram.logger.WriteLine(string.Format(ResourceStrings.GetString(418206654), queueSuffix), true);
            foreach (ManagementObject managementObject in managementObjectCollections)
            {
                string instanceName = Conversions.ToString(managementObject[ResourceStrings.GetString(418206696)]).ToLower().Replace(ResourceStrings.GetString(418206646), ResourceStrings.GetString(418209165));
                QueueMonitorProgram.logger.WriteLine(instanceName, true);
                // The first instance whose name ends with the suffix returns its counter property
                // as a string; if no instance matches, the method throws.
                if (instanceName.EndsWith(queueSuffix.ToLower()))
                {
                    QueueMonitorProgram.logger.WriteLine(ResourceStrings.GetString(418206717), true);
                    return Conversions.ToString(managementObject[ResourceStrings.GetString(418206657)]);
                }
            }
            throw new Exception(ResourceStrings.GetString(418206687));
        }

        private static void CountAllQueues()
        {
            ConnectionOptions connectionOption = new ConnectionOptions();
            QueueMonitorProgram.logger.WriteLine(ResourceStrings.GetString(418206208), true);
            if (QueueMonitorProgram.userName.Length > 0)
            {
                connectionOption.Username = QueueMonitorProgram.userName;
                connectionOption.Password = QueueMonitorProgram.password;
                connectionOption.Impersonation = ImpersonationLevel.Impersonate;
            }

            // Uses the same connect-then-retry-without-credentials sequence as
            // GetPerformanceMessageCount.
            ManagementScope managementScope = new ManagementScope(ResourceStrings.GetString(418209529) + QueueMonitorProgram.hostName + ResourceStrings.GetString(418206563), connectionOption);
            try
            {
                managementScope.Connect();
            }
            catch (ManagementException managementException)
            {
                ProjectData.SetProjectError(managementException);
                managementScope = new ManagementScope(ResourceStrings.GetString(418209529) + QueueMonitorProgram.hostName + ResourceStrings.GetString(418206563));
                managementScope.Connect();
                ProjectData.ClearProjectError();
            }
            ObjectQuery objectQuery = new ObjectQuery(ResourceStrings.GetString(418206312));
            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery);
            ManagementObjectCollection managementObjectCollections = managementObjectSearcher.Get();
            try
            {
                int count = managementObjectCollections.Count;
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                throw;
            }
            int total = 0;
            foreach (ManagementObject managementObject in managementObjectCollections)
            {
                QueueMonitorProgram.logger.WriteLine(Conversions.ToString(managementObject[ResourceStrings.GetString(418206696)]), true);
                // Sums one property over all instances with overflow checking: values 3, 0 and 12
                // give 15, and a non-numeric value or a sum past int.MaxValue throws.
                total = checked(total + Conversions.ToInteger(managementObject[ResourceStrings.GetString(418206657)]));
            }
            SensorHost.ExitWithCode(total, ResourceStrings.GetString(418208650), SensorHost.ResultCode.ok, false, QueueMonitorProgram.logger);
        }

        private static int CountOldMessages(MessageQueue messageQueue)
        {
            QueueMonitorProgram.logger.Write(ResourceStrings.GetString(418206394), true);
            int num = 0;
            // GetMessageEnumerator2 peeks without removing messages, and the using block releases
            // the cursor.
            using (MessageEnumerator messageEnumerator = messageQueue.GetMessageEnumerator2())
            {
                messageEnumerator.Reset();
                try
                {
                    while (messageEnumerator.MoveNext())
                    {
                        Message current = messageEnumerator.Current;
                        DateTime arrivedTime = current.ArrivedTime;
                        // With 30 minutes, a message that arrived at 10:00 counts at 10:45 because
                        // 10:30 is earlier, but one that arrived at 10:20 does not; with 0, every
                        // message that arrived before now counts.
                        arrivedTime = arrivedTime.AddMinutes(Conversions.ToDouble(QueueMonitorProgram.minimumAgeMinutes));
                        if (DateTime.Compare(arrivedTime, DateTime.Now) < 0)
                        {
                            num = checked(num + 1);
                        }
                        QueueMonitorProgram.messagesScanned = checked(QueueMonitorProgram.messagesScanned + 1);
                        // Writes a progress mark after every 1000th scanned message.
                        if (QueueMonitorProgram.messagesScanned % 1000 == 0)
                        {
                            QueueMonitorProgram.logger.Write(ResourceStrings.GetString(418209286), true);
                        }
                    }
                }
                catch (MessageQueueException messageQueueException)
                {
                    // A MessageQueueException ends the scan early, and the count reached so far is
                    // returned.
                    ProjectData.SetProjectError(messageQueueException);
                    ProjectData.ClearProjectError();
                }
            }
            QueueMonitorProgram.logger.WriteLine(ResourceStrings.GetString(418209286), true);
            return num;
        }

        /// <summary>
        /// Collects seven usage lines and passes them, with a title, to SensorHost.ShowErrorForm
        /// along with the shared logger.
        /// </summary>
        private static void ShowUsage()
        {
            List<string> lists = new List<string>();
            lists.Add(ResourceStrings.GetString(418206367));
            lists.Add(ResourceStrings.GetString(418206404));
            lists.Add(ResourceStrings.GetString(418204928));
            lists.Add(ResourceStrings.GetString(418205015));
            lists.Add(ResourceStrings.GetString(418205164));
            lists.Add(ResourceStrings.GetString(418204674));
            lists.Add(ResourceStrings.GetString(418204860));
            SensorHost.ShowErrorForm(ResourceStrings.GetString(418204919), lists, QueueMonitorProgram.logger, ResourceStrings.GetString(418205470), false);
        }
    }
}
