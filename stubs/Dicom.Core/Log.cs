// Stand-in for the logging part (namespace Dicom.Log) of the DICOM toolkit that 003_DicomUtils is
// written against (not served by NuGet): log levels, the abstract Logger and the LogManager hook.
using System.Collections.Generic;
using System.Text;

namespace Dicom.Log
{
    public enum LogLevel
    {
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }

    public abstract class Logger
    {
        public abstract void Log(LogLevel level, string msg, params object[] args);

        public void Debug(string msg, params object[] args) => Log(LogLevel.Debug, msg, args);

        public void Info(string msg, params object[] args) => Log(LogLevel.Info, msg, args);

        public void Warn(string msg, params object[] args) => Log(LogLevel.Warning, msg, args);

        public void Error(string msg, params object[] args) => Log(LogLevel.Error, msg, args);

        /// <summary>
        /// Turns named placeholders ("{host}", "{@request}", "{time:F3}") into positional ones
        /// ("{0}", "{1}", "{2:F3}") in order of first use; numbered placeholders and "{{" stay.
        /// </summary>
        protected static string NameFormatToPositionalFormat(string format)
        {
            var names = new List<string>();
            var sb = new StringBuilder();
            for (var i = 0; i < format.Length; i++)
            {
                var c = format[i];
                if ((c == '{' || c == '}') && i + 1 < format.Length && format[i + 1] == c)
                {
                    sb.Append(c, 2);
                    i++;
                    continue;
                }
                var end = c == '{' ? format.IndexOf('}', i) : -1;
                if (end < 0)
                {
                    sb.Append(c);
                    continue;
                }
                var body = format.Substring(i + 1, end - i - 1);
                var cut = body.IndexOfAny(new[] { ',', ':' });
                var name = (cut < 0 ? body : body.Substring(0, cut)).Trim();
                if (!int.TryParse(name, out _))
                {
                    name = name.TrimStart('@', '$');
                    if (!names.Contains(name)) names.Add(name);
                    name = names.IndexOf(name).ToString();
                }
                sb.Append('{').Append(name).Append(cut < 0 ? "" : body.Substring(cut)).Append('}');
                i = end;
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Chooses the logger for each named source; the toolkit's own classes get theirs from the
    /// implementation set last (none set: output is dropped).
    /// </summary>
    public abstract class LogManager
    {
        private static LogManager _implementation = new NullLogManager();

        public static void SetImplementation(LogManager implementation)
        {
            _implementation = implementation ?? new NullLogManager();
        }

        internal static Logger GetLogger(string name) => _implementation.GetLoggerImpl(name);

        protected abstract Logger GetLoggerImpl(string name);

        private class NullLogManager : LogManager
        {
            protected override Logger GetLoggerImpl(string name) => new NullLogger();
        }

        private class NullLogger : Logger
        {
            public override void Log(LogLevel level, string msg, params object[] args)
            {
            }
        }
    }
}
