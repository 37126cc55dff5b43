namespace VELVIVEL
{
    /// <summary>LogScanner's progress log: the shared runtime's logger.</summary>
    internal sealed class MessageLog : CustomSensors.SensorLog
    {
    }
}
