namespace EvteTo
{
    /// <summary>
    /// Host/hardware Network Interface Card Information
    /// </summary>
    public interface IPhysicalNicInfo : INicInfo
    {
        /// <summary>
        /// Get the 'nice' representation of the enabled state
        /// </summary>
        /// <returns></returns>
        IEnumValues GetEnabledState();
        /// <summary>
        /// Get the 'nice' representation of the health state
        /// </summary>
        /// <returns></returns>
        IEnumValues GetHealthState();

        /// <summary>
        /// DeviceID
        /// </summary>
        string DeviceID { get; }
        /// <summary>
        /// IsDuplex (Full Duplex)
        /// </summary>
        bool IsDuplex { get; }
        /// <summary>
        /// Driver Being used to 'talk' to the hardware
        /// </summary>
        string Driver { get; }
        /// <summary>
        /// Should be an enum but apparently is NOT
        /// </summary>
        string WakeOnLanSupported { get; }
        /// <summary>
        /// Speed of the NIC in MB/sec
        /// </summary>
        string SpeedMb { get; }
    }
}
