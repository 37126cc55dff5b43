// The SnapManager log used by the disk services (030, 053) and the restore agent (085); in no part of the tree.
// Writes "time level message" lines through System.Diagnostics.Trace, so the host decides where they go
// (a listener in its config, or the file named by LogUtility.LogFile).
using System;
using System.Diagnostics;
using System.Globalization;

namespace GaldaLor.SnapManager
{
    /// <summary>Log levels as the callers name them; names of one severity share its value.</summary>
    public enum eLogLevel
    {
        CRITICAL = 1,
        ERROR = 2,
        Error = ERROR,
        LOGLEVEL_ERROR = ERROR,
        LOGWARN = 3,
        Warning = LOGWARN,
        LOGLEVEL_WARNING = LOGWARN,
        DEFAULT = 4,
        LOGLEVEL_INFORMATIONAL = DEFAULT,
        ENHANCED = 5,
        VERBOSE = 6,
        LOGLEVEL_VERBOSE = VERBOSE,
        DEBUG = 7,
        Debug = DEBUG,
        Trace = 8,
    }

    public static class LogUtility
    {
        /// <summary>Messages above this level are dropped.</summary>
        public static eLogLevel Level = eLogLevel.Trace;

        /// <summary>One name a level, whichever of its aliases the caller used.</summary>
        private static readonly string[] Names = { "", "CRITICAL", "ERROR", "WARNING", "INFO", "ENHANCED", "VERBOSE", "DEBUG", "TRACE" };

        private static readonly object sync = new object();
        private static TextWriterTraceListener fileListener;

        /// <summary>Appends the log to this file as well (null: Trace's own listeners only).</summary>
        public static string LogFile
        {
            set
            {
                lock (sync)
                {
                    if (fileListener != null)
                    {
                        Trace.Listeners.Remove(fileListener);
                        fileListener.Dispose();
                        fileListener = null;
                    }
                    if (value != null)
                    {
                        fileListener = new TextWriterTraceListener(value);
                        Trace.Listeners.Add(fileListener);
                        Trace.AutoFlush = true;
                    }
                }
            }
        }

        public static void WriteLog(eLogLevel level, string format, params object[] args)
        {
            if (level > Level)
            {
                return;
            }
            string text = args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            lock (sync)
            {
                Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}", DateTime.Now, Names[(int)level], text));
            }
        }

        public static void WriteLog(string format, params object[] args)
        {
            WriteLog(eLogLevel.DEFAULT, format, args);
        }

        public static void WriteError(string format, params object[] args)
        {
            WriteLog(eLogLevel.ERROR, format, args);
        }

        public static void WriteWarning(string format, params object[] args)
        {
            WriteLog(eLogLevel.LOGWARN, format, args);
        }

        public static void WriteInfo(string format, params object[] args)
        {
            WriteLog(eLogLevel.DEFAULT, format, args);
        }

        public static void WriteVerbose(string format, params object[] args)
        {
            WriteLog(eLogLevel.VERBOSE, format, args);
        }
    }
}
