/*
 * Reads one field from an INI-style file and prints it as "value:message" with an exit code. Main
 * first calls GetCommandLineInput, which fills the static fields from command-line switches, and
 * then ReadFile, which uses them to open the file, find the section and field, and print the
 * result. Any exception from either step goes to Globals.HandleError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualBasic;

namespace INIFileValue
{
    static class MainMod
    {
        static string _user = "";
        static string _password = "";
        static string _file = "";
        static string _section = "";
        static string _field = "";
        /// <summary>
        /// Evaluated once at type initialisation; when true, the "Reading file." and "Processing
        /// file." progress lines are not written to the console.
        /// </summary>
        static bool _runByService = CustomSensors.Globals.RunByService();

        [STAThread]
        public static void Main()
        {
            try
            {
                GetCommandLineInput();
                ReadFile();
            }
            catch (Exception ex)
            {
                CustomSensors.Globals.HandleError(ex);
            }
        }

        private static void GetCommandLineInput()
        {
            var args = new My.MyApplication().CommandLineArgs;

            if (args == null)
            {
                ShowHelp();
            }

            foreach (var arg in args)
            {
                // Arguments of three characters or fewer, and unknown prefixes, are ignored; a
                // repeated switch overwrites the earlier value, so "-f=a.ini -f=b.ini" uses b.ini.
                if (arg.Length > 3)
                {
                    var arg3 = arg.Substring(0, 3);
                    if (arg3 == "-u:" || arg3 == "-u=")
                    {
                        _user = arg.Substring(3);
                    }
                    else if (arg3 == "-p:" || arg3 == "-p=")
                    {
                        _password = arg.Substring(3);
                    }
                    else if (arg3 == "-f:" || arg3 == "-f=")
                    {
                        _file = arg.Substring(3);
                    }
                    else if (arg3 == "-s:" || arg3 == "-s=")
                    {
                        _section = arg.Substring(3);
                    }
                    else if (arg3 == "-d:" || arg3 == "-d=")
                    {
                        _field = arg.Substring(3);
                    }
                }
            }

            if (_file == "" | _section == "" | _field == "")
            {
                ShowHelp();
            }

            // Section and field are lowercased so that ReadFile can compare them against
            // lowercased lines, which makes matching case-insensitive.
            _file = _file.ToLower();
            _section = _section.ToLower();
            _field = _field.ToLower();

            _password = CustomSensors.Globals.FormatString(_password);
        }

        private static void ReadFile()
        {
            var temp = Path.GetDirectoryName(_file);
            string[] lines;
            // The connection to the file's directory is held only while the lines are read and is
            // disposed before any parsing starts.
            using (new App.Impersonation.NetworkDriveConnection(
                temp,
                _user,
                _password,
                _runByService))
            {
                if (!_runByService)
                {
                    Console.WriteLine("Reading file.");
                }
                lines = System.IO.File.ReadAllLines(_file);
            }

            if (!_runByService)
            {
                Console.WriteLine("Processing file.");
            }

            var IsInSection = false;
            var Setting = "";
            foreach (string line in lines)
            {
                // A section starts at either "[name]" or a bare line equal to the name, ignoring
                // surrounding whitespace; any other line starting with "[" ends it.
                if (line.ToLower().Trim() == "[" + _section + "]" ||
                    line.ToLower().Trim() == _section)
                {
                    IsInSection = true;
                }
                else if (line.Trim().StartsWith("["))
                {
                    IsInSection = false;
                }

                // Because | binds tighter than &&, this is IsInSection && (starts with field=).
                // The key must start at column 0 with no space before "=", so field "port" matches
                // "Port=80" but not "port = 80".
                if (IsInSection && line.ToLower().StartsWith(_field + "=")
                    | line.ToLower().StartsWith(_field + "="))
                {
                    Setting = line;
                    break;
                }
            }

            if (Setting == "")
            {
                Console.WriteLine("0:Section and/or Field not found");
                Environment.ExitCode = 1;
                return;
            }

            if (Setting.IndexOf('=') == -1)
            {
                Console.WriteLine("0:Invalid Field/Value seperator, = expected");
                Environment.ExitCode = 1;
                return;
            }

            // Splitting into at most two parts keeps later "=" signs in the value, so "url=a=b"
            // yields "a=b".
            var Value = Setting.Split(new[] { '=' }, 2)[1].Trim();

            if (Value == "")
            {
                Console.WriteLine("0:Empty value");
                Environment.ExitCode = 1;
                return;
            }

            var ROut = "";
            var SOut = "";

            // Numeric values become the reported value with a blank message, e.g. "8080" prints
            // "8080: "; anything else reports 0 with the text as the message, e.g. "abc" prints
            // "0:abc".
            if (Information.IsNumeric(Value))
            {
                ROut = Value;
                SOut = " ";
            }
            else
            {
                ROut = "0";
                SOut = Value;
            }

            Console.WriteLine(string.Format("{0}:{1}", ROut, SOut));
            Environment.ExitCode = 0;
        }

        private static void ShowHelp()
        {
            var sL = new List<string>();

            sL.Add("-f=   file.");
            sL.Add("-s=   section.");
            sL.Add("-d=   field.");
            sL.Add("-u=   Optional Domain\\Username.");
            sL.Add("-p=   Optional Password or PassHash *.");

            CustomSensors.Globals.ShowHelp(
                "-f=file -s=section -d=field [-u=username] [-p=password|passhash]",
                sL,
                "The integer value from the field, 0 if the value is not an integer.");
        }
    }
}
