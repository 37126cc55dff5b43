// Stands in for Enterprise Library Logging's LogEntry: one log message with its categories, severity, event id and extra properties.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public string Message { get; set; } = string.Empty;
        public ICollection<string> Categories { get; } = new List<string>();
        public IDictionary<string, object> ExtendedProperties { get; } = new Dictionary<string, object>();
        public int EventId { get; set; }
        public TraceEventType Severity { get; set; } = TraceEventType.Information;
        public DateTime TimeStamp { get; } = DateTime.UtcNow;
    }
}
