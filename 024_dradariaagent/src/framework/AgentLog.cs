using System;
using log4net;
using log4net.Appender;
using log4net.Layout;

namespace dradaria.agent.framework
{
    /// <summary>
    /// The logging calls modules make, over a log4net logger.
    /// </summary>
    public interface IAgentLog
    {
        ILog ILog { get; }
        bool IsDebugEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsWarnEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsFatalEnabled { get; }
        void Debug(object message);
        void Debug(object message, Exception exception);
        void DebugFormat(string format, params object[] args);
        void Info(object message);
        void Info(object message, Exception exception);
        void InfoFormat(string format, params object[] args);
        void Warn(object message);
        void Warn(object message, Exception exception);
        void WarnFormat(string format, params object[] args);
        void Error(object message);
        void Error(object message, Exception exception);
        void ErrorFormat(string format, params object[] args);
        void Fatal(object message);
        void Fatal(object message, Exception exception);
        void FatalFormat(string format, params object[] args);
        void Trace(object message);
        void TraceFormat(string format, params object[] args);
    }

    /// <summary>
    /// Wraps a log4net logger. Trace lines are written at Fatal level, so they pass any level
    /// filter, with the trace layout put on the appenders for that one line.
    /// </summary>
    public class AgentLog : IAgentLog
    {
        private static readonly object layoutLock = new object();
        private readonly ILog _log;
        private readonly ILayout _regularLayout;
        private readonly ILayout _traceLayout;

        public AgentLog(ILog log)
            : this(log, new PatternLayout("[%thread] %d %-5p %c %m%n"), new PatternLayout("[%thread] %d <<*>> %m%n"))
        {
        }

        public AgentLog(ILog log, ILayout regularLayout, ILayout traceLayout)
        {
            _log = log;
            _regularLayout = regularLayout;
            _traceLayout = traceLayout;
        }

        public ILog ILog
        {
            get { return _log; }
        }

        public virtual bool IsDebugEnabled { get { return _log.IsDebugEnabled; } }
        public virtual bool IsInfoEnabled { get { return _log.IsInfoEnabled; } }
        public virtual bool IsWarnEnabled { get { return _log.IsWarnEnabled; } }
        public virtual bool IsErrorEnabled { get { return _log.IsErrorEnabled; } }
        public virtual bool IsFatalEnabled { get { return _log.IsFatalEnabled; } }

        public void Debug(object message) { _log.Debug(message); }
        public void Debug(object message, Exception exception) { _log.Debug(message, exception); }
        public void DebugFormat(string format, params object[] args) { _log.DebugFormat(format, args); }
        public void Info(object message) { _log.Info(message); }
        public void Info(object message, Exception exception) { _log.Info(message, exception); }
        public void InfoFormat(string format, params object[] args) { _log.InfoFormat(format, args); }
        public void Warn(object message) { _log.Warn(message); }
        public void Warn(object message, Exception exception) { _log.Warn(message, exception); }
        public void WarnFormat(string format, params object[] args) { _log.WarnFormat(format, args); }
        public void Error(object message) { _log.Error(message); }
        public void Error(object message, Exception exception) { _log.Error(message, exception); }
        public void ErrorFormat(string format, params object[] args) { _log.ErrorFormat(format, args); }
        public void Fatal(object message) { _log.Fatal(message); }
        public void Fatal(object message, Exception exception) { _log.Fatal(message, exception); }
        public void FatalFormat(string format, params object[] args) { _log.FatalFormat(format, args); }

        public void Trace(object message)
        {
            lock (layoutLock)
            {
                SetLayout(_traceLayout);
                try { _log.Fatal(message); }
                finally { SetLayout(_regularLayout); }
            }
        }

        public void TraceFormat(string format, params object[] args)
        {
            lock (layoutLock)
            {
                SetLayout(_traceLayout);
                try { _log.FatalFormat(format, args); }
                finally { SetLayout(_regularLayout); }
            }
        }

        private void SetLayout(ILayout layout)
        {
            foreach (IAppender appender in _log.Logger.Repository.GetAppenders())
            {
                AppenderSkeleton skeleton = appender as AppenderSkeleton;
                if (skeleton != null && skeleton.Layout != null)
                    skeleton.Layout = layout;
            }
        }
    }
}
