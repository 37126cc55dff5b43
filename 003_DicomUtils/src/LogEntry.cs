/*
 * Holds one log call as it was made: its time, its level, and the unformatted message template
 * with its arguments.
 */
using System;
using Dicom.Log;

namespace DicomUtils
{
    public struct LogEntry
    {
        public readonly DateTime Timestamp;
        public readonly LogLevel Level;

        /// <summary>
        /// Kept without the id prefix that ProxyLogger adds when forwarding.
        /// </summary>
        public readonly string Message;

        public readonly object[] Arguments;

        public LogEntry(DateTime timestamp, LogLevel level, string message, object[] arguments)
        {
            Timestamp = timestamp;
            Level = level;
            Message = message;
            Arguments = arguments;
        }
    }
}
