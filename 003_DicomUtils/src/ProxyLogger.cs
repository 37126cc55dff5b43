/*
 * Wraps another library logger. Every call is first stored in memory as a LogEntry and then
 * forwarded with a fixed prefix.
 */
using System;
using System.Collections.Generic;
using Dicom.Log;

namespace DicomUtils
{
    public class ProxyLogger : Dicom.Log.Logger
    {
        private readonly Dicom.Log.Logger _proxiedLogger;
        private readonly string _logPrefix;

        public List<LogEntry> LogStorage => _logStorage;

        private readonly List<LogEntry> _logStorage = new List<LogEntry>();

        public ProxyLogger(Dicom.Log.Logger proxiedLogger, string logPrefix = "")
        {
            _proxiedLogger = proxiedLogger;
            this._logPrefix = logPrefix;
        }

        public override void Log(LogLevel level, string msg, params object[] args)
        {
            var timestamp = DateTime.Now;
            var entry = new LogEntry(timestamp, level, msg, args);
            // Stored before the prefix is added. The list grows with every call and is the same
            // list Client exposes as LogEntries.
            LogStorage.Add(entry);
            
            // For example, prefix C003 gives "C003: msg"; the default empty prefix still gives ":
            // msg".
            msg = _logPrefix + ": " + msg;
            _proxiedLogger.Log(level, msg, args);
        }
    }
}
