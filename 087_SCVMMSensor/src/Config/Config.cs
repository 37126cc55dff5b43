/*
 * Holds one process-wide set of configuration items and fills them from command-line arguments of
 * the form -name=value. parseArguments sends each argument to parseArgument, which finds the item
 * by its lowercase parameter name and lets that item parse the value. Errors from item parsers are
 * collected, so one bad argument does not stop the loop. After all arguments are read,
 * checkIntegrity asks each item to verify mandatory values and dependencies. Items must be added
 * to Items before parsing, and values are read back through the indexer by item name.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.ObjectModel;

namespace SCVMMSensor.Config
{
    public class Config
    {
        private static Config _instance;
        /// <summary>
        /// Created on first access; every caller shares this one instance and its item list.
        /// </summary>
        public static Config Instance { get { if(_instance == null) { _instance = new Config(); } return _instance; } }
        private Config()
        {
            Items = new Collection<ConfigItem>();
        }

        /// <summary>
        /// Looks items up by Name, not ParameterName, ignoring case. Reading an unknown name throws
        /// IndexOutOfRangeException, while writing an unknown name changes nothing. A write updates
        /// every item with that name.
        /// </summary>
        public object this[String name] { get { foreach (ConfigItem item in Items) { if (item.Name.ToLower().Equals(name.ToLower())) { return item.Value; } } throw new IndexOutOfRangeException(String.Format("Could not find any Entry for the Key {0}", name)); } set { foreach (ConfigItem item in Items) { if (item.Name.ToLower().Equals(name.ToLower())) { item.Value = value; } } } }

        public ICollection<ConfigItem> Items { get; private set; }

        /// <summary>
        /// Returns false if any argument or any integrity check fails. ConfigException messages are
        /// joined with " - ", and the integrity text is appended after them, so all problems are
        /// reported together. Exceptions of other types propagate to the caller.
        /// </summary>
        public bool parseArguments(String[] args, out String errorText)
        {
            errorText = String.Empty;
            Boolean noError = true;
            foreach (String argument in args)
            {
                try
                {
                    noError &= parseArgument(argument);
                }
                catch (ConfigException exception)
                {
                    if (!String.IsNullOrEmpty(errorText))
                    {
                        errorText += " - ";
                    }
                    errorText += exception.Message;
                    noError = false;
                }
            }
            String tmpError;
            noError &= checkIntegrity(out tmpError);
            errorText += tmpError;
            return noError;
        }

        private Boolean parseArgument(String arg)
        {
            // An argument needs at least four characters, a leading dash and an equals sign. For
            // "-id=5", IndexOf('=') is 3, so the name is Substring(1, 2) = "id" and the value is
            // "5".
            if (arg.Length < 4 || arg[0] != '-' || arg.IndexOf('=') == -1)
            {
                throw new ConfigException(String.Format("Argument {0} is invalid.", arg));
            }
            String parameterName = arg.Substring(1, arg.IndexOf('=') - 1).ToLower();
            // "-=ab" passes the first check but yields an empty name.
            if (parameterName.Length == 0)
            {
                throw new ConfigException(String.Format("Argument {0} is invalid.", arg));
            }
            // ConfigItem lowercases parameter names in its constructor, so matching is
            // case-insensitive overall. A repeated argument overwrites the earlier value.
            foreach (ConfigItem item in Items)
            {
                if (item.ParameterName.Equals(parameterName))
                {
                    // The value is trimmed, so a value of only spaces counts as missing.
                    String value = arg.Substring(arg.IndexOf('=') + 1).Trim();
                    if (value.Length > 0)
                    {
                        return item.Parse(value);
                    }
                    else
                    {
                        throw new ConfigException(String.Format("Argument {0} does not specify a value.", arg));
                    }
                }
            }
            throw new ConfigException(String.Format("Unknown Parametername {0}", parameterName));
        }

        private Boolean checkIntegrity(out String errorText)
        {
            Boolean noError = true;
            errorText = String.Empty;
            foreach (ConfigItem item in Items)
            {
                String tmpError;
                noError &= item.checkIntegrity(out tmpError);
                errorText += tmpError;
            }
            return noError;
        }
    }
}
