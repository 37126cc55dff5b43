using System;
using System.Collections.ObjectModel;
using System.IO;

namespace CustomSensors.Bootstrap
{
    /// <summary>
    /// Logger of the sensor. Progress lines go to the console when the sensor runs interactively;
    /// with a "/debug:file" argument they also go to that file, after a header holding the command
    /// line with the given credentials masked. Public: 005's MailLogger extends it.
    /// </summary>
    public class HostContext
    {
        private readonly bool interactive = !Globals.RunByService();
        private string logFile = string.Empty;

        /// <summary>
        /// Starts the log from the command line; masked values are not written.
        /// </summary>
        public void WriteReport(ReadOnlyCollection<string> args, string[] masked)
        {
            string commandLine = string.Join(" ", args);
            foreach (string value in masked)
            {
                if (value.Length > 0)
                {
                    commandLine = commandLine.Replace(value, "*****");
                }
            }
            foreach (string argument in args)
            {
                if (argument.ToLower().StartsWith("/debug:"))
                {
                    logFile = argument.Substring(7);
                }
            }
            if (HasFilePath())
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(logFile)));
                File.WriteAllText(logFile, DateTime.Now + Environment.NewLine + "Cmd: " + commandLine + Environment.NewLine);
            }
        }

        /// <summary>
        /// True while a log file is written.
        /// </summary>
        public bool HasFilePath()
        {
            return logFile.Length > 0;
        }

        /// <summary>
        /// Logs a line; shown on the console too when show is set.
        /// </summary>
        public void WriteLine(string text, bool show)
        {
            Write(text + Environment.NewLine, show);
        }

        /// <summary>
        /// Logs text without a line end. Blank text is skipped.
        /// </summary>
        public void Write(string text, bool show)
        {
            if (text.Trim().Length == 0)
            {
                return;
            }
            if (show && interactive)
            {
                Console.Write(text);
            }
            if (HasFilePath())
            {
                File.AppendAllText(logFile, text);
            }
        }
    }
}
