using System;
using System.Collections.Generic;
using CustomSensors;

namespace WsusReporter
{
    /// <summary>
    /// The program's error helpers of the merged sensor runtime, under the names it calls; each
    /// hands on to the shared runtime of 051 (Globals, SensorLog).
    /// </summary>
    internal static class ErrorReporter
    {
        internal static void ReportException(Exception exception, Logger logger)
        {
            logger.ReportError(exception.Message, false);
        }

        internal static void ExitWithError(string message, Logger logger)
        {
            logger.ReportError(message, false);
        }

        /// <summary>Resolves a passhash argument.</summary>
        internal static string ResolveEncryptedValue(string value)
        {
            return Globals.FormatString(value);
        }

        /// <summary>Shows the usage help and ends the program.</summary>
        internal static void ShowErrorForm(string usage, List<string> lines, Logger logger, string explanation)
        {
            Globals.ShowHelp(usage, lines, explanation);
        }
    }
}
