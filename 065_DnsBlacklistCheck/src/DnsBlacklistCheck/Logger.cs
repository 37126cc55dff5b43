using System;
using System.Collections.ObjectModel;
using System.IO;

namespace DnsBlacklistCheck
{
    /// <summary>
    /// The sensor's trace: progress to the console (when one is shown) and, with a "/debug:path"
    /// argument, every line to that file, starting with the command line.
    /// </summary>
    internal sealed class Logger
    {
        private string filePath = string.Empty;

        public bool mf()
        {
            return filePath.Trim().Length > 0;
        }

        public void Init(ReadOnlyCollection<string> args)
        {
            foreach (string arg in args)
            {
                if (arg.ToLower().StartsWith("/debug:"))
                {
                    filePath = arg.Substring(7);
                    break;
                }
            }
            if (mf())
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
                File.WriteAllText(filePath, "Cmd:" + Environment.NewLine + string.Join(" ", args) + Environment.NewLine + "Log:" + Environment.NewLine);
            }
        }

        /// <summary>Writes text that a later call ends on the same line.</summary>
        public void print(string text, bool toConsole)
        {
            Output(text, toConsole, false);
        }

        /// <summary>Ends the line that print started.</summary>
        public void Timed(string text, bool toConsole)
        {
            Output(text, toConsole, true);
        }

        public void WriteLine(string text, bool toConsole)
        {
            Output(text, toConsole, true);
        }

        public void mj(string text, bool toConsole)
        {
            Output(text, toConsole, true);
        }

        private void Output(string text, bool toConsole, bool endLine)
        {
            if (text == null || text.Trim().Length == 0)
            {
                return;
            }
            string line = endLine ? text + Environment.NewLine : text;
            if (toConsole && !SensorHost.IsConsoleHidden())
            {
                Console.Write(line);
            }
            if (mf())
            {
                File.AppendAllText(filePath, line);
            }
        }
    }
}
