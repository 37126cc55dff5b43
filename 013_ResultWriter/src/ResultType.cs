namespace ResultWriter
{
    /// <summary>
    /// Result channel types.
    /// </summary>
    public enum ResultType {
        /// <summary>
        /// Counter is reported in difference mode and is neither integer nor float for value
        /// output.
        /// </summary>
        Integer = 0, Float = 1, Counter = 2
    }
}
