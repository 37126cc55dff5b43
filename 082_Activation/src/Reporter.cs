using System.Collections.ObjectModel;

namespace Activation
{
    /// <summary>The program's progress log: the shared runtime's logger (051) under the names the program calls.</summary>
    internal sealed class Reporter : CustomSensors.SensorLog
    {
        internal void bw(ReadOnlyCollection<string> arguments, string[] hiddenValues)
        {
            WriteReport(arguments, hiddenValues);
        }

        internal void bw(string text, bool toConsole)
        {
            WriteLine(text, toConsole);
        }
    }
}
