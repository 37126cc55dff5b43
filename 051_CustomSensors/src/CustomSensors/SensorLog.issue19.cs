using System;
using System.Collections.Generic;
using System.Reflection;

namespace CustomSensors
{
    /// <summary>
    /// Progress log and result line of the newer sensors (the logger and status roles of their
    /// merged runtime, as 099's FileLogger and HostChecks): the program version first, then
    /// progress lines, on the console only when the sensor runs interactively. Each program names
    /// the debug-file argument with a hidden string of its own, so no debug file is written here.
    /// </summary>
    public class SensorLog
    {
        private readonly bool runByService = Globals.RunByService();

        public void WriteReport(IEnumerable<string> arguments, string[] hiddenValues)
        {
            WriteLine(Assembly.GetEntryAssembly().GetName().Version.ToString(), true);
        }

        public void WriteLine(string text, bool toConsole)
        {
            if (!runByService && toConsole && text != null && text.Trim().Length > 0)
            {
                Console.WriteLine(text);
            }
        }

        /// <summary>Prints the error and sets exit code 9; ends the program unless keepRunning.</summary>
        public void ReportError(string message, bool keepRunning)
        {
            Globals.HandleError(message, !keepRunning);
        }

        /// <summary>
        /// Prints the result line value:message with the exit code of its level (0 ok, 1 warning);
        /// the error levels (2 to 4, 9) are reported as errors. Ends the program unless keepRunning.
        /// </summary>
        public void ReportStatus(string value, string message, int level, bool keepRunning)
        {
            if (level > 1)
            {
                ReportError(message, false);
            }
            Console.WriteLine(value + ":" + message);
            Environment.ExitCode = level;
            if (!keepRunning)
            {
                Environment.Exit(level);
            }
        }
    }
}
