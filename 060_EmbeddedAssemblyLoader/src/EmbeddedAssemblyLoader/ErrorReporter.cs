using System;
using System.Collections.Generic;
using CustomSensors;

namespace EmbeddedAssemblyLoader
{
    /// <summary>
    /// The runtime's helpers under this part's names, joined to the shared runtime (051
    /// CustomSensors.Globals); each error also goes to the trace.
    /// </summary>
    internal static class ErrorReporter
    {
        /// <summary>Reports the exception's message as an error (exit code 9).</summary>
        public static void ReportException(Exception ex, HostContext host, bool keepRunning)
        {
            ExitWithError(ex.Message, host, false, keepRunning);
        }

        /// <summary>Reports an error (exit code 9); the process goes on only with keepRunning.</summary>
        public static void ExitWithError(string message, HostContext host, bool invertOutput, bool keepRunning)
        {
            host?.DoLogging(message, false);
            Globals.HandleError(message, keepRunning);
        }

        /// <summary>The usage help: the Usage dialog, or an error line when run by the probe.</summary>
        public static void ShowErrorForm(string usage, List<string> lines, HostContext host, string explanation, bool showExtraButton)
        {
            Globals.ShowHelp(usage, lines, explanation);
        }

        /// <summary>A "passhash" password, resolved by the shared runtime.</summary>
        public static string DecodePassword(string value)
        {
            return Globals.FormatString(value);
        }
    }
}
