using System;
using System.Collections.Generic;
using System.Reflection;

using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System.IO;
using System.Diagnostics;

namespace TorraNix
{
    /// <summary>
    /// Wraps one of three log4net loggers, each writing to its own rolling file; every message gets
    /// the calling method's name as a prefix.
    /// </summary>
    public class AgentLog
    {
        public enum LoggerType
        {
            AdministrationManager = 0,
            CommunicationManager  = 1,
            UpdateManager         = 2,
        };

        private LoggerType _loggerType;
        private ILog _log;
        private ILayout _regularLayout;
        private ILayout _traceLayout;
        /// <summary>
        /// These static tables are filled once in the static constructor and only read afterwards;
        /// every instance of a given LoggerType shares the same ILog.
        /// </summary>
        private static Dictionary<LoggerType, string> _loggerNames;
        private static Dictionary<string, string> _loggerFiles;
        private static Dictionary<string, ILog> _loggers;

        /// <summary>
        /// The lookups throw KeyNotFoundException for a LoggerType value not registered in the
        /// static constructor.
        /// </summary>
        public AgentLog(LoggerType loggerType)
        {
            // Each instance holds its own layout objects; the trace methods swap them onto the
            // shared appender.
            _regularLayout = new PatternLayout("[%thread] %d %-5p %m%n");
            _traceLayout = new PatternLayout("[%thread] %d <<*>> %m%n");

            _loggerType = loggerType;
            string loggerName = _loggerNames[loggerType];
            _log = _loggers[loggerName];
        }

        // static constructor      
        static AgentLog()
        {
            _loggerNames = new Dictionary<LoggerType, string>();
            _loggerNames[LoggerType.CommunicationManager] = "UpdatesCommunicationManager";
            _loggerNames[LoggerType.UpdateManager] = "UpdatesManager";
            _loggerNames[LoggerType.AdministrationManager] = "UpdatesAdministrationManager";

            _loggerFiles = new Dictionary<string, string>();

            foreach (KeyValuePair<LoggerType, string> pair in _loggerNames)
            {
                // File name is the logger name plus ".log", e.g. "UpdatesManager.log".
                _loggerFiles[pair.Value] = pair.Value + ".log";
            }

            _loggers = new Dictionary<string, ILog>();

            // Create the loggers based on the above config
            PatternLayout patternLayout;
            RollingFileAppender roller;
            ILog newLog;
            Logger newLogInternal;

            // If this returns an empty string, the log files are created relative to the current
            // working directory.
            string logDirectory = GetLogDirectory();

            // add a roller to each logger store then in a dictionary
            foreach (KeyValuePair<LoggerType, string> pair in _loggerNames)
            {
                patternLayout = new PatternLayout();
                patternLayout.ConversionPattern = "[%thread] %d %-5p %m%n";
                patternLayout.ActivateOptions();

                roller = new RollingFileAppender();
                roller.Layout = patternLayout;
                roller.AppendToFile = true;
                // Rolls by size: once a file passes 2MB it is renamed and only one backup is kept,
                // so each logger keeps at most about 4MB.
                roller.RollingStyle = RollingFileAppender.RollingMode.Size;
                roller.MaxSizeRollBackups = 1;
                roller.MaximumFileSize = "2MB";
                // With a static name the active file always keeps the same name, while the rolled
                // copy gets a numeric suffix.
                roller.StaticLogFileName = true;
                // The appender name equals the logger name; SetTraceLayout and ResetTraceLayout
                // find the appender by this name.
                roller.Name = pair.Value;
                roller.File = logDirectory + _loggerFiles[pair.Value];
                roller.ActivateOptions();

                newLog = LogManager.GetLogger(pair.Value);
                newLogInternal = newLog.Logger as Logger;
                newLogInternal.AddAppender(roller);
                // Level ALL enables every level, so the Is*Enabled checks below pass unless the
                // level is changed elsewhere.
                newLogInternal.Level = newLogInternal.Hierarchy.LevelMap["ALL"];

                _loggers[pair.Value] = newLog;
            }

            // Mark log configuration as complete
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            // Marks the repository configured so log4net accepts these programmatically added
            // appenders without a config file.
            hierarchy.Configured = true;
        }

