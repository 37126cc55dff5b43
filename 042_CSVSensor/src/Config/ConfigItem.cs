using System;
using System.Collections.Generic;
using System.Linq;

namespace CSVSensor.Config
{
	/// <summary>
	/// This Object represents one parameter which can be passed to the program.
	/// </summary>
	public class ConfigItem
	{
		/// <summary>
		/// The name of the parameter in the configuration. The name is being logged.
		/// </summary>
		public virtual string Name { get; protected set; }
		/// <summary>
		/// The value which has been read. Otherwise the default value.
		/// </summary>
		public virtual Object Value { get; protected set; }
		/// <summary>
		/// The identification when the parameter is given as an command line argument.
		/// </summary>
		public virtual string ParameterName { get; protected set; }
		/// <summary>
		/// The description which is displayed in the usage dialog.
		/// </summary>
		public virtual string Description { get; protected set; }
		/// <summary>
		/// If the parameter is mandatory.
		/// </summary>
		public virtual bool IsMandatory { get; protected set; }
		/// <summary>
		/// If there are other Parameters which are required in the command line then they can be set here.
		/// </summary>
		public virtual IList<ConfigItem> Dependencies { get; protected set; }

		/// <summary>
		/// Constructor for a configuration object.
		/// </summary>
		/// <param name="name">The name of the parameter in logging and the exception dialog.</param>
		/// <param name="parameterName">The identification when the parameter is given as an command line argument.</param>
		/// <param name="description">The description which is displayed in the usage dialog.</param>
		/// <param name="isMandatory">If the parameter is mandatory. Exactly one constructor should have a mandatory parameter.</param>
		public ConfigItem(string name, string parameterName, string description, bool isMandatory)
		{
			Name = name;
			// Stored lower-cased, so lookups against it must compare with a lower-cased key; a
			// null parameterName throws here.
			ParameterName = parameterName.ToLower();
			Description = description;
			IsMandatory = isMandatory;
			// Starts empty rather than null so checkIntegrity can iterate it without a null check.
			Dependencies = new List<ConfigItem>();
		}

		/// <summary>
		/// Constructor for a configuration with an default value:
		/// </summary>
		/// <param name="name">The name of the parameter in logging and the exception dialog.</param>
		/// <param name="parameterName">The identification when the parameter is given as an command line argument.</param>
		/// <param name="description">The description which is displayed in the usage dialog.</param>
		/// <param name="defaultValue">The parameter has a default value. It is not mandatory.</param>
		public ConfigItem(string name, string parameterName, string description, Object defaultValue) :
			this(name, parameterName, description, false)
		{
			// Value is non-null from the start, so checkIntegrity treats the item as set and
			// checks its dependencies even if the option is never given.
			Value = defaultValue;
		}

		/// <summary>
		/// Parses the value from the given string and then sets the value of this configuration item.
		/// </summary>
		/// <param name="Argument">The String representing the arguent of th</param>
		/// <returns>true if the String is a valid input for the configuration item.</returns>
		internal virtual bool Parse(String Argument)
		{
			// Null or empty input is rejected by returning false and leaves the previous value,
			// including a default, untouched.
			if (String.IsNullOrEmpty(Argument))
				return false;
			Value = Argument;
			return true;
		}

		/// <summary>
		/// Tests if all the mandatory excisting elements including this item are set and valid.
		/// </summary>
		public virtual bool checkIntegrity(out String errorText, bool force =false)
		{
			errorText = string.Empty;
			bool ret = true;
			// force is passed as true for dependencies, so an optional item that another set item
			// depends on is treated as mandatory.
			if (IsMandatory || force)
			{
				if (Value == null)
				{
					ret = false;
					errorText += String.Format("Missing mandatory parameter {0} (-{1}=)\r\n", Name, ParameterName);
				}
			}
			// Dependencies are checked only for items that hold a value, so an unset optional item
			// never demands its dependencies.
			if (Value != null)
			{
				string e;
				foreach(ConfigItem config in Dependencies)
				{
					// Each dependency reports its own missing dependencies in turn, so errors nest
					// one level per dependency.
					if(!config.checkIntegrity(out e, true))
					{
						ret = false;						
						// Errors accumulate rather than stopping at the first, so the user sees
						// every missing parameter in one message.
						errorText += string.Format("Missing dependancies for {0}:\r\n{1}",Name, e);
					}
					 
				}
			}
			return ret;
		}
	}
}
