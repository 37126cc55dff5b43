namespace dradaria.agent.framework.util
{
    /// <summary>Texts that start the error messages modules return; a value ending in ": " is followed by the item.</summary>
    public static class ErrorCode
    {
        public const string DNS_FORMAT_ERROR = "DNS format error: ";
        public const string DNS_NAME_ERROR = "DNS name error: ";
        public const string DNS_NOT_IMPLEMENTED_ERROR = "DNS query type not implemented: ";
        public const string DNS_OTHER_ERROR = "DNS error: ";
        public const string DNS_REFUSED_ERROR = "DNS query refused: ";
        public const string DNS_SERVER_ERROR = "DNS server failure: ";
        public const string GARDETEC_DIRECTORY_NOT_FOUND = "Directory not found: ";
        public const string GARDETEC_FILE_NOT_FOUND = "No log file found matching: ";
        public const string GARDETEC_FailList = "Missing parameter: failed status list";
        public const string GARDETEC_INVALID_DATAAMOUNTSPEC = "Missing or invalid parameter: dataamountspec";
        public const string GARDETEC_INVALID_DBACCOUNT = "Missing or invalid parameter: dbaccount";
        public const string GARDETEC_INVALID_DBNAME = "Missing or invalid parameter: dbname";
        public const string GARDETEC_INVALID_DBPASSWD = "Missing or invalid parameter: dbpasswd";
        public const string GARDETEC_INVALID_DIR = "Missing or invalid parameter: dir";
        public const string GARDETEC_INVALID_DRIVERNAME = "Missing or invalid parameter: drivername";
        public const string GARDETEC_INVALID_ENDTIMESPEC = "Missing or invalid parameter: endtimespec";
        public const string GARDETEC_INVALID_JOBSTATUSLISTFAILED = "Missing or invalid parameter: jobstatuslistfailed";
        public const string GARDETEC_INVALID_JOBSTATUSLISTWARNING = "Missing or invalid parameter: jobstatuslistwarning";
        public const string GARDETEC_INVALID_JOB_TYPES = "Missing or invalid parameter: job types";
        public const string GARDETEC_INVALID_OFFSET = "Missing or invalid parameter: offset";
        public const string GARDETEC_INVALID_PREFIX = "Missing or invalid parameter: prefix";
        public const string GARDETEC_INVALID_SEARCHSTRING = "Missing or invalid parameter: searchstring";
        public const string GARDETEC_INVALID_STATTTIMESPEC = "Missing or invalid parameter: statttimespec";
        public const string GARDETEC_INVALID_STATUSSPEC = "Missing or invalid parameter: statusspec";
        public const string GARDETEC_INVALID_SUFFIX = "Missing or invalid parameter: suffix";
        public const string GARDETEC_INVALID_TARGET_URI = "Missing or invalid parameter: target uri";
        public const string GARDETEC_JOB_END_TIME_ERROR = "Job end time not found in the log";
        public const string GARDETEC_JOB_GUID = "Missing parameter: job GUID";
        public const string GARDETEC_JOB_START_TIME_ERROR = "Job start time not found in the log";
        public const string GARDETEC_JOB_START_TIME_LESS = "Job start time is later than its end time in: ";
        public const string GARDETEC_JOB_STATUS_ERROR = "Job status not found in the log";
        public const string GARDETEC_OFFSET_ERROR = "No job found within the offset";
        public const string GARDETEC_TIMEFORMAT_ERROR = "Unrecognised time format: ";
        public const string GARDETEC_WarnList = "Missing parameter: warning status list";
        public const string INVALID_PARAM = "Invalid parameter: ";
        public const string ODBC_DBName = "Missing parameter: database name";
        public const string ODBC_DBUsername = "Missing parameter: database user name";
        public const string ODBC_Driver = "Missing parameter: database driver";
        public const string RESPONSE_VALIDATE_STRING = "Response does not contain the validating string: ";
        public const string TargetURI = "Missing parameter: target URI";
    }

    /// <summary>Texts that start the detail of a successful result.</summary>
    public static class ReturnString
    {
        public const string ODBC_ConnectionSuccessful = "Connection successful";
        public const string GARDETEC_SEARCH_FOUND = "Search string found: ";
        public const string GARDETEC_JOBSTATUS_FOUND = "Job status: ";
    }

    /// <summary>Language of NLocalMsg messages.</summary>
    public static class C
    {
        public const int EN = 2;
    }
}