        private static string GetLogDirectory()
        {
            string logDirectory = string.Empty;

            try {
                // Logs go to a "log" folder beside the base directory, e.g. base "C:\App\bin\"
                // gives "C:\App\log\".
                DirectoryInfo di = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                logDirectory = di.Parent.FullName + @"\log\";
            }
            catch (System.Exception ) {
                // On failure, such as a base directory with no parent, an empty string is returned
                // and the files land in the working directory.
                return logDirectory;
            }

            return logDirectory;
        }

        /**
     * Adds a prefix that will ensure next lines in the log that refer to the calling method.
     * @return the calling method including the name of its class.
     */
        private string GetCallingMethod()
        {
            // Skips two frames, this method and the public log method, to reach that method's
            // caller. This holds only when called directly from a public log method; an extra
            // wrapper layer would name the wrong method.
            StackFrame sf = new StackFrame(2);
            MethodBase mb = sf.GetMethod();
            // Produces a prefix like "TorraNix.Service.OnStart() ".
            return mb.ReflectedType.FullName + '.' + mb.Name + "() ";
        }

        public virtual bool IsDebugEnabled
        {
            get
            {
                return _log.IsDebugEnabled;
            }
        }

        /**
         * Determines if this instance is info enabled.
         * @return true if info is enabled, false otherwise
         */
        public virtual bool IsInfoEnabled
        {
            get
            {
                return _log.IsInfoEnabled;
            }
        }

        /**
         * Determines if this instance is warn enabled.
         * @return true if warn is enabled, false otherwise
         */
        public virtual bool IsWarnEnabled
        {
            get
            {
                return _log.IsWarnEnabled;
            }
        }

        /**
         * Determines if this instance is error enabled.
         * @return true if error is enabled, false otherwise
         */
        public virtual bool IsErrorEnabled
        {
            get
            {
                return _log.IsErrorEnabled;
            }
        }

        /**
         * Determines if this instance is fatal enabled.
         * @return true if fatal is enabled, false otherwise
         */
        public virtual bool IsFatalEnabled
        {
            get
            {
                return _log.IsFatalEnabled;
            }
        }

        #region FATAL
        /**
         * Logs a message with fatal log level.
         * @param message the message object to log.
         */
        public void Fatal(Object message)
        {
            // The level check avoids the stack walk in GetCallingMethod when the level is off.
            if (IsFatalEnabled)
            {
                _log.Fatal(GetCallingMethod() + message);
            }
        }

        /**
         * Logs a message and exception with fatal log level.
         * @param message the message object to log.
         * @param exception the exception to log, including its stack trace.
         */
        public void Fatal(Object message, Exception exception)
        {
            if (IsFatalEnabled)
            {
                _log.Fatal(GetCallingMethod() + message, exception);
            }
        }

        /**
         * Logs a formatted message string with the fatal log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         */
        public void FatalFormat(String format, Object arg0)
        {
            if (IsFatalEnabled)
            {
                _log.FatalFormat(GetCallingMethod() + format, arg0);
            }
        }

        /**
         * Logs a formatted message string with the fatal log level.
         * @param format A format string.
         * @param args An Object[] to use when formatting the string.
         */
        public void FatalFormat(String format, params Object[] args)
        {
            if (IsFatalEnabled)
            {
                _log.FatalFormat(GetCallingMethod() + format, args);
            }
        }

        /**
         * Logs a formatted message string with the fatal log level.
         * @param provider An IFormatProvider that supplies culture-specific formatting information.
         * @param format A format string.
         * @param args An Object[] to use when formatting the string.
         */
        public void FatalFormat(IFormatProvider provider, String format, params Object[] args)
        {
            if (IsFatalEnabled)
            {
                _log.FatalFormat(provider, GetCallingMethod() + format, args);
            }
        }

        /**
         * Logs a formatted message string with the fatal log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         * @param arg1 An Object to use when formatting the string.
         */
        public void FatalFormat(String format, Object arg0, Object arg1)
        {
            if (IsFatalEnabled)
            {
                _log.FatalFormat(GetCallingMethod() + format, arg0, arg1);
            }
        }

        /**
         * Logs a formatted message string with the fatal log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         * @param arg1 An Object to use when formatting the string.
         * @param arg2 An Object to use when formatting the string.
         */
        public void FatalFormat(String format, Object arg0, Object arg1, Object arg2)
        {
            if (IsFatalEnabled)
            {
                _log.FatalFormat(GetCallingMethod() + format, arg0, arg1, arg2);
            }
        }
        #endregion

