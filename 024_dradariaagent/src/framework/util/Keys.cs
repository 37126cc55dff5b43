namespace dradaria.agent.framework.util
{
    /// <summary>
    /// Names of the task parameters in DTORequest.getTaskParameter(). Each name is its own value,
    /// so a task given as TASK_ID=1 FILE_SPEC=... on the agent's command line fills these keys.
    /// The ORACLE_*_VALUE and ORACLE_SEMICOLON entries are the tokens that connection-string
    /// templates carry in place of the values.
    /// </summary>
    public static class Keys
    {
        public const string ASIGRA_JOB_TIMEOUT = "ASIGRA_JOB_TIMEOUT";
        public const string ASIGRA_PASSWORD = "ASIGRA_PASSWORD";
        public const string ASIGRA_PORT = "ASIGRA_PORT";
        public const string ASIGRA_SET_ID = "ASIGRA_SET_ID";
        public const string ASIGRA_URI = "ASIGRA_URI";
        public const string ASIGRA_USERNAME = "ASIGRA_USERNAME";
        public const string ActionType = "ActionType";
        public const string CONTENT_REGEX = "CONTENT_REGEX";
        public const string DEFAULT_TTL = "DEFAULT_TTL";
        public const string EvteTo_CACHETIMEOUT = "EvteTo_CACHETIMEOUT";
        public const string EvteTo_CIM_PORT = "EvteTo_CIM_PORT";
        public const string EvteTo_DATASTORE_ID = "EvteTo_DATASTORE_ID";
        public const string EvteTo_FAN_NAME = "EvteTo_FAN_NAME";
        public const string EvteTo_GUEST_ID = "EvteTo_GUEST_ID";
        public const string EvteTo_HOST_UUID = "EvteTo_HOST_UUID";
        public const string EvteTo_LOGICALDRIVE_ID = "EvteTo_LOGICALDRIVE_ID";
        public const string EvteTo_NIC_ID = "EvteTo_NIC_ID";
        public const string EvteTo_PASSWORD = "EvteTo_PASSWORD";
        public const string EvteTo_PHYSICALDRIVE_ID = "EvteTo_PHYSICALDRIVE_ID";
        public const string EvteTo_POWERSUPPLY_NAME = "EvteTo_POWERSUPPLY_NAME";
        public const string EvteTo_RAID_NAME = "EvteTo_RAID_NAME";
        public const string EvteTo_TEMPERATURESENSOR_ID = "EvteTo_TEMPERATURESENSOR_ID";
        public const string EvteTo_URI = "EvteTo_URI";
        public const string EvteTo_USERNAME = "EvteTo_USERNAME";
        public const string EvteTo_WEBPORT = "EvteTo_WEBPORT";
        public const string FILE_SPEC = "FILE_SPEC";
        public const string FIRST_TIME = "FIRST_TIME";
        public const string GARDETEC_DATA_AMOUNT_SPEC = "GARDETEC_DATA_AMOUNT_SPEC";
        public const string GARDETEC_DIRECTORY = "GARDETEC_DIRECTORY";
        public const string GARDETEC_DISCO_JOB_TYPES = "GARDETEC_DISCO_JOB_TYPES";
        public const string GARDETEC_ENDTIME_SPEC = "GARDETEC_ENDTIME_SPEC";
        public const string GARDETEC_JobStatusListFailed = "GARDETEC_JobStatusListFailed";
        public const string GARDETEC_JobStatusListWarning = "GARDETEC_JobStatusListWarning";
        public const string GARDETEC_ODBC_DatabaseDriver = "GARDETEC_ODBC_DatabaseDriver";
        public const string GARDETEC_ODBC_DatabaseInstance = "GARDETEC_ODBC_DatabaseInstance";
        public const string GARDETEC_ODBC_DatabaseName = "GARDETEC_ODBC_DatabaseName";
        public const string GARDETEC_ODBC_DatabasePassword = "GARDETEC_ODBC_DatabasePassword";
        public const string GARDETEC_ODBC_DatabasePort = "GARDETEC_ODBC_DatabasePort";
        public const string GARDETEC_ODBC_DatabaseUsername = "GARDETEC_ODBC_DatabaseUsername";
        public const string GARDETEC_ODBC_FAILED_LIST = "GARDETEC_ODBC_FAILED_LIST";
        public const string GARDETEC_ODBC_JOB_GUID = "GARDETEC_ODBC_JOB_GUID";
        public const string GARDETEC_ODBC_JobTimeOutHours = "GARDETEC_ODBC_JobTimeOutHours";
        public const string GARDETEC_ODBC_LAST_SCANNED = "GARDETEC_ODBC_LAST_SCANNED";
        public const string GARDETEC_ODBC_TargetURI = "GARDETEC_ODBC_TargetURI";
        public const string GARDETEC_ODBC_WARN_LIST = "GARDETEC_ODBC_WARN_LIST";
        public const string GARDETEC_OFFSET = "GARDETEC_OFFSET";
        public const string GARDETEC_PREFIX = "GARDETEC_PREFIX";
        public const string GARDETEC_SEARCH_STRING = "GARDETEC_SEARCH_STRING";
        public const string GARDETEC_STARTTIME_SPEC = "GARDETEC_STARTTIME_SPEC";
        public const string GARDETEC_STATUS_SPEC = "GARDETEC_STATUS_SPEC";
        public const string GARDETEC_SUFFIX = "GARDETEC_SUFFIX";
        public const string GENERIC_LOG_CHECK_SIGNATURE_ONLY = "GENERIC_LOG_CHECK_SIGNATURE_ONLY";
        public const string GENERIC_LOG_PREFIX = "GENERIC_LOG_PREFIX";
        public const string GenericTCP_Prefix = "GenericTCP_Prefix";
        public const string HTTP_AUTHTYPE = "HTTP_AUTHTYPE";
        public const string HTTP_PASSWORD = "HTTP_PASSWORD";
        public const string HTTP_URL = "HTTP_URL";
        public const string HTTP_USERNAME = "HTTP_USERNAME";
        public const string INTERVAL = "INTERVAL";
        public const string LAST_LINE_PROCESSED = "LAST_LINE_PROCESSED";
        public const string LOG_SIGNATURE = "LOG_SIGNATURE";
        public const string NORMAL_RESPONSECODE = "NORMAL_RESPONSECODE";
        public const string ODBC_Column = "ODBC_Column";
        public const string ODBC_ColumnName = "ODBC_ColumnName";
        public const string ODBC_ColumnRegex = "ODBC_ColumnRegex";
        public const string ODBC_DatabaseDriver = "ODBC_DatabaseDriver";
        public const string ODBC_DatabaseName = "ODBC_DatabaseName";
        public const string ODBC_DatabasePassword = "ODBC_DatabasePassword";
        public const string ODBC_DatabasePort = "ODBC_DatabasePort";
        public const string ODBC_DatabaseQuery = "ODBC_DatabaseQuery";
        public const string ODBC_DatabaseUsername = "ODBC_DatabaseUsername";
        public const string ODBC_TimeOut = "ODBC_TimeOut";
        public const string ORACLE_CONNECT_TIME_OUT_VALUE = "<ORACLE_CONNECT_TIME_OUT_VALUE>";
        public const string ORACLE_DB_Column = "ORACLE_DB_Column";
        public const string ORACLE_DB_ColumnName = "ORACLE_DB_ColumnName";
        public const string ORACLE_DB_ColumnNumeric = "ORACLE_DB_ColumnNumeric";
        public const string ORACLE_DB_ColumnRegex = "ORACLE_DB_ColumnRegex";
        public const string ORACLE_DB_ConnectionString = "ORACLE_DB_ConnectionString";
        public const string ORACLE_DB_ConnectionTimeOut = "ORACLE_DB_ConnectionTimeOut";
        public const string ORACLE_DB_DatabaseConnectionType = "ORACLE_DB_DatabaseConnectionType";
        public const string ORACLE_DB_DatabaseInstance = "ORACLE_DB_DatabaseInstance";
        public const string ORACLE_DB_DatabasePassword = "ORACLE_DB_DatabasePassword";
        public const string ORACLE_DB_DatabasePort = "ORACLE_DB_DatabasePort";
        public const string ORACLE_DB_DatabaseQuery = "ORACLE_DB_DatabaseQuery";
        public const string ORACLE_DB_DatabaseServerType = "ORACLE_DB_DatabaseServerType";
        public const string ORACLE_DB_DatabaseUsername = "ORACLE_DB_DatabaseUsername";
        public const string ORACLE_DB_Hostnanme = "ORACLE_DB_Hostnanme";
        public const string ORACLE_DB_Numeric = "ORACLE_DB_Numeric";
        public const string ORACLE_DB_QueryTimeOut = "ORACLE_DB_QueryTimeOut";
        public const string ORACLE_HOSTNAME_VALUE = "<ORACLE_HOSTNAME_VALUE>";
        public const string ORACLE_PASSWORD_VALUE = "<ORACLE_PASSWORD_VALUE>";
        public const string ORACLE_PORT_VALUE = "<ORACLE_PORT_VALUE>";
        public const string ORACLE_SEMICOLON = "<SEMICOLON>";
        public const string ORACLE_SERVER_TYPE_VALUE = "<ORACLE_SERVER_TYPE_VALUE>";
        public const string ORACLE_SERVICE_NAME_VALUE = "<ORACLE_SERVICE_NAME_VALUE>";
        public const string ORACLE_USERNAME_VALUE = "<ORACLE_USERNAME_VALUE>";
        public const string PACKET_NUMBER = "PACKET_NUMBER";
        public const string PACKET_SIZE = "PACKET_SIZE";
        public const string PORT = "PORT";
        public const string SCAN_INTERVAL = "SCAN_INTERVAL";
        public const string SEND_CMD_STRING = "SEND_CMD_STRING";
        public const string SERVICE_ID = "SERVICE_ID";
        public const string TARGET_FQDN = "TARGET_FQDN";
        public const string TARGET_URI = "TARGET_URI";
        public const string TASK_ID = "TASK_ID";
        public const string TIMEOUT_VAL = "TIMEOUT_VAL";
        public const string VALIDATING_STRING = "VALIDATING_STRING";
        public const string WARNING_RESPONSECODE = "WARNING_RESPONSECODE";
    }
}
