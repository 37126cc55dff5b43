/*
 * Validates a clone request and builds its per-clone result from the request fields and the
 * response's overall outcome. Validation requires a storage volume, a source path and a snapshot
 * name. The destination path is not checked and is copied into the result as given. Result
 * generation expects response.Result to be populated first, because the error code and message are
 * copied from it.
 */
using System;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.PowerShell;

namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Extension methods that validate 'create' clone requests and fill in the clone result of the response.
    /// </summary>
    public static class CreateCloneExtensions
    {

        /// <summary>
        /// This method validates the request specified by the user.
        /// </summary>
        /// <param name="request">Object of type CreateCloneRequest.</param>
        /// <returns>true|false.</returns>
        public static bool IsValid(this CreateCloneRequest request)
        {
            // The first missing field is logged as a critical error and ends the check with false.
            if (request == null)
            {
                PelnetiaLogger.LogCriticalError("The create clone request is null.", null, null);
                return false;
            }
            if (string.IsNullOrEmpty(request.StorageVolume))
            {
                PelnetiaLogger.LogCriticalError("The storage volume in the create clone request is null or empty.", null, null);
                return false;
            }
            if (string.IsNullOrEmpty(request.SourcePath))
            {
                PelnetiaLogger.LogCriticalError("The path in the create clone request is null or empty.", null, null);
                return false;
            }
            if (string.IsNullOrEmpty(request.Snapshot))
            {
                PelnetiaLogger.LogCriticalError("The snapshot name in the create clone request is null or empty.", null, null);
                return false;
            }
            return true;
        }

        public static void GenerateCreateCloneResult(this CreateCloneResponse response, CreateCloneRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Without a request nothing is built, and CloneResult keeps its prior value.
                if (request != null)
                {
                    response.CloneResult = new CreateCloneResult(request.StorageVolume, request.SourcePath, request.DestinationPath, request.Snapshot);
                    // Error code and message come from response.Result, so that must be set before
                    // this call.
                    response.CloneResult.SDError = response.Result.SDError;
                    response.CloneResult.Message = response.Result.Message;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
