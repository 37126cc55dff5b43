using System;
using System.Collections.Generic;
using CustomSensors;

namespace Activation
{
    /// <summary>
    /// The program's helpers of the merged sensor runtime, under the names it calls; each hands on
    /// to the shared runtime of 051 (Globals, SensorLog).
    /// </summary>
    internal static class Notifier
    {
        /// <summary>Result kinds (their values are the exit codes); the program reports ok only.</summary>
        internal enum NotifyLevel
        {
            ok
        }

        internal static void ReportException(Exception exception, Reporter reporter, bool keepRunning)
        {
            reporter.ReportError(exception.Message, keepRunning);
        }

        internal static void ExitWithError(string message, Reporter reporter, bool invertDialog, bool keepRunning)
        {
            reporter.ReportError(message, keepRunning);
        }

        internal static void ExitWithStatus(string value, string message, NotifyLevel level, bool keepRunning, Reporter reporter)
        {
            reporter.ReportStatus(value, message, (int)level, keepRunning);
        }

        /// <summary>Shows the usage help and ends the program.</summary>
        internal static void ShowErrorForm(string usage, List<string> lines, Reporter reporter, string explanation, bool dialogOption)
        {
            Globals.ShowHelp(usage, lines, explanation);
        }

        /// <summary>Resolves a passhash argument.</summary>
        internal static string ResolveEncryptedValue(string value)
        {
            return Globals.FormatString(value);
        }
    }
}
