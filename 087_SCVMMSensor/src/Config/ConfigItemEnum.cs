/*
 * Configuration item whose value must be one of the names of enum type T. Parse accepts only a
 * defined name and stores the parsed enum value. Any other text throws a ConfigException that
 * lists all valid names separated by " | ".
 */
using System;

namespace SCVMMSensor.Config
{
    internal class ConfigItemEnum<T> : ConfigItem
    {
        public T enumValue { get { return (T)Value; } }
        public ConfigItemEnum(string name, string parameterName, string description, bool isMandatory) :
            base(name, parameterName, description, isMandatory) { }
        public ConfigItemEnum(string name, string parameterName, string description, int defaultValue) :
            base(name, parameterName, description, defaultValue) { }

        internal override bool Parse(string value)
        {
            // Enum.IsDefined with a string compares member names case-sensitively, so a number or
            // a differently cased name is rejected.
            if (Enum.IsDefined(typeof(T), value))
            {
                Value = Enum.Parse(typeof(T), value);
            }
            else
            {
                String validValues = "";
                foreach (String item in Enum.GetNames(typeof(T)))
                    validValues += item + " | ";
                // Removes the trailing " | " that follows the last name.
                validValues = validValues.Substring(0, validValues.Length - 3);
                throw new ConfigException(String.Format("The value for Parameter {0} is invalid. Valid values are: {1}", Name, validValues));
            }
            return true;
        }
    }
}
