/*
 * Scans a text file for its last line that matches a substring or regular expression and prints
 * one result line whose value before the colon is 0, 1, 2 or a line number. Main parses the
 * command line into the static fields, and GetLastFound then seeds _lastFound from the fourth line
 * of a per-sensor state file. ReadFile loads the file inside a NetworkDriveConnection, picks the
 * last match and writes the state back through SaveLastFound. Comparing the new match line with
 * the stored one is what separates a new match from one already reported. Any exception is passed
 * to Globals.HandleError.
 */
using CustomSensors;
using App.Impersonation;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Globals = CustomSensors.Globals;

namespace LogfileReader
{
    internal static class MainMod
    {
        private static string _user = "";
        private static string _password = "";
        private static string _file = "";
        private static string _searchString = "*.*";
        private static string _regEx = "";
        private static string _sensorID = "";
        private static bool _showLineNumber = false;
        private static bool _showTextLine = false;
        /// <summary>
        /// 1-based line number of the match reported on the previous run, or -1 when there was
        /// none; it is kept between runs in the sensor's log file.
        /// </summary>
        private static int _lastFound = -1;
        /// <summary>
        /// Evaluated once at type initialization. When true, progress messages are left out, so the
        /// console carries only the result line; the value is also passed to
        /// NetworkDriveConnection.
        /// </summary>
        private static bool _runByService = Globals.RunByService();

