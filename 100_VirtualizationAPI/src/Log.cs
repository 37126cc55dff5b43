// The logging that CEsxServer calls (Log.GetLog, TraceEvent, TraceInformation) and the event
// id tables its calls pass: own code of this part, over System.Diagnostics.TraceSource. The
// source is named "VirtualizationAPI"; the host's .config (system.diagnostics) adds listeners.
namespace VirtualizationAPI
{
    using System.Diagnostics;

    public class Log
    {
        private static Log s_Log;
        private static readonly object s_Lock = new object();
        private readonly TraceSource m_Source = new TraceSource("VirtualizationAPI", SourceLevels.All);

        public static Log GetLog()
        {
            lock (s_Lock)
            {
                if (s_Log == null)
                    s_Log = new Log();
                return s_Log;
            }
        }

        public TraceSource Source { get { return m_Source; } }

        public void TraceEvent(TraceEventType eventType, int id, string message)
        {
            m_Source.TraceEvent(eventType, id, message);
        }

        public void TraceEvent(TraceEventType eventType, int id, string format, params object[] args)
        {
            m_Source.TraceEvent(eventType, id, format, args);
        }

        public void TraceInformation(string message)
        {
            m_Source.TraceInformation(message);
        }

        public void TraceInformation(string format, params object[] args)
        {
            m_Source.TraceInformation(format, args);
        }
    }

    /// <summary>Event ids by category, as the calls pass them (cast to int).</summary>
    public enum EnumLogCategory
    {
        CAT_CRITICAL = 1,
        CAT_ERROR = 2,
        CAT_WARNING = 3,
        CAT_DEBUG = 4,
        CAT_FENTRY_EXIT = 5,
    }

    public enum CEVENTID
    {
        FATAL_MODE = 1,
        VIRAPI_ERROR = 2,
        VIRAPI_ENTRY = 3,
        VIRAPI_INFO = 4,
        VIRAPI_VERBOSE = 5,
    }

    public enum LogMessageId
    {
        CRITICAL_ERROR = 1,
        EXCEPTION_ERROR = 1,
        ERROR = 2,
        INFORM_INTERFACE_LOGS = 4,
        VERBOSE_ECHO = 5,
        VERBOSE_METHOD = 5,
    }

    /// <summary>Print levels, passed as the event id without a cast.</summary>
    public static class TRACE_LOG_PRINT_LEVEL
    {
        public const int eBriefError = 1;
        public const int eBriefWarning = 3;
        public const int eVariables = 4;
        public const int eEnterALL = 5;
    }
}

namespace VrtAPI
{
    public enum TraceEventID
    {
        EVENT_FATAL = 1,
        EVENT_ERROR = 2,
        EVENT_USAGE = 4,
        EVENT_DEBUG = 5,
    }
}
