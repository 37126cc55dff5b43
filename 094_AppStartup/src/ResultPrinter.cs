using System;
using System.Collections.Generic;
using CustomSensors;
using PingSweep;

namespace App.Startup
{
    /// <summary>
    /// The runtime's helpers under this part's names: errors and the usage help go to the shared
    /// runtime (051 CustomSensors.Globals), the result line to the runtime's ConsoleHost (097).
    /// </summary>
    internal static class ResultPrinter
    {
        /// <summary>The exit codes of ConsoleHost.ExitStatus.</summary>
        public enum ResultLevel
        {
            ok = ConsoleHost.ExitStatus.ok,
            warning = ConsoleHost.ExitStatus.warning
        }

        /// <summary>Reports the exception's message as an error (exit code 9).</summary>
        public static void ReportException(Exception ex, ReportWriter report, bool keepRunning)
        {
            ExitWithError(ex.Message, report, false, keepRunning);
        }

        /// <summary>Reports an error (exit code 9); the process goes on only with keepRunning.</summary>
        public static void ExitWithError(string message, ReportWriter report, bool invertOutput, bool keepRunning)
        {
            report?.WriteLine(message, false);
            Globals.HandleError(message, keepRunning);
        }

        /// <summary>The usage help: the Usage dialog, or an error line when run by the probe.</summary>
        public static void ShowErrorForm(string usage, List<string> lines, ReportWriter report, string explanation, bool showExtraButton)
        {
            Globals.ShowHelp(usage, lines, explanation);
        }

        /// <summary>The result line "value:message"; the exit code is the level.</summary>
        public static void ExitWithCode(int value, string message, ResultLevel level, bool keepRunning, ReportWriter report)
        {
            ConsoleHost.ReportStatus(value, message, (ConsoleHost.ExitStatus)level, keepRunning, report?.Trace);
        }
    }
}
