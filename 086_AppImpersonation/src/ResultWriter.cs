namespace App.Impersonation
{
    using System.Collections.ObjectModel;
    using CustomSensors;

    /// <summary>
    /// The sensor's log under this build's names: 051's SensorLog.
    /// </summary>
    internal sealed class ResultWriter : SensorLog
    {
        internal void ee(ReadOnlyCollection<string> args, string[] maskedValues)
        {
            WriteReport(args, maskedValues);
        }

        internal void ee(string message, bool show)
        {
            WriteLine(message, show);
        }

        internal void ef(string message, bool show)
        {
            Write(message, show);
        }
    }
}
