/*
 * Sends one ICMP echo to the host named by the first command-line argument and reports the outcome
 * on the console and through Environment.ExitCode. Main calls GetMetadata to parse the arguments
 * into static fields, Load to read a saved timestamp into delay, and then Ping. Ping sends the
 * request asynchronously and polls the shared quit flag, which PingCompletedCallback clears once a
 * reply or error arrives. A non-success reply saves the current time to the file, and a later
 * success returns exit code 0 only after wait seconds have passed since that time. If no callback
 * runs within ten sleeps, the exit code is 2.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;

namespace PingCheck
{
    [StandardModule]
    internal sealed class PingRunner
    {
        private static ProbeHost _app = new ProbeHost();
        private static string timefile;
        /// <summary>
        /// Set to true before the send and cleared by PingCompletedCallback, so the polling loop in
        /// Ping can tell whether a result arrived.
        /// </summary>
        private static bool quit;
        private static string ip;
        private static int timeout;
        private static int ttl;
        private static int buffer;
        private static int wait;
        /// <summary>
        /// Time of the last saved non-success reply, or the default DateTime when nothing was
        /// loaded, so a first success always counts as past the wait window.
        /// </summary>
        private static DateTime delay;

        [STAThread]
        public static void Main()
        {
            try
            {
                // The order matters: Load needs timefile from GetMetadata, and the completion
                // callback reads delay, so Load must finish before Ping starts.
                GetMetadata();
                delay = Load();
                Ping();
            }
            catch (Exception ex)
            {
                // Exceptions are handed to Helpers.ReportException with the host and are not
                // rethrown.
                ProjectData.SetProjectError(ex);
                Helpers.ReportException(ex, _app, false);
                ProjectData.ClearProjectError();
            }
        }

        private static void GetMetadata()
        {
            ReadOnlyCollection<string> commandLineArgs = MyServices.GetApplication().CommandLineArgs;
            if ((commandLineArgs == null) || (commandLineArgs.Count == 0))
            {
                CommandLineError();
            }
            // The first argument is always taken as the host, even when it looks like a switch.
            ip = commandLineArgs[0];
            foreach (string str in commandLineArgs)
            {
                string strA;
                // Arguments longer than four characters are checked against two four-character
                // prefixes, and the rest of the text becomes the timestamp file name.
                if (str.Length > 4)
                {
                    strA = str.Substring(0, 4);
                    if ((Operators.CompareString(strA, StringTable.GetString(826740528), false) == 0) || (Operators.CompareString(strA, StringTable.GetString(826740485), false) == 0))
                    {
                        timefile = str.Substring(4);
                    }
                }
                // Arguments of three characters or fewer cannot carry a three-character prefix and
                // a value, so they are skipped.
                if (str.Length <= 3)
                {
                    continue;
                }
                strA = str.Substring(0, 3);
                if ((Operators.CompareString(strA, StringTable.GetString(826740506), false) == 0) || (Operators.CompareString(strA, StringTable.GetString(826740496), false) == 0))
                {
                    // A value is kept only when the remainder is numeric. Otherwise the field
                    // stays at 0, and Ping later replaces it with its default.
                    // Conversions.ToInteger rounds decimal text to an integer.
                    if (Versioned.IsNumeric(str.Substring(3)))
                    {
                        timeout = Conversions.ToInteger(str.Substring(3));
                    }
                }
                else if ((Operators.CompareString(strA, StringTable.GetString(826740582), false) == 0) || (Operators.CompareString(strA, StringTable.GetString(826740604), false) == 0))
                {
                    if (Versioned.IsNumeric(str.Substring(3)))
                    {
                        ttl = Conversions.ToInteger(str.Substring(3));
                    }
                }
                else if ((Operators.CompareString(strA, StringTable.GetString(826740594), false) == 0) || (Operators.CompareString(strA, StringTable.GetString(826740552), false) == 0))
                {
                    if (Versioned.IsNumeric(str.Substring(3)))
                    {
                        buffer = Conversions.ToInteger(str.Substring(3));
                    }
                }
                else if ((Operators.CompareString(strA, StringTable.GetString(826740574), false) == 0) || (Operators.CompareString(strA, StringTable.GetString(826740564), false) == 0))
                {
                    if (Versioned.IsNumeric(str.Substring(3)))
                    {
                        wait = Conversions.ToInteger(str.Substring(3));
                    }
                }
            }
            _app.WriteReport(commandLineArgs, new string[0]);
            if ((Operators.CompareString(ip, string.Empty, false) == 0) || (Operators.CompareString(timefile, string.Empty, false) == 0))
            {
                CommandLineError();
            }
        }

        private static DateTime Load()
        {
            try
            {
                // If the file is missing or its text does not parse as a date, the current delay
                // is returned unchanged and the error is discarded.
                string path = Helpers.GetTempFilePath(timefile);
                if (File.Exists(path))
                {
                    return Conversions.ToDate(File.ReadAllText(path));
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
                return delay;
            }
            return delay;
        }

        private static void Save()
        {
            string path = Helpers.GetTempFilePath(timefile);
            // Overwrites the file with the current time in the same Conversions format that Load
            // parses back.
            File.WriteAllText(path, Conversions.ToString(DateTime.Now));
        }

        private static void Ping()
        {
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            ping.PingCompleted += new PingCompletedEventHandler(PingCompletedCallback);
            // The timeout falls back to 1000 ms, TTL to 64 and the payload to 32 bytes when
            // they are missing or not positive.
            if (timeout <= 0)
            {
                timeout = 0x3e8;
            }
            if (ttl <= 0)
            {
                ttl = 0x40;
            }
            // The second argument sets the don't-fragment flag on the request.
            PingOptions options = new PingOptions(ttl, true);
            if (buffer <= 0)
            {
                buffer = 0x20;
            }
            StringBuilder builder = new StringBuilder();
            // Each 'a' becomes one ASCII byte, so the default buffer of 32 gives a 32-byte
            // payload.
            builder.Append('a', buffer);
            byte[] bytes = Encoding.ASCII.GetBytes(builder.ToString());
            // quit is raised before SendAsync so that a callback finishing early cannot have its
            // cleared flag overwritten.
            quit = true;
            try
            {
                int num = 0;
                ping.SendAsync(ip, timeout, bytes, options, null);
                // Waits at most ten times the timeout, so the default of 1000 ms allows about ten
                // seconds.
                while (quit && (num < 10))
                {
                    num++;
                    Thread.Sleep(timeout);
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                // If the send throws, any pending request is cancelled.
                ping.SendAsyncCancel();
                ProjectData.ClearProjectError();
            }
            // quit is still true only when no callback ran in time.
            if (quit)
            {
                Console.WriteLine(string.Format(StringTable.GetString(826740650), timeout, ip));
                Environment.ExitCode = 2;
            }
        }

        private static void PingCompletedCallback(object sender, PingCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Console.WriteLine(string.Format(StringTable.GetString(826737191), 0, e.Error.InnerException.Message));
                Environment.ExitCode = 4;
            }
            else
            {
                IPStatus status = e.Reply.Status;
                if (status == IPStatus.Success)
                {
                    // Exit code 0 requires the current time to be later than delay plus wait
                    // seconds. For example, with wait 300 and a failure saved 100 seconds ago, a
                    // success prints the other message and sets exit code 4.
                    if (DateTime.Compare(DateTime.Now, delay.AddSeconds((double) wait)) > 0)
                    {
                        Console.WriteLine(string.Format(StringTable.GetString(826740622), e.Reply.RoundtripTime));
                        Environment.ExitCode = 0;
                    }
                    else
                    {
                        Console.WriteLine(string.Format(StringTable.GetString(826740609), e.Reply.RoundtripTime));
                        Environment.ExitCode = 4;
                    }
                }
                else
                {
                    // Saving here restarts the wait window for the successes that follow.
                    Save();
                    Console.WriteLine(string.Format(StringTable.GetString(826740716), e.Reply.RoundtripTime, SplitOnCaseChange(e.Reply.Status.ToString()), (int) e.Reply.Status));
                    Environment.ExitCode = 4;
                }
            }
            // quit is cleared on every branch so the loop in Ping stops polling.
            quit = false;
        }

        /// <summary>
        /// Inserts a separator before each uppercase letter from index 1 up to Length-2, so the
        /// first and last characters never get one. For example, "TimedOut" gets the separator
        /// before 'O'. After an insert, the index moves on by two so the same letter, now shifted
        /// right, is not matched again. The length is read again on every pass as the string grows.
        /// </summary>
        private static string SplitOnCaseChange(string sMessage)
        {
            int i = 1;
            while (i < (sMessage.Length - 1))
            {
                if (char.IsUpper(Conversions.ToChar(sMessage.Substring(i, 1))))
                {
                    sMessage = sMessage.Insert(i, StringTable.GetString(826738319));
                    i += 2;
                }
                else
                {
                    i += 1;
                }
            }
            return sMessage;
        }

        /// <summary>
        /// Builds five message lines and shows them, with a title and caption, through
        /// Helpers.ShowErrorForm.
        /// </summary>
        private static void CommandLineError()
        {
            List<string> errormsg = new List<string>();
            errormsg.Add(StringTable.GetString(826740683));
            errormsg.Add(StringTable.GetString(826740693));
            errormsg.Add(StringTable.GetString(826739764));
            errormsg.Add(StringTable.GetString(826739779));
            errormsg.Add(StringTable.GetString(826739853));
            Helpers.ShowErrorForm(StringTable.GetString(826739963), errormsg, _app, StringTable.GetString(826739979), false);
        }
    }
}
