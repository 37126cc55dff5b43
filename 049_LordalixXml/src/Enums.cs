/*
 * Declares five enumerations whose first member, Undefined, takes the value 0, so a field or
 * default value of any of them starts as Undefined.
 */
namespace Lordalix.Xml
{
  public enum DecimalModeType
  {
    Undefined,
    Auto,
    All,
    Verbose,
    Medium,
    One,
    Yes
  }

  public enum ModeType
  {
    Undefined,
    Absolute,
    Difference,
    Counter
  }

  public enum SizeType
  {
    Undefined,
    One,
    Kilo,
    Mega,
    Giga,
    Tera,
    Byte,
    KiloByte,
    MegaByte,
    GigaByte,
    TeraByte,
    Bit,
    KiloBit,
    MegaBit,
    GigaBit,
    TeraBit,
    /// <summary>
    /// GigaBytes is a separate member with value 16, distinct from GigaByte at 9, so the two never
    /// compare equal.
    /// </summary>
    GigaBytes
  }

  public enum SpeedTimeType
  {
    Undefined,
    Second,
    Minute,
    Hour,
    Day
  }

  public enum UnitType
  {
    Undefined,
    BytesBandwidth,
    BytesMemory,
    BytesDisk,
    Temperature,
    Percent,
    TimeResponse,
    TimeSeconds,
    Custom,
    Count,
    CPU,
    BytesFile,
    SpeedDisk,
    SpeedNet,
    TimeHours,
    Bytes,
    Time
  }
}
