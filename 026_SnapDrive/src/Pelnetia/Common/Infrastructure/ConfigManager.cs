/*
 * Reads single appSettings values from the application configuration file through static methods.
 * Each reader turns its value into a typed setting and falls back to a fixed default when the key
 * is missing, cannot be parsed, or reading throws. Every reader wraps its work in PelnetiaLogger
 * begin and end calls and swallows exceptions, logging all but one of them, so callers always get
 * a usable value. UpdateConfigSettingFeatureFlag is the only writer. It reads the current flag
 * through GetConfigSettingFeatureFlag, ORs in new bits, saves the exe configuration, and refreshes
 * appSettings so later reads in this process see the merged value.
 */
using SnapDrive.Pelnetia.Common.Logging;
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Linq;

namespace SnapDrive.Pelnetia.Common.Infrastructure
{
    /// <summary>
    /// This class will manage all the provider configuration settings by reading
    /// from the configuration file
    /// </summary>
    public class ConfigManager
    {
        // Names for config options:
        private static readonly string CONFIG_SETTING_KEY_USAGE_SUPPORT = "SDUsageSupport";
        private static readonly string CONFIG_SETTING_KEY_USAGE_FEATURE = "SDUsageFeatureFlag";
        private static readonly string CONFIG_SETTING_KEY_MAXRETRY = "MaxRetryFileExist";
        private static readonly string CONFIG_SETTING_KEY_RETRY_INTERVAL = "RetryIntervalSecond";
        private static readonly string CONFIG_SETTING_KEY_IGNORELOCKS = "Ignore-Locks";
        private static readonly string CONFIG_SETTING_KEY_INHERITSPACEGUARANTEE = "InheritSpaceGuarantee";
        private static readonly string CONFIG_SETTING_KEY_MAXCLONEDEPTH = "MaxDepthCloneLevel";
        //SnapMirrorHistory
        private static readonly string CONFIG_SETTING_KEY_MAXRETRY_SNAPMIRROR = "MaxRetrySnapMirrorHistory";
        /// <summary>
        /// Both SnapMirror history keys are read by the last two methods. The interval from this
        /// key is returned in seconds as written, unlike RetryIntervalSecond, which is converted to
        /// milliseconds.
        /// </summary>
        private static readonly string CONFIG_SETTING_KEY_RETRY_INTERVAL_SNAPMIRROR = "RetryIntervalSecondSnapMirrorHistory";

