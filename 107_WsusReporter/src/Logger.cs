namespace WsusReporter
{
    /// <summary>The program's progress log: the shared runtime's logger (051).</summary>
    internal sealed class Logger : CustomSensors.SensorLog
    {
    }
}
