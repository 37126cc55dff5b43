/*
 * Scans one log file for the last line that matches either a regular expression or a piece of
 * text, and reports that line's 1-based number through LogHelpers.ExitWithCode. Main runs
 * ParseCommandLine first and then Execute; the static fields are the only channel between the two.
 * ParseCommandLine fills the fields from prefixed arguments and loads the line number saved by the
 * previous run through ReadStatus. Execute reads the log and compares the new match with that
 * saved number to pick an exit code, then writes the new state back with SaveStatus. The status
 * file is read and written with a fixed four-line layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

//------------------------------------------------------------------/
// Launcher voor de applicatie
//------------------------------------------------------------------/

namespace VELVIVEL
{
    /// <summary>
    /// Static module whose fields are written once by ParseCommandLine and then read by Execute,
    /// ReadStatus and SaveStatus.
    /// </summary>
    [StandardModule()]
    internal sealed class LogScanner
    {
        //------------------------------------------------------------------/
        // Globale variabelen
        //------------------------------------------------------------------/

        private static MessageLog tracer = new MessageLog();
        /// <summary>
        /// Filled from a 3-character prefixed argument; ScanSession receives it together with the
        /// resolved password.
        /// </summary>
        private static string accountName = string.Empty;
        private static string accountPassword = string.Empty;
        private static string logFilePath = string.Empty;
        /// <summary>
        /// Starts from a string-table default, so a run without the matching argument still has
        /// search text; it is lower-cased before use.
        /// </summary>
        private static string searchText = StringTable.GetString(-1906459630);
        /// <summary>
        /// When non-empty it replaces searchText entirely and is used as a case-insensitive regular
        /// expression.
        /// </summary>
        private static string searchPattern = string.Empty;
        private static string sensorId = string.Empty;
        /// <summary>
        /// When set, the matched line number itself becomes the exit code in place of 0, 1 or 2.
        /// </summary>
        private static bool returnLineNumber = false;
        /// <summary>
        /// When set, the output message is the matched line's text; otherwise a formatted message
        /// with the line number is used.
        /// </summary>
        private static bool keepLineText = false;
        /// <summary>
        /// -1 means no earlier match; otherwise it holds the 1-based line number saved by the
        /// previous run.
        /// </summary>
        private static int lastLineNumber = -1;

        //------------------------------------------------------------------/
        // Deze methode start de applicatie
        //------------------------------------------------------------------/
        [STAThread()]
        public static void Main()
        {
            // Every exception from parsing, the status file or the log read ends here and is
            // passed to LogHelpers.ReportException with the tracer.
            try
            {
                // Vraag de commandline (optioneel)
                ParseCommandLine();

                // Start met de uitevoeren actie
                Execute();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                LogHelpers.ReportException(ex, tracer, false);
                ProjectData.ClearProjectError();
            }
        }

        //------------------------------------------------------------------/
        // Deze methode handelt de commandline af
        //------------------------------------------------------------------/
        private static void ParseCommandLine()
        {
            // Haal command line arguments op
            var commandLineArgs = MyThreadInstanceProvider.GetApplication().CommandLineArgs;

            // Controlleer commandline
            if (commandLineArgs is null)
            {
                // Niets bijzonders? Laat dan de default melding zien
                ShowUsage();
            }

            // Each argument is matched by its leading characters, and the remainder becomes the
            // value; a later argument with the same prefix overwrites an earlier one.
            foreach (string cmd in commandLineArgs)
            {
                // The strict greater-than skips an argument that is only the prefix; an argument
                // of five or more characters is also checked against the 3-character prefixes
                // below.
                if (cmd.Length > 4)
                {
                    string str = cmd.Substring(0, 4);

                    if (Operators.CompareString(str, StringTable.GetString(-1906459612), false) == 0 
                        || Operators.CompareString(str, StringTable.GetString(-1906459585), false) == 0)
                    {
                        sensorId = cmd.Substring(4);
                    }
                }

                // For example, a 10-character argument whose first three characters match one of
                // the pairs below stores its last 7 characters.
                if (cmd.Length > 3)
                {
                    string str = cmd.Substring(0, 3);

                    if (Operators.CompareString(str, StringTable.GetString(-1906459598), false) == 0 
                        || Operators.CompareString(str, StringTable.GetString(-1906459452), false) == 0)
                    {
                        accountName = cmd.Substring(3);
                    }
                    else if (Operators.CompareString(str, StringTable.GetString(-1906459426), false) == 0 
                        || Operators.CompareString(str, StringTable.GetString(-1906459440), false) == 0)
                    {
                        accountPassword = cmd.Substring(3);
                    }
                    else if (Operators.CompareString(str, StringTable.GetString(-1906459414), false) == 0 
                        || Operators.CompareString(str, StringTable.GetString(-1906459396), false) == 0)
                    {
                        logFilePath = cmd.Substring(3);
                    }
                    else if (Operators.CompareString(str, StringTable.GetString(-1906459402), false) == 0 
                        || Operators.CompareString(str, StringTable.GetString(-1906459512), false) == 0)
                    {
                        searchText = cmd.Substring(3);
                    }
                    else if (Operators.CompareString(str, StringTable.GetString(-1906459518), false) == 0 
                        || Operators.CompareString(str, StringTable.GetString(-1906459500), false) == 0)
                    {
                        searchPattern = cmd.Substring(3);
                    }
                }

                // Two-character arguments are compared as whole strings and only switch a flag on.
                if (cmd.Length == 2)
                {
                    string str = cmd;
                    if (Operators.CompareString(str, StringTable.GetString(-1906459474), false) == 0)
                    {
                        returnLineNumber = true;
                    }
                    else if (Operators.CompareString(str, StringTable.GetString(-1906459481), false) == 0)
                    {
                        keepLineText = true;
                    }
                }
            }

            // Initialiseer de tracer
            tracer.WriteReport(commandLineArgs, new[] { accountName, accountPassword });

            // Nog controleren of de vereiste gegevens aanwezig zijn
            if (Operators.CompareString(logFilePath, string.Empty, false) == 0 
                | Operators.CompareString(sensorId, string.Empty, false) == 0)
            {
                // Reached when the log path or the sensor id is still empty after all arguments
                // are processed.
                ShowUsage();
            }

            // Converteer de ingegevens
            logFilePath = logFilePath.ToLower();
            // The log lines are lower-cased in Execute as well, so the plain-text search ignores
            // case.
            searchText = searchText.ToLower();
            // The stored password is the value returned by LogHelpers.ResolveEncryptedValue, not
            // the raw argument; WriteReport above received the raw values.
            accountPassword = LogHelpers.ResolveEncryptedValue(accountPassword);

            // Haal het laatste regelnummer uit status file
            lastLineNumber = ReadStatus();
        }

        //------------------------------------------------------------------/
        // Leest het regelnummer van de laatst gevonden regel uit de status file
        //------------------------------------------------------------------/
        private static int ReadStatus()
        {
            try
            {
                // The status file path is derived from sensorId, so the saved line number belongs
                // to that sensor id.
                string statusFile = LogHelpers.GetTempFilePath(sensorId);
                if (File.Exists(statusFile))
                {
                    string[] lines = File.ReadAllLines(statusFile);
                    // Index 3 is the fourth line written by SaveStatus; a missing line or a
                    // non-numeric value throws and ends in the catch.
                    return Conversions.ToInteger(lines[3]);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                // Any read or conversion failure counts as having no earlier match.
                return -1;
            }

            return -1;
        }

        //------------------------------------------------------------------/
        // Bewaar het regelnummer in een status file
        //------------------------------------------------------------------/
        private static void SaveStatus()
        {
            string statusFile = LogHelpers.GetTempFilePath(sensorId);
            
            // The order must stay as ReadStatus expects: timestamp, log path, search text, then
            // the line number on the fourth line.
            string[] lines =
            {
                DateTime.Now.ToLongDateString() + StringTable.GetString(-1906460948) + DateTime.Now.ToLongTimeString(),
                logFilePath,
                searchText,
                Conversions.ToString(lastLineNumber)
            };

            // Overwrites the whole file on every run, including runs that found nothing.
            File.WriteAllLines(statusFile, lines);
        }

        //------------------------------------------------------------------/
        // Executeer de actie, dit is de functionaliteit
        //------------------------------------------------------------------/
        private static void Execute()
        {
            string directory = Path.GetDirectoryName(logFilePath);
            var log = new List<string>();
            // The session exists while the log file is located and read, and the finally block
            // disposes it even when either step throws.
            var session = new ScanSession(directory, accountName, accountPassword, LogHelpers.IsConsoleHidden());
            var sensorStatus = string.Empty;
            int val = -1;

            try
            {
                // If the file name contains the string-table marker, it is used as a search
                // pattern in the directory, and the newest matching file is chosen.
                if (Path.GetFileName(logFilePath).Contains(StringTable.GetString(-1906459464)) == true)
                {
                    // De laatst gewijzigde logfile zoeken
                    tracer.WriteLine(StringTable.GetString(-1906459472), true);

                    // Haal alle files op
                    var files = Directory.GetFiles(directory, Path.GetFileName(logFilePath));

                    if (files.Length == 0)
                    {
                        throw new Exception(StringTable.GetString(-1906459301));
                    }

                    // Sorteren op laatste wijzigingsdatum
                    Array.Sort(files, new FileWriteTimeComparer());
                    // The comparer sorts by ascending LastWriteTime, so the last element is the
                    // most recently written file.
                    logFilePath = files[files.Length - 1];
                    tracer.WriteLine(string.Format(StringTable.GetString(-1906459379), Path.GetFileName(logFilePath)), true);
                }

                // Vervolgens de bestandsinhoud ophalen
                tracer.WriteLine(StringTable.GetString(-1906459372), true);

                // FileShare.ReadWrite lets the log be read while another process keeps it open for
                // writing.
                using (var fs = new FileStream(logFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var streamReader = new StreamReader(fs))
                {
                    while (!streamReader.EndOfStream)
                    {
                        log.Add(streamReader.ReadLine());
                    }
                }
            }
            finally
            {
                session.Dispose();
            }

            tracer.WriteLine(StringTable.GetString(-1906459360), true);

            // The loop does not stop at the first hit, so val and sensorStatus end up describing
            // the last matching line; for example, matches at indexes 1 and 3 give val 4.
            for (int j = 0; j <= log.Count - 1; j++)
            {
                // A non-empty searchPattern takes precedence, and searchText is then ignored.
                if (searchPattern.Length > 0)
                {
                    var regEx = new Regex(searchPattern, RegexOptions.IgnoreCase);
                    if (regEx.IsMatch(log[j]))
                    {
                        val = j + 1;
                        sensorStatus = log[j];
                    }
                }
                else if (log[j].ToLower().Contains(searchText))
                {
                    val = j + 1;
                    sensorStatus = log[j];
                }
            }

            // Vervang de dubbele punt
            sensorStatus = sensorStatus.Replace(':', ';');

            // A match after the saved line is new. For example, saved 4 and found 7 saves 7 and
            // exits with 2 (or 7). A later run that finds 7 again falls to the next branch and
            // exits with 1.
            if (val > -1 && val > lastLineNumber)
            {
                lastLineNumber = val;
                SaveStatus();
                if (keepLineText == false)
                {
                    sensorStatus = string.Format(StringTable.GetString(-1906459185), val);
                }
                if (returnLineNumber == true)
                {
                    LogHelpers.ExitWithCode(val, sensorStatus, LogHelpers.NoticeKind.ok, false, tracer);
                }
                else
                {
                    LogHelpers.ExitWithCode(2, sensorStatus, LogHelpers.NoticeKind.ok, false, tracer);
                }
            }
            else if (val > -1)
            {
                // A match at or before the saved line still overwrites the saved number, so a
                // shorter or rotated log lowers it.
                lastLineNumber = val;
                SaveStatus();
                if (keepLineText == false)
                {
                    sensorStatus = string.Format(StringTable.GetString(-1906459159), val);
                }
                if (returnLineNumber == true)
                {
                    LogHelpers.ExitWithCode(val, sensorStatus, LogHelpers.NoticeKind.ok, false, tracer);
                }
                else
                {
                    LogHelpers.ExitWithCode(1, sensorStatus, LogHelpers.NoticeKind.ok, false, tracer);
                }
            }
            else
            {
                // With no match the state is reset to -1, so the next match found will count as
                // new.
                lastLineNumber = -1;
                SaveStatus();
                // Exit code 0 with a fixed string-table message; returnLineNumber and keepLineText
                // play no part here.
                LogHelpers.ExitWithCode(0, StringTable.GetString(-1906459237), LogHelpers.NoticeKind.ok, false, tracer);
            }
        }

        //------------------------------------------------------------------/
        // Toon de tekst
        //------------------------------------------------------------------/
        private static void ShowUsage()
        {
            // Ten string-table lines go to LogHelpers.ShowErrorForm in this order as the usage
            // text.
            var txt = new List<string>();

            txt.Add(StringTable.GetString(-1906459232));
            txt.Add(StringTable.GetString(-1906460083));
            txt.Add(StringTable.GetString(-1906460148));
            txt.Add(StringTable.GetString(-1906460139));
            txt.Add(StringTable.GetString(-1906460126));
            txt.Add(StringTable.GetString(-1906459937));
            txt.Add(StringTable.GetString(-1906460020));
            txt.Add(StringTable.GetString(-1906459971));
            txt.Add(StringTable.GetString(-1906459797));
            txt.Add(StringTable.GetString(-1906459867));

            LogHelpers.ShowErrorForm(StringTable.GetString(-1906459679), txt, tracer, StringTable.GetString(-1906460578), false);
        }

        //------------------------------------------------------------------/
        // Hulp klasse
        //------------------------------------------------------------------/
        public sealed class FileWriteTimeComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Both objects are treated as file paths through ToString; FileInfo reads each
            /// LastWriteTime at the time of comparison.
            /// </summary>
            public int Compare(object x, object y)
            {
                var first = new FileInfo(x.ToString());
                var second = new FileInfo(y.ToString());

                // Returns a negative value when x is older, giving ascending order; files with
                // equal times compare as 0, and Array.Sort leaves their order unspecified.
                return DateTime.Compare(first.LastWriteTime, second.LastWriteTime);
            }
        }
    }
}
