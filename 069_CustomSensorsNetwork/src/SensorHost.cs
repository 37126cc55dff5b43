namespace CustomSensors.Network
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The sensor helpers under this part's names (readable twin: 065's SensorHost); the shared logic
    /// is 051's Globals.
    /// </summary>
    internal static class SensorHost
    {
        /// <summary>Result codes, the process's exit codes.</summary>
        internal enum ResultCode
        {
            ok = 0,
        }

        /// <summary>Reports the error (exit code 9); the process ends unless keepRunning is set.</summary>
        internal static void ReportException(Exception exception, Logger logger, bool keepRunning)
        {
            logger.WriteLine(exception.Message, false);
            Globals.HandleError(exception.Message, keepRunning);
        }

        /// <summary>Resolves a "passhash" argument.</summary>
        internal static string ResolveEncryptedValue(string value)
        {
            return Globals.FormatString(value);
        }

        /// <summary>True when the host is this computer.</summary>
        internal static bool IsLocalHost(string host)
        {
            return Globals.IsLocalIpAddress(host);
        }

        /// <summary>Prints the result "value:message" and exits with the result code.</summary>
        internal static void ExitWithCode(int value, string message, ResultCode code, bool keepRunning, Logger logger)
        {
            string result = value + ":" + message;
            logger.WriteLine(result, false);
            Console.WriteLine(result);
            Environment.ExitCode = (int)code;
            if (!keepRunning)
            {
                Environment.Exit((int)code);
            }
        }

        /// <summary>The usage (title, help lines, explanation) through the shared help of 051.</summary>
        internal static void ShowErrorForm(string title, List<string> lines, Logger logger, string explanation, bool showExtraButton)
        {
            Globals.ShowHelp(title, lines, explanation);
        }
    }
}
