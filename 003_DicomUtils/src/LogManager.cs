/*
 * Gives out the same logger for every requested name, so all library logging goes to the one
 * logger passed in.
 */
using Dicom.Log;

namespace DicomUtils
{
    public class LogManager : Dicom.Log.LogManager
    {
        private Dicom.Log.Logger _logger;
        public LogManager(Dicom.Log.Logger logger)
        {
            _logger = logger;
        }

        protected override Dicom.Log.Logger GetLoggerImpl(string name)
        {
            return _logger;
        }
    }
}
