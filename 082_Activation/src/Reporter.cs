namespace Activation
{
    /// <summary>The program's progress log: the shared runtime's logger (051) under the program's name.</summary>
    internal sealed class Reporter : CustomSensors.SensorLog
    {
    }
}
