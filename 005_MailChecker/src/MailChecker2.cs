/*
 * Measures how long a test message takes to arrive by sending it over SMTP on one run and finding
 * it over POP on the next. ParseArguments fills the shared static settings, and then Run reads the
 * GUID saved by the previous run from a temp file kept for each checkId. When no GUID is saved,
 * Run only sends a test message. Otherwise CheckMailbox looks for the earlier message, computes
 * its delay from two header fields and deletes this check's messages, and then a new message is
 * sent whose GUID replaces the saved one. OnAbortCheck sets cancelled when the timeout passes,
 * which also keeps Main from reporting the resulting exception.
 */
using Chilkat;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Xml;

namespace MailChecker
{
    [StandardModule]
    internal sealed class MailChecker2
    {
        /// <summary>
        /// Created in CheckMailbox; OnAbortCheck reads the same object back through its sender
        /// argument.
        /// </summary>
        private static MailMan mailMan;
        /// <summary>
        /// One logger is shared by argument parsing, sending, checking and error reporting.
        /// </summary>
        private static MailLogger logger = new MailLogger();
        private static Version appVersion = new Version(StringTable.GetString(-2051672021));
        /// <summary>
        /// Start of the current timeout window; CheckMailbox resets it before connecting and again
        /// after login, and OnAbortCheck measures from it.
        /// </summary>
        private static DateTime lastActivity = DateTime.Now;
        /// <summary>
        /// Set only by OnAbortCheck; it makes CheckMailbox return early and keeps Main from
        /// reporting the exception.
        /// </summary>
        private static bool cancelled = false;
        /// <summary>
        /// Filled by CheckMailbox and printed by Run once the new message has been sent.
        /// </summary>
        private static string resultText = string.Empty;
        /// <summary>
        /// Goes into the test message's header and selects the temp file, so separate checks do not
        /// share a saved GUID or delete each other's messages.
        /// </summary>
        private static int checkId = 0;
        private static string popUser = string.Empty;
        private static string popPassword = string.Empty;
        private static string mailHost = string.Empty;
        private static int smtpPort = 25;
        private static int popPort = 110;
        private static bool useSsl = false;
        private static string recipient = string.Empty;
        private static string sender = string.Empty;
        /// <summary>
        /// Used as the Chilkat ConnectTimeout and as the limit OnAbortCheck compares against; a
        /// positive timeout argument in seconds replaces it.
        /// </summary>
        private static int timeoutMs = 10000;
        [STAThread]
        public static void Main()
        {
            // Any exception from parsing, sending or checking ends here, so the process never
            // crashes out of Main.
            try
            {
                ParseArguments();
                Run();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // A timeout abort already set cancelled, so the exception that follows it is not
                // reported.
                if (!cancelled)
                {
                    MailUtilities.ReportException(ex, logger, false);
                }
                ProjectData.ClearProjectError();
            }
        }
        private static void ParseArguments()
        {
            IEnumerator<string> enumerator = default(IEnumerator<string>);
            ReadOnlyCollection<string> commandLineArgs = AppServices.GetApplication().CommandLineArgs;
            int timeoutSeconds = 0;
            checked
            {
                if (commandLineArgs == null)
                {
                    ShowUsage();
                }
                try
                {
                    enumerator = commandLineArgs.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        string current = enumerator.Current;
                        // Options longer than four characters are matched on their first four
                        // characters after lowercasing, and the rest of the argument becomes the
                        // value.
                        if (current.Length > 4)
                        {
                            string prefix4 = current.Substring(0, 4).ToLower();
                            if (((Operators.CompareString(prefix4, StringTable.GetString(-2051672060), false) == 0) || (Operators.CompareString(prefix4, StringTable.GetString(-2051672049), false) == 0)))
                            {
                                sender = current.Substring(4);
                            }
                            else
                            {
                                if (((Operators.CompareString(prefix4, StringTable.GetString(-2051671950), false) == 0) || (Operators.CompareString(prefix4, StringTable.GetString(-2051671963), false) == 0)))
                                {
                                    recipient = current.Substring(4);
                                }
                                else
                                {
                                    if (((Operators.CompareString(prefix4, StringTable.GetString(-2051671960), false) == 0) || (Operators.CompareString(prefix4, StringTable.GetString(-2051671981), false) == 0)))
                                    {
                                        int parsed;
                                        // TryParse guards the conversion, so a non-numeric port
                                        // leaves the default of 110 in place rather than throwing.
                                        if (int.TryParse(current.Substring(4), out parsed))
                                        {
                                            popPort = Conversions.ToInteger(current.Substring(4));
                                        }
                                    }
                                    else
                                    {
                                        if (((Operators.CompareString(prefix4, StringTable.GetString(-2051671994), false) == 0) || (Operators.CompareString(prefix4, StringTable.GetString(-2051671991), false) == 0)))
                                        {
                                            int parsed;
                                            if (int.TryParse(current.Substring(4), out parsed))
                                            {
                                                // Same guard as the POP port: an unparsable value
                                                // keeps the SMTP default of 25.
                                                smtpPort = Conversions.ToInteger(current.Substring(4));
                                            }
                                        }
                                        else
                                        {
                                            if (((Operators.CompareString(prefix4, StringTable.GetString(-2051671876), false) == 0) || (Operators.CompareString(prefix4, StringTable.GetString(-2051671897), false) == 0)))
                                            {
                                                int parsed;
                                                if (int.TryParse(current.Substring(4), out parsed))
                                                {
                                                    // An unparsable value keeps checkId at 0, which then
                                                    // selects the shared temp file for id 0.
                                                    checkId = Conversions.ToInteger(current.Substring(4));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // This test is separate from the four-character one, so every argument
                        // longer than three characters is also compared against the
                        // three-character prefixes.
                        if (current.Length > 3)
                        {
                            string prefix3 = current.Substring(0, 3).ToLower();
                            if (((Operators.CompareString(prefix3, StringTable.GetString(-2051671894), false) == 0) || (Operators.CompareString(prefix3, StringTable.GetString(-2051671908), false) == 0)))
                            {
                                popUser = current.Substring(3);
                            }
                            else
                            {
                                if (((Operators.CompareString(prefix3, StringTable.GetString(-2051671930), false) == 0) || (Operators.CompareString(prefix3, StringTable.GetString(-2051671928), false) == 0)))
                                {
                                    popPassword = current.Substring(3);
                                }
                                else
                                {
                                    if (((Operators.CompareString(prefix3, StringTable.GetString(-2051671822), false) == 0) || (Operators.CompareString(prefix3, StringTable.GetString(-2051671836), false) == 0)))
                                    {
                                        mailHost = current.Substring(3);
                                    }
                                    else
                                    {
                                        if (((Operators.CompareString(prefix3, StringTable.GetString(-2051671826), false) == 0) || (Operators.CompareString(prefix3, StringTable.GetString(-2051671856), false) == 0)))
                                        {
                                            // A failed parse leaves timeoutSeconds at 0, which the
                                            // later check treats as keeping the 10000 ms default.
                                            int.TryParse(current.Substring(3), out timeoutSeconds);
                                        }
                                    }
                                }
                            }
                            // The SSL flag is compared with the whole argument without
                            // lowercasing, so it must match exactly, and since it is tested inside
                            // this block it is only seen when longer than three characters.
                            if (Operators.CompareString(current, StringTable.GetString(-2051671846), false) == 0)
                            {
                                useSsl = true;
                            }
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
                // logger.WriteReport receives the credentials before
                // MailUtilities.ResolveEncryptedValue runs on the password, so it sees the values as
                // typed.
                logger.WriteReport(commandLineArgs, new string[]
                {
                popUser,
                popPassword
                });
                // All five of these values are required; if any is empty the usage form is shown.
                if ((Operators.CompareString(popUser, string.Empty, false) == 0)
                    || (Operators.CompareString(popPassword, string.Empty, false) == 0)
                    || (Operators.CompareString(mailHost, string.Empty, false) == 0)
                    || (Operators.CompareString(recipient, string.Empty, false) == 0)
                    || (Operators.CompareString(sender, string.Empty, false) == 0))
                {
                    ShowUsage();
                }
                if (timeoutSeconds > 0)
                {
                    // Example: an argument giving 30 yields timeoutMs = 30000, while 0 or a
                    // negative value keeps 10000.
                    timeoutMs = timeoutSeconds * 1000;
                }
                // From here on popPassword holds the resolved value that CheckMailbox passes to
                // the POP login.
                popPassword = MailUtilities.ResolveEncryptedValue(popPassword);
            }
        }
        /// <summary>
        /// Every run sends a new test message; only the run that finds a saved GUID also checks the
        /// mailbox first. The order matters because CheckMailbox clears the saved GUID and
        /// SendTestMessage then stores the new one.
        /// </summary>
        private static void Run()
        {
            string lastMessageId = ReadLastMessageId();
            if (Operators.CompareString(lastMessageId, string.Empty, false) == 0)
            {
                SendTestMessage();
                Console.WriteLine(StringTable.GetString(-2051671859));
                // First run, or the previous send failed: nothing can be measured yet, so the run
                // succeeds after only sending.
                Environment.ExitCode = 0;
            }
            else
            {
                CheckMailbox(lastMessageId);
                // Runs after the check so the new message is not among the headers just fetched,
                // and so its GUID overwrites the empty value CheckMailbox saved.
                SendTestMessage();
                Console.WriteLine(resultText);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private static void SendTestMessage()
        {
            // The GUID is unique to this message; the next run looks for it in the id header to
            // recognise this exact message.
            Guid guid = Guid.NewGuid();
            string text = guid.ToString();
            MailMessage mailMessage = new MailMessage();
            mailMessage.To.Add(recipient);
            mailMessage.From = new MailAddress(sender, StringTable.GetString(-2051671258));
            mailMessage.Subject = StringTable.GetString(-2051671295) + AppServices.GetApplication().Info.Version.ToString();
            mailMessage.IsBodyHtml = true;
            mailMessage.Body = string.Concat(new string[]
            {
                StringTable.GetString(-2051671199),
                AppServices.GetApplication().Info.Version.ToString(),
                StringTable.GetString(-2051671135),
                DateTime.Now.ToLongDateString(),
                StringTable.GetString(-2051673708),
                DateTime.Now.ToShortTimeString()
            });
            // Two custom headers: one carries checkId, which CheckMailbox uses to pick messages to
            // delete, and the other carries the GUID it matches on.
            mailMessage.Headers.Add(StringTable.GetString(-2051671145), checkId.ToString());
            mailMessage.Headers.Add(StringTable.GetString(-2051671167), text);
            SmtpClient smtpClient = new SmtpClient();
            logger.WriteLine(string.Format(StringTable.GetString(-2051671048), recipient), true);
            smtpClient.Host = mailHost;
            smtpClient.EnableSsl = useSsl;
            smtpClient.Port = smtpPort;
            // If Send throws, SaveLastMessageId is not reached, so the file keeps whatever it held
            // before (empty after a mailbox check).
            smtpClient.Send(mailMessage);
            SaveLastMessageId(text);
        }
        /// <summary>
        /// Connects over POP with the parsed settings, looks through the headers for the message
        /// whose id header equals messageId, and sets resultText and the exit code from the result.
        /// Any connection or login failure is thrown as an exception for Main to report.
        /// </summary>
        private static void CheckMailbox(string messageId)
        {
            mailMan = new MailMan();
            mailMan.UnlockComponent(StringTable.GetString(-2051671080));
            mailMan.MailHost = mailHost;
            mailMan.MailPort = popPort;
            mailMan.PopUsername = popUser;
            mailMan.PopPassword = popPassword;
            mailMan.PopSsl = useSsl;
            mailMan.ConnectTimeout = timeoutMs;
            // Events with a 1000 ms heartbeat make Chilkat raise OnAbortCheck about once a second
            // while it waits, which is how the timeout is enforced.
            mailMan.EnableEvents = true;
            mailMan.HeartbeatMs = 1000;
            mailMan.OnAbortCheck += new MailMan.AbortCheckEventHandler(OnAbortCheck);
            // Starts the timeout window for the connection and login steps.
            lastActivity = DateTime.Now;
            if (!mailMan.VerifyPopConnection())
            {
                throw new Exception(StringTable.GetString(-2051671493));
            }
            // A successful verify can still leave messages in LastErrorXml; GetErrors turns them
            // into one string, and any result is treated as a failure.
            string text = GetErrors(mailMan.LastErrorXml);
            if (text != null)
            {
                throw new Exception(text);
            }
            if (!mailMan.VerifyPopLogin())
            {
                throw new Exception(StringTable.GetString(-2051671551));
            }
            text = GetErrors(mailMan.LastErrorXml);
            if (text != null)
            {
                throw new Exception(text);
            }
            // Resets the window so the header download gets the full timeout rather than what is
            // left after login.
            lastActivity = DateTime.Now;
            checked
            {
                logger.WriteLine(string.Format(StringTable.GetString(-2051671454), mailHost), true);
                Email email = null;
                // The message count from CheckMail is passed as the upper bound, so headers for
                // every message in the mailbox are requested.
                EmailBundle headers = mailMan.GetHeaders(0, 0, mailMan.CheckMail());
                if (cancelled)
                {
                    // After an abort the method returns without setting resultText or clearing the
                    // saved GUID, and Run still goes on to send a new message.
                    return;
                }
                logger.WriteLine(StringTable.GetString(-2051671370), true);
                // The result is not used here; only the earlier calls act on errors.
                GetErrors(mailMan.LastErrorXml);
                if (headers != null)
                {
                    logger.Write(string.Format(StringTable.GetString(-2051671384), headers.MessageCount), true);
                    int lastIndex = headers.MessageCount - 1;
                    // Takes the first message whose id header equals messageId and stops there.
                    for (int i = 0; i <= lastIndex; i++)
                    {
                        logger.Write(StringTable.GetString(-2051672798), true);
                        if (Operators.CompareString(headers.GetEmail(i).GetHeaderField(StringTable.GetString(-2051671167)), messageId, false) == 0)
                        {
                            email = headers.GetEmail(i);
                            logger.WriteLine(StringTable.GetString(-2051672798), true);
                            logger.WriteLine(StringTable.GetString(-2051671422), true);
                            break;
                        }
                    }
                    if (email == null)
                    {
                        logger.WriteLine(StringTable.GetString(-2051672798), true);
                    }
                    int lastIndex2 = headers.MessageCount - 1;
                    // This second pass visits every message and deletes each one carrying this
                    // checkId, matched or not, so leftovers from earlier runs of the same check
                    // are cleared too. Messages from other checkIds are left alone.
                    for (int j = 0; j <= lastIndex2; j++)
                    {
                        if (Operators.CompareString(headers.GetEmail(j).GetHeaderField(StringTable.GetString(-2051671145)), checkId.ToString(), false) == 0)
                        {
                            if (Operators.CompareString(headers.GetEmail(j).GetHeaderField(StringTable.GetString(-2051671167)), messageId, false) == 0)
                            {
                                logger.WriteLine(StringTable.GetString(-2051671327), true);
                            }
                            else
                            {
                                logger.WriteLine(StringTable.GetString(-2051671360), true);
                            }
                            mailMan.DeleteEmail(headers.GetEmail(j));
                        }
                    }
                }
                if (email != null)
                {
                    string receivedText = string.Empty;
                    string sentText = string.Empty;
                    // Scanning from the first header field down finds the topmost copy of the
                    // named field, taken as the receive time.
                    int lastField = email.NumHeaderFields - 1;
                    for (int k = 0; k <= lastField; k++)
                    {
                        if (Operators.CompareString(email.GetHeaderFieldName(k), StringTable.GetString(-2051670749), false) == 0)
                        {
                            // Keeps the text between the first and second semicolon; a value
                            // without a semicolon makes [1] throw IndexOutOfRangeException, which
                            // ends in Main's handler.
                            receivedText = email.GetHeaderFieldValue(k).Split(new char[]
                            {
                            ';'
                            })[1];
                            break;
                        }
                    }
                    // Scanning from the last field upward finds the bottom copy of the same field,
                    // taken as the send time.
                    for (int k = email.NumHeaderFields - 1; k >= 0; k--)
                    {
                        if (Operators.CompareString(email.GetHeaderFieldName(k), StringTable.GetString(-2051670749), false) == 0)
                        {
                            sentText = email.GetHeaderFieldValue(k).Split(new char[]
                            {
                            ';'
                            })[1];
                            break;
                        }
                    }
                    // The top copy minus the bottom copy gives the transit time.
                    TimeSpan timeSpan = Conversions.ToDate(receivedText) - Conversions.ToDate(sentText);
                    // The TimeSpan is rounded to whole seconds, e.g. 12.6 s gives 13 and 12.4 s
                    // gives 12; checked context makes a value outside int range throw.
                    int seconds = (int)Math.Round(timeSpan.TotalSeconds);
                    resultText = string.Format(StringTable.GetString(-2051670766), seconds);
                    Environment.ExitCode = 0;
                }
                else
                {
                    logger.WriteLine(string.Empty, true);
                    resultText = StringTable.GetString(-2051670684);
                    // Exit code 4 means the message sent on the previous run was not found.
                    Environment.ExitCode = 4;
                }
            }
            // Clearing the saved GUID means that if the send that follows fails, the next run
            // takes the send-only path instead of looking for a message again.
            SaveLastMessageId(string.Empty);
        }
        /// <summary>
        /// Returns the first line of this check's temp file, or an empty string. A missing file
        /// gives an empty string. So does an empty file: ReadAllLines returns no lines, [0] throws,
        /// and the catch returns empty.
        /// </summary>
        private static string ReadLastMessageId()
        {
            string result;
            try
            {
                // The path comes from MailUtilities.GetTempFilePath with checkId, so each check keeps its own
                // file.
                string text = MailUtilities.GetTempFilePath(Conversions.ToString(checkId));
                if (File.Exists(text))
                {
                    result = File.ReadAllLines(text)[0];
                    return result;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Any read or path failure is treated the same as having no saved GUID.
                result = string.Empty;
                ProjectData.ClearProjectError();
                return result;
            }
            return string.Empty;
        }
        /// <summary>
        /// Overwrites this check's temp file; passing string.Empty leaves an empty file, which
        /// ReadLastMessageId reads back as no GUID.
        /// </summary>
        private static void SaveLastMessageId(string messageId)
        {
            string path = MailUtilities.GetTempFilePath(Conversions.ToString(checkId));
            File.WriteAllText(path, messageId);
        }
        /// <summary>
        /// Collects error text from Chilkat's LastErrorXml, returning null when there is none, so
        /// callers can test the result against null to decide whether to throw.
        /// </summary>
        private static string GetErrors(string errorXml)
        {
            if (errorXml != null)
            {
                if (errorXml.Length > 0)
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    // With no resolver, loading the error XML does not fetch external entities or
                    // DTDs.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.LoadXml(errorXml);
                    List<string> list = new List<string>();
                    foreach (XmlNode xmlNode in xmlDocument.SelectNodes(StringTable.GetString(-2051670714)))
                    {
                        // Nodes whose text equals the excluded StringTable value are skipped.
                        if (Operators.CompareString(xmlNode.InnerText, StringTable.GetString(-2051670604), false) != 0)
                        {
                            // After removing the StringTable substring and trimming, duplicates
                            // are dropped, so two nodes that reduce to the same message give one
                            // entry.
                            string item = xmlNode.InnerText.Replace(StringTable.GetString(-2051670539), string.Empty).Trim();
                            if (!list.Contains(item))
                            {
                                list.Add(item);
                            }
                        }
                    }
                    if (list.Count > 0)
                    {
                        // Entries are joined in document order; an empty list returns null just
                        // like empty input.
                        return string.Join(StringTable.GetString(-2051673708), list.ToArray());
                    }
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// Passes a title, nine help lines, the shared logger and a further StringTable string to
        /// MailUtilities.ShowErrorForm. ParseArguments calls it when the arguments are null and
        /// when a required value is missing.
        /// </summary>
        private static void ShowUsage()
        {
            MailUtilities.ShowErrorForm(StringTable.GetString(-2051670484), new List<string>
            {
            StringTable.GetString(-2051670536),
            StringTable.GetString(-2051670591),
            StringTable.GetString(-2051671017),
            StringTable.GetString(-2051670960),
            StringTable.GetString(-2051670905),
            StringTable.GetString(-2051670785),
            StringTable.GetString(-2051670231),
            StringTable.GetString(-2051670181),
            StringTable.GetString(-2051670132)
            }, logger, StringTable.GetString(-2051670365), false);
        }
        /// <summary>
        /// Called on each Chilkat heartbeat. Example: with timeoutMs = 10000, the first heartbeat
        /// more than 10 s after lastActivity aborts the operation.
        /// </summary>
        private static void OnAbortCheck(object sender, AbortCheckEventArgs e)
        {
            if ((DateTime.Now - lastActivity).TotalMilliseconds > ((MailMan)sender).ConnectTimeout)
            {
                // Abort stops the current Chilkat call, and cancelled tells CheckMailbox and Main
                // that the stop was a timeout.
                e.Abort = true;
                cancelled = true;
            }
        }
    }
}
