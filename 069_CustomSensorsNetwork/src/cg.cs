namespace CustomSensors.Network
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// The sensor's log under this part's names: 051's SensorLog.
    /// </summary>
    internal sealed class cg : SensorLog
    {
        internal void rc(ReadOnlyCollection<string> args, string[] maskedValues)
        {
            WriteReport(args, maskedValues);
        }

        internal void re(string message, bool show)
        {
            WriteLine(message, show);
        }

        internal void rf(string message, bool show)
        {
            Write(message, show);
        }
    }
}
