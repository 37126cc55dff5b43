using System;
using System.Diagnostics;
using System.IO;

namespace DatabaseInvoker
{
    /// <summary>
    ///     The program's one trace source, "DatabaseInvoker". Unless the config file gives it
    ///     listeners, it writes every event to DatabaseInvoker.log beside the program.
    /// </summary>
    public static class TraceLogger
    {
        private static TraceSource source;

        public static TraceSource getLogger()
        {
            if (source == null)
            {
                source = new TraceSource("DatabaseInvoker", SourceLevels.All);
                if (source.Listeners.Count == 1 && source.Listeners[0] is DefaultTraceListener)
                {
                    source.Listeners.Add(new TextWriterTraceListener(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseInvoker.log")));
                }
                Trace.AutoFlush = true;
            }
            return source;
        }
    }
}
