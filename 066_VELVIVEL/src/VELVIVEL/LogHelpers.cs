using System;
using System.Collections.Generic;
using CustomSensors;

namespace VELVIVEL
{
    /// <summary>
    /// LogScanner's helpers of the merged sensor runtime, under the names the program calls; each
    /// hands on to the shared runtime of 051 (Globals, SensorLog).
    /// </summary>
    internal static class LogHelpers
    {
        /// <summary>Result kinds (their values are the exit codes); the program reports ok only.</summary>
        internal enum NoticeKind
        {
            ok
        }

        internal static void ReportException(Exception exception, MessageLog log, bool keepRunning)
        {
            log.ReportError(exception.Message, keepRunning);
        }

        internal static void ExitWithCode(int value, string message, NoticeKind kind, bool keepRunning, MessageLog log)
        {
            log.ReportStatus(value.ToString(), message, (int)kind, keepRunning);
        }

        /// <summary>Shows the usage help and ends the program.</summary>
        internal static void ShowErrorForm(string usage, List<string> lines, MessageLog log, string explanation, bool dialogOption)
        {
            Globals.ShowHelp(usage, lines, explanation);
        }

        /// <summary>Resolves a passhash argument.</summary>
        internal static string ResolveEncryptedValue(string value)
        {
            return Globals.FormatString(value);
        }

        /// <summary>True when the probe runs the sensor (no progress output).</summary>
        internal static bool IsConsoleHidden()
        {
            return Globals.RunByService();
        }

        /// <summary>State file of the sensor.</summary>
        internal static string GetTempFilePath(string sensorId)
        {
            return Globals.GetLogFile(sensorId);
        }
    }
}
