using SnapDrive.Pelnetia.Interfaces;

// Error codes that the services put into SDMessage.SDError (an int). The callers name them in
// several tables; every code is taken from SDAPIErrors, so one number means one thing in all of
// them: 0 success, 100 access denied, 101 invalid input, 102 internal error, 104 object not found,
// 110 invalid storage resource, 113 timeout.
namespace SnapDrive.Pelnetia.Common.Logging
{
    public enum SDErrorCodes
    {
        SUCCESS = (int)SDAPIErrors.SDAPI_SUCCESS,
        NOERROR = SUCCESS,
        SD_ERR_SUCCESS = SUCCESS,
        /// <summary>FileExists found the file.</summary>
        FILE_EXIST = (int)SDAPIErrors.SDCONSTS_SD_SUCCESS,
        /// <summary>FileExists/DirectoryExists still had no access after the last retry.</summary>
        ERR_ACCESS_TIMEOUT = (int)SDAPIErrors.SDCONSTS_SD_FAIL_ACCESS_DENIED,
        ERR_PATH_DOESNOT_EXIST = (int)SDAPIErrors.SDCONSTS_SD_FAIL_OBJ_NAME_NOT_FOUND,
        FAILED = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR,
        SD_ERR_UNEXPECTED = FAILED,
        E_TIMED_OUT = (int)SDAPIErrors.SDAPI_TIMEOUT,
        /// <summary>A restore failed and putting the earlier state back failed too.</summary>
        SnapshotRestore_ROLLBACKFAILED = 503,
    }

    public enum SdErrorCode
    {
        SD_SUCCESS = (int)SDAPIErrors.SDAPI_SUCCESS,
        SD_CREDENTIALERROR = (int)SDAPIErrors.SDAPI_ACCESS_DENIED,
        SD_SMERROR = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR,
    }

    public enum SDKErrorCode
    {
        SDK_UNEXPECTED_ERROR = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR,
        SDK_INVALID_STORAGE_RESOURCE = (int)SDAPIErrors.SDAPI_INVALID_STORAGE_RESOURCE,
    }

    public enum SDMessageCode
    {
        SUCCESS = (int)SDAPIErrors.SDAPI_SUCCESS,
        FAILURE = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR,
        INVALID_INPUT_FILE = (int)SDAPIErrors.SDAPI_INVALID_INPUT,
    }

    public enum SnapDriveError
    {
        NoError = (int)SDAPIErrors.SDAPI_SUCCESS,
        Error = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR,
        RestoreFromSnapVaultFailed = 504,
    }

    public enum ApiErrors
    {
        NOERROR = (int)SDAPIErrors.SDAPI_SUCCESS,
        INVALID_OPERATION_ERROR = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR,
        ENTRY_DOESNOT_EXIST = (int)SDAPIErrors.SDAPI_OBJECT_DOES_NOT_EXIST,
    }

    public static class SDErrorCode
    {
        public const int SD_SUCCESS = (int)SDAPIErrors.SDAPI_SUCCESS;
        public const int SD_ERROR = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR;
    }

    public static class SDErrorConstants
    {
        public const int SD_SUCCESS = (int)SDAPIErrors.SDAPI_SUCCESS;
        public const int SD_FAIL = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR;
        public const int SD_INVALIDSTORAGESYSTEM = (int)SDAPIErrors.SDAPI_INVALID_STORAGE_RESOURCE;
    }

    public static class SdErrors
    {
        public const int SUCCESS = (int)SDAPIErrors.SDAPI_SUCCESS;
        public const int INVALID_REQUEST = (int)SDAPIErrors.SDAPI_INVALID_INPUT;
        public const int EXECUTE_ONTAP_COMMAD_FAILURE = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR;
        public const int GET_STORAGE_FEATURE_STATUS_FAILED = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR;
    }

    public static class PelnetiaConstants
    {
        public const int SDAPI_SUCCESS = (int)SDAPIErrors.SDAPI_SUCCESS;
        public const int SDAPI_UNKNOWN_ERROR = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR;
    }

    public static class PelnetiaErrorConstants
    {
        public const int ERR_SUCCESS = (int)SDAPIErrors.SDAPI_SUCCESS;
    }
}
