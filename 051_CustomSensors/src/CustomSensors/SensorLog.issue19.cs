using System;
using System.Collections.Generic;
using System.Reflection;

namespace CustomSensors
{
    /// <summary>
    /// Progress log of the newer sensors (the logger role of their merged runtime, as 099's
    /// FileLogger): the program version first, then progress lines, on the console only when the
    /// sensor runs interactively. Each program names the debug-file argument with a hidden string
    /// of its own, so no debug file is written here.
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
    }
}
