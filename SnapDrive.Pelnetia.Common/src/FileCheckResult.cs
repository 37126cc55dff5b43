using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Common
{
    /// <summary>
    /// Results of CommonUtilityExtensions.FileExists and DirectoryExists: 0 the path exists, 104 it
    /// does not, 100 access denied.
    /// </summary>
    public enum FileCheckResult
    {
        FileExist = SDAPIErrors.SDCONSTS_SD_SUCCESS,
        AccessDenided = SDAPIErrors.SDCONSTS_SD_FAIL_ACCESS_DENIED,
        FileNotExist = SDAPIErrors.SDCONSTS_SD_FAIL_OBJ_NAME_NOT_FOUND,
    }
}
