/*
 * Three internal, read-only interfaces share the same members: ElementName, DeviceID, and enabled
 * and health state getters that return IEnumValues. The sensor interface adds reading and unit
 * members, and the processor interface adds descriptive strings. BASE_UNITS gives measurement
 * units fixed integer values.
 */
namespace EvteTo.AssetClasses
{
    internal interface ICimNic
    {
        string ElementName { get; }
        IEnumValues GetEnabledState();
        IEnumValues GetHealthState();
        string DeviceID { get; }
    }

    internal interface ICimSensor
    {
        /// <summary>
        /// BaseUnit is a plain int, not BASE_UNITS, so it must be cast before it can be compared
        /// with a member such as BASE_UNITS.Volts (5).
        /// </summary>
        int BaseUnit { get; }
        string ElementName { get; }
        IEnumValues GetEnabledState();
        IEnumValues GetHealthState();
        string DeviceID { get; }
        int CurrentReading { get; }
        int UnitModifier { get; }
        double CookedReading { get; }
    }

    internal interface ICimCpu
    {
        string ElementName { get; }
        IEnumValues GetEnabledState();
        IEnumValues GetHealthState();
        string DeviceID { get; }
        string DataWidth { get; }
        string Role { get; }
        string Family { get; }
        string Stepping { get; }
        
    }

    /// <summary>
    /// Every member has an explicit value, running from 0 to 66 with no gaps, so an integer in that
    /// range casts straight to a named unit. An integer outside it still casts but matches no name.
    /// </summary>
    public enum BASE_UNITS
    {
        Unknown = 0,
        Other = 1,
        Degrees_C = 2,
        Degrees_F = 3,
        Degrees_K = 4,
        Volts = 5,
        Amps = 6,
        Watts = 7,
        Joules = 8,
        Coulombs = 9,
        VA = 10,
        Nits = 11,
        Lumens = 12,
        Lux = 13,
        Candelas = 14,
        kPa = 15,
        PSI = 16,
        Newtons = 17,
        CFM = 18,
        RPM = 19,
        Hertz = 20,
        Seconds = 21,
        Minutes = 22,
        Hours = 23,
        Days = 24,
        Weeks = 25,
        Mils = 26,
        Inches = 27,
        Feet = 28,
        Cubic_Inches = 29,
        Cubic_Feet = 30,
        Meters = 31,
        Cubic_Centimeters = 32,
        Cubic_Meters = 33,
        Liters = 34,
        Fluid_Ounces = 35,
        Radians = 36,
        Steradians = 37,
        Revolutions = 38,
        Cycles = 39,
        Gravities = 40,
        Ounces = 41,
        Pounds = 42,
        Foot_Pounds = 43,
        Ounce_Inches = 44,
        Gauss = 45,
        Gilberts = 46,
        Henries = 47,
        Farads = 48,
        Ohms = 49,
        Siemens = 50,
        Moles = 51,
        Becquerels = 52,
        PPM = 53,
        Decibels = 54,
        DbA = 55,
        DbC = 56,
        Grays = 57,
        Sieverts = 58,
        Color_Temperature_Degrees_K = 59,
        Bits = 60,
        Bytes = 61,
        Words = 62,
        DoubleWords = 63,
        QuadWords = 64,
        Percentage = 65,
        Pascals = 66,
        /// <summary>
        /// This alias has the value 19, the same as RPM, so parsing either name gives 19. Turning
        /// 19 back into text may give either name, and Percent behaves the same way with 65.
        /// </summary>
        RevolutionsPerMinute = RPM,
        Percent = Percentage,
    }

}
