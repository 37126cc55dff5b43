using GaldaLor.SnapManager;

namespace DiskServiceLoggingHelper
{
    /// <summary>
    /// Contains functions needed to setup SnapManager's event logging.
    /// </summary>
    public class LoggingHelper
    {
        /// <summary>
        /// Disallow direct construction of this class
        /// </summary>
        private LoggingHelper()
        {
        }

        /// <summary>
        /// Wrap c++/cli function to log message for verbose event
        /// </summary>
        /// <param name="szMessage">Verbose message text to log</param>
        public static void LogVerbose(string szMessage)
        {
            // Verbose is the lowest level passed here; this helper adds no filtering or
            // formatting, so the message reaches LogUtility unchanged.
            LogUtility.WriteLog(eLogLevel.LOGLEVEL_VERBOSE, szMessage);
        }
 
        /// <summary>
        /// Wrap c++/cli function to log message for information event
        /// </summary>
        /// <param name="szMessage">Informational message text to log</param>
        public static void LogInfo(string szMessage)
        {
            // Informational level, for routine progress that is not a problem.
            LogUtility.WriteLog(eLogLevel.LOGLEVEL_INFORMATIONAL, szMessage);
        }

        /// <summary>
        /// Wrap c++/cli function to log message for warning event
        /// </summary>
        /// <param name="szMessage">Warning message text to log</param>
        public static void LogWarning(string szMessage)
        {
            // Warning level, for conditions worth noting that do not stop the operation.
            LogUtility.WriteLog(eLogLevel.LOGLEVEL_WARNING, szMessage);
        }

        /// <summary>
        /// Wrap c++/cli function to log message for error event
        /// </summary>
        /// <param name="szMessage">Error message text to log</param>
        public static void LogError(string szMessage)
        {
            // Error level. Each wrapper differs from the others only in the eLogLevel it passes,
            // so adding a level means adding another one-line wrapper.
            LogUtility.WriteLog(eLogLevel.LOGLEVEL_ERROR, szMessage);
        }
    }
}
