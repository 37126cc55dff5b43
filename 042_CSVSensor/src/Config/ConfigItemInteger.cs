using System;
using System.Linq;
using System.Globalization;

namespace CSVSensor.Config
{
	/// <summary>
	/// Configuration item which accepts an integer as the command line parameter.
	/// </summary>
	class ConfigItemInteger : ConfigItem
	{
		/// <summary>
		/// Minimum value to be in range.
		/// </summary>
		public int? Minimum { get; set; }
		/// <summary>
		/// Maximum value to be in range.
		/// </summary>
		public int? Maximum { get; set; }

		/// <summary>
		/// Configuration item which accepts an integer as the command line parameter.
		/// </summary>
		/// <param name="name">The name of the parameter in logging and the exception dialog.</param>
		/// <param name="parameterName">The identification when the parameter is given as an command line argument.</param>
		/// <param name="description">The description which is displayed in the usage dialog.</param>
		/// <param name="isMandatory">If the parameter is mandatory.</param>
		public ConfigItemInteger(string name, string parameterName, string description, bool isMandatory)
			: base(name, parameterName, description, isMandatory)
		{
			// Null bounds mean no limit on that side.
			Minimum = null;
			Maximum = null;
		}

		/// <summary>
		/// Configuration item which accepts an integer as the command line parameter.
		/// </summary>
		/// <param name="name">The name of the parameter in logging and the exception dialog.</param>
		/// <param name="parameterName">The identification when the parameter is given as an command line argument.</param>
		/// <param name="description">The description which is displayed in the usage dialog.</param>
		/// <param name="defaultValue">The parameter has a default value. It is not mandatory.</param>
		public ConfigItemInteger(string name, string parameterName, string description, int defaultValue)
			: base(name, parameterName, description, (Object)defaultValue)
		{
			Minimum = null;
			Maximum = null;
		}

		/// <inheritdoc></inheritdoc>
		internal override bool Parse(string value)
		{
			int v;

			// Always parse as en-US. Input is en-US. We don't want parsing of "," handled as "1000" not as "1".
			if (int.TryParse(value, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US").NumberFormat, out v))
				Value = v;
			else
				throw new ConfigException(String.Format("Integer exspected for Parameter {0}.", Name));

			// Each bound is checked only when set; a null bound is open. With Minimum 1 and
			// Maximum 10, 0 and 11 are rejected while 1 and 10 pass.
			if ((Minimum != null && (int)Value < Minimum && Minimum != null) || (Maximum != null && (int)Value > Maximum && Maximum != null))
				throw new ConfigException(String.Format("Value for Parameter {0} is too high. The value must be between {1} and {2}", Name, Minimum, Maximum));

			// Parse never returns false here; every failure throws ConfigException instead.
			return true;
		}
	}
}
