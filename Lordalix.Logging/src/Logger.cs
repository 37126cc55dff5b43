using System;
using System.IO;

namespace Lordalix.Logging
{
    /// <summary>
    /// Appends timestamped lines to a log file. With no path, or when not enabled, nothing is written.
    /// </summary>
    public class Logger
    {
        private readonly string _path;
        private readonly bool _enabled;
        private readonly object _lock = new object();

        public Logger(string path, bool enabled)
        {
            _path = path;
            _enabled = enabled;
        }

        public void Debug(string message) { Write("DEBUG", message); }

        public void Info(string message) { Write("INFO", message); }

        public void Warn(string message) { Write("WARN", message); }

        public void Error(string message) { Write("ERROR", message); }

        public void Error(string message, Exception exception) { Write("ERROR", message + Environment.NewLine + exception); }

        public void Fatal(string message) { Write("FATAL", message); }

        private void Write(string level, string message)
        {
            if (!_enabled || string.IsNullOrEmpty(_path)) { return; }
            lock (_lock)
            {
                File.AppendAllText(_path, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level,-5} {message}{Environment.NewLine}");
            }
        }
    }
}