        [STAThread]
        public static void Main()
        {
            try
            {
                // Order matters: ReadFile relies on the file path, the search settings and the
                // _lastFound value set during parsing.
                MainMod.GetCommandLineInput();
                MainMod.ReadFile();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Globals.HandleError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private static void GetCommandLineInput()
        {
            System.Collections.ObjectModel.ReadOnlyCollection<string> cmdArgs = LogfileReader.My.MyProject.Application.CommandLineArgs;
            if (cmdArgs == null)
                MainMod.ShowHelp();
            foreach (string arg in cmdArgs)
            {
                // The strict length checks ignore a switch with an empty value, such as "-id=" or
                // "-f=", so the field keeps its default. The flags further down must be exactly
                // two characters.
                if (arg.Length > 4)
                {
                    string prefix = arg.Substring(0, 4);
                    // Prefix comparisons are case-sensitive, since the false argument selects a
                    // binary compare, and either ':' or '=' may separate a switch from its value.
                    if (Operators.CompareString(prefix, "-id:", false) == 0 || Operators.CompareString(prefix, "-id=", false) == 0)
                        MainMod._sensorID = arg.Substring(4);
                }
                if (arg.Length > 3)
                {
                    string prefix = arg.Substring(0, 3);
                    if (Operators.CompareString(prefix, "-u:", false) == 0 || Operators.CompareString(prefix, "-u=", false) == 0)
                        MainMod._user = arg.Substring(3);
                    else if (Operators.CompareString(prefix, "-p:", false) == 0 || Operators.CompareString(prefix, "-p=", false) == 0)
                        MainMod._password = arg.Substring(3);
                    else if (Operators.CompareString(prefix, "-f:", false) == 0 || Operators.CompareString(prefix, "-f=", false) == 0)
                        MainMod._file = arg.Substring(3);
                    else if (Operators.CompareString(prefix, "-s:", false) == 0 || Operators.CompareString(prefix, "-s=", false) == 0)
                        MainMod._searchString = arg.Substring(3);
                    else if (Operators.CompareString(prefix, "-r:", false) == 0 || Operators.CompareString(prefix, "-r=", false) == 0)
                        MainMod._regEx = arg.Substring(3);
                }
                if (arg.Length == 2)
                {
                    string flag = arg;
                    if (Operators.CompareString(flag, "-l", false) == 0)
                        MainMod._showLineNumber = true;
                    else if (Operators.CompareString(flag, "-t", false) == 0)
                        MainMod._showTextLine = true;
                }
            }
            // File and sensor ID are both required; every other switch has a default.
            if (Operators.CompareString(MainMod._file, "", false) == 0 | Operators.CompareString(MainMod._sensorID, "", false) == 0)
                MainMod.ShowHelp();
            // Lowercased so the search can compare against lowercased lines. The default "*.*" is
            // then matched as a literal substring, not as a wildcard.
            MainMod._file = MainMod._file.ToLower();
            MainMod._searchString = MainMod._searchString.ToLower();
            MainMod._password = Globals.FormatString(MainMod._password);
            // Loaded after parsing so the state file is looked up with the parsed sensor ID.
            MainMod._lastFound = MainMod.GetLastFound();
        }

        private static int GetLastFound()
        {
            try
            {
                string logFile = Globals.GetLogFile(MainMod._sensorID);
                // Index 3 is the fourth line, where SaveLastFound writes the count. A missing file
                // gives -1, and an unreadable or non-numeric entry is caught below and also gives
                // -1.
                if (File.Exists(logFile))
                    return Conversions.ToInteger(File.ReadAllLines(logFile)[3]);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                int result = -1;
                ProjectData.ClearProjectError();
                return result;
            }
            return -1;
        }

        private static void SaveLastFound()
        {
            string logFile = Globals.GetLogFile(MainMod._sensorID);
            // Writes four lines: timestamp, file, search string and last found line. Only the
            // fourth is read back, and the file is overwritten on each run.
            File.WriteAllLines(logFile, new string[4]
            {
        DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString(),
        MainMod._file,
        MainMod._searchString,
        Conversions.ToString(MainMod._lastFound)
            });
        }

        private static void ReadFile()
        {
            string directoryName = Path.GetDirectoryName(MainMod._file);
            List<string> lines = new List<string>();
            // The whole file is read into memory inside the connection's scope, so the connection
            // is disposed before processing begins.
            using (NetworkDriveConnection networkConnection = new NetworkDriveConnection(directoryName, MainMod._user, MainMod._password, MainMod._runByService))
            {
                if (!MainMod._runByService)
                    Console.WriteLine("Reading file.");
                // FileShare.ReadWrite lets the file open while another process still has it open
                // for writing, as with a live log.
                using (FileStream fileStream = new FileStream(MainMod._file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader streamReader = new StreamReader(fileStream))
                    {
                        while (!streamReader.EndOfStream)
                            lines.Add(streamReader.ReadLine());
                    }
                }
            }
            if (!MainMod._runByService)
                Console.WriteLine("Processing file.");
            string matchText = "";
            int matchLine = -1;
            // On an empty file this is -1, so the loop does not run and the no-match branch
            // reports 0.
            int lastIndex = checked(lines.Count - 1);
            int index = 0;
            while (index <= lastIndex)
            {
                // A non-empty regular expression takes precedence over the search string. Each hit
                // overwrites the previous one, so only the last matching line survives; for
                // example, hits at indexes 4 and 9 leave matchLine at 10.
                if (MainMod._regEx.Length > 0)
                {
                    if (new Regex(MainMod._regEx, RegexOptions.IgnoreCase).IsMatch(lines[index]))
                    {
                        matchLine = checked(index + 1);
                        matchText = lines[index];
                    }
                }
                else if (lines[index].ToLower().Contains(MainMod._searchString))
                {
                    matchLine = checked(index + 1);
                    matchText = lines[index];
                }
                checked { ++index; }
            }
            // Colons become semicolons so the text cannot be confused with the colon that
            // separates the value from the message. Braces are doubled so string.Format treats
            // them as literal text.
            string message = matchText.Replace(":", ";").Replace("{", "{{").Replace("}", "}}");
            if (matchLine > -1 && matchLine > MainMod._lastFound)
            {
                MainMod._lastFound = matchLine;
                MainMod.SaveLastFound();
                if (!MainMod._showTextLine)
                    message = "New match found at line {0}";
                if (MainMod._showLineNumber)
                    Console.WriteLine(string.Format("{0}:" + message, matchLine));
                else
                    Console.WriteLine(string.Format("2:" + message, matchLine));
                Environment.ExitCode = 0;
            }
            else if (matchLine > -1)
            {
                // A match at or before the stored line is reported as not new. Storing it also
                // lowers _lastFound when the file has shrunk: stored 50 and now 10, so a later hit
                // at 20 counts as new.
                MainMod._lastFound = matchLine;
                MainMod.SaveLastFound();
                if (!MainMod._showTextLine)
                    message = "No new match found (last found at line {0})";
                if (MainMod._showLineNumber)
                    Console.WriteLine(string.Format("{0}:" + message, matchLine));
                else
                    Console.WriteLine(string.Format("1:" + message, matchLine));
                Environment.ExitCode = 0;
            }
            else
            {
                // Resetting to -1 means the next match found on any later run is reported as new.
                MainMod._lastFound = -1;
                MainMod.SaveLastFound();
                Console.WriteLine("0:No match found");
                Environment.ExitCode = 0;
            }
        }

        private static void ShowHelp()
        {
            List<string> helpText = new List<string>();
            helpText.Add("-f=   File");
            helpText.Add("-s=   Searchstring");
            helpText.Add("-id=  SensorID");
            helpText.Add("-u=   Optional Domain\\Username");
            helpText.Add("-p=   Optional Password or PassHash *.");
            helpText.Add("-r=   Optional, regular expression to use.");
            helpText.Add(".     Using a RegEx overrides the Searchstring.");
            helpText.Add("-l    Optional, returns the linenumber of the found string.");
            helpText.Add("-t    Optional, returns the found textline as output message.");
            // The third argument describes the value printed before the colon of the result line.
            Globals.ShowHelp("-f=file -s=searchstring -id=sensorID [-u=username] [-p=password|passhash] [-r=RegEx] [-l] [-t]", helpText, "0 if no match is found, 1 if no NEW match is found, 2 if a new match is found, or if the -l parameter is used: the line number of the last occurence of your searchstring");
        }
    }
}
