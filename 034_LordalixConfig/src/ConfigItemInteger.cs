using System;
using System.Globalization;

namespace Lordalix.Config
{
    /// <summary>
    /// ConfigItem for Integer Values;
    /// </summary>
    public class ConfigItemInteger : ConfigItem
    {
        /// <summary>
        /// A null bound leaves that side unlimited. Both bounds are inclusive: with Minimum 1 and
        /// Maximum 65535, both 1 and 65535 are accepted.
        /// </summary>
        public int? Minimum { get; set; }
        public int? Maximum { get; set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigItem" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="parameterNameList">Names of the parameter.</param>
        /// <param name="description">The description.</param>
        /// <param name="isMandatory">if set to <c>true</c> [is mandatory].</param>
        public ConfigItemInteger(string name, string[] parameterNameList, string description, bool isMandatory) : base(name, parameterNameList, description, isMandatory)
        {
            // There are no bounds by default. Callers set Minimum and Maximum after construction.
            Minimum = null;
            Maximum = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigItem" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="description">The description.</param>
        /// <param name="isMandatory">if set to <c>true</c> [is mandatory].</param>
        public ConfigItemInteger(string name, string parameterName, string description, bool isMandatory) : base(name, parameterName, description, isMandatory)
        {
            Minimum = null;
            Maximum = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigItem" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="description">The description.</param>
        /// <param name="defaultValue">The default value.</param>
        public ConfigItemInteger(string name, string parameterName, string description, int defaultValue) : base(name, parameterName, description, defaultValue)
        {
            Minimum = null;
            Maximum = null;
        }

        /// <summary>
        /// Configures the item from a Commandline Parameter
        /// </summary>
        /// <param name="value">The argument to parse (e.g. "8080")</param>
        /// <exception cref="ConfigException"></exception>
        internal override bool Parse(string value)
        {
            int i;
            // The fixed en-US format makes parsing independent of the machine's locale.
            // NumberStyles.Any accepts group separators and a zero fraction, so "8,080" and
            // "8080.00" both give 8080. "8080.5" fails.
            if (int.TryParse(value, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US").NumberFormat, out i))
            {
                this.Value = i;
            }
            else
            {
                throw new ConfigException(String.Format("Integer exspected for Parameter {0}.", this.Name));
            }

            // && binds tighter than ||, so each bound is tested only when it is set.
            if (Minimum != null && (int)Value < Minimum || Maximum != null && (int)Value > Maximum)
            {
                throw new ConfigException(String.Format("Value for Parameter {0} is too high. The value must be between {1} and {2}", Name, Minimum, Maximum));
            }

            return true;
        }

    }

}
