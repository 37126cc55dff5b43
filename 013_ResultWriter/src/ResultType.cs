namespace ResultWriter
{
    /// <summary>
    /// Result channel types.
    /// </summary>
    public enum ResultType {
        /// <summary>
        /// Counter is reported in difference mode, and its value is written as an integer.
        /// </summary>
        Integer = 0, Float = 1, Counter = 2
    }
}
