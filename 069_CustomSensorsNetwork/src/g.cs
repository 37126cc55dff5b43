namespace CustomSensors.Network
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The sensor helpers under this part's names (readable twin: 065's SensorHost); the shared logic
    /// is 051's Globals.
    /// </summary>
    internal static class g
    {
        /// <summary>Result codes, the process's exit codes.</summary>
        internal enum i
        {
            ok = 0,
        }

        /// <summary>Reports the error (exit code 9); the process ends unless keepRunning is set.</summary>
        internal static void dd(Exception exception, cg logger, bool keepRunning)
        {
            logger.re(exception.Message, false);
            Globals.HandleError(exception.Message, keepRunning);
        }

        /// <summary>Resolves a "passhash" argument.</summary>
        internal static string da(string value)
        {
            return Globals.FormatString(value);
        }

        /// <summary>True when the host is this computer.</summary>
        internal static bool dp(string host)
        {
            return Globals.IsLocalIpAddress(host);
        }

        /// <summary>Prints the result "value:message" and exits with the result code.</summary>
        internal static void df(int value, string message, i code, bool keepRunning, cg logger)
        {
            string result = value + ":" + message;
            logger.re(result, false);
            Console.WriteLine(result);
            Environment.ExitCode = (int)code;
            if (!keepRunning)
            {
                Environment.Exit((int)code);
            }
        }

        /// <summary>The usage (title, help lines, explanation) through the shared help of 051.</summary>
        internal static void dl(string title, List<string> lines, cg logger, string explanation, bool showExtraButton)
        {
            Globals.ShowHelp(title, lines, explanation);
        }
    }
}
