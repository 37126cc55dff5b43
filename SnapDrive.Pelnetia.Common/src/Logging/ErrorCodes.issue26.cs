using SnapDrive.Pelnetia.Interfaces;

// Error codes and event-log categories/ids of the storage engine (045). Error codes are taken from SDAPIErrors as
// the tables in ErrorCodes.cs are; event categories and ids are numbers of this file's own choosing.
namespace SnapDrive.Pelnetia.Common.Logging
{
    public enum SDResult
    {
        C_OK = (int)SDAPIErrors.SDAPI_SUCCESS,
        NAF_SUCCESS = C_OK,
        NAF_E_INVALID_CREDENTIAL_FOR_STORAGESYSTEM = (int)SDAPIErrors.SDAPI_ACCESS_DENIED,
        NAF_E_MG_FAILED = (int)SDAPIErrors.SDAPI_INTERNAL_ERROR,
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
}
