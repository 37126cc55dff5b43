using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CustomSensors;

namespace PingCheck
{
    /// <summary>
    /// The runtime's helpers under this part's names, joined to the shared runtime (051
    /// CustomSensors.Globals); each message also goes to the trace.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>Reports the exception's message as an error (exit code 9).</summary>
        public static void ReportException(Exception ex, ProbeHost host, bool keepRunning)
        {
            ExitWithError(ex.Message, host, false, keepRunning);
        }

        /// <summary>Reports an error (exit code 9); the process goes on only with keepRunning.</summary>
        public static void ExitWithError(string message, ProbeHost host, bool invertOutput, bool keepRunning)
        {
            host?.WriteLine(message, false);
            Globals.HandleError(message, keepRunning);
        }

        /// <summary>The usage help: the Usage dialog, or an error line when run by the probe.</summary>
        public static void ShowErrorForm(string usage, List<string> lines, ProbeHost host, string explanation, bool showExtraButton)
        {
            Globals.ShowHelp(usage, lines, explanation);
        }

        /// <summary>The sensor's state file in the temp folder.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTempFilePath(string name)
        {
            return Globals.GetLogFile(name);
        }
    }
}
