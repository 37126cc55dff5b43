/*
 * Turns one raw value into a Result for a sensor channel, using the properties set beforehand. A
 * non-negative Id gives an id-keyed Result, while the default Id gives a name-keyed Result that
 * also carries the unit.
 */
using Lordalix.Xml;
using System;

namespace SQLSensorAdv
{
    public class Channel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Selector { get; set; }
        public string Unit { get; set; }
        public string CustomUnit { get; set; }
        public bool IsDif { get; set; }

        public Channel()
        {
            // The -1 default sends GetResult down the name-keyed branch until a non-negative Id is
            // assigned.
            Id = -1;
        }

        public Result GetResult(object value)
        {
            Result result;
            if(Id >= 0)
            {
                if(value is double)
                {
                    result = new Result(Id, (double)value);
                }
                else if(value is Int64)
                {
                    result = new Result(Id, (Int64)value);
                }
                else if(value is UInt64)
                {
                    // In an unchecked context, values above Int64.MaxValue turn negative, so 2^63
                    // becomes -2^63.
                    result = new Result(Id, (Int64)(UInt64)value);
                }
                else
                {
                    // Boxed int, decimal and other types are rejected, and a null value throws
                    // NullReferenceException here.
                    throw new Exception($"Unsupported Type: {value.GetType().Name}");
                }
            }
            else
            {
                if (value is double)
                {
                    result = new Result(Name, (double)value);
                }
                else if (value is Int64)
                {
                    result = new Result(Name, (Int64)value);
                }
                else if (value is UInt64)
                {
                    result = new Result(Name, (Int64)(UInt64)value);
                }
                else
                {
                    throw new Exception($"Unsupported Type: {value.GetType().Name}");
                }
                // Unit must exactly match a UnitType member name, or Enum.Parse throws.
                result.Unit = (UnitType)Enum.Parse(typeof(UnitType), Unit);
                if(result.Unit == UnitType.Custom)
                {
                    result.CustomUnit = CustomUnit;
                }
            }
            result.Mode = IsDif ? ModeType.Difference : ModeType.Absolute;
            return result;
        }
    }
}
