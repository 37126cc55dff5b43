namespace EvteTo
{
    /// <summary>
    /// Guest machine NIC information
    /// </summary>
    public interface IGuestNicInfo
    {
        /// <summary>
        /// IP Addresses associated with the Guest Machine NIC (could be Ipv6)
        /// </summary>
        string[] IpAddress { get; }
        /// <summary>
        /// Mac address of the 'virtual' (virtualized) nic.
        /// </summary>
        string MacAddress { get; }
        /// <summary>
        /// Guest Machines 'Virtual Network' to which the nic is connnected
        /// </summary>
        string Network { get; }
    }
}
