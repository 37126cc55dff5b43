using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Common
{
    /// <summary>
    /// Results of CommonUtilityExtensions.FileExists and DirectoryExists: 0 the path exists, 104 it
    /// does not, 100 access denied.
    /// </summary>
    public enum FileCheckResult
    {
        FileExist = (int)SDAPIErrors.SDCONSTS_SD_SUCCESS,
        AccessDenided = (int)SDAPIErrors.SDCONSTS_SD_FAIL_ACCESS_DENIED,
        FileNotExist = (int)SDAPIErrors.SDCONSTS_SD_FAIL_OBJ_NAME_NOT_FOUND,
    }
}
