using System.Collections.ObjectModel;

namespace App.Startup
{
    /// <summary>
    /// The sensor's trace under this part's names: the readable logger of the runtime (097
    /// PingSweep.ReportWriter) writes to the console and, with "/debug:path", to a file.
    /// </summary>
    internal sealed class ReportWriter
    {
        internal readonly PingSweep.ReportWriter Trace = new PingSweep.ReportWriter();

        /// <summary>Starts the trace with the command line; maskedValues are hidden in it.</summary>
        public void WriteReport(ReadOnlyCollection<string> args, string[] maskedValues)
        {
            Trace.WriteReport(args, maskedValues);
        }

        public void WriteLine(string text, bool toConsole)
        {
            Trace.WriteLine(text, toConsole);
        }
    }
}