        #region ERROR
        /**
         * Logs a message with error log level.
         * @param message the message object to log.
         */
        public void Error(Object message)
        {
            if (IsErrorEnabled)
            {
                _log.Error(GetCallingMethod() + message);
            }
        }

        /**
         * Logs a message and exception with error log level.
         * @param message the message object to log.
         * @param exception the exception to log, including its stack trace.
         */
        public void Error(Object message, Exception exception)
        {
            if (IsErrorEnabled)
            {
                _log.Error(GetCallingMethod() + message, exception);
            }
        }

        /**
         * Logs a formatted message string with the error log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         */
        public void ErrorFormat(String format, Object arg0)
        {
            if (IsErrorEnabled)
            {
                _log.ErrorFormat(GetCallingMethod() + format, arg0);
            }
        }

        /**
         * Logs a formatted message string with the error log level.
         * @param format A format string.
         * @param args An Object[] to use when formatting the string.
         */
        public void ErrorFormat(String format, params Object[] args)
        {
            if (IsErrorEnabled)
            {
                _log.ErrorFormat(GetCallingMethod() + format, args);
            }
        }

        /**
         * Logs a formatted message string with the error log level.
         * @param provider An IFormatProvider that supplies culture-specific formatting information.
         * @param format A format string.
         * @param args An Object[] to use when formatting the string.
         */
        public void ErrorFormat(IFormatProvider provider, String format, params Object[] args)
        {
            if (IsErrorEnabled)
            {
                _log.ErrorFormat(provider, GetCallingMethod() + format, args);
            }
        }

        /**
         * Logs a formatted message string with the error log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         * @param arg1 An Object to use when formatting the string.
         */
        public void ErrorFormat(String format, Object arg0, Object arg1)
        {
            if (IsErrorEnabled)
            {
                _log.ErrorFormat(GetCallingMethod() + format, arg0, arg1);
            }
        }

        /**
         * Logs a formatted message string with the error log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         * @param arg1 An Object to use when formatting the string.
         * @param arg2 An Object to use when formatting the string.
         */
        public void ErrorFormat(String format, Object arg0, Object arg1, Object arg2)
        {
            if (IsErrorEnabled)
            {
                _log.ErrorFormat(GetCallingMethod() + format, arg0, arg1, arg2);
            }
        }
        #endregion

        #region WARN
        /**
         * Logs a message with warn log level.
         * @param message the message object to log.
         */
        public void Warn(Object message)
        {
            if (IsWarnEnabled)
            {
                _log.Warn(GetCallingMethod() + message);
            }
        }

        /**
         * Logs a message and exception with warn log level.
         * @param message the message object to log.
         * @param exception the exception to log, including its stack trace.
         */
        public void Warn(Object message, Exception exception)
        {
            if (IsWarnEnabled)
            {
                _log.Warn(GetCallingMethod() + message, exception);
            }
        }

        /**
         * Logs a formatted message string with the warn log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         */
        public void WarnFormat(String format, Object arg0)
        {
            if (IsWarnEnabled)
            {
                _log.WarnFormat(GetCallingMethod() + format, arg0);
            }
        }

        /**
         * Logs a formatted message string with the warn log level.
         * @param format A format string.
         * @param args An Object[] to use when formatting the string.
         */
        public void WarnFormat(String format, params Object[] args)
        {
            if (IsWarnEnabled)
            {
                _log.WarnFormat(GetCallingMethod() + format, args);
            }
        }

        /**
         * Logs a formatted message string with the warn log level.
         * @param provider An IFormatProvider that supplies culture-specific formatting information.
         * @param format A format string.
         * @param args An Object[] to use when formatting the string.
         */
        public void WarnFormat(IFormatProvider provider, String format, params Object[] args)
        {
            if (IsWarnEnabled)
            {
                _log.WarnFormat(provider, GetCallingMethod() + format, args);
            }
        }

        /**
         * Logs a formatted message string with the warn log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         * @param arg1 An Object to use when formatting the string.
         */
        public void WarnFormat(String format, Object arg0, Object arg1)
        {
            if (IsWarnEnabled)
            {
                _log.WarnFormat(GetCallingMethod() + format, arg0, arg1);
            }
        }

        /**
         * Logs a formatted message string with the warn log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         * @param arg1 An Object to use when formatting the string.
         * @param arg2 An Object to use when formatting the string.
         */
        public void WarnFormat(String format, Object arg0, Object arg1, Object arg2)
        {
            if (IsWarnEnabled)
            {
                _log.WarnFormat(GetCallingMethod() + format, arg0, arg1, arg2);
            }
        }
        #endregion

