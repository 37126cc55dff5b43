using System;
using System.Collections.Generic;
using System.IO;

namespace CustomSensors
{
    /// <summary>
    /// The log of the newer sensors (readable twin: 097's ReportWriter; 086 ResultWriter and 069
    /// Logger under their own names; 066 MessageLog, 082 Reporter, 107 Logger too): messages go to
    /// the console when run interactively and to the debug file that a "/debug:path" argument
    /// names.
    /// </summary>
    public class SensorLog
    {
        private string filePath = string.Empty;
        private readonly bool runByService = Globals.RunByService();

        /// <summary>Starts the debug file with the command line, the masked values replaced.</summary>
        public void WriteReport(IEnumerable<string> args, string[] maskedValues)
        {
            foreach (string arg in args)
            {
                if (arg.ToLower().StartsWith("/debug:"))
                {
                    filePath = arg.Substring(7);
                    break;
                }
            }
            if (filePath.Length > 0)
            {
                string line = string.Join(" ", args);
                foreach (string masked in maskedValues)
                {
                    if (masked.Length > 0)
                    {
                        line = line.Replace(masked, "<parameter>");
                    }
                }
                Append(DateTime.Now + Environment.NewLine + "Cmd:" + Environment.NewLine + line + Environment.NewLine + "Log:" + Environment.NewLine);
            }
        }

        /// <summary>Logs a line; shown on the console only when show is set.</summary>
        public void WriteLine(string message, bool show)
        {
            Log(message, show, Environment.NewLine);
        }

        /// <summary>Logs text without a line end.</summary>
        public void Write(string message, bool show)
        {
            Log(message, show, string.Empty);
        }

        private void Log(string message, bool show, string end)
        {
            if (string.IsNullOrEmpty(message) || message.Trim().Length == 0)
            {
                return;
            }
            if (!runByService && show)
            {
                Console.Write(message + end);
            }
            if (filePath.Length > 0)
            {
                Append(message + end);
            }
        }

        private void Append(string text)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
                File.AppendAllText(filePath, text);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Prints the error and sets exit code 9; ends the program unless keepRunning.</summary>
        public void ReportError(string message, bool keepRunning)
        {
            Globals.HandleError(message, keepRunning);
        }

        /// <summary>
        /// Prints the result line value:message with the exit code of its level (0 ok, 1 warning);
        /// the error levels (2 to 4, 9) are reported as errors. Ends the program unless keepRunning.
        /// </summary>
        public void ReportStatus(string value, string message, int level, bool keepRunning)
        {
            if (level > 1)
            {
                ReportError(message, false);
            }
            Console.WriteLine(value + ":" + message);
            Environment.ExitCode = level;
            if (!keepRunning)
            {
                Environment.Exit(level);
            }
        }
    }
}
