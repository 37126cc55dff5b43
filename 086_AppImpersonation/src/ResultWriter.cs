namespace App.Impersonation
{
    using CustomSensors;

    /// <summary>
    /// The sensor's log: 051's SensorLog.
    /// </summary>
    internal sealed class ResultWriter : SensorLog
    {
    }
}
