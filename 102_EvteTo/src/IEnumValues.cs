using System;

namespace EvteTo
{
    /// <summary>
    /// Interface for nice enumeration representations.
    /// </summary>
    public interface IEnumValues
    {
        /// <summary>
        /// Gets the 'string' representation of the Enum
        /// </summary>
        string StringValue { get; }
        /// <summary>
        /// Gets the 'Numeric' representation of the Enum
        /// </summary>
        int NumericValue { get; }
    }
}
