namespace App.Impersonation
{
    using System;
    using System.Collections.Generic;
    using CustomSensors;

    /// <summary>
    /// The sensor helpers of this build (readable twin: 065's SensorHost); the shared logic is 051's
    /// Globals, and results and errors are written as the result XML of 051's XMLReturn.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>True when run by the probe (no console).</summary>
        internal static bool IsConsoleHidden()
        {
            return Globals.RunByService();
        }

        /// <summary>Resolves a "passhash" argument.</summary>
        internal static string ResolveEncryptedValue(string value)
        {
            return Globals.FormatString(value);
        }

        /// <summary>True when the host (with or without leading backslashes) is this computer.</summary>
        internal static bool IsLocalHost(string host)
        {
            return Globals.IsLocalIpAddress(host);
        }

        /// <summary>
        /// Writes the error as result XML and logs it; exit code 9 (custom error), and the process
        /// ends unless keepRunning is set. Interactive runs wait for a key first.
        /// </summary>
        internal static void ReportException(Exception exception, ResultWriter writer, bool keepRunning)
        {
            writer.WriteLine(exception.Message, false);
            new XMLReturn().WriteError(exception.Message);
            if (!IsConsoleHidden())
            {
                Console.WriteLine();
                Console.WriteLine("Press any key to continue.");
                Console.ReadKey();
            }
            Environment.ExitCode = 9;
            if (!keepRunning)
            {
                Environment.Exit(9);
            }
        }

        /// <summary>The usage (title, help lines, explanation) through the shared help of 051.</summary>
        internal static void ShowErrorForm(string title, List<string> lines, ResultWriter writer, string explanation, bool showExtraButton)
        {
            Globals.ShowHelp(title, lines, explanation);
        }
    }
}
