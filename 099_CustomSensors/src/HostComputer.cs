namespace SensorRuntime
{
    /// <summary>The program's My.Computer.</summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class HostComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
    }
}
