namespace CustomSensors.Network
{
    /// <summary>
    /// The sensor's log: 051's SensorLog.
    /// </summary>
    internal sealed class Logger : SensorLog
    {
    }
}
