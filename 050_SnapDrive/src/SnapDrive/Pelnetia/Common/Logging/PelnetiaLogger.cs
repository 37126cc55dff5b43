using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using Unity;

namespace SnapDrive.Pelnetia.Common.Logging
{
    /// <summary>
    /// This class acts as a base layer with Logger Class. Logger Class acts as the lating layer between the implementations, irrespective of the implemenation. 
    /// Method names are self explanatory.
    /// </summary>
    public static class PelnetiaLogger
    {
        /// <summary>
        /// Section name used in the configuration for unity
        /// </summary>
        private const string UnitySectionName = @"unity";

        /// <summary>
        /// Handle to Actual IPelnetiaLogger Object.
        /// </summary>
        private static IPelnetiaLogger _logger = GetLogger();

        #region APIs
        /// <summary>
        /// Logs the trace information about beginning of a method
        /// </summary>
        public static void LogBeginFunction()
        {
            // This shape repeats in every API below. The call is forwarded unchanged, and any
            // exception from the logger is caught and discarded, so logging can never break the
            // caller. The cost is that a failed log entry is lost without any trace. A failure
            // inside GetLogger is different: it surfaces as TypeInitializationException at the
            // point where PelnetiaLogger is first used, which is outside these try blocks. It is
            // rethrown on every later use, because the type initializer does not run again.
            try
            {
                // If _logger were null, the NullReferenceException would also land in the catch
                // below. In that case every call would silently log nothing instead of failing.
                _logger.LogBeginFunction();
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the trace information about ending of a method
        /// </summary>
        public static void LogEndFunction()
        {
            // This must stay paired with LogBeginFunction. Because failures are swallowed, a
            // failed begin or end entry leaves the trace unbalanced without telling the caller.
            try
            {
                _logger.LogEndFunction();
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Critical Error using extended properties
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogCriticalError(string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            try
            {
                // If extendedProperties is null, this overload still forwards it unchanged. How
                // null is treated is up to the configured logger.
                _logger.LogCriticalError(formattedMessage, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }
        /// <summary>
        /// Logs the information about Critical Error using exceptions
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogCriticalError(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            // exception and extendedProperties default to null. A call with only a message reaches
            // the logger with both of them null.
            try
            {
                _logger.LogCriticalError(formattedMessage, exception, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }
        /// <summary>
        /// Logs the information about Critical Error by formatting string
        /// </summary>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public static void LogCriticalError(IFormatProvider provider, string format, params object[] args)
        {
            // format and args are passed as is, without any formatting here. A format string whose
            // placeholders exceed args.Length would make a string.Format-style implementation
            // throw FormatException, and that exception is swallowed below.
            try
            {
                _logger.LogCriticalError(provider, format, args);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }
        /// <summary>
        /// Logs the information about Critical Error using exceptions
        /// </summary>
        /// <param name="exception">An Exception object which needs to be logged</param>
        public static void LogCriticalError(Exception exception)
        {
            // A null exception is forwarded as is. Any resulting failure in the logger is
            // swallowed.
            try
            {
                _logger.LogCriticalError(exception);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Critical Error using extended properties
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogCriticalError(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            // eventId and eventCategory are passed through without any range or null check.
            try
            {
                _logger.LogCriticalError(eventId, eventCategory, formattedMessage, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Critical Error using exceptions
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogCriticalError(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            // This is the eventId/eventCategory variant of the optional-parameter overload. The
            // same null defaults apply.
            try
            {
                _logger.LogCriticalError(eventId, eventCategory, formattedMessage, exception, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Critical Error by formatting string
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public static void LogCriticalError(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args)
        {
            // args arrives as the params array. With no arguments given it is empty, not null. An
            // explicit null is forwarded as null.
            try
            {
                _logger.LogCriticalError(eventId, eventCategory, provider, format, args);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Error using extended properties
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogError(string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            // Same forwarding rule as the critical variants, but at error severity.
            try
            {
                _logger.LogError(formattedMessage, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Error using exceptions
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogError(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            try
            {
                // Omitted optional arguments reach the logger as null.
                _logger.LogError(formattedMessage, exception, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }
        /// <summary>
        /// Logs the information about Error by formatting string
        /// </summary>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public static void LogError(IFormatProvider provider, string format, params object[] args)
        {
            try
            {
                // Formatting, and any FormatException it raises, happens inside the logger. Such
                // an exception is swallowed here.
                _logger.LogError(provider, format, args);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }
        /// <summary>
        /// Logs the information about Error using exceptions
        /// </summary>
        /// <param name="exception">An Exception object which needs to be logged</param>
        public static void LogError(Exception exception)
        {
            try
            {
                // A null exception is forwarded unchanged.
                _logger.LogError(exception);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Error using extended properties
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogError(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            try
            {
                // No validation is done here; the values go straight to the logger.
                _logger.LogError(eventId, eventCategory, formattedMessage, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Error using exceptions
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogError(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            try
            {
                // Both optional arguments default to null.
                _logger.LogError(eventId, eventCategory, formattedMessage, exception, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Error by formatting string
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public static void LogError(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args)
        {
            try
            {
                // An empty params array is forwarded when no args are given.
                _logger.LogError(eventId, eventCategory, provider, format, args);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Warning using extended properties
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogWarning(string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            try
            {
                // Warning severity. The forwarding and swallowing behaviour is the same as above.
                _logger.LogWarning(formattedMessage, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about  Warning using exceptions
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogWarning(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            try
            {
                // Omitted optional arguments reach the logger as null.
                _logger.LogWarning(formattedMessage, exception, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }
        /// <summary>
        /// Logs the information about  Warning by formatting string
        /// </summary>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public static void LogWarning(IFormatProvider provider, string format, params object[] args)
        {
            try
            {
                // Any format mismatch is raised inside the logger and discarded here.
                _logger.LogWarning(provider, format, args);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }
        /// <summary>
        /// Logs the information about Warning using exceptions
        /// </summary>
        /// <param name="exception">An Exception object which needs to be logged</param>
        public static void LogWarning(Exception exception)
        {
            try
            {
                // A null exception is forwarded unchanged.
                _logger.LogWarning(exception);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about  Warning using extended properties
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogWarning(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            try
            {
                // Event values pass through unchecked.
                _logger.LogWarning(eventId, eventCategory, formattedMessage, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about  Warning using exceptions
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogWarning(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            try
            {
                // Both optional arguments default to null.
                _logger.LogWarning(eventId, eventCategory, formattedMessage, exception, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Warning by formatting string
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public static void LogWarning(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args)
        {
            try
            {
                // An empty params array is forwarded when no args are given.
                _logger.LogWarning(eventId, eventCategory, provider, format, args);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Info using extended properties
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogInfo(string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            try
            {
                // Info severity. The same forwarding rule applies.
                _logger.LogInfo(formattedMessage, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about  Info using exceptions
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogInfo(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            try
            {
                // Omitted optional arguments reach the logger as null.
                _logger.LogInfo(formattedMessage, exception, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }
        /// <summary>
        /// Logs the information about  Info by formatting string
        /// </summary>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public static void LogInfo(IFormatProvider provider, string format, params object[] args)
        {
            try
            {
                // Any formatting errors are raised in the logger and swallowed here.
                _logger.LogInfo(provider, format, args);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }
        /// <summary>
        /// Logs the information about Info using exceptions
        /// </summary>
        /// <param name="exception">An Exception object which needs to be logged</param>
        public static void LogInfo(Exception exception)
        {
            try
            {
                // A null exception is forwarded unchanged.
                _logger.LogInfo(exception);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about  Info using extended properties
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogInfo(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            try
            {
                // Event values pass through unchecked.
                _logger.LogInfo(eventId, eventCategory, formattedMessage, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about  Info using exceptions
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogInfo(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            try
            {
                // Both optional arguments default to null.
                _logger.LogInfo(eventId, eventCategory, formattedMessage, exception, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Info by formatting string
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public static void LogInfo(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args)
        {
            try
            {
                // An empty params array is forwarded when no args are given.
                _logger.LogInfo(eventId, eventCategory, provider, format, args);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the trace information using extended properties
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogTrace(string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            try
            {
                // Trace severity. The same forwarding rule applies.
                _logger.LogTrace(formattedMessage, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }
        /// <summary>
        /// Logs the information about trace with extended properties
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogTrace(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            try
            {
                // Omitted optional arguments reach the logger as null.
                _logger.LogTrace(formattedMessage, exception, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about trace with string formatting
        /// </summary>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public static void LogTrace(IFormatProvider provider, string format, params object[] args)
        {
            try
            {
                // Any formatting errors are raised in the logger and swallowed here.
                _logger.LogTrace(provider, format, args);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the trace information based on exceptions
        /// </summary>
        /// <param name="exception">An Exception object which needs to be logged</param>
        public static void LogTrace(Exception exception)
        {
            try
            {
                // A null exception is forwarded unchanged.
                _logger.LogTrace(exception);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Trace using extended properties
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogTrace(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            try
            {
                // Event values pass through unchecked.
                _logger.LogTrace(eventId, eventCategory, formattedMessage, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Trace using exceptions
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public static void LogTrace(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            try
            {
                // Both optional arguments default to null.
                _logger.LogTrace(eventId, eventCategory, formattedMessage, exception, extendedProperties);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Logs the information about Trace by formatting string
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public static void LogTrace(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args)
        {
            try
            {
                // An empty params array is forwarded when no args are given.
                _logger.LogTrace(eventId, eventCategory, provider, format, args);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }

        /// <summary>
        /// Writes an event through the configured logger
        /// </summary>
        /// <param name="eventType">The .NET Event Log severity to be used in the event.</param>
        /// <param name="eventCategory">Windows message category (category of the event)</param>
        /// <param name="eventId">The event identification number.</param>
        /// <param name="args">An object containing any number of parameters</param>
        public static void LogEvent(EventLogEntryType eventType, long eventCategory, long eventId, params string[] args)
        {
            // eventCategory and eventId are long here, while the other APIs use int. They are
            // passed on unchanged, and any narrowing or range check is left to the logger. If
            // writing the event fails, that failure is also swallowed.
            try
            {
                // With no args, an empty string array is forwarded.
                _logger.LogEvent(eventType, eventCategory, eventId, args);
            }
            catch (Exception)
            {
                //Don't Trace
                //We cannot do anthing about it no other alternative logger availabale
            }
        }
        #endregion

        /// <summary>
        /// Builds a fresh container on each call and returns the resolved logger. It is called
        /// once, from the static field initializer, so the container is never kept or disposed
        /// here. Nothing in this method catches, so any configuration or resolution failure
        /// propagates out of it.
        /// </summary>
        private static IPelnetiaLogger GetLogger()
        {
            // This container is local, so only the logger instance outlives this method. Whether
            // that instance holds on to anything in the container depends on how it was
            // registered.
            IUnityContainer container = new UnityContainer();

            // The "unity" configuration section is not read here (its package is not available): the
            // "PelnetiaLogger" container gets in code the mapping its configuration gives.
            container.RegisterType<IPelnetiaLogger, PelnetiaEntLibLogger>();

            // This needs the mapping for IPelnetiaLogger registered above. Mapping it to
            // ExceptionGeneratingLogger instead makes every facade call reach its catch block.
            IPelnetiaLogger logger = container.Resolve<IPelnetiaLogger>();

            // The resolved instance is cached for the life of the AppDomain. Configuration changes
            // made after this point are not picked up until the process restarts.
            return logger;
        }
    }
}
