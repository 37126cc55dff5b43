/*
 * Builds a log-ready text block from an exception. It writes the message, source, help link and
 * stack trace as labelled lines padded so the colons line up, and leaves out any of them that is
 * null or empty.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using SnapDriveEventMsgs;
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
                    // The stack trace gets no trailing line break, so when present it ends the
                    // block.
                    exceptionBuffer.AppendFormat("StackTrace : {0}", ex.StackTrace);
                }

                return exceptionBuffer.ToString();
            }
            // A null exception gives an empty string, not null, so the result can be appended to
            // log text without a check.
            return string.Empty;
        }
    }
}