        /// <summary>
        /// Read from the config file whether to send usage data
        /// Usage data needs to be explicitly turned OFF.  Anything else including empty string will result in
        /// sending the data
        /// </summary>
        /// <returns>bool value whether to send data or not</returns>
        public static bool IsUsageTrackingSupported()
        {
            // This fallback covers every path except an explicit "0", so a missing key or a
            // configuration error still leaves tracking enabled.
            bool usageSupported = true; // Default to true if anything wrong

            try
            {
                PelnetiaLogger.LogBeginFunction();
                string usageSupport = ConfigurationManager.AppSettings.Get(CONFIG_SETTING_KEY_USAGE_SUPPORT);
                if(String.IsNullOrEmpty(usageSupport))
                {
                    return usageSupported;
                }

                // Only the literal "0" turns tracking off. Values such as "false", "no" or "off"
                // fall through and return true, and the case-insensitive flag has no effect on a
                // digit.
                if (String.Compare (usageSupport, "0", true) == 0)
                {
                    return false;
                }

                return usageSupported;
            }
            catch (ConfigurationErrorsException ex)
            {
                PelnetiaLogger.LogError(ex);
                return usageSupported;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
                return usageSupported;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Read from the config file for the current usage feature level to utilize in telemetry output data.
        /// </summary>
        /// <returns>feature flag value, 0 if not set</returns>
        public static long GetConfigSettingFeatureFlag()
        {
            // Zero means no feature bits are set. It is also the value
            // UpdateConfigSettingFeatureFlag merges into when the key is absent.
            long val = 0;

            try
            {
                PelnetiaLogger.LogBeginFunction();
                string featureFlag = ConfigurationManager.AppSettings.Get(CONFIG_SETTING_KEY_USAGE_FEATURE);
                if (String.IsNullOrEmpty(featureFlag))
                {
                    PelnetiaLogger.LogTrace("INFO: Feature flag config setting not found.");
                    return val;
                }

                // On failure TryParse writes 0 into val, so the unparsable case below also returns
                // 0. Example: "12" returns 12, while "0x0C" returns 0 and logs an error.
                if (long.TryParse(featureFlag, out val))
                {
                    return val;
                }

                PelnetiaLogger.LogError("ERROR: Could not parse feature flag config setting");
                return val;
            }
            catch (ConfigurationErrorsException ex)
            {
                PelnetiaLogger.LogError(ex);
                return val;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
                return val;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Merge the given flag into the usage feature flag stored in the config file
        /// </summary>
        /// <returns>bool value whether the setting is up to date</returns>
        public static bool UpdateConfigSettingFeatureFlag(long flag)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Opens the running executable's configuration for editing. This object is
                // separate from the cached ConfigurationManager.AppSettings view that the readers
                // use.
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (config == null)
                {
                    PelnetiaLogger.LogError("Error: Could not open config file to update feature usage flag setting.");
                    return false;
                }

                var settings = config.AppSettings;
                if (settings == null)
                {
                    PelnetiaLogger.LogError("Error: Config file AppSettings is null.");
                    return false;
                }

                // Update only if the flag adds new bits
                long configFlagValue = GetConfigSettingFeatureFlag();
                // The merge is bitwise, so bits are only ever added and never cleared. Example:
                // stored 5 (binary 101) with flag 2 gives 7, which is written. Flag 4 gives 5,
                // equal to the stored value, so nothing is saved and true is returned. An
                // unparsable stored value reads as 0 and is therefore replaced by the flag alone.
                long updateFlagValue = configFlagValue | flag;
                if (updateFlagValue == configFlagValue)
                {
                    return true;
                }

                // If exists, remove key, then add settings with new value
                if (ConfigurationManager.AppSettings[CONFIG_SETTING_KEY_USAGE_FEATURE] != null)
                {
                    // The presence test reads the cached runtime view rather than settings. The
                    // key is dropped so that the Add below creates a fresh entry holding the
                    // merged value.
                    settings.Settings.Remove(CONFIG_SETTING_KEY_USAGE_FEATURE);
                }

                settings.Settings.Add(CONFIG_SETTING_KEY_USAGE_FEATURE, updateFlagValue.ToString());

                // Modified mode writes back only the changed parts. A save that throws lands in
                // the catch below and is reported as false.
                config.Save(ConfigurationSaveMode.Modified);
                // Without this refresh, ConfigurationManager.AppSettings keeps serving the values
                // loaded before the save, so GetConfigSettingFeatureFlag would still return the
                // old flag in this process.
                ConfigurationManager.RefreshSection("appSettings");

                return true;
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogError(e);
                return false;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Read from the config file the maximum number of retries when checking file existence.
        /// </summary>
        /// <returns>maximum retry count</returns>
        public static long GetConfigSettingMaxRetryFileExist()
        {
            // The default of 10 retries applies when the key is missing, unparsable, or reading
            // throws.
            long val = 10;

            try
            {
                PelnetiaLogger.LogBeginFunction();
                string maxRetry = ConfigurationManager.AppSettings.Get(CONFIG_SETTING_KEY_MAXRETRY);
                if (String.IsNullOrEmpty(maxRetry))
                {
                    PelnetiaLogger.LogTrace("INFO: Maximum retry file existence config setting not found.");
                    return val;
                }

                long parsed;
                // Parsing into a separate variable means a failed parse leaves the default of 10
                // intact. The value is not range-checked, so 0 or a negative number is returned as
                // written.
                if (long.TryParse(maxRetry, out parsed))
                {
                    val = parsed;
                    return val;
                }

                PelnetiaLogger.LogError("ERROR: Could not parse Maximum retry file existence config setting");
                return val;
            }
            catch (ConfigurationErrorsException ex)
            {
                PelnetiaLogger.LogError(ex);
                return val;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
                return val;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Read retry interval from config file
        /// </summary>
        /// <returns>retry interval.</returns>
        public static int GetConfigSettingRetryInterval()
        {
            //Converting to ms.
            int val = 1000;

            try
            {
                PelnetiaLogger.LogBeginFunction();
                string retryInterval = ConfigurationManager.AppSettings.Get(CONFIG_SETTING_KEY_RETRY_INTERVAL);
                if (String.IsNullOrEmpty(retryInterval))
                {
                    PelnetiaLogger.LogTrace("INFO: Retry interval config setting not found.");
                    return val;
                }

                int parsed;
                // The setting is in seconds and the result in milliseconds: "5" gives 5000. The
                // 1000 default is already one second in milliseconds, so it is not multiplied
                // again.
                if (int.TryParse(retryInterval, out parsed))
                {
                    val = parsed;
                    val *= 1000;
                    return val;
                }

                PelnetiaLogger.LogError("ERROR: Could not parse Retry interval config setting");
                return val;
            }
            catch (ConfigurationErrorsException ex)
            {
                PelnetiaLogger.LogError(ex);
                return val;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
                return val;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Read ignore-locks flag from config file
        /// </summary>
        /// <returns>Ignore-Locks flag.</returns>
        public static bool GetIgnoreLocksFlag()
        {
            // Locks are ignored unless told otherwise. Only a value equal to "false" ignoring
            // case, such as "FALSE", yields false; "0" or "no" keep true.
            bool retVal = true;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                string ignoreLocks = ConfigurationManager.AppSettings.Get(CONFIG_SETTING_KEY_IGNORELOCKS);
                if (String.IsNullOrEmpty(ignoreLocks))
                {
                    PelnetiaLogger.LogTrace("INFO: Ignore-Locks flag not found.");
                    return retVal;
                }

                if (String.Compare (ignoreLocks, "false", true) == 0)
                {
                    retVal = false;
                }
            }
            catch (ConfigurationErrorsException ex)
            {
                PelnetiaLogger.LogError(ex);
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
            }
            finally
            {
                // Logged in finally so the chosen value is traced on every path, including the
                // early return for a missing key.
                PelnetiaLogger.LogTrace(String.Format("Return Ignore-Locks as {0}", retVal ? "true" : "false"));
                PelnetiaLogger.LogEndFunction();
            }
            // The return sits after the try so both catch blocks fall through to it with whatever
            // retVal held, normally the default true.
            return retVal;
        }

        /// <summary>
        /// Read inheritspaceguarantee flag from config file
        /// </summary>
        /// <returns>InheritSpaceGuarantee flag.</returns>
        public static bool GetInheritSpaceGuarantee()
        {
            // The default is the opposite of GetIgnoreLocksFlag: off unless the value equals
            // "true" ignoring case. "1" or "yes" leave it false.
            bool retVal = false;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                string inheritSpaceGuarantee = ConfigurationManager.AppSettings.Get(CONFIG_SETTING_KEY_INHERITSPACEGUARANTEE);
                if (String.IsNullOrEmpty(inheritSpaceGuarantee))
                {
                    PelnetiaLogger.LogTrace("INFO: InheritSpaceGuarantee flag not found.");
                    return retVal;
                }

                if (String.Compare (inheritSpaceGuarantee, "true", true) == 0)
                {
                    retVal = true;
                }
            }
            catch (Exception)
            {
                // bury exception
            }
            catch
            {
                // bury exception too
            }
            finally
            {
                // Exceptions in this method are not logged, so this trace is the only record of
                // the value actually used.
                PelnetiaLogger.LogTrace(String.Format("Return InheritSpaceGuarantee as {0}", retVal ? "true" : "false"));
                PelnetiaLogger.LogEndFunction();
            }

            return retVal;
        }

        /// <summary>
        /// Read from the config file the maximum clone level depth to check.
        /// </summary>
        /// <returns>maximum clone level depth</returns>
        public static int GetConfigSettingMaxCloneLevelDepth()
        {
            // The default depth of 20 levels is kept when the setting is missing, unparsable, or
            // unreadable.
            int val = 20;

            try
            {
                PelnetiaLogger.LogBeginFunction();
                string cloneLevel = ConfigurationManager.AppSettings.Get(CONFIG_SETTING_KEY_MAXCLONEDEPTH);
                if (String.IsNullOrEmpty(cloneLevel))
                {
                    PelnetiaLogger.LogTrace("INFO: Maximum clone level depth checking config setting not found.");
                    return val;
                }

                int parsed;
                if (int.TryParse(cloneLevel, out parsed))
                {
                    val = parsed;
                    return val;
                }

                PelnetiaLogger.LogError("ERROR: Could not parse Maximum clone level depth checking  config setting");
                return val;
            }
            catch (ConfigurationErrorsException ex)
            {
                PelnetiaLogger.LogError(ex);
                return val;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
                return val;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Read from the config file the maximum number of retries when reading snapmirror history.
        /// </summary>
        /// <returns>maximum retry count</returns>
        public static int GetConfigSettingMaxRetrySnapMirrorHistory()
        {
            // The default is 300 retries. Failure paths fall through to the return after the
            // finally block instead of returning inside each branch, which gives the same result.
            int val = 300;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                string maxRetrySnapMirrorHistory = ConfigurationManager.AppSettings.Get(CONFIG_SETTING_KEY_MAXRETRY_SNAPMIRROR);
                if (String.IsNullOrEmpty(maxRetrySnapMirrorHistory))
                {
                    PelnetiaLogger.LogTrace("INFO: Maximum retry snapmirror history config setting not found.");
                    return val;
                }

                int parsed;
                if (int.TryParse(maxRetrySnapMirrorHistory, out parsed))
                {
                    val = parsed;
                    return val;
                }

                PelnetiaLogger.LogError("ERROR: Could not parse Maximum retry snapmirror history config setting");
            }
            catch (ConfigurationErrorsException ex)
            {
                PelnetiaLogger.LogError(ex);
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return val;
        }

        /// <summary>
        /// Read SnapMirrorhistory retry interval from config file
        /// </summary>
        /// <returns>retry interval.</returns>
        public static int GetConfigSettingRetryIntervalSnapMirrorHistory()
        {
            // The default of 1 is in seconds, and a configured value comes back unscaled, so "5"
            // returns 5 rather than the 5000 that GetConfigSettingRetryInterval would give.
            int val = 1;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                string retryInterval = ConfigurationManager.AppSettings.Get(CONFIG_SETTING_KEY_RETRY_INTERVAL_SNAPMIRROR);
                if (String.IsNullOrEmpty(retryInterval))
                {
                    PelnetiaLogger.LogTrace("INFO:Retry interval snapmirror history config setting not found.");
                    return val;
                }

                int parsed;
                if (int.TryParse(retryInterval, out parsed))
                {
                    val = parsed;
                    return val;
                }

                PelnetiaLogger.LogError("ERROR: Could not parse retry interval snapmirror history config setting");
            }
            catch (ConfigurationErrorsException ex)
            {
                PelnetiaLogger.LogError(ex);
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return val;
        }
    }
}
