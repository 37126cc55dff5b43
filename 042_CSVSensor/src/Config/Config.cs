/*
 * Holds one shared list of configuration items, fills them from command-line arguments of the form
 * -name=value, then validates every item. parseArguments sends each argument to parseArgument,
 * which finds the item by parameter name and lets the item parse the value. Failures become one
 * combined error text, and the indexer reads values back by item name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CSVSensor.Config {
    public class Config {
        /// <summary>
        /// Created on first access to Instance, so all callers share one item list.
        /// </summary>
        private static Config _instance;

        public static Config Instance {
            get {
                if (_instance == null) {
                    _instance = new Config();
                }
                return _instance;
            }
        }

        private Config() {
            Items = new Collection<ConfigItem>();
        }

        /// <summary>
        /// The name match ignores case and the first match wins; an unknown name throws
        /// IndexOutOfRangeException instead of returning null.
        /// </summary>
        public object this[string name] {
            get {
                foreach (ConfigItem item in Items) {
                    if (item.Name.ToLower().Equals(name.ToLower())) {
                        return item.Value;
                    }
                }
                throw new IndexOutOfRangeException(string.Format("Could not find any Entry for the Key {0}", name));
            }
        }

        public ICollection<ConfigItem> Items { get; private set; }

        /// <summary>
        /// Every argument is tried even after a failure, and ConfigException messages are joined
        /// with " - "; other exception types propagate.
        /// </summary>
        public bool parseArguments(string[] args, out string errorText) {
            errorText = string.Empty;
            bool retVal = true;
            foreach (string str in args) {
                try {
                    retVal &= parseArgument(str);
                }
                catch (ConfigException ce) {
                    if (!string.IsNullOrEmpty(errorText)) {
                        errorText += " - ";
                    }
                    errorText += ce.Message;
                    retVal = false;
                }
            }
            string errorMessage;
            // Integrity is checked even when parsing failed, and its messages are appended without
            // a separator.
            retVal &= checkIntegrity(out errorMessage);
            errorText += errorMessage;
            return retVal;
        }

        private bool parseArgument(string arg) {
            // The shortest accepted form is four characters, e.g. "-a=1" gives key "a" and value
            // "1".
            if (arg.Length < 4 || arg[0] != '-' || arg.IndexOf('=') == -1) {
                throw new ConfigException(string.Format("Argument {0} is invalid.", arg));
            }
            string key = arg.Substring(1, arg.IndexOf('=') - 1).ToLower();
            // An argument such as "-=ab" passes the first check but yields an empty key here.
            if (key.Length == 0) {
                throw new ConfigException(string.Format("Argument {0} is invalid.", arg));
            }
            foreach (ConfigItem item in Items) {
                // The key is lowercased but compared with a case-sensitive Equals, so only an
                // all-lowercase ParameterName can match.
                if (item.ParameterName.Equals(key)) {
                    string value = arg.Substring(arg.IndexOf('=') + 1).Trim();
                    if (value.Length > 0) {
                        return item.Parse(value);
                    } else {
                        throw new ConfigException(string.Format("Argument {0} does not specify a value.", arg));
                    }

                }
            }
            throw new ConfigException(string.Format("Unknown Parametername {0}", key));


        }

        private bool checkIntegrity(out string errorText) {
            bool retVal = true;
            errorText = string.Empty;
            string errMsg;
            foreach (ConfigItem item in Items) {
                retVal &= item.checkIntegrity(out errMsg, false);
                errorText += errMsg;
            }
            return retVal;
        }
        
    }
}
