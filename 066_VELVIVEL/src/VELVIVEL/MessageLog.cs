using System.Collections.ObjectModel;

namespace VELVIVEL
{
    /// <summary>LogScanner's progress log: the shared runtime's logger under the names the program calls.</summary>
    internal sealed class MessageLog : CustomSensors.SensorLog
    {
        internal void cm(ReadOnlyCollection<string> arguments, string[] hiddenValues)
        {
            WriteReport(arguments, hiddenValues);
        }

        internal void cm(string text, bool toConsole)
        {
            WriteLine(text, toConsole);
        }
    }
}
