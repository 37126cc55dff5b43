using System.Collections.ObjectModel;

namespace DnsBlacklistCheck
{
    /// <summary>
    /// The sensor's trace under this part's names: the readable logger of the runtime (097
    /// PingSweep.ReportWriter) writes progress to the console and, with "/debug:path", to a file.
    /// </summary>
    internal sealed class Logger
    {
        private readonly PingSweep.ReportWriter trace = new PingSweep.ReportWriter();

        public bool HasFilePath()
        {
            return trace.HasFilePath();
        }

        public void Init(ReadOnlyCollection<string> args)
        {
            trace.WriteReport(args, new string[0]);
        }

        /// <summary>Writes text that a later call ends on the same line.</summary>
        public void print(string text, bool toConsole)
        {
            trace.Write(text, toConsole);
        }

        /// <summary>Ends the line that print started.</summary>
        public void Timed(string text, bool toConsole)
        {
            trace.WriteLine(text, toConsole);
        }

        public void WriteLine(string text, bool toConsole)
        {
            trace.WriteLine(text, toConsole);
        }
    }
}
