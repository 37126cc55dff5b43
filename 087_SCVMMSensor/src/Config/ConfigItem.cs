/*
 * Describes one named configuration setting, with its command-line parameter, its value and the
 * settings it depends on. A null Value means the setting was never given. The base Parse stores
 * the raw string, and subclasses override it to convert and validate. checkIntegrity reports a
 * missing mandatory value and, only when a value is set, requires every dependency to have a value
 * as well.
 */
using System;
using System.Collections.Generic;

namespace SCVMMSensor.Config
{
    public class ConfigItem
    {
        public virtual String Name { get; protected set; }
        public virtual Object Value { get; set; }
        public virtual String ParameterName { get; protected set; }
        public virtual String Description { get; protected set; }
        public virtual Boolean IsMandatory { get; protected set; }
        public virtual IList<ConfigItem> Dependencies { get; protected set; }
        /// <summary>
        /// Without a default, Value starts null, so a mandatory item fails checkIntegrity until it
        /// is parsed.
        /// </summary>
        public ConfigItem(String name, String parameterName, String description, Boolean isMandatory)
        {
            Name = name;
            ParameterName = parameterName.ToLower();
            Description = description;
            IsMandatory = isMandatory;
            Dependencies = new List<ConfigItem>();
        }
        /// <summary>
        /// An item with a default value is never mandatory.
        /// </summary>
        public ConfigItem(String name, String parameterName, String description, Object defaultValue) :
            this(name, parameterName, description, false)
        {
            Value = defaultValue;
        }

        /// <summary>
        /// Returns false only for null or empty text; the raw string is stored as is.
        /// </summary>
        internal virtual Boolean Parse(String Argument)
        {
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
        /// Setting force treats the item as mandatory. Dependencies are checked with force set, so
        /// each one must have a value. Messages end with CRLF and show the item name and its
        /// -parameter= form.
        /// </summary>
        public virtual Boolean checkIntegrity(out String errorText, Boolean force = false)
        {
            errorText = String.Empty;
            Boolean noError = true;

            if ((IsMandatory || force) && Value == null)
            {
                noError = false;
                errorText += String.Format("Missing mandatory parameter {0} (-{1}=)\r\n", Name, ParameterName);
            }
            if (Value != null)
            {
                foreach (ConfigItem item in Dependencies)
                {
                    String tmpError;
                    if (!item.checkIntegrity(out tmpError, true))
                    {
                        noError = false;
                        errorText += String.Format("Missing dependancies for {0}:\r\n{1}", Name, tmpError);
                    }
                }
            }
            return noError;
        }
    }
}
