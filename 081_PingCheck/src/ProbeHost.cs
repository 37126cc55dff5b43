using System.Collections.ObjectModel;

namespace PingCheck
{
    /// <summary>
    /// The sensor's trace under this part's names: the readable logger of the runtime (097
    /// PingSweep.ReportWriter) writes to the console and, with "/debug:path", to a file.
    /// </summary>
    internal sealed class ProbeHost
    {
        private readonly PingSweep.ReportWriter trace = new PingSweep.ReportWriter();

        /// <summary>Starts the trace with the command line; maskedValues are hidden in it.</summary>
        public void WriteReport(ReadOnlyCollection<string> args, string[] maskedValues)
        {
            trace.WriteReport(args, maskedValues);
        }

        /// <summary>True when a trace file is written.</summary>
        public bool HasFilePath()
        {
            return trace.HasFilePath();
        }

        public void WriteLine(string text, bool toConsole)
        {
            trace.WriteLine(text, toConsole);
        }
    }
}
