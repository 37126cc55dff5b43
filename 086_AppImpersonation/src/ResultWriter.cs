namespace App.Impersonation
{
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    using CustomSensors;

    /// <summary>
    /// The sensor's log (readable twin: 097's ReportWriter): messages go to the console when run
    /// interactively and to the debug file that a "/debug:path" argument names.
    /// </summary>
    internal sealed class ResultWriter
    {
        private string filePath = string.Empty;
        private readonly bool runByService = Globals.RunByService();

        /// <summary>Starts the debug file with the command line, the masked values replaced.</summary>
        internal void ee(ReadOnlyCollection<string> args, string[] maskedValues)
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
        internal void ee(string message, bool show)
        {
            Log(message, show, Environment.NewLine);
        }

        /// <summary>Logs text without a line end.</summary>
        internal void ef(string message, bool show)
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
                string folder = Path.GetDirectoryName(Path.GetFullPath(filePath));
                Directory.CreateDirectory(folder);
                File.AppendAllText(filePath, text);
            }
            catch (Exception)
            {
            }
        }
    }
}
