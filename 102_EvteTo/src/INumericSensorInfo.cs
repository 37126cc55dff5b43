using AssetClasses = EvteTo.AssetClasses;
namespace EvteTo
{
    /// <summary>
    /// Numeric sensor which is attached to the physical host.
    /// </summary>
    /// <seealso cref="EvteTo.HostSystem" />
    /// <seealso cref="EvteTo.IHostSystem" />
    /// <remarks>
    /// Only those sensors that are numeric, not red and of value
    /// are returned to the client
    /// </remarks>
    public interface INumericSensorInfo
    {

        /// <summary>
        /// gets sensor's BaseUnits
        /// </summary>
        string BaseUnits { get; }

        /// <summary>
        /// gets sensor's RateUnits
        /// </summary>
        string RateUnits { get; }
        /// <summary>
        /// CurrentReading is a scaled value
        /// </summary>
        long CurrentReading { get; }

        /// <summary>
        /// gets sensor's HealthState
        /// </summary>
        string HealthState { get; }

        /// <summary>
        /// name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// SensorType
        /// </summary>
        string SensorType { get; }
        /// <summary>
        /// The 'power'/factor of the 'long' Yielded by the GetCurrentReading members - ie 10^ whatever is returned
        /// to give you a real number.
        /// </summary>
        int UnitModifier { get; }
    }
}
