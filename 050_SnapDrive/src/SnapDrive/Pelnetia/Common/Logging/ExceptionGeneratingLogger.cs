using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace SnapDrive.Pelnetia.Common.Logging
{
    /// <summary>
    /// This class is used to throw exceptions from PelnetiaLogger application in tracking exception failures of logger or logger implementaion. 
    /// Method names are self explanatory.
    /// </summary>
    class ExceptionGeneratingLogger : IPelnetiaLogger
    {
        /// <summary>
        /// Exception is thrown for all the below methods
        /// </summary>
        #region IPelnetiaLogger methods
        /// <summary>
        /// Begin function - logs the trace information about begining of a method
        /// </summary>
        public void LogBeginFunction()
        {
            // Every member of this class throws unconditionally and writes nothing. Registering
            // this type as the IPelnetiaLogger mapping exercises the catch block of each PelnetiaLogger
            // method. The exception type is plain System.Exception, so any catch that is narrower
            // than Exception would let it escape to the caller.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// End function - logs the trace information about ending of a method
        /// </summary>
        public void LogEndFunction()
        {
            // This throws before doing any work, so no end-of-method entry is ever recorded. It
            // pairs with LogBeginFunction to show that unbalanced begin and end entries stay
            // invisible to callers.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }
        /// <summary>
        /// Logs the information about Critical Error using extended properties
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogCriticalError(string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            // This throws regardless of the arguments, including null message or null properties.
            // So a test using it cannot tell argument handling apart from the logger failing.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }
        /// <summary>
        /// Logs the information about Critical Error using exceptions
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogCriticalError(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            // Callers that omit the optional exception and properties reach this same throw. The
            // defaults make no difference to the outcome.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }
        /// <summary>
        /// Logs the information about Critical Error by formatting string
        /// </summary>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public void LogCriticalError(IFormatProvider provider, string format, params object[] args)
        {
            // This throws before any formatting happens. A format string that does not match args
            // is therefore never evaluated, and no FormatException can arise from this class.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }
        /// <summary>
        /// Logs the information about Critical Error using exceptions
        /// </summary>
        /// <param name="exception">An Exception object which needs to be logged</param>
        public void LogCriticalError(Exception exception)
        {
            // A null exception argument is never dereferenced. The method throws its own exception
            // first.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Critical Error using extended properties
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogCriticalError(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            // The event id and category are ignored, and the throw is the same as for the
            // overloads without an event.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Critical Error using exceptions
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogCriticalError(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            // All five parameters are ignored; only the throw is observable.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Critical Error by formatting string
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public void LogCriticalError(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args)
        {
            // The params array is never read, so whether it is null or empty makes no difference.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Error using extended properties
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogError(string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            // This is the error severity counterpart. It throws the same exception with the same
            // message, so a catch that checks the message text cannot tell the severities apart.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Error using exceptions
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogError(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            // Optional-parameter overload. The defaults are never read before the throw.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }
        /// <summary>
        /// Logs the information about Error by formatting string
        /// </summary>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public void LogError(IFormatProvider provider, string format, params object[] args)
        {
            // Formatting never runs, so the format and args may be anything.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }
        /// <summary>
        /// Logs the information about Error using exceptions
        /// </summary>
        /// <param name="exception">An Exception object which needs to be logged</param>
        public void LogError(Exception exception)
        {
            // The exception passed in is not wrapped or attached. The thrown exception has no
            // inner exception.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Error using extended properties
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogError(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            // Event values are ignored.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Error using exceptions
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogError(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            // All arguments are ignored before the throw.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Error by formatting string
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public void LogError(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args)
        {
            // The params array is never read.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Warning using extended properties
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogWarning(string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            // Warning severity. It throws the same exception with the same message.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Warning using exceptions
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogWarning(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            // The optional defaults are never read before the throw.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }
        /// <summary>
        /// Logs the information about Warning by formatting string
        /// </summary>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public void LogWarning(IFormatProvider provider, string format, params object[] args)
        {
            // Formatting never runs.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }
        /// <summary>
        /// Logs the information about Warning using exceptions
        /// </summary>
        /// <param name="exception">An Exception object which needs to be logged</param>
        public void LogWarning(Exception exception)
        {
            // The argument is not attached as an inner exception.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Warning using extended properties
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogWarning(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            // Event values are ignored.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Warning using exceptions
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogWarning(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            // All arguments are ignored before the throw.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Warning by formatting string
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public void LogWarning(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args)
        {
            // The params array is never read.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Info using extended properties
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogInfo(string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            // Info severity. It throws the same exception with the same message.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Info using exceptions
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogInfo(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            // The optional defaults are never read before the throw.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }
        /// <summary>
        /// Logs the information about Info by formatting string
        /// </summary>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public void LogInfo(IFormatProvider provider, string format, params object[] args)
        {
            // Formatting never runs.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }
        /// <summary>
        /// Logs the information about Info using exceptions
        /// </summary>
        /// <param name="exception">An Exception object which needs to be logged</param>
        public void LogInfo(Exception exception)
        {
            // The argument is not attached as an inner exception.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Info using extended properties
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogInfo(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            // Event values are ignored.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Info using exceptions
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogInfo(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            // All arguments are ignored before the throw.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Info by formatting string
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public void LogInfo(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args)
        {
            // The params array is never read.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }
        /// <summary>
        /// Logs the trace information using extended properties
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogTrace(string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            // Trace severity. It throws the same exception with the same message.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the trace information using exceptions
        /// </summary>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogTrace(string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            // The optional defaults are never read before the throw.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about formatting string using trace properties
        /// </summary>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public void LogTrace(IFormatProvider provider, string format, params object[] args)
        {
            // Formatting never runs.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the trace information using exceptions
        /// </summary>
        /// <param name="exception">An Exception object which needs to be logged</param>
        public void LogTrace(Exception exception)
        {
            // The argument is not attached as an inner exception.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Trace using extended properties
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogTrace(int eventId, string eventCategory, string formattedMessage, Dictionary<string, object> extendedProperties)
        {
            // Event values are ignored.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Trace using exceptions
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="formattedMessage">A well formatted string message which will help the reader" to understand</param>
        /// <param name="exception">An Exception object which needs to be logged along with formattedMessage</param>
        /// <param name="extendedProperties">Object derived from<see cref="Dictionary<string,object>"/> which capture the extendedProperties of a method based on requirement</param>
        public void LogTrace(int eventId, string eventCategory, string formattedMessage, Exception exception = null, Dictionary<string, object> extendedProperties = null)
        {
            // All arguments are ignored before the throw.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }

        /// <summary>
        /// Logs the information about Trace by formatting string
        /// </summary>
        /// <param name="eventId">A numeric event code</param>
        /// <param name="eventCategory">A custom category as a string</param>
        /// <param name="provider">An interface that can be used to retrieve objects that provide formatting services</param>
        /// <param name="format">A composite format string</param>
        /// <param name="args">An object array containing zero or more objects to format</param>
        public void LogTrace(int eventId, string eventCategory, IFormatProvider provider, string format, params object[] args)
        {
            // The params array is never read.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }
        /// <summary>
        /// Logs the events using extended properties
        /// </summary>
        /// <param name="eventType">The .NET Event Log severity to be used in the event</param>
        /// <param name="eventCategory">Windows message category (category of the event)</param>
        /// <param name="eventId">The event identification number</param>
        /// <param name="args">An object containing any number of parameters</param>
        public void LogEvent(EventLogEntryType eventType, long eventCategory, long eventId, params string[] args)
        {
            // The event type, category, id and strings are all ignored, and nothing reaches any
            // event log. PelnetiaLogger.LogEvent swallows this exception like the others.
            throw new System.Exception("Generate Exception from Logger Implementation");
        }
        #endregion
    }
}
