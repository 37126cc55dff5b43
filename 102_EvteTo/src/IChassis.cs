namespace EvteTo
{
    /// <summary>
    /// Host Chassis Information
    /// </summary>
    /// <remarks>
    /// At the present time each host should have
    /// ONE chassis on it.
    /// 
    /// There has been talk about creating a list of
    /// them but as of the time of creating this inerface
    /// there is no need for that.
    /// </remarks>
    public interface IChassis
    {
        /// <summary>
        /// Serial Number of the device
        /// </summary>
        string SerialNumber { get; }
        /// <summary>
        /// Model of the device
        /// </summary>
        string Model { get; }
        /// <summary>
        /// The unique UUID for this device.
        /// </summary>
        /// <remarks>
        /// The Evteto api for returning this value yields an error
        /// (I guess the device does not support it)
        /// so though we can assign a UUID to this object
        /// it has no real use at the present time apart from storing it in the DB.
        /// In the event that esx devices DO support thsi field then this would be
        /// final implementation.
        /// </remarks>
        string Uuid { get; }
        /// <summary>
        /// Manufacturer
        /// </summary>
        string Manufacturer { get; }
        /// <summary>
        /// Simple element name for the device
        /// </summary>
        /// <remarks>This value will always be Chassis</remarks>
        string ElementName { get; }
    }
}
