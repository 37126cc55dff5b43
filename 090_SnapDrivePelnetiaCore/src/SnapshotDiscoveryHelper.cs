using System;
using System.Collections.Concurrent;

using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
    public class SnapshotDiscoveryHelper
    {
        /// <summary>
        /// Rejects a request with no storage resource, or one that is not valid for backup, by
        /// logging and throwing an PelnetiaException. Otherwise it only traces what was asked for.
        /// </summary>
        public static void ValidateRequest(SDDiscoverySnapshotListInfoRequest request)
        {

            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (request == null || request.StorageResource == null || !request.StorageResource.IsValidForBackup())
                {
                    PelnetiaException pelnetiaException = new PelnetiaException(SDResources.SNAPSHOT_INVALIDSNA_444, SDResources.SNAPSHOT_PLEASECHEC_445);
                    PelnetiaLogger.LogError(pelnetiaException);
                    throw pelnetiaException;
                }

                PelnetiaLogger.LogTrace(string.Format("Resource specified for snapshot enumeration: {0}", request.StorageResource.ToString()));

                // The snapshot is optional; a missing or empty name means no single snapshot was
                // specified.
                if (request.Snapshot != null && !String.IsNullOrEmpty(request.Snapshot.SnapshotName))
                {
                    PelnetiaLogger.LogTrace(string.Format("Snapshot specified for enumeration: {0}", request.Snapshot.SnapshotName));
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Converts any exception into a snapshot list response and never returns a success code.
        /// An PelnetiaException keeps its own code and text; any other exception gets code 0x66 with a
        /// generic snapshot enumeration message followed by the exception description.
        /// </summary>
        public static SDDiscoverySnapshotListInfoResponse GenerateErrorResponse(SDDiscoverySnapshotListInfoRequest request, Exception ex)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                SDDiscoverySnapshotListInfoResponse response = new SDDiscoverySnapshotListInfoResponse();
                PelnetiaException pelnetiaException = ex as PelnetiaException;
                if (pelnetiaException != null)
                {
                    response.Message = (SDMessage)pelnetiaException;
                }
                else
                {
                    response.Message = new SDMessage();
                    response.Message.SDError = 0x00000066;
                    response.Message.Message = string.Format("{0}{1}{2}", SDResources.SNAPSHOT_SNAPSHOTEN_446, Environment.NewLine, PelnetiaException.GetErrorDescription(ex));
                }
                // Applied to both branches, so every error message ends with a line pointing the
                // user to the logs.
                response.Message.Message = response.Message.Message + Environment.NewLine + SDResources.CHECK_LOGS;
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Generate error response for discover snapshots.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static SDDiscoverSnapshotsResponse GenerateDiscoverSnapshotsErrorResponse(SDDiscoverSnapshotsRequest request, Exception ex)
        {
            // Same mapping as GenerateErrorResponse, but for the discover snapshots response type.
            // The request is not used.
            try
            {
                PelnetiaLogger.LogBeginFunction();

                SDDiscoverSnapshotsResponse response = new SDDiscoverSnapshotsResponse();
                PelnetiaException pelnetiaException = ex as PelnetiaException;
                if (pelnetiaException != null)
                {
                    response.Message = (SDMessage)pelnetiaException;
                }
                else
                {
                    response.Message = new SDMessage();
                    response.Message.SDError = 0x00000066;
                    response.Message.Message = string.Format("{0}{1}{2}", SDResources.SNAPSHOT_SNAPSHOTEN_446, Environment.NewLine, PelnetiaException.GetErrorDescription(ex));
                }
                response.Message.Message = response.Message.Message + Environment.NewLine + SDResources.CHECK_LOGS;
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
