using System;

namespace Lordalix.Config
{
    /// <summary>
    /// ConfigItem for enum Values.
    /// </summary>
    /// <typeparam name="T">A Enum to configure.</typeparam>
    public class ConfigItemEnum<T> : ConfigItem
    {
        /// <summary>
        /// Gets the ConfigItem's value.
        /// </summary>
        public T enumValue
        {
            // With no value set, unboxing null to an enum type throws.
            get { return (T)this.Value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigItem" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="parameterNameList">Names of the parameter.</param>
        /// <param name="description">The description.</param>
        /// <param name="isMandatory">if set to <c>true</c> [is mandatory].</param>
        public ConfigItemEnum(string name, string[] parameterNameList, string description, bool isMandatory) : base(name, parameterNameList, description, isMandatory) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigItem" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="description">The description.</param>
        /// <param name="isMandatory">if set to <c>true</c> [is mandatory].</param>
        public ConfigItemEnum(string name, string parameterName, string description, bool isMandatory) : base(name, parameterName, description, isMandatory) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigItem" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="description">The description.</param>
        /// <param name="defaultValue">The default value.</param>
        public ConfigItemEnum(string name, string parameterName, string description, int defaultValue) : base(name, parameterName, description, defaultValue) { }

        /// <summary>
        /// Configures the item from a Commandline Parameter
        /// </summary>
        /// <param name="value">The argument to parse (e.g. "GET")</param>
        internal override bool Parse(string value)
        {
            //Enum has all the help actually. So if we can't use it... we throw.
            if (Enum.IsDefined(typeof(T), value))
            {
                // Value holds a boxed T, which enumValue casts back.
                Value = Enum.Parse(typeof(T), value);
            }
            else
            {
                string validvalues = "";
                foreach (string s in Enum.GetNames(typeof(T)))
                {
                    validvalues += s + " | ";
                }
                // Removes the trailing " | " (3 characters): names A and B give "A | B | ", which
                // becomes "A | B".
                validvalues = validvalues.Substring(0, validvalues.Length - 3);
                throw new ConfigException(String.Format("The value for Parameter {0} is invalid. Valid values are: {1}", Name, validvalues));
            }

            // Either a value was assigned or an exception was thrown, so this is always true.
            return true;
        }
    }

}
