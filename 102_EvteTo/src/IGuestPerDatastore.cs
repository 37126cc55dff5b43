namespace EvteTo
{
    /// <summary>
    /// Guest Datastore information
    /// </summary>
    public interface IGuestPerDatastore
    {
        /// <summary>
        /// The amount of (storage space) that has been allocated by this guest on the data store (the provisoned capacity).
        /// </summary>
        string ProvisionedSpace { get; }
        /// <summary>
        /// The amount of (storage space) that has been consumed (written) by this guest to the data store
        /// </summary>
        string UsedSpace { get; }
        /// <summary>
        /// The datastore with which the space storage information belongs to.
        /// </summary>
        string DataStoreName { get; }
    }
}
