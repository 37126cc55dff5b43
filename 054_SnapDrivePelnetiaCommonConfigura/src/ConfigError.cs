using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Data;

namespace SnapDrive.Pelnetia.Common.Configuration
{
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Resources;

    //
    // provides error creation helpers for rest of the configuration code
    //
    public class ConfigError
    {
        #region Private_constants


        //  helper with exception creation to not log error
        private static Boolean logErrorTrue = true;
        /// <summary>
        /// GetStateException passes false so that expected states are not logged.
        /// </summary>
        private static Boolean logErrorFalse = false;

        #endregion // Private_constants

        #region Public_helpers

        /// <summary>
        /// log, place in stack, and throw a new Configuration type of error
        /// </summary>
        /// <param name="exInnerType">an exception type (like argument) which caused the error</param>
        /// <param name="format">spprintf standard string with optional params</param>
        /// <param name="args">optional values, format and array with error string state</param>
        public static void ThrowTypeError(Type exInnerType, String format, params Object[] args)
        {
            // Frame 1 is the public caller of this helper, so the inner message names where the
            // configuration code raised the error and not this method.
            StackFrame stackFrameException = new StackFrame(1);

            String remedy = String.Empty;
            // This generic inner exception is kept only when no type is given, so a thrown error
            // always has an inner exception.
            Exception exInner = new Exception(SDResources.CONFIGER_UNKNOWNEXC_133);

            //  if was passed exception for inner (instead of and known messages) create string for that
            if (null != exInnerType)
                exInner = CreateInnerException(remedy, stackFrameException, exInnerType, format, args);

            // The remedy is empty here, so ErrorResolution stays unset on the thrown exception.
            throw GetExceptionInternal(remedy, logErrorTrue, exInner, format, args);
        }


        /// <summary>
        /// log, place in stack, and throw a new Configuration type of error
        /// </summary>
        /// <param name="remedy">string with standard message for user</param>
        /// <param name="exInnerType">an exception type (like argument) which caused the error</param>
        /// <param name="format">spprintf standard string with optional params</param>
        /// <param name="args">optional values, format and array with error string state</param>
        public static void ThrowTypeError(String remedy, Type exInnerType, String format, params Object[] args)
        {
            StackFrame stackFrameException = new StackFrame(1);

            Exception exInner = new Exception(SDResources.CONFIGER_UNKNOWNEXC_133);

            //  if was passed exception for inner (instead of and known messages) create string for that
            if (null != exInnerType)
                exInner = CreateInnerException(remedy, stackFrameException, exInnerType, format, args);

            throw GetExceptionInternal(remedy, logErrorTrue, exInner, format, args);
        }


        /// <summary>
        /// log, place in stack, and throw a new Configuration type of error
        /// </summary>
        /// <param name="exInner">an exception (like argument) with the error detail</param>
        /// <param name="format">spprintf standard string with optional params</param>
        /// <param name="args">optional values, format and array with error string state</param>
        public static void ThrowError(Exception exInner, String format, params Object[] args)
        {
            String remedy = String.Empty;
            throw GetExceptionInternal(remedy, logErrorTrue, exInner, format, args);
        }


        /// <summary>
        /// create a new Configuration type of error, logged in to the log
        /// </summary>
        /// <param name="exInnerType">an exception type (like argument) which caused the error</param>
        /// <param name="format">spprintf standard string with optional params</param>
        /// <param name="args">optional values, format and array with error string state</param>
        /// <returns>A configuration exception with details</returns>
        public static ConfigurationException GetTypeException(
            Type exInnerType, String format, params Object[] args)
        {
            StackFrame stackFrameException = new StackFrame(1);

            String remedy = String.Empty;
            // Unlike ThrowTypeError, a null type leaves the inner exception null.
            Exception exInner = null;

            //  if was passed exception for inner (instead of and known messages) create string for that
            if (null != exInnerType)
                exInner = CreateInnerException(remedy, stackFrameException, exInnerType, format, args);

            return GetExceptionInternal(remedy, logErrorTrue, exInner, format, args);
        }


        /// <summary>
        /// create a new Configuration type of error, logged in to the log
        /// </summary>
        /// <param name="remedy">string with standard message for user</param>
        /// <param name="exInnerType">optional inner exception (like argument) which caused the error</param>
        /// <param name="format">spprintf standard string with optional params</param>
        /// <param name="args">optional values, format and array with error string state</param>
        /// <returns>A configuration exception with details</returns>
        public static ConfigurationException GetTypeException(String remedy,
            Type exInnerType, String format, params Object[] args)
        {
            StackFrame stackFrameException = new StackFrame(1);

            Exception exInner = null;

            //  if was passed exception for inner (instead of and known messages) create string for that
            if (null != exInnerType)
                exInner = CreateInnerException(remedy, stackFrameException, exInnerType, format, args);

            return GetExceptionInternal(remedy, logErrorTrue, exInner, format, args);
        }


