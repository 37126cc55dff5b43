/*
 * Reads four values from the application's appSettings and turns each into a typed setting with a
 * fallback. Two flags, request forwarding and VMDK discovery, are true unless their value is
 * exactly "0". Two integers give the ONTAP major and minor versions, defaulting to 1 and 20. Each
 * property rereads ConfigurationManager.AppSettings on every access. An exception while reading or
 * converting returns the default instead of leaving the getter.
 */
namespace SnapDrive.Pelnetia.Common.Configuration
{
    using System;
    using System.Configuration;

    /// <summary>
    /// SiConfigSettings
    /// </summary>
    public static class SiConfigSettings
    {
        /// <summary>
        /// ForwardRequestStorageConnectionSetting
        /// </summary>
        /// <Values>
        /// 0            -  Is Request  not to be forwarded     
        /// any other    -  Is Request to be forwarded 
        /// </Values>
        private static readonly string KEY_FORWARD_REQUEST_STORAGE_CONNECTION_SETTING = "Forward_Request_Storage_Connection_Setting";

        /// <summary>
        /// Discover_VMDKS
        /// </summary>
        /// <Values>
        /// 0-VMDKs are ignored
        /// 1-(default value) VMDKs are discovered
        /// </Values>
        private static readonly string DISCOVER_VMDKS = "discover_vmdks";

        /// <summary>
        /// OntapMajorVersion
        /// </summary>
        private static readonly string ONTAP_MAJOR_VERSION = "majorversion";

        /// <summary>
        /// OntapMinorVersion
        /// </summary>
        private static readonly string ONTAP_MINOR_VERSION = "minorversion";

        /// <summary>
        /// Gets ForwardRequestStorageConnectionSetting
        /// </summary>
        public static bool CanForwardStorageConnectionRequest
        {
            get
            {
                // Forwarding is on unless the key is set to "0".
                bool isForwardRequestConfigurationSettings = true;
                try
                {
                    string configurationSetting = ConfigurationManager.AppSettings[KEY_FORWARD_REQUEST_STORAGE_CONNECTION_SETTING];
                    // AppSettings returns null for a missing key, and an empty value is treated
                    // the same way; both keep forwarding on.
                    if (string.IsNullOrEmpty(configurationSetting))
                    {
                        return isForwardRequestConfigurationSettings;
                    }

                    // The match must be exact (case is ignored). "0" disables forwarding, while "
                    // 0", "00" or "false" all leave it on.
                    if (0 == string.Compare(configurationSetting, "0", true))
                    {
                        return false;
                    }
                    else
                    {
                        return isForwardRequestConfigurationSettings;
                    }
                }
                catch (ConfigurationErrorsException)
                {
                    // A malformed configuration file falls back to forwarding instead of throwing
                    // out of the getter.
                    return isForwardRequestConfigurationSettings;
                }
                catch (Exception)
                {
                    return isForwardRequestConfigurationSettings;
                }
            }
        }

        /// <summary>
        /// Gets discover_vmdks
        /// </summary>
        public static bool ShouldDiscoverVMDKs
        {
            get
            {
                // by default, we should discover vmdks
                bool shouldDiscoverVmdk = true;

                try
                {
                    string configurationSetting =
                    ConfigurationManager.AppSettings[DISCOVER_VMDKS];

                    // A missing or empty value keeps discovery on.
                    if (string.IsNullOrEmpty(configurationSetting)){ return shouldDiscoverVmdk; }

                    // Only "0" turns discovery off; "1" or any other text leaves it on.
                    if (0 == string.Compare(configurationSetting, "0", true))
                    {
                        return false;
                    }
                    else
                    {
                        return shouldDiscoverVmdk;
                    }
                }
                catch (ConfigurationErrorsException)
                {
                    // Configuration errors keep the default of discovering VMDKs.
                    return shouldDiscoverVmdk;
                }
                catch (Exception)
                {
                    return shouldDiscoverVmdk;
                }
                catch
                {
                    return shouldDiscoverVmdk;
                }
            }
        }

        /// <summary>
        /// Gets ONTAP majorversion. This value will be used when we don't get info from the setup.
        /// </summary>
        public static int OntapMajorVersion
        {
            get
            {
                // default major version
                int majorVersion = 1;

                try
                {
                    string configurationSetting =
                    ConfigurationManager.AppSettings[ONTAP_MAJOR_VERSION];

                    // A missing or empty value keeps the default major version of 1.
                    if (!string.IsNullOrEmpty(configurationSetting))
                    {
                        // Convert.ToInt32 throws on non-numeric or out-of-range text such as "7.3"
                        // or "99999999999", and the handlers below then return 1.
                        majorVersion = Convert.ToInt32(configurationSetting);
                    }

                    return majorVersion;
                }
                catch (ConfigurationErrorsException)
                {
                    return majorVersion;
                }
                catch (Exception)
                {
                    return majorVersion;
                }
                catch
                {
                    return majorVersion;
                }
            }
        }

        /// <summary>
        /// Gets ONTAP MINORVERSION. This value will be used when we don't get info from the setup.
        /// </summary>
        public static int OntapMinorVersion
        {
            get
            {
                // default minor version
                int minorVersion = 20;

                try
                {
                    string configurationSetting =
                    ConfigurationManager.AppSettings[ONTAP_MINOR_VERSION];

                    // A missing or empty value keeps the default minor version of 20.
                    if (!string.IsNullOrEmpty(configurationSetting))
                    {
                        // Parsing works as in OntapMajorVersion. "abc" raises a FormatException
                        // and the getter returns 20, while "-5" parses and is returned as it is.
                        minorVersion = Convert.ToInt32(configurationSetting);
                    }

                    return minorVersion;
                }
                catch (ConfigurationErrorsException)
                {
                    return minorVersion;
                }
                catch (Exception)
                {
                    return minorVersion;
                }
                catch
                {
                    return minorVersion;
                }
            }
        }
    }
}
