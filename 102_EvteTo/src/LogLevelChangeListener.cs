using System;
using System.IO;
using System.Reflection;

namespace EvteTo
{
    /// <summary>
    /// A singleton built on first access to Instance. Construction trims the log file, hooks the
    /// framework's log level event and reads the current level.
    /// </summary>
    internal class LogLevelChangeListener
    {
        /// <summary>
        /// SetLogger must run first because it sets the path that LogMessage writes to. If it
        /// fails, logFile keeps the bare file name, which resolves against the working directory.
        /// </summary>
        private LogLevelChangeListener()
        {
            SetLogger();
            logLevel = AddEvtHandler();
            LogMessage("AddEvtHandler::LogLevel at startup:" + logLevel.ToString());
        }
        /// <summary>
        /// Singelton instance
        /// </summary>
        public static readonly LogLevelChangeListener Instance =
            new LogLevelChangeListener();
        /// <summary>
        /// Event handler as copied from framework, used for new log levels
        /// </summary>
        /// <param name="i">The new log level</param>
        public void OnLogLevelChanged(int i)
        {
            LogMessage("LogLevelChanged:" + i.ToString());
            logLevel = i;

        }
        /// <summary>
        /// Sets the file for log output
        /// </summary>
        internal void SetLogger()
        {
            try
            {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // For example, base directory C:\App\bin gives C:\App\log\EvteToLogLevelListener.log.
            // Throws if the base directory has no parent.
            logFile = Path.Combine(Path.Combine(dir.Parent.FullName, "log"), logName);

            if (File.Exists(logFile))
            {
                // 1048576 bytes is 1 MiB. A larger file is deleted at startup and started fresh,
                // not rotated.
                FileInfo fi = new FileInfo(logFile);
                //Delete if larger than 1 mb
                if (fi.Length > 1048576)
                    File.Delete(logFile);
            }
            }catch(Exception ex)
            {
                LogMessage("AddEvtHandler::SetLogger failed:" + ex.Message);
            }
        }
        /// <summary>
        /// Loggs a message
        /// </summary>
        /// <param name="message">The message to log</param>
        internal void LogMessage(string message)
        {

            // Fails if the directory is missing or the file cannot be opened. The message is
            // then dropped.
            try
            {
                File.AppendAllText(logFile, message + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Finds an assembly by string name
        /// </summary>
        /// <param name="name">Name of the assembly</param>
        /// <returns>The assembly</returns>
        internal Assembly GetAssemblyByName(string name)
        {
            // Only assemblies already loaded are searched, and nothing new is loaded. The first
            // one whose simple name matches, ignoring case, is returned.
            foreach (Assembly assembly in
            AppDomain.CurrentDomain.GetAssemblies())
            {
                if (string.Equals(assembly.GetName().Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return assembly;
                }
            }
            return null;
        }
        /// <summary>
        /// Adds an event handler to the framework's log event, trying to find the DLL "Framework" 
        /// </summary>
        internal int AddEvtHandler()
        {
            try
            {
                Assembly frameworkDll = GetAssemblyByName("Framework");
                if (frameworkDll == null)
                {
                    LogMessage("AddEvtHandler::Framework DLL was not loaded.");
                    return LogLevelChangeListener.defaultLogLevel;
                }
                Type branoVik_AgentFramework_LogLevelHandler_type =
                    frameworkDll.GetType("dradaria.agent.framework.LogLevelHandler", true);

                var evtHandlerMethod = GetType().GetMethod("OnLogLevelChanged", BindingFlags.Public | BindingFlags.Instance);

                EventInfo myEvent = branoVik_AgentFramework_LogLevelHandler_type.GetEvent("LogLevelChanged");

                // The event's delegate type must match OnLogLevelChanged(int), or CreateDelegate
                // throws and the default level is used.
                var delegateMethod = Delegate.CreateDelegate(myEvent.EventHandlerType, this, evtHandlerMethod);
                myEvent.AddEventHandler(
                    branoVik_AgentFramework_LogLevelHandler_type.GetField("Instance").GetValue(null),
                    delegateMethod);
                LogMessage("AddEvtHandler::Added event handler");
                Type branoVik_AgentFramework_ApplianceConfig_type = frameworkDll.GetType("dradaria.agent.framework.ApplianceConfig", true);
                var branoVik_LogLevelHandler_instance =
                    branoVik_AgentFramework_ApplianceConfig_type.GetProperty("Instance").GetValue(null, null);
                var appConfigLogLevel = branoVik_AgentFramework_ApplianceConfig_type.GetProperty("LogLevel").GetValue(branoVik_LogLevelHandler_instance, null);
                // The unboxing cast succeeds only if LogLevel is exactly an int. Otherwise the
                // catch returns the default.
                return (int)appConfigLogLevel;
            }catch(Exception ex)
            {
                LogMessage("AddEvtHandler::Returning default loglevel 3 on Error:"+ex.Message);
                return LogLevelChangeListener.defaultLogLevel;
            }
        }

        internal void RemoveEvtHandler()
        {

        }


        internal int logLevel = defaultLogLevel;
        internal const int defaultLogLevel = 3;
        /// <summary>
        /// Field initializers run before the constructor body, so logFile already holds the bare
        /// name when SetLogger starts.
        /// </summary>
        private string logFile = logName;
        internal const string logName = "EvteToLogLevelListener.log";
    }
}
