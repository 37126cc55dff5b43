/*
 * Holds the registry key paths and value names that the library reads its settings from, as public
 * static strings. The paths are relative and start with no hive. The short entries are bare names
 * with no backslash, to be read under one of those paths. Because the fields are static but
 * neither const nor readonly, an assignment anywhere changes them for every later reader.
 */
namespace SDManagedInterfaces
{
    public class RegistryConstants
    {
        /// <summary>
        /// All members are static, so an instance carries no state.
        /// </summary>
        public RegistryConstants()
        {

        }
        public static string REG_KEY_SWSVC_SERVICE_PARAMETERS
            = @"System\CurrentControlSet\Services\SWSvc\Parameters";

        /// <summary>
        /// Subkey one level below REG_KEY_SWSVC_SERVICE_PARAMETERS.
        /// </summary>
        public static string REG_KEY_SWSVC_SERVICE_PARAMETERS_EvteToESX
            = @"System\CurrentControlSet\Services\SWSvc\Parameters\EvteToESX";

        public static string REG_KEY_SWSVC_SERVICE_COMPUTER_LIST
            = "Computers";

        public static string REG_KEY_SWSVC_SERVICE_COMPUTER_NAME
            = "Name";

        public static string REG_KEY_SWSVC_SERVICE_PORT_NO
            = "PortNo";

        public static string REG_KEY_SWSVC_SMVI_SERVER_NAME
            = "ServerName";

        public static string REG_KEY_SWSVC_SMVI_PORT_NO
            = "port";

        public static string REG_KEY_SWSVC_SERVICE_COMPUTER_POSITION
            = "Position";

        public static string szWCFPortNo
            = "WebServiceTCPPortNo";

        public static string dwSnapMirrorBreakRetry
            = "SnapMirrorBreakRetry";

        /// <summary>
        /// Holds a {0} placeholder, so it must go through string.Format with the segment to insert
        /// before it is usable as a key path.
        /// </summary>
        public static string REG_KEY_SNAPDRIVE_CLIENT_PATH
            = @"SOFTWARE\{0}\SnapDrive";

        public static string REG_KEY_SWSVC_SERVICE_PARAMETERS_DFMConfigParams
            = @"System\CurrentControlSet\Services\SWSvc\Parameters\DFMConfigParams";

        public static string REG_KEY_SWSVC_SERVICE_DFM_SERVER_CONFIG
            = "ServerConfig";

        public static string REG_KEY_SNAPDRIVE_CLIENT_STORAGE_SYSTEM_LIST
            = "StorageSystems";

        /// <summary>
        /// Same text as REG_KEY_SWSVC_SERVICE_COMPUTER_NAME; the two constants differ only in which
        /// list they are named for.
        /// </summary>
        public static string REG_KEY_STORAGE_SYSTEM_NAME
            = "Name";

        public static string REG_KEY_STORAGE_SYSTEM_POSITION
            = "Position";

        public static string REG_KEY_VMWAREESX_ENABLED_NAME
            = "EsxEnabled";

        public static string REG_VALUE_DISABLE_ACCESS_CHECK
            = "DisableAccessCheck";

        public static string REG_VALUE_DISABLE_HTTP_SECURITY
            = "DisableHttpSecurity";

        public static string REG_VALUE_DISABLE_SPECIAL_HTTP_ENDPOINT
            = "DisableSpecialHttpEndpoint";

        public static  string REG_KEY_SWSVC_SERVICE_DFM_SERVER_ADMINUSERNAME
            = "AdminUserName";

        public static string REG_KEY_SWSVC_SERVICE_DFM_SERVER_ADMINPASSWORD
            = "Password";

        /// <summary>
        /// Same text as REG_KEY_SWSVC_SMVI_SERVER_NAME, here paired with the other DFM_SERVER value
        /// names.
        /// </summary>
        public static string REG_KEY_SWSVC_SERVICE_DFM_SERVER_NAME
            = "ServerName";

        public static string REG_KEY_SWSVC_SERVICE_DFM_SERVER_PORT
            = "Port";

        public static string REG_KEY_SWSVC_SERVICE_DFM_SERVER_PROTOCOL
            = "Protocol";

        public static string REG_KEY_SWSVC_SERVICE_PARAMETERS_SMVIConfig
            = @"System\CurrentControlSet\Services\SWSvc\Parameters\SMVI";

        /// <summary>
        /// Bare name equal to the last segment of REG_KEY_SWSVC_SERVICE_PARAMETERS_SMVIConfig, for
        /// opening that key as a subkey of the parameters key.
        /// </summary>
        public static string REG_KEY_SWSVC_SERVICE_PARAMETERS_SMVI
            = "SMVI";



        public static string REG_VALUE_ENABLE_INCONSISTENT_SNAPSHOTS = "SupportInConsistentSnapshots";


    }
}
