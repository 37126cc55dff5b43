/*
 * Formats an exception as labelled lines of message, source, help link and stack trace for writing
 * into log text, skipping each property that is null or empty.
 */
using System;
using System.Text;

namespace SnapDrive.Pelnetia.Common.Logging
{
    internal sealed class PelnetiaLoggerUtils
    {
        public static string GetFormattedExceptionLog(Exception ex)
        {
            if (ex != null)
            {
                StringBuilder exceptionBuffer = new StringBuilder();

                // For example, a new Exception("disk full") that was never thrown has null Source,
                // HelpLink and StackTrace, so the result is just the Message line with its
                // trailing line break.
                if (ex.Message != string.Empty && ex.Message != null)
                {
                    exceptionBuffer.AppendFormat("Message    : {0}\r\n", ex.Message);
                }

                if (ex.Source != string.Empty && ex.Source != null)
                {
                    exceptionBuffer.AppendFormat("Source     : {0}\r\n", ex.Source);
                }

                if (ex.HelpLink != string.Empty && ex.HelpLink != null)
                {
                    exceptionBuffer.AppendFormat("HelpLink   : {0}\r\n", ex.HelpLink);
                }

                if (ex.StackTrace != string.Empty && ex.StackTrace != null)
                {
                    exceptionBuffer.AppendFormat("StackTrace : {0}", ex.StackTrace);
                }

                return exceptionBuffer.ToString();
            }
            // A null exception yields an empty string rather than null.
            return string.Empty;
        }
    }
}
