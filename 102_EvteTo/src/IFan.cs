using System;
using AssetClasses = EvteTo.AssetClasses;

namespace EvteTo
{
    /// <summary>
    /// Fan/Cooling device
    /// </summary>
    public interface IFan
    {
        /// <summary>
        /// Name of the device (Physical Fan)
        /// </summary>
        string ElementName { get; }
        /// <summary>
        /// Gets Enum of enabled state (numeric, string)
        /// </summary>
        /// <returns></returns>
        IEnumValues GetEnabledState();
        /// <summary>
        /// Gets Enum of health state (numeric, string)
        /// </summary>
        /// <returns></returns>
        IEnumValues GetHealthState();

        /// <summary>
        /// Device identifier
        /// </summary>
        string DeviceID { get; }
        /// <summary>
        /// Speed in rev/min (may not be populated)
        /// </summary>
        string VariableSpeed { get; }
        /// <summary>
        /// Gets the meaning of the control mode
        /// </summary>
        /// <returns></returns>
        string GetControlMode();
        /// <summary>
        /// If devvice is 'actively' cooling (running at non minimum rated speed)
        /// </summary>
        string ActiveCooling { get; }
        /// <summary>
        /// Get the current reading for fan speed, 
        /// </summary>
        /// <returns>typically Nullable</returns>
        Nullable<double> GetTachReading();

        /// <summary>
        /// Underlying unit type (generally revolutions
        /// </summary>
        /// <returns></returns>
        AssetClasses.BASE_UNITS GetBaseUnit();
    }
}
