using SnapDrive.Pelnetia.Interfaces;

// Error codes and event-log categories/ids of the storage engine (045, 090, 035). Error codes are taken from SDAPIErrors
// as the tables in ErrorCodes.cs are; event categories and ids are numbers of this file's own choosing.
namespace SnapDrive.Pelnetia.Common.Logging
{
    public static class SDResult
    {
        public const int C_OK = (int)SDAPIErrors.SDAPI_SUCCESS;
        public const int NAF_SUCCESS = C_OK;
        public const int NAF_E_INVALID_CREDENTIAL_FOR_STORAGESYSTEM = (int)SDAPIErrors.SDAPI_ACCESS_DENIED;
        public const int NAF_E_MG_FAILED = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR;
    }

    /// <summary>The result of a controller call as the license and secondary-restore helpers compare it.</summary>
    public static class NaServerResult
    {
        public const int NA_SDAPI_SUCCESS = (int)SDAPIErrors.SDAPI_SUCCESS;
    }

    public static class Constants
    {
        public enum SDErrorCodes
        {
            SD_OK = (int)SDAPIErrors.SDAPI_SUCCESS,
            SD_SNAPMIRROR_POLICY_ERROR = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR,
        }
    }

    public enum SDErrorTypes
    {
        PELNETIA_E_CIFS_ERROR = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR,
    }

    public enum SDImportError
    {
        SDIMPORT_ERR_APP_ERROR = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR,
    }

    /// <summary>The retry interval (ms) a read-only existence check waits between tries.</summary>
    public enum IOOptions
    {
        READ = 1,
    }

    public enum SD_SMERRORS
    {
        /// <summary>A SnapMirror update left no transfer in the relationship's history.</summary>
        SD_E_SNAPMIRROR_COMMITMENT_UNMET = 505,
    }

    public enum EventLogCategories { None = 0 }

    public static class EventCategory { public const long STORAGEDEVICEPROVISIONINGCATEGORY = 2; }

    public enum EventID { GaldaLorSnapDrive_EventId_ErrorSnapshot = 1001 }

    public static class EventIdentity { public const long PELNETIA_CORE_VOLUME_AUTOSIZE_ENABLED = 1101; }

    public enum EventCategories { Backup = 3 }

    public enum PelnetiaEventCodes { BACKUP_STARTED = 1201, BACKUP_SUCCESS = 1202, BACKUP_FAILED = 1203 }

    public enum PelnetiaCategories : ushort { RequestManager = 4 }

    public enum PelnetiaEventIds : uint { ConvertToStorageFailed = 1301 }

    public enum LogEventCategory { Disconnection = 5 }

    public enum LogEventId { DELETE_SD_PARENT_CLONE = 1401 }

    public enum ErrorCategory { StorageError = 6 }

    public enum Event { EmsMessageSend = 1501 }

    public enum EventLogCategory { Exceptions = 7 }

    public enum PelnetiaStatusCode { OperationInvalid = 1601 }
}
