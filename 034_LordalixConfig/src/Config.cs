using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Collections.Generic;

namespace Lordalix.Config
{
    /// <summary>
    /// StaticClass that manages the application configuration (command line parameters)
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Option names that begin with this prefix have their value Base64-decoded as UTF-8 before
        /// the matching item parses it.
        /// </summary>
        internal const string BASE64_PREFIX = "pae_";
        //Singleton: http://msdn.microsoft.com/en-us/library/ff650316.aspx
        private static Config _instance = null;

        /// <summary>
        /// Gets the (singleton) Config Instance
        /// </summary>
        public static Config Instance
        {
            get
            {
                // Created on first access, with no locking around the null check.
                if (_instance == null) { _instance = new Config(); }
                return _instance;
            }
        }

        private Config()
        {
            Items = new Collection<ConfigItem>();
        }

        /// <summary>
        /// Retrieves the Value for the given ConfigEntryName.
        /// </summary>
        /// <param name="name">Name of the ConfigItem</param>
        /// <returns>ConfigItem Value</returns>
        /// <remarks>
        /// Throws IndexOutOfRangeException if the ConfigEntryName is not found!
        /// </remarks>
        public dynamic this[string name]
        {
            get
            {
                foreach (ConfigItem item in Items)
                {
                    // Lookup ignores case and returns the first item whose Name matches.
                    if (item.Name.ToLower().Equals(name.ToLower())) { return item.Value; }
                }

                // An unknown name throws instead of returning null, so a null result always means
                // the item exists but holds no value.
                throw new IndexOutOfRangeException(String.Format("Could not find any Entry for the Key {0}", name));
            }
            set
            {
                foreach (ConfigItem item in Items)
                {
                    // Sets every item whose Name matches. An unknown name changes nothing and does
                    // not throw.
                    if (item.Name.ToLower().Equals(name.ToLower())) { item.Value = value; }
                }
            }
        }
        /// <summary>
        /// Gets available ConfigItems, so they can be configured.
        /// </summary>
        public ICollection<ConfigItem> Items { get; private set; }

        /// <summary>
        /// Creates Configuration Object from a Array of Strings e.g. the commandline Parameters.
        /// </summary>
        /// <param name="args">The arguments.</param>
        /// <param name="errorText">The error text.</param>
        /// <returns>
        /// if all Parameters are valid
        /// </returns>
        /// <remarks>The Parsing of the Parameters is done with the control of the ConfigEntries. This means that every ConfigEntry knows what type and content it expects in it's value. That way it is possible, for example, to determine the validity if the Command line Parameters. In case of an error, the Parameter name will be indicated in the error text.</remarks>
        public bool parseArguments(string[] args, out string errorText)
        {
            errorText = string.Empty;
            string outerrText;
            bool ret = true;

            foreach (string s in args)
            {
                try
                {
                    // One bad argument does not stop the loop. Each ConfigException message is
                    // appended with " - " so all problems are reported together. A false return
                    // from parseArgument also clears the result, but adds no text.
                    ret &= parseArgument(s);
                }
                catch (ConfigException e)
                {
                    if (!string.IsNullOrEmpty(errorText))
                    { errorText += " - "; }

                    errorText += e.Message;
                    ret = false;
                }
            }
            // Runs even after parse errors, so missing mandatory options are listed as well. Its
            // text is appended with no separator.
            ret &= checkIntegrity(out outerrText);
            errorText += outerrText;

            return ret;
        }

        public string WindowsUser
        {
            get
            {
                // Returns null when the variable is not set.
                return Environment.GetEnvironmentVariable("telbeto_windowsuser");
            }
        }

        public string WindowsDomain
        {
            get
            {
                return Environment.GetEnvironmentVariable("telbeto_windowsdomain");
            }
        }

        public string WindowsPassword
        {
            get
            {
                return Environment.GetEnvironmentVariable("telbeto_windowspassword");
            }
        }

        /// <exception cref="ConfigException"></exception>
        private bool parseArgument(string arg)
        {
            string pValue;
            // "-a=b" is the shortest usable form: dash, one-character name, '=', one-character
            // value.
            if (arg.Length >= 4 && arg[0] == '-' && arg.IndexOf('=') > -1)
            {
                // The name is the text between the dash and the first '='. It is lowercased to
                // match the lowercased ParameterNameList, so option names ignore case.
                string pName = arg.Substring(1, arg.IndexOf('=') - 1).ToLower();
                // Reached for input such as "-=abc".
                if (pName.Length == 0)
                {
                    throw new ConfigException(string.Format("Argument {0} is invalid.", arg));
                }

                foreach (ConfigItem item in Items)
                {
                    if (item.ParameterNameList.Contains(pName))
                    {
                        // Only the first '=' splits the argument, so later '=' characters stay in
                        // the value. Base64 padding such as "YQ==" survives this way.
                        pValue = arg.Substring(arg.IndexOf('=') + 1).Trim();
                        if (pValue.Length > 0)
                        {
                            // The prefix is tested on the name as typed, so one item can list both
                            // a plain and a prefixed alias.
                            if (pName.StartsWith(BASE64_PREFIX))
                            {
                                try
                                {
                                    // Any decode failure is caught below and reported as a
                                    // ConfigException.
                                    pValue = Encoding.UTF8.GetString(Convert.FromBase64String(pValue));
                                }
                                catch
                                {
                                    throw new ConfigException($"Failed to decode parameter {pName}={pValue}");
                                }
                            }

                            // Only the first item listing this name receives the value.
                            return item.Parse(pValue);
                        }
                        else
                        {
                            throw new ConfigException(string.Format("Argument {0} does not specify a value.", arg));
                        }
                    }
                }

                throw new ConfigException(string.Format("Unknown Parametername {0}", pName));
            }
            else
            {
                throw new ConfigException(string.Format("Argument {0} is invalid.", arg));
            }
        }

        private bool checkIntegrity(out string errorText)
        {
            bool ret = true;
            errorText = string.Empty;

            foreach (var item in Items)
            {
                string outtext;
                // Every item is checked. Each item's text already ends in "\r\n" when it has one.
                ret &= item.checkIntegrity(out outtext);
                errorText += outtext;
            }

            return ret;
        }

    }


    /// <summary>
    /// Exspetciton used for configuration errors.
    /// </summary>
    public class ConfigException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public ConfigException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
        public ConfigException(string message, System.Exception innerException) : base(message, innerException) { }

    }
}
