using System;
using System.Linq;

namespace CSVSensor.Config
{
	/// <summary>
	/// Constructor for a Configuration which has an enumeration as the argument.
	/// </summary>
	/// <typeparam name="T">The type of the Enumeration</typeparam>
	class ConfigItemEnum<T> : ConfigItem
	{
		/// <summary>
		/// The Value translated from the parameter specified on the command line.
		/// </summary>
		public T enumValue
		{
			// Throws if Value is null or is still the int default, because an unboxing cast needs
			// the exact boxed type.
			get { return (T)Value; }
		}

		/// <summary>
		/// Constructor for an Enumeration which is needed to be specified.
		/// </summary>
		/// <param name="name">The name of the parameter in logging and the exception dialog.</param>
		/// <param name="parameterName">The identification when the parameter is given as an command line argument.</param>
		/// <param name="description">The description which is displayed in the usage dialog.</param>
		/// <param name="isMandatory">If the parameter is mandatory.</param>
		public ConfigItemEnum(string name, string parameterName, string description, bool isMandatory)
			: base(name, parameterName, description, isMandatory)
		{ }

		/// <summary>
		/// Constructor for a configuration item with an Enumeration and a default value which is has to be specified as an integer in its type.
		/// </summary>
		/// <param name="name">The name of the parameter in logging and the exception dialog.</param>
		/// <param name="parameterName">The identification when the parameter is given as an command line argument.</param>
		/// <param name="description">The description which is displayed in the usage dialog.</param>
		/// <param name="defaultValue">The default value of the entry of the enumration.</param>
		public ConfigItemEnum(string name, string parameterName, string description, int defaultValue)
			: base(name, parameterName, description, defaultValue)
		{ }

		/// <inheritdoc></inheritdoc>
		internal override bool Parse(string value)
		{
			// Use a dotnet internal action to parse it to make life easier.
			if (Enum.IsDefined(typeof(T), value))
			{
				// IsDefined matches names case-sensitively and also accepts numeric strings only
				// for defined values, so Parse sees only values that exist in T.
				Value = Enum.Parse(typeof(T), value);
			}
			else
			{
				// Builds the list of valid names for the error message, e.g. "A | B | C".
				String names = "";
				foreach (String Fields in Enum.GetNames(typeof(T)))
				{
					names += Fields + " | ";
				}
				// Removes the trailing " | " left after the last name; an enum with no names would
				// make Length - 3 negative and throw here.
				names = names.Substring(0, names.Length - 3);

				// Invalid input throws instead of returning false, unlike the base class, so
				// callers must handle ConfigException.
				throw new ConfigException(String.Format("The value for Parameter {0} is invalid. " +
					"Valid values are: {1}", Name, names));
			}
			return true;
		}
	}
}
