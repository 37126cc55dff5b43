using System;
using System.Collections.Generic;
using System.Security;

namespace Lordalix.Config
{
    /// <summary>
    /// Container class for holding a Configurationvalue.
    /// </summary>
    public class ConfigItem
    {
        #region Properties
        /// <summary>
        /// The name of the configuration entry.
        /// </summary>
        public virtual string Name { get; protected set; }

        /// <summary>
        /// The content of the configuration entry.
        /// </summary>
        public virtual object Value { get; set; }

        /// <summary>
        /// Aliases are stored lowercase because Config compares them with the lowercased name from
        /// the command line.
        /// </summary>
        public virtual List<string> ParameterNameList { get; protected set; }

        public virtual string ActualParameterName { get; set; }

        /// <summary>
        /// The description (used in the UI for example)
        /// </summary>
        public virtual string Description { get; protected set; }

        /// <summary>
        /// Gets a value indicating wether the object needs to be set before sucessful execution of the program.
        /// </summary>
        public virtual bool IsMandatory { get; protected set; }

        /// <summary>
        /// Gets or sets the dependencies.
        /// </summary>
        /// <value>The ConfigItems which are needed to be present if this ConfigItem is present to run the program</value>
        public virtual IList<ConfigItem> Dependencies { get; protected set; }

        #endregion

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigItem" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="description">The description.</param>
        /// <param name="isMandatory">if set to <c>true</c> [is mandatory].</param>
        public ConfigItem(string name, string parameterName, string description, bool isMandatory)
        {
            Name = name;
            ParameterNameList = new List<string>();
            ParameterNameList.Add(parameterName.ToLower());
            Description = description;
            IsMandatory = isMandatory;

            Dependencies = new List<ConfigItem>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigItem" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="parameterNameList">Names of the parameter.</param>
        /// <param name="description">The description.</param>
        /// <param name="isMandatory">if set to <c>true</c> [is mandatory].</param>
        public ConfigItem(string name, IEnumerable<string> parameterNameList, string description, bool isMandatory)
        {
            Name = name;
            ParameterNameList = new List<string>();
            foreach (var pName in parameterNameList)
            {
                ParameterNameList.Add(pName.ToLower());
            }
            Description = description;
            IsMandatory = isMandatory;

            Dependencies = new List<ConfigItem>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigItem" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="description">The description.</param>
        /// <param name="defaultValue">The default value.</param>
        public ConfigItem(string name, string parameterName, string description, object defaultValue) : this(name, parameterName, description, false)
        {
            // A default makes Value non-null. The mandatory check then passes, and Dependencies
            // are checked even when the option was never given.
            Value = defaultValue;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Configures the item from a Commandline Parameter
        /// </summary>
        /// <param name="Argument">The argument to parse (e.g. "testsite")</param>
        /// <returns>If a value was assigned.</returns>
        internal virtual bool Parse(string Argument)
        {
            // Returning false makes Config.parseArguments report failure without an error message.
            if (String.IsNullOrEmpty(Argument))
            {
                return false;
            }
            else
            {
                Value = Argument;
                return true;
            }
        }

        /// <summary>
        /// Check if a ConfigItem is consistend.
        /// </summary>
        /// <param name="errorText">The error text.</param>
        /// <param name="force">if set to <c>true</c> [force].</param>
        /// <returns>If the ConfigItem is valid.</returns>
        /// <remarks>
        /// A ConfigItem is valid if: 
        /// 1. It is not mandatory and has no value assigned, or; 
        /// 2. The dependacies are met.</remarks>
        public virtual bool checkIntegrity(out string errorText, bool force = false)
        {
            errorText = string.Empty;
            bool ret = true;

            // force is true when this item is checked as another item's dependency, which makes it
            // required.
            if (IsMandatory | force)
            {
                if (Value == null)
                {
                    ret = false;
                    // For aliases "host" and "h" this reads "(Host) (-host|h=)".
                    errorText += string.Format("Missing mandatory parameter ({0}) (-{1}=)\r\n", Name, string.Join("|", ParameterNameList.ToArray()));
                }
            }
            // Dependencies are only enforced once this item has a value, including a default
            // value.
            if (Value != null)
            {
                foreach (var dep in Dependencies)
                {
                    string complaint;
                    // The dependency's own dependencies are checked in the same call. Its
                    // complaint is nested under this item's name.
                    if (!dep.checkIntegrity(out complaint, force: true))
                    {
                        ret = false;
                        errorText += string.Format("Missing dependancies for {0}:\r\n{1}", Name, complaint);
                    }
                }
            }

            return ret;
        }

        #endregion
    }
}