        #region INFO
        /**
         * Logs a message with info log level.
         * @param message the message object to log.
         */
        public void Info(Object message)
        {
            if (IsInfoEnabled)
            {
                _log.Info(GetCallingMethod() + message);
            }
        }

        /**
         * Logs a message and exception with info log level.
         * @param message the message object to log.
         * @param exception the exception to log, including its stack trace.
         */
        public void Info(Object message, Exception exception)
        {
            if (IsInfoEnabled)
            {
                _log.Info(GetCallingMethod() + message, exception);
            }
        }



        /**
         * Logs a formatted message string with the info log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         */
        public void InfoFormat(String format, Object arg0)
        {
            if (IsInfoEnabled)
            {
                _log.InfoFormat(GetCallingMethod() + format, arg0);
            }
        }

        /**
         * Logs a formatted message string with the info log level.
         * @param format A format string.
         * @param args An Object[] to use when formatting the string.
         */
        public void InfoFormat(String format, params Object[] args)
        {
            if (IsInfoEnabled)
            {
                _log.InfoFormat(GetCallingMethod() + format, args);
            }
        }

        /**
         * Logs a formatted message string with the info log level.
         * @param provider An IFormatProvider that supplies culture-specific formatting information.
         * @param format A format string.
         * @param args An Object[] to use when formatting the string.
         */
        public void InfoFormat(IFormatProvider provider, String format, params Object[] args)
        {
            if (IsInfoEnabled)
            {
                _log.InfoFormat(provider, GetCallingMethod() + format, args);
            }
        }

        /**
         * Logs a formatted message string with the info log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         * @param arg1 An Object to use when formatting the string.
         */
        public void InfoFormat(String format, Object arg0, Object arg1)
        {
            if (IsInfoEnabled)
            {
                _log.InfoFormat(GetCallingMethod() + format, arg0, arg1);
            }
        }

        /**
         * Logs a formatted message string with the info log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         * @param arg1 An Object to use when formatting the string.
         * @param arg2 An Object to use when formatting the string.
         */
        public void InfoFormat(String format, Object arg0, Object arg1, Object arg2)
        {
            if (IsInfoEnabled)
            {
                _log.InfoFormat(GetCallingMethod() + format, arg0, arg1, arg2);
            }
        }
        #endregion

        #region DEBUG
        /**
         * Logs a message with debug log level.
         * @param message the message object to log.
         */
        public void Debug(Object message)
        {
            if (IsDebugEnabled)
            {
                _log.Debug(GetCallingMethod() + message);
            }
        }

        /**
         * Logs a message and exception with debug log level.
         * @param message the message object to log.
         * @param exception the exception to log, including its stack trace.
         */
        public void Debug(Object message, Exception exception)
        {
            if (IsDebugEnabled)
            {
                _log.Debug(GetCallingMethod() + message, exception);
            }
        }

        /**
         * Logs a formatted message string with the debug log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         */
        public void DebugFormat(String format, Object arg0)
        {
            if (IsDebugEnabled)
            {
                _log.DebugFormat(GetCallingMethod() + format, arg0);
            }
        }

        /**
         * Logs a formatted message string with the debug log level.
         * @param format A format string.
         * @param args An Object[] to use when formatting the string.
         */
        public void DebugFormat(String format, params Object[] args)
        {
            if (IsDebugEnabled)
            {
                _log.DebugFormat(GetCallingMethod() + format, args);
            }
        }

        /**
         * Logs a formatted message string with the debug log level.
         * @param provider An IFormatProvider that supplies culture-specific formatting information.
         * @param format A format string.
         * @param args An Object[] to use when formatting the string.
         */
        public void DebugFormat(IFormatProvider provider, String format, params Object[] args)
        {
            if (IsDebugEnabled)
            {
                _log.DebugFormat(provider, GetCallingMethod() + format, args);
            }
        }

        /**
         * Logs a formatted message string with the debug log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         * @param arg1 An Object to use when formatting the string.
         */
        public void DebugFormat(String format, Object arg0, Object arg1)
        {
            if (IsDebugEnabled)
            {
                _log.DebugFormat(GetCallingMethod() + format, arg0, arg1);
            }
        }