        /// <summary>
        /// create a new Configuration type of error, logged in to the log
        /// </summary>
        /// <param name="exInnerType">an exception type (like argument) which caused the error</param>
        /// <param name="format">spprintf standard string with optional params</param>
        /// <param name="args">optional values, format and array with error string state</param>
        /// <returns>A configuration exception with details</returns>
        public static ConfigurationException GetStateException(
            Type exInnerType, String format, params Object[] args)
        {
            Exception exInner = null;
            String remedy = String.Empty;

            //  if was passed exception for inner (instead of and known messages) create string for that
            if (null != exInnerType)
                exInner = CreateInnerException(remedy, null, exInnerType, format, args);

            //  don't log & don't place in stack trace (as likely expected result, not bug)
            return GetExceptionInternal(remedy, logErrorFalse, exInner, format, args);
        }


        //
        // create a new Configuration type of error with inner exception
        //
        public static ConfigurationException GetException(Exception exInner, String format, params Object[] args)
        {
            String remedy = String.Empty;

            // This always logs, even though callers only get the exception back and may never
            // throw it.
            return GetExceptionInternal(remedy, true, exInner, format, args);
        }


        /// <summary>
        /// set error properties for individual settings not attempted
        /// </summary>
        /// <param name="setting">actual setting</param>
        internal static void SetNotAttemptedSettingsAsNotFound<T>(T setting) where T : ConfigSettingBase
        {
            PelnetiaLogger.LogBeginFunction();

            String settingPath = String.Empty;
            String settingPath_ = String.Empty;
            String kexceptionDetails = String.Empty;

            //  bad argument IA
            if (null == setting)
            {
                ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGER_INVALIDNUL_134);
            }

            //  don't modify status of settings that were already attempted
            if (setting.IsNotAttempted)
            {
                settingPath_ = SDResources.CONFIGER_PLEASERUNT_135;
                kexceptionDetails = SDResources.CONFIGER_REQUESTEDS_137;
                settingPath = SDResources.CONFIGER_UNKOWNPATH_139;

                // A null SettingPath keeps the unknown-path resource text in the message.
                if (null != setting.SettingPath)
                {
                    //  better exception detail for supported types
                    if (null != setting.SettingPath)
                    {
                        settingPath = setting.SettingPath.ToString();
                    }
                }

                String remedyIn = settingPath_;
                Type exceptionType = typeof(KeyNotFoundException);
                String exceptionFormat = kexceptionDetails;
                // The message format gets two arguments: the setting text as {0} and the path as
                // {1}.
                setting.LastError = GetTypeException(remedyIn, exceptionType, exceptionFormat, setting.ToString(), settingPath);
            }  // has not been attempted

            PelnetiaLogger.LogEndFunction();
        } // SetNotAttemptedSettingsAsNotFound()


        /// <summary>
        /// set individual setting error state to indicate that it already exists
        /// </summary>
        /// <param name="setting">actual setting</param>
        internal static void SetSettingAsAlreadyExists<T>(T setting) where T : ConfigSettingBase
        {
            PelnetiaLogger.LogBeginFunction();

            String settingPath = String.Empty;
            String temp_sp = String.Empty;
            String kexceptionDetails = String.Empty;

            //  bad argument IA
            if (null == setting)
            {
                ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGER_INVALIDNUL_140);
            }

            //  don't modify status of settings that were already attempted
            if (setting.IsNotAttempted)
            {
                temp_sp = SDResources.CONFIGER_PLEASERUNT_141;
                kexceptionDetails = SDResources.CONFIGER_REQUESTEDS_143;
                settingPath = SDResources.CONFIGER_UNKOWNPATH_139;

                if (null != setting.SettingPath)
                {
                    //  better exception detail for supported types
                    if (null != setting.SettingPath)
                    {
                        settingPath = setting.SettingPath.ToString();
                    }
                }

                String remedyIn = temp_sp;
                Type exceptionType = typeof(ConfigSettingAlreadyExistsException);
                String exceptionFormat = kexceptionDetails;
                // The inner type is ConfigSettingAlreadyExistsException, which
                // CreateInnerException does not list, so a plain Exception carrying the message is
                // created.
                setting.LastError = GetTypeException(remedyIn, exceptionType, exceptionFormat, setting.ToString(), settingPath);
            }  // has not been attempted

