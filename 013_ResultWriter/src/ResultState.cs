namespace ResultWriter
{
    /// <summary>
    /// The state of a result channel.
    /// </summary>
    public enum ResultState {
        /// <summary>
        /// Ordered by severity; the set state picks the most severe value present.
        /// </summary>
        Ok = 0, Warning = 1, Error = 2
    }
}