        /**
         * Logs a formatted message string with the debug log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         * @param arg1 An Object to use when formatting the string.
         * @param arg2 An Object to use when formatting the string.
         */
        public void DebugFormat(String format, Object arg0, Object arg1, Object arg2)
        {
            if (IsDebugEnabled)
            {
                _log.DebugFormat(GetCallingMethod() + format, arg0, arg1, arg2);
            }
        }
        #endregion

        #region TRACE
        /**
         * Logs a message with trace log level.
         * @param message the message object to log.
         */
        public void Trace(Object message)
        {
            // Trace output is written at Fatal level so it passes any level filter, and is told
            // apart only by the "<<*>>" layout.
            SetTraceLayout();
            // Because the appender is shared, a concurrent log call from another thread between
            // Set and Reset also gets the trace layout.
            _log.Fatal(GetCallingMethod() + message);
            // If the log call throws, ResetTraceLayout is skipped and the trace layout stays in
            // place.
            ResetTraceLayout();
        }

        /**
         * Logs a message and exception with trace log level.
         * @param message the message object to log.
         * @param exception the exception to log, including its stack trace.
         */
        public void Trace(Object message, Exception exception)
        {
            SetTraceLayout();
            _log.Fatal(GetCallingMethod() + message, exception);
            ResetTraceLayout();
        }

        /**
         * Logs a formatted message string with the trace log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         */
        public void TraceFormat(String format, Object arg0)
        {
            SetTraceLayout();
            _log.FatalFormat(GetCallingMethod() + format, arg0);
            ResetTraceLayout();
        }

        /**
         * Logs a formatted message string with the trace log level.
         * @param format A format string.
         * @param args An Object[] to use when formatting the string.
         */
        public void TraceFormat(String format, params Object[] args)
        {
            SetTraceLayout();
            _log.FatalFormat(GetCallingMethod() + format, args);
            ResetTraceLayout();
        }

        /**
         * Logs a formatted message string with the trace log level.
         * @param provider An IFormatProvider that supplies culture-specific formatting information.
         * @param format A format string.
         * @param args An Object[] to use when formatting the string.
         */
        public void TraceFormat(IFormatProvider provider, String format, params Object[] args)
        {
            SetTraceLayout();
            _log.FatalFormat(provider, GetCallingMethod() + format, args);
            ResetTraceLayout();
        }


        /**
         * Logs a formatted message string with the trace log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         * @param arg1 An Object to use when formatting the string.
         */
        public void TraceFormat(String format, Object arg0, Object arg1)
        {
            SetTraceLayout();
            _log.FatalFormat(GetCallingMethod() + format, arg0, arg1);
            ResetTraceLayout();
        }

        /**
         * Logs a formatted message string with the trace log level.
         * @param format A format string.
         * @param arg0 An Object to use when formatting the string.
         * @param arg1 An Object to use when formatting the string.
         * @param arg2 An Object to use when formatting the string.
         */
        public void TraceFormat(String format, Object arg0, Object arg1, Object arg2)
        {
            SetTraceLayout();
            _log.FatalFormat(GetCallingMethod() + format, arg0, arg1, arg2);
            ResetTraceLayout();
        }
        #endregion

        // Set 'trace' layout, so that all direct logs do not contain thread id, assuming it has been
        // already logged by the trace line
        private void SetTraceLayout()
        {
            string loggerName = _loggerNames[_loggerType];

            foreach (IAppender appender in LogManager.GetRepository().GetAppenders())
            {
                // Matches on the appender name set in the static constructor, which equals the
                // logger name.
                if (appender.Name == loggerName && appender is RollingFileAppender)
                {
                    RollingFileAppender rollAppender = (RollingFileAppender)appender;
                    rollAppender.Layout = _traceLayout;
                    return; // not need to look further
                }
            }
        }

        // Done logging trace messages, set normal layout back
        private void ResetTraceLayout()
        {
            string loggerName = _loggerNames[_loggerType];

            foreach (IAppender appender in LogManager.GetRepository().GetAppenders())
            {
                if (appender.Name == loggerName && appender is RollingFileAppender)
                {
                    RollingFileAppender rollAppender = (RollingFileAppender)appender;
                    // Restores this instance's own regular layout, which uses the same pattern as
                    // the one set at startup.
                    rollAppender.Layout = _regularLayout;
                    return; // not need to look further
                }
            }
        }
    }
}
