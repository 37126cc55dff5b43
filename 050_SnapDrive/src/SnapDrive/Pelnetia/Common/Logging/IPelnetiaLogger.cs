using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace SnapDrive.Pelnetia.Common.Logging
{
    /// <summary>
    /// Logging contract with leveled and event log output
    /// </summary>
    internal interface IPelnetiaLogger
    {
        /// <summary>
        /// Log function enter 
        /// </summary>
        void LogBeginFunction();

        /// <summary>
        /// Log function leave 
        /// </summary>
        void LogEndFunction();

        #region Critical error logging

        /// <summary>
        /// Log as critical error
        /// </summary>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="extendedProperties">Custom properties that user wants to log except exception</param>
        void LogCriticalError(string formattedMessage, Dictionary<string, object> extendedProperties);

        /// <summary>
        /// Log as critical error
        /// </summary>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="exception">Exception in which logged</param>
        /// <param name="extendedProperties">Custom properties that user wants to log except exception</param>
        void LogCriticalError(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null);

        /// <summary>
        /// Log as critical error
        /// </summary>
        /// <param name="provider">[Optional], The object that supplies culture-specific formatting information.</param>
        /// <param name="format">A composite format string that should contain only index parameters.</param>
        /// <param name="args">An System.Object array containing args the each correspond to index parameters within the format string.</param>
        void LogCriticalError(IFormatProvider provider, string format, params object[] args);

        /// <summary>
        /// Log as critical error
        /// </summary>
        /// <param name="exception">exception to be logged</param>
        void LogCriticalError(Exception exception);

        /// <summary>
        /// Log as critical error with event id and category
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="extendedProperties">Custom properties that user wants to log except exception</param>
        void LogCriticalError(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties);

        /// <summary>
        /// Log as critical error with event id and category
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="exception">Exception in which logged</param>
        /// <param name="extendedProperties">Custom properties that user wants to log except exception</param>
        void LogCriticalError(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null);

        /// <summary>
        /// Log as critical error with event id and category, use string.Format() way
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="provider">[Optional], The object that supplies culture-specific formatting information.</param>
        /// <param name="format">A composite format string that should contain only index parameters.</param>
        /// <param name="args">An System.Object array containing args the each correspond to index parameters within the format string.</param>
        void LogCriticalError(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args);

        #endregion

        #region Error logging

        /// <summary>
        /// Log as error
        /// </summary>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogError(string formattedMessage, Dictionary<string, object> extendedProperties);

        /// <summary>
        /// Log as error
        /// </summary>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="exception">Exception in which logged in</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogError(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null);

        /// <summary>
        /// Log as error, use string.Format() way
        /// </summary>
        /// <param name="provider">[Optional], An object that supplies culture-specific formatting information</param>
        /// <param name="format">A composite format string that should contain only index parameters</param>
        /// <param name="args">An object array containing to parameters corresponding to the index parameters in the format string</param>
        void LogError(IFormatProvider provider, string format, params object[] args);

        /// <summary>
        /// Log as error
        /// </summary>
        /// <param name="exception">exception to log</param>
        void LogError(Exception exception);

        /// <summary>
        /// Log as error with event id and category
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogError(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties);

        /// <summary>
        /// Log as error with event id and category
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="exception">Exception in which logged in</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogError(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null);

        /// <summary>
        /// Log as error with event id and category, use string.Format() way
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="provider">[Optional], An object that supplies culture-specific formatting information</param>
        /// <param name="format">A composite format string that should contain only index parameters</param>
        /// <param name="args">An object array containing to parameters corresponding to the index parameters in the format string</param>
        void LogError(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args);

        #endregion

        #region Warning logging

        /// <summary>
        /// Log as warning
        /// </summary>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogWarning(string formattedMessage, Dictionary<string, object> extendedProperties);

        /// <summary>
        /// Log as warning
        /// </summary>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="exception">Exception in which logged in</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogWarning(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null);

        /// <summary>
        /// Log as waring, use string.Format() way
        /// </summary>
        /// <param name="provider">[Optional], An object that supplies culture-specific formatting information</param>
        /// <param name="format">A composite format string that should contain only index parameters</param>
        /// <param name="args">An object array containing to parameters corresponding to the index parameters in the format string</param>
        void LogWarning(IFormatProvider provider, string format, params object[] args);

        /// <summary>
        /// Log an exception as warning
        /// </summary>
        /// <param name="exception">Exception to be logged</param>
        void LogWarning(Exception exception);

        /// <summary>
        /// Log as warning with event id and category
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogWarning(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties);

        /// <summary>
        /// Log as warning with event id and category
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="exception">Exception in which logged in</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogWarning(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null);

        /// <summary>
        /// Log as warning with event id and category, use string.Format() way
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="provider">[Optional], An object that supplies culture-specific formatting information</param>
        /// <param name="format">A composite format string that should contain only index parameters</param>
        /// <param name="args">An object array containing to parameters corresponding to the index parameters in the format string</param>
        void LogWarning(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args);

        #endregion

        #region Info logging

        /// <summary>
        /// Log as info
        /// </summary>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogInfo(string formattedMessage, Dictionary<string, object> extendedProperties);

        /// <summary>
        /// Log information
        /// </summary>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="exception">Exception in which logged in</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogInfo(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null);

        /// <summary>
        /// Log as info, use string.Format() way
        /// </summary>
        /// <param name="provider">[Optional], An object that supplies culture-specific formatting information</param>
        /// <param name="format">A composite format string that should contain only index parameters</param>
        /// <param name="args">An object array containing to parameters corresponding to the index parameters in the format string</param> 
        void LogInfo(IFormatProvider provider, string format, params object[] args);

        /// <summary>
        /// Log an exception as info
        /// </summary>
        /// <param name="exception">Exception to log</param>
        void LogInfo(Exception exception);

        /// <summary>
        /// Log as info with event id and category
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogInfo(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties);

        /// <summary>
        /// Log information with event id and category
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="exception">Exception in which logged in</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogInfo(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null);

        /// <summary>
        /// Log as info with event id and category, use string.Format() way
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="provider">[Optional], An object that supplies culture-specific formatting information</param>
        /// <param name="format">A composite format string that should contain only index parameters</param>
        /// <param name="args">An object array containing to parameters corresponding to the index parameters in the format string</param>
        void LogInfo(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args);

        #endregion

        #region Trace logging

        /// <summary>
        /// Log as trace
        /// </summary>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogTrace(string formattedMessage, Dictionary<string, object> extendedProperties);

        /// <summary>
        /// Log as trace
        /// </summary>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="exception">Exception in which logged in</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogTrace(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null);

        /// <summary>
        /// Log as trace, use string.Format() way
        /// </summary>
        /// <param name="provider">[Optional], An object that supplies culture-specific formatting information</param>
        /// <param name="format">A composite format string that should contain only index parameters</param>
        /// <param name="args">An object array containing to parameters corresponding to the index parameters in the format string</param>
        void LogTrace(IFormatProvider provider, string format, params object[] args);

        /// <summary>
        /// Log an exception as trace
        /// </summary>
        /// <param name="exception">Exception to log</param>
        void LogTrace(Exception exception);

        /// <summary>
        /// Log as trace with event id and category
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogTrace(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties);

        /// <summary>
        /// Log as trace with event id and category
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="formattedMessage">Message should be formatted</param>
        /// <param name="exception">Exception in which logged in</param>
        /// <param name="extendedProperties">Custom properties that user wants to log</param>
        void LogTrace(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null);

        /// <summary>
        /// Log as trace with event id and category, use string.Format() way
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <param name="eventCategory">The event category</param>
        /// <param name="provider">[Optional], An object that supplies culture-specific formatting information</param>
        /// <param name="format">A composite format string that should contain only index parameters</param>
        /// <param name="args">An object array containing to parameters corresponding to the index parameters in the format string</param>
        void LogTrace(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args);

        #endregion

        #region event logging
        /// <summary>
        /// Log event with more detail informations
        /// </summary>
        /// <param name="eventType">The event entry type</param>
        /// <param name="eventCategory">The 16-bit qualifier that the application uses</param>
        /// <param name="eventId">The application-specific identifier for the event</param>
        /// <param name="args">All of any number of strings to insert into the message</param>
        void LogEvent(EventLogEntryType eventType, long eventCategory, long eventId, params string[] args);
        #endregion
    }
}
