/*
 * Adapts the DICOM library's logger interface to a Lordalix logger. Each Log call turns the named
 * placeholders into positional ones using the inherited converter, formats the message with its
 * arguments, and passes it to the Lordalix method that matches the level.
 */
using Dicom.Log;

namespace DicomUtils
{
    public class Logger : Dicom.Log.Logger
    {
        private readonly Lordalix.Logging.Logger _logger;
        
        public Logger(string logPath, bool loglevel)
        {
            if (logPath == null)
            {
                _logger = new Lordalix.Logging.Logger(null, loglevel);
            }
            _logger = new Lordalix.Logging.Logger(logPath, loglevel);
        }

        private string GetFormated(string msg, params object[] args)
        {
            // string.Format throws FormatException on unbalanced braces or missing arguments. That
            // is why Utils.HandleException doubles braces in the text it logs.
            return string.Format(NameFormatToPositionalFormat(msg), args);
        }
        
        public override void Log(LogLevel level, string msg, params object[] args)
        {
            switch (level)
            {
                case LogLevel.Debug:
                    _logger.Debug(GetFormated(msg, args));
                    break;
                case LogLevel.Info:
                    _logger.Info(GetFormated(msg, args));
                    break;
                case LogLevel.Warning:
                    _logger.Warn(GetFormated(msg, args));
                    break;
                case LogLevel.Error:
                    _logger.Error(GetFormated(msg, args));
                    break;
                case LogLevel.Fatal:
                    _logger.Fatal(GetFormated(msg, args));
                    break;
                // Any level not listed above is logged as an error.
                default:
                    _logger.Error(GetFormated(msg, args));
                    break;
            }
        }
    }
}
