/*
 * Checks that a clone-directory request names a storage volume, a source directory and a
 * destination directory. It then copies those values, plus the response's overall error code and
 * message, into a per-clone result. IsValid is meant to run first.
 * GenerateCreateCloneDirectoryResult runs after response.Result already holds the outcome, because
 * it only copies from it.
 */
using System;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.PowerShell;

namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Extension methods that validate 'create' clone directory requests and fill in the clone directory result of the response.
    /// </summary>
    public static class CreateCloneDirectoryExtensions
    {
        /// <summary>
        /// This method validates the request specified by the user.
        /// </summary>
        /// <param name="request">Object of type CreateCloneDirectoryRequest.</param>
        /// <returns>true|false.</returns>
        public static bool IsValid(this CreateCloneDirectoryRequest request)
        {
            // Checks run in order and stop at the first failure, so only one problem is logged per
            // call; a request missing all three paths logs only the storage volume error.
            if (request == null)
            {
                PelnetiaLogger.LogCriticalError("The create clone directory request is null.", null, null);
                return false;
            }
            if (string.IsNullOrEmpty(request.StorageVolume))
            {
                PelnetiaLogger.LogCriticalError("The storage volume in the create clone directory request is null or empty.", null, null);
                return false;
            }
            if (string.IsNullOrEmpty(request.SourceDirectory))
            {
                PelnetiaLogger.LogCriticalError("The source directory in the create clone directory request is null or empty.", null, null);
                return false;
            }
            if (string.IsNullOrEmpty(request.DestinationDirectory))
            {
                PelnetiaLogger.LogCriticalError("The destination directory in the create clone directory request is null or empty.", null, null);
                return false;
            }            
            return true;
        }

        public static void GenerateCreateCloneDirectoryResult(this CreateCloneDirectoryResponse response, CreateCloneDirectoryRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // A null request leaves CloneResult unset rather than failing.
                if (request != null)
                {
                    response.CloneResult = new CreateCloneDirectoryResult(request.StorageVolume, request.SourceDirectory, request.DestinationDirectory);
                    // The clone result mirrors response.Result, which must be non-null and filled
                    // in before this call.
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
