/*
 * Configuration item holding an int parsed with en-US number rules. It can be limited by inclusive
 * Minimum and Maximum bounds, and a null bound leaves that side open. Parse throws a
 * ConfigException for non-numeric or out-of-range text instead of returning false.
 */
using System;
using System.Globalization;

namespace SCVMMSensor.Config
{
    internal class ConfigItemInteger : ConfigItem
    {
        public int? Minimum { get; set; }
        public int? Maximum { get; set; }
        public ConfigItemInteger(string name, string parameterName, string description, bool isMandatory) :
            base(name, parameterName, description, isMandatory) { Minimum = null; Maximum = null; }
        public ConfigItemInteger(string name, string parameterName, string description, int defaultValue) :
            base(name, parameterName, description, defaultValue) { Minimum = null; Maximum = null; }

        internal override bool Parse(string value)
        {
            int result;
            // NumberStyles.Any with the en-US format accepts forms such as "1,000" (1000) and
            // surrounding spaces.
            if (Int32.TryParse(value, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US").NumberFormat, out result))
            {
                Value = result;
            }
            else
            {
                throw new ConfigException(String.Format("Integer exspected for Parameter {0}.", Name));
            }
            // With Minimum 1 and Maximum 10, both 0 and 11 throw. The value is already stored in
            // Value when this check throws.
            if (Minimum != null && (int)Value < Minimum || Maximum != null && (int)Value > Maximum)
                throw new ConfigException(String.Format("Value for Parameter {0} is too high. The value must be between {1} and {2}", Name, Minimum, Maximum));
            return true;
        }
    }
}
