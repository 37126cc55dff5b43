// Stands in for Enterprise Library Logging's static Logger facade: routes each entry by its categories to the trace
// listeners named in the "loggingConfiguration" section of the application's configuration file.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public static class Logger
    {
        private const string SectionName = "loggingConfiguration";
        private static readonly object sync = new object();
        private static LoggingSettings settings;
        private static Dictionary<string, TraceListener> listeners;

        public static bool ShouldLog(LogEntry log)
        {
            return Settings.TracingEnabled && log != null;
        }

        public static void Write(object message)
        {
            var entry = new LogEntry { Message = message?.ToString() ?? string.Empty };
            entry.Categories.Add(Settings.DefaultCategory);
            Write(entry);
        }

        public static void Write(LogEntry log)
        {
            LoggingSettings config = Settings;
            if (!config.TracingEnabled)
                return;

            lock (sync)
            {
                var targets = new List<string>();
                bool processed = false;
                foreach (string category in log.Categories)
                {
                    TraceSourceData source = config.CategorySources.Get(category);
                    if (source == null)
                        continue;
                    processed = true;
                    AddTargets(targets, source, log);
                }

                AddTargets(targets, config.SpecialSources.AllEvents, log);
                if (!processed)
                    AddTargets(targets, config.SpecialSources.NotProcessed, log);

                foreach (string name in targets)
                {
                    TraceListener listener = GetListener(config, name);
                    try
                    {
                        listener?.TraceData(new TraceEventCache(), name, log.Severity, log.EventId, log);
                    }
                    catch (Exception e)
                    {
                        WriteError(config, name, e);
                    }
                }
            }
        }

        private static void AddTargets(List<string> targets, TraceSourceData source, LogEntry log)
        {
            if (source == null || ((int)source.SwitchValue & (int)log.Severity) == 0)
                return;
            foreach (string name in source.TraceListeners)
            {
                if (!targets.Contains(name))
                    targets.Add(name);
            }
        }

        private static void WriteError(LoggingSettings config, string failedListener, Exception e)
        {
            var error = new LogEntry { Message = string.Format("Listener '{0}' failed to write a log entry: {1}", failedListener, e), Severity = TraceEventType.Error };
            var targets = new List<string>();
            AddTargets(targets, config.SpecialSources.Errors, error);
            foreach (string name in targets)
            {
                if (name == failedListener)
                    continue;
                try
                {
                    GetListener(config, name)?.TraceData(new TraceEventCache(), name, error.Severity, 0, error);
                }
                catch (Exception)
                {
                    // Nowhere left to report a failure of the error listener itself.
                }
            }
        }

        private static TraceListener GetListener(LoggingSettings config, string name)
        {
            if (listeners == null)
                listeners = new Dictionary<string, TraceListener>();
            if (!listeners.TryGetValue(name, out TraceListener listener))
            {
                TraceListenerData data = config.TraceListeners.Get(name);
                listener = data?.BuildTraceListener(config);
                listeners[name] = listener;
            }
            return listener;
        }

        private static LoggingSettings Settings
        {
            get
            {
                lock (sync)
                {
                    if (settings == null)
                    {
                        settings = (LoggingSettings)ConfigurationManager.GetSection(SectionName);
                        if (settings == null)
                            throw new ConfigurationErrorsException("The configuration section '" + SectionName + "' is missing.");
                    }
                    return settings;
                }
            }
        }
    }
}
