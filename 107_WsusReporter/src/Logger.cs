using System.Collections.ObjectModel;

namespace WsusReporter
{
    /// <summary>The program's progress log: the shared runtime's logger (051) under the names the program calls.</summary>
    internal sealed class Logger : CustomSensors.SensorLog
    {
        internal void co(ReadOnlyCollection<string> arguments, string[] hiddenValues)
        {
            WriteReport(arguments, hiddenValues);
        }

        internal void cq(string text, bool toConsole)
        {
            WriteLine(text, toConsole);
        }
    }
}
