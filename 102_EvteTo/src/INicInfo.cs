namespace EvteTo
{
    /// <summary>
    /// Nic Information for the host machine
    /// </summary>
    /// <remarks>
    /// This class is inherited by the IPhysicalNicInfo class, which aggregates
    /// added information that is specific to physical nics (and not virtualized).
    /// </remarks>
    public interface INicInfo
    {
        /// <summary>
        /// The name of the device as known to the guest
        /// </summary>
        string DeviceName { get; }
        /// <summary>
        /// IP address associated with the device
        /// </summary>
        string Ip { get; }
        /// <summary>
        /// If the address was dhcp assinged
        /// </summary>
        string Dhcp { get; }
        /// <summary>
        /// Mac address of the nic
        /// </summary>
        string Mac { get; }
    }
}
