/*
 * Forwards snapshot create, bulk delete, connect, disconnect, restore, bulk rename and attribute
 * requests to the manager or helper for that operation, and returns its response unchanged. Each
 * of these calls sits between a begin and an end log entry, and the end entry is in a finally
 * block so it is written even when the delegate throws. Bulk delete, restore and rename also trace
 * the text of the request and of the response. No state is kept between calls, so the methods can
 * be called in any order.
 */
using System;
using System.Collections.Generic;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.ServiceProviders
{
    public class SDSnapshotServiceProvider : SDSnapshot_v1_1
    {
        /// <summary>
        /// Creating a snapshot is handled by BackupManager.Backup, and its response goes back to
        /// the caller without further processing.
        /// </summary>
        public SDSnapshotCreateResponse SDSnapshotCreate(SDSnapshotCreateRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                SDSnapshotCreateResponse response = BackupManager.Backup(request);

                return response;
            }
            finally
            {
                // Because this runs in finally, every begin entry gets a matching end entry,
                // including when Backup throws and the exception goes to the caller.
                PelnetiaLogger.LogEndFunction();
            }            
        }

        public SDSnapshotDeleteResponse SDSnapshotDelete(SDSnapshotDeleteRequest request)
        {
            throw new NotImplementedException();
        }

        public SDSnapshotsDeleteResponse SDSnapshotsDelete(SDSnapshotsDeleteRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // The request is traced inside the try, so if ToString throws here the end entry
                // is still logged.
                PelnetiaLogger.LogTrace(request.ToString());
                SDSnapshotsDeleteResponse response = RemoveBackupManager.Remove(request);
                // This trace is reached only after Remove returns, so a failed removal logs the
                // request but no response.
                PelnetiaLogger.LogTrace(response.ToString());
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        public SDSnapshotCanCreateFlexCloneResponse SDSnapshotCanCreateFlexClone(SDSnapshotCanCreateFlexCloneRequest request)
        {
            throw new NotImplementedException();
        }

        public SDSnapshotCapabilityInfoResponse SDSnapshotCapabilityInfo(SDSnapshotCapabilityInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDSnapshotConnectResponse1 SDSnapshotConnect(SDSnapshotConnectRequest1 request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Connect goes to SnapConnectManager, the same manager that handles disconnect
                // below.
                SDSnapshotConnectResponse1 response = SnapConnectManager.SDSnapshotConnect(request);
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

        }

        public SDSnapshotJobResultResponse SDSnapshotJobResult(SDSnapshotJobResultRequest request)
        {
            throw new NotImplementedException();
        }

        public SDSnapshotJobStatusResponse SDSnapshotJobStatus(SDSnapshotJobStatusRequest request)
        {
            throw new NotImplementedException();
        }

        public SDSnapshotRenameResponse SDSnapshotRename(SDSnapshotRenameRequest request)
        {
            throw new NotImplementedException();
        }

        public SDSnapshotsRenameResponse SDSnapshotsRename(SDSnapshotsRenameRequest request)
        {
            // Declaring the response before the try lets the method return it after the finally
            // block instead of from inside the try.
            SDSnapshotsRenameResponse response = null;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                PelnetiaLogger.LogTrace("SDSnapshotsRenameRequest: " + request.ToString());

                response = RenameSnapshotHelper.RenameSnapshot(request);

                // The response is traced only when RenameSnapshot returns normally.
                PelnetiaLogger.LogTrace("SDSnapshotsRenameResponse: " + response.ToString());
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            
            // This return is reached only when nothing in the try threw, and by then the end entry
            // has already been logged.
            return response;
        }

        public SDSnapshotRestoreResponse1 SDSnapshotRestore(SDSnapshotRestoreRequest1 request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                PelnetiaLogger.LogTrace(request.ToString());
                
                // RestoreBackupManager.Restore does the restore, and the request and response
                // traces on either side record its input and output.
                SDSnapshotRestoreResponse1 response = RestoreBackupManager.Restore(request);
                PelnetiaLogger.LogTrace(response.ToString());
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        public SDSnapshotDisconnectResponse1 SDSnapshotDisconnect(SDSnapshotDisconnectRequest1 request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Disconnect shares SnapConnectManager with SDSnapshotConnect.
                SDSnapshotDisconnectResponse1 response = SnapConnectManager.SDSnapshotDisconnect(request);
                
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        public SDSnapshotSetAttributesResponse SDSnapshotSetAttributes(SDSnapshotSetAttributesRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Attribute changes are handed to SnapLabelManager.SDSnapshotSetAttributes, and
                // its response is returned unchanged.
                SDSnapshotSetAttributesResponse response = SnapLabelManager.SDSnapshotSetAttributes(request);
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