            PelnetiaLogger.LogEndFunction();
        } // SetSettingAsAlreadyExists()


        /// <summary>
        /// set individual setting error state to indicate incorrect argument such who value
        /// </summary>
        /// <param name="setting">actual setting</param>
        internal static void SetSettingsAsBadArgument
            <T>(T setting, String remedy, String operation) where T : ConfigSettingBase
        {
            PelnetiaLogger.LogBeginFunction();

            String kexceptionDetails = String.Empty;

            //  bad argument IA
            if (null == setting)
            {
                ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGER_INVALIDNUL_134);
            }

            //  don't modify status of settings that were already attempted
            if (setting.IsNotAttempted)
            {
                kexceptionDetails = SDResources.CONFIGER_REQUESTEDS_145;
                String remedyIn = remedy;
                Type exceptionType = typeof(ArgumentOutOfRangeException);
                String exceptionFormat = kexceptionDetails;
                // The second format argument here is the operation, not a setting path.
                setting.LastError = GetTypeException(remedyIn, exceptionType, exceptionFormat, setting.ToString(), operation);
            }  // has not been attempted

            PelnetiaLogger.LogEndFunction();
        } // SetSettingsAsBadArgument()


        /// <summary>
        /// set on settings and leave unset as set
        /// </summary>
        /// <param name="settings">set of actual settings</param>
        /// <param name="exNewLastError">new exception to set</param>
        public static List<T> SetSettingsLastError<T>(
            List<T> settings, Exception exNewLastError, Boolean setOneSetting = false) where T : ConfigSettingBase
        {
            PelnetiaLogger.LogBeginFunction();

            // A null list is returned as it is, while an empty list passes through the loop with
            // no changes.
            if (null == settings)
            {
                return settings;
            }

            foreach (T ins in settings)
            {
                if (null == ins)
                {
                    continue;
                }

                //  don't override exception from previous failures unless setting was not attempted
                if (!ins.IsFailed || ins.IsNotAttempted)
                {
                    ins.LastError = exNewLastError;
                }
            }

            PelnetiaLogger.LogEndFunction();

            return settings;
        }


        /// <summary>
        /// count how many settings succeeded
        /// </summary>
        /// <param name="settings">actual settings</param>
        /// <returns></returns>
        public static Int32 GetSuccessfulCount<T>(List<T> settings) where T : SettingStorageConnection
        {
            PelnetiaLogger.LogBeginFunction();

            Int32 count = 0;

            // A null list or a null item throws here, since neither is checked.
            foreach (T sef in settings)
            {
                // A setting counts as successful whenever it is not failed, so not-attempted
                // settings may also be counted.
                if (!sef.IsFailed)
                {
                    count++;
                }
            }

            PelnetiaLogger.LogEndFunction();

            return count;
        }


        /// <summary>
        /// set on setting as not attempted
        /// </summary>
        /// <param name="setting">actual setting</param>
        public static void SetSettingAsNotAttempted<T>(T setting) where T : ConfigSettingBase
        {
            // The error is built without logging, because marking settings as not attempted is an
            // expected state.
            setting.LastError = GetStateException(typeof(ConfigurationNotAttemptedException),
                SDResources.CONFIGER_NOTATTEMPT_146, setting.ToString());
        }


        /// <summary>
        /// set on settings as not attempted
        /// </summary>
        /// <param name="settings">actual settings</param>
        public static void SetSettingsAsNotAttempted<T>(List<T> settings) where T : ConfigSettingBase
        {
            PelnetiaLogger.LogBeginFunction();

            // An empty list is rejected just like a null list.
            if (ConfigValidator.IsNullOrEmpty(settings))
            {
                PelnetiaLogger.LogError("Unexpected null list of settings passed to configuration");
                ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGER_UNEXPECTED_147);
            }

            foreach (T sef in settings)
            {
                if (null == sef)
                {
                    PelnetiaLogger.LogError("Unexpected null setting passed to configuration");
                    // One null item throws midway, so the settings before it stay marked and the
                    // rest are left unchanged.
                    ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGER_UNEXPECTED_148);
                }

                //  don't override exception from previous failures
                if (sef.IsFailed)
                {
                    PelnetiaLogger.LogError("Setting already failed, so skipping from being marked as not attempted");
                    continue;
                }

                ConfigError.SetSettingAsNotAttempted(sef);
            }

            PelnetiaLogger.LogEndFunction();
        }

        #endregion // Public_helpers

        #region Private_helpers

        //
        // format a message, wrapping in exception so this never returns error
        //
        private static String FormatExceptionMessage(String format, params Object[] args)
        {
            String exceptionMessage = "unknown error";

            try
            {
                // Formatting uses the current culture, and a format whose placeholders go past the
                // args throws here.
                exceptionMessage = String.Format(format, args);
            }
            catch (Exception ex)
            {
                // On failure the text stays "unknown error", so callers always get a message.
                PelnetiaLogger.LogError("Unexpected error formatting exception message", ex);
            }

            return exceptionMessage;
        }


        //
        //  common exception creation logging and formatting helper
        //
        private static ConfigurationException GetExceptionInternal(string remedy, Boolean logIt,
            Exception exInner, String format, params Object[] args)
        {
            String exceptionMessage = FormatExceptionMessage(format, args);
            ConfigurationException ex = new ConfigurationException(exceptionMessage, exInner);

            // An empty or null remedy leaves ErrorResolution at its default.
            if (!String.IsNullOrEmpty(remedy))
            {
                ex.ErrorResolution = remedy;
            }

            //  helper so don't log every time just for frequently called methods that flood output
            try
            {
                if (logIt)
                {
                    // The outer exception and the inner one are logged separately, so one failure
                    // makes two log entries.
                    PelnetiaLogger.LogError(exceptionMessage, ex);
                    PelnetiaLogger.LogError(exceptionMessage, exInner);
                }
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogError("Failed to log exception message", e);
            }
            return ex;
        }


        /// <summary>
        /// helper to create a new typed inner exception based on exception type and message
        /// </summary>
        /// <param name="remedy">user error resolution</param>
        /// <param name="stackFrame">optional call stack frame for inner exception to communicate error point</param>
        /// <param name="type">what type of exception should be create</param>
        /// <param name="format">optional spprintf style format w/ args</param>
        /// <param name="args">optional format args</param>
        /// <returns>typed inner Exception object</returns>
        private static Exception CreateInnerException(
            String remedy, StackFrame stackFrame, Type type, String format, params Object[] args)
        {
            Exception exInner = null;

            String message = FormatExceptionMessage(format, args);

            if (null != stackFrame)
            {
                try
                {
                    //  append call stack info to inner exceptions to better indicate where config layer
                    //  is reporting the error - because the outer exception has callstack to here.
                    String getCS_Method = stackFrame.GetMethod().DeclaringType.Name.ToString() + @"::" +
                        stackFrame.GetMethod().Name.ToString();

                    // Without debug symbols this gives 0, so the message ends with "line:0".
                    Int32 getCS_FileLineNum = stackFrame.GetFileLineNumber();
                    // For a caller in a class C with a method M at line 12, this adds " at C::M
                    // line:12".
                    message += String.Format(" at {0} line:{1}", getCS_Method, getCS_FileLineNum);
                }
                catch (Exception outerEx)
                {
                    PelnetiaLogger.LogError("Unexpected error formatting exception stack message", outerEx);
                }
            }

            // Only the types listed here are built with their own type, and any other type becomes
            // a plain Exception, so its type is lost.
            if (typeof(ArgumentException) == type)
            {
                exInner = new ArgumentException(message);
            }
            else if (typeof(ArgumentNullException) == type)
            {
                exInner = new ArgumentNullException(message);
            }
            else if (typeof(ArgumentOutOfRangeException) == type)
            {
                exInner = new ArgumentOutOfRangeException(message);
            }
            else if (typeof(OperationCanceledException) == type)
            {
                exInner = new OperationCanceledException(message);
            }
            else if (typeof(KeyNotFoundException) == type)
            {
                exInner = new KeyNotFoundException(message);
            }
            else if (typeof(System.IO.IOException) == type)
            {
                exInner = new System.IO.IOException(message);
            }
            else if (typeof(DuplicateNameException) == type)
            {
                exInner = new DuplicateNameException(message);
            }
            else if (typeof(TimeoutException) == type)
            {
                exInner = new TimeoutException(message);
            }
            else if (typeof(NotImplementedException) == type)
            {
                exInner = new NotImplementedException(message);
            }
            else if (typeof(ConfigurationNotAttemptedException) == type)
            {
                exInner = new ConfigurationNotAttemptedException(message);
            }
            else
            {
                exInner = new Exception(message);
            }

            return exInner;
        }
        #endregion // Private_helpers
    }
}
