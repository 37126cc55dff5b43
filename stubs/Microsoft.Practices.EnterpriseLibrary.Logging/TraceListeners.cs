// Stands in for Enterprise Library Logging's flat-file and formatted event-log trace listeners.
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    /// <summary>Appends each entry, formatted and framed by the header and footer lines, to a text file.</summary>
    public class FlatFileTraceListener : TraceListener
    {
        private readonly string path;
        private readonly string header;
        private readonly string footer;
        private readonly TextFormatter formatter;

        public FlatFileTraceListener(string fileName, string header, string footer, TextFormatter formatter)
        {
            // A relative file name is taken from the application's base folder.
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Environment.ExpandEnvironmentVariables(fileName));
            this.header = header;
            this.footer = footer;
            this.formatter = formatter;
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            var entry = data as LogEntry;
            if (entry == null)
            {
                base.TraceData(eventCache, source, eventType, id, data);
                return;
            }
            if (!string.IsNullOrEmpty(header))
                WriteLine(header);
            WriteLine(formatter != null ? formatter.Format(entry) : entry.Message);
            if (!string.IsNullOrEmpty(footer))
                WriteLine(footer);
        }

        public override void Write(string message)
        {
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            File.AppendAllText(path, message);
        }

        public override void WriteLine(string message) => Write(message + Environment.NewLine);
    }

    /// <summary>Writes each entry, formatted, to the event log under the configured source.</summary>
    public class FormattedEventLogTraceListener : TraceListener
    {
        private readonly EventLog eventLog;
        private readonly TextFormatter formatter;

        public FormattedEventLogTraceListener(string source, string log, string machineName, TextFormatter formatter)
        {
            eventLog = new EventLog(log, machineName, source);
            this.formatter = formatter;
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            var entry = data as LogEntry;
            string text = entry == null ? Convert.ToString(data) : formatter != null ? formatter.Format(entry) : entry.Message;
            EventLogEntryType type = eventType <= TraceEventType.Error ? EventLogEntryType.Error
                : eventType == TraceEventType.Warning ? EventLogEntryType.Warning : EventLogEntryType.Information;
            eventLog.WriteEntry(text, type, id);
        }

        public override void Write(string message) => eventLog.WriteEntry(message);

        public override void WriteLine(string message) => Write(message);
    }
}
