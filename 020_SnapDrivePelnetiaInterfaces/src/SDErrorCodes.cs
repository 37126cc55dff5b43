namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Values for <see cref="SDMessage.SDError"/>, which is an int: 0 is success, anything else a failure. The
    /// callers use several spellings for the same code; each spelling below equals the code it means.
    /// Failure, invalid input and partial success carry the SDAPIErrors numbers (102, 101, 105) that 016/091 compare with.
    /// </summary>
    public static class SDError
    {
        public const int SUCCESS = 0;
        public const int Success = SUCCESS;
        public const int CommandSucceeded = SUCCESS;
        public const int SD_NO_ERROR = SUCCESS;
        public const int SD_API_LOCAL_SUCCESS = SUCCESS;
        public const int FAILURE = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR;
        public const int SD_ERROR = FAILURE;
        public const int GenericError = FAILURE;
        public const int SD_UNKNOWN_ERROR = 2;
        public const int SDK_ERR_UNEXPECTED = SD_UNKNOWN_ERROR;
        public const int InvalidParam = (int)SDAPIErrors.SDAPI_INVALID_INPUT;
        public const int SD_INVALID_PARAMETER = InvalidParam;
        public const int InvalidPath = 4;
        public const int PARTIAL_RESOURCE_FAILURE = (int)SDAPIErrors.SDAPI_PARTIAL_SUCCESS;
        public const int SD_API_PARTIAL_SUCCESS = PARTIAL_RESOURCE_FAILURE;
        public const int ERRNSF_FAILURE = 6;
        public const int SD_API_FAILED_TO_SET_SNAPSHOT_ATTRIBUTES = 7;

        /// <summary>Codes of the storage-controller layer.</summary>
        public static class SDErrTypes
        {
            public const int PELNETIA_E_SUCCESS = SUCCESS;
            public const int PELNETIA_E_INVALID_ARG = InvalidParam;
            public const int PELNETIA_E_FAILED_TO_GET = 8;
        }
    }

    /// <summary>The success value that <c>IsSDResultValid</c> compares <see cref="SDMessage.SDError"/> with.</summary>
    public static class SDErrorType
    {
        public const int SUCCESS = SDError.SUCCESS;
    }

    public enum SD_ERROR_CODE
    {
        OPERATION_SUCCESS = SDError.SUCCESS,
    }
}
