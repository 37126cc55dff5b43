using System;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Common.Logging;
using System.Data;

namespace SnapDrive.Pelnetia.Common.Configuration
{
    /// <summary>
    /// This validator validates common set of input paramters accross all setting implemntation. 
    /// </summary>
    public class ConfigValidator
    {

        /// <summary>
        /// Is the geneirc list object null or empty of valid objects.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty<LT>(List<LT> list)
        {
            // This also returns true when any element is null, unlike the array overload, which
            // checks only the length.
            if (null == list)
            {
                return true;
            }

            if (null == list || 0 >= list.Count)
            {
                return true;
            }

            for (int i = 0; i < list.Count; i++)
            {
                if (null == list[i])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// IsNullOREmpty for typed arrarys generated from genric lists with ToArray()
        /// </summary>
        /// <param name="arrayToCheck"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(object[] arrayToCheck)
        {
            if (null == arrayToCheck)
            {
                return true;
            }

            if (0 >= arrayToCheck.Length)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Check if a configuration setting is considered acceptable to attempt. This means it is in a state such that
        /// it has not FAILED the last attempt, unless that failure reported the setting as not attempted.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="setting">The configuration setting to check against validity</param>
        /// <param name="mustBeValid">Flag to verify if this setting should be valid to attempt, before making this recommendation.
        /// Caridnaly depending on validity of a setting could be expensive.</param>
        /// <returns></returns>
        public static bool CanBeAttempted<T>(T setting, bool mustBeValid) where T : ConfigSettingBase
        {
            string description;
            //if we have attempted the item recently and failed
            //and it was not reported as not attempted
            if (setting.IsFailed && !setting.IsNotAttempted)
            {
                return false;
            }

            //validate to make sure we can attempt in the first place
            if (mustBeValid)
            {
                if (!setting.IsValid(out description))
                {
                    // Recording this error makes IsFailed true for the setting from now on.
                    setting.LastError = ConfigError.GetTypeException(typeof(ArgumentOutOfRangeException), "Invalid or unacceptable setting:{0}", description);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// HasDuplicates ensures that there are no duplicate instance of setting in the input list. If there are then the 
        /// duplicates will be marked with a DuplicateNameException. The method returns true or false to indicate if 
        /// duplicates exist. Description is filled in with a list of all duplicates that were found.
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        public static bool HasDuplicates<T>(out string description, ref List<T> settings) where T : ConfigSettingBase
        {
            description = string.Empty;

            Dictionary<string, T> uniqueConnectionSettings = new Dictionary<string, T>();
            ConfigurationException duplicateSettingsException;

            //mark the duplicate connections names
            foreach (T connectionSetting in settings)
            {
                // Ids are compared with the default comparer, which is ordinal and case-sensitive.
                // A null id throws.
                if (!uniqueConnectionSettings.ContainsKey(connectionSetting.GetId()))
                {
                    uniqueConnectionSettings.Add(connectionSetting.GetId(), connectionSetting);
                }
                else
                {
                        // The first setting with this id and this duplicate share one exception,
                        // and each further duplicate gives the first setting a new one. Duplicates
                        // are listed but the first setting is not, so ids x, x, x give "x,x".
                        duplicateSettingsException = ConfigError.GetTypeException(typeof(DuplicateNameException), "Found storage system name:{0} was requested more then once", connectionSetting.GetId());

                        //mark the original setting
                        T originalStorageConnection = uniqueConnectionSettings[connectionSetting.GetId()];
                        originalStorageConnection.LastError = duplicateSettingsException;

                    //mark the duplicate setting and report it
                    connectionSetting.LastError = duplicateSettingsException;
                    if (!String.IsNullOrEmpty(description))
                        description = description + ",";
                    description = description + connectionSetting.GetId();
                }
            }

            // Duplicates are detected by count, so 3 settings with 1 distinct id return true.
            if (uniqueConnectionSettings.Count == settings.Count)
            {
                //we don't have dups
                return false;
            }

            return true;
        }
    }
}
