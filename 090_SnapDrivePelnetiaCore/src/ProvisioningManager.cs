/*
 * Serves the provisioning interface by handing each request to a static helper: ProvisionVolume
 * and RemoveVolume go through VolumeProvisioningManager, and the CIFS share methods through
 * CIFSShareProvisioningManager. Each method validates first, then performs the storage operation.
 * Any exception is turned into a response by the helper's error method, so callers receive a
 * response object carrying an error code instead of an exception. RemoveVolume adds a SnapMirror
 * check before deletion and writes event-log entries at its start and end.
 */
using System;
using System.Linq;
using System.Diagnostics;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Resources;
using SnapDriveEventMsgs;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Provisioning Manager for handling cifs shares and volumes
    /// </summary>
    public class ProvisioningManager : SDProvisioningManagement
    {
        /// <summary>
        /// IMPLEMENTATION
        /// Method to provision cifs shares based on request
        /// </summary>
        /// <param name="request"></param>
        /// <returns>ProvisionCIFSShareResponse</returns>
        public ProvisionCIFSShareResponse ProvisionCIFSShare(ProvisionCIFSShareRequest request)
        {
            ProvisionCIFSShareResponse result = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Validation returns the settings that are actually provisioned; a validation
                // failure throws and is converted by ProcessError in the catch below, so
                // provisioning is skipped.
                CIFSShareSettings settings = CIFSShareProvisioningManager.ValidateRequest(request);

                PelnetiaLogger.LogTrace("Provisioning the share");
                result = CIFSShareProvisioningManager.ProvisionShare(settings);
                
                // The usage message is sent only when a response exists, reports SDError 0 and
                // carries the created share; failed or partial results send nothing.
                if ((result != null)&& (result.Result != null) &&
                    result.Result.SDError == 0 && result.Share != null)
                {
                    UsageManager.SendEmsMessage(String.Empty, result.Share, UsageManager.Feature.ProvisionShare);
                }                
            }
            catch (Exception ex)
            {
                result = CIFSShareProvisioningManager.ProcessError(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return result;
        }

        /// <summary>
        /// Method to provision volume
        /// </summary>
        /// <param name="request"></param>
        /// <returns>ProvisionVolumeResponse</returns>
        public ProvisionVolumeResponse ProvisionVolume(ProvisionVolumeRequest request)
        {
            ProvisionVolumeResponse result = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Validation merges any template with the request's VolumeInfo and checks the
                // required fields; it throws on missing data, so ProvisionVolume below runs only
                // with complete settings.
                VolumeSettings settings = VolumeProvisioningManager.ValidateRequest(request);

                PelnetiaLogger.LogTrace("Provisioning the share");
                result = VolumeProvisioningManager.ProvisionVolume(settings);                
            }
            catch (Exception ex)
            {
                result = VolumeProvisioningManager.ProcessError(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return result;
        }

        /// <summary>
        /// Method to Remove the cifs shares
        /// </summary>
        /// <param name="request"></param>
        /// <returns>SDGetRemoveCIFSShareResponse</returns>
        public SDGetRemoveCIFSShareResponse RemoveCIFSShare(SDGetRemoveCIFSShareRequest request)
        {
            SDGetRemoveCIFSShareResponse result = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // A validation failure throws, so control goes to ProcessRemoveError and no share
                // is removed.
                CIFSShareProvisioningManager.ValidateRequest(request);

                PelnetiaLogger.LogTrace("Removing the cifs shares");
                result = CIFSShareProvisioningManager.RemoveCIFSShare(request);
            }
            catch (Exception ex)
            {
                result = CIFSShareProvisioningManager.ProcessRemoveError(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return result;
        }

        /// <summary>
        /// Method to Remove the volume
        /// </summary>
        /// <param name="request"></param>
        /// <returns>
        /// SDGetRemoveVolumeResponse
        /// </returns>
        public SDGetRemoveVolumeResponse RemoveVolume(SDGetRemoveVolumeRequest request)
        {
            SDGetRemoveVolumeResponse result = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // The name and storage system must be present and the storage system must resolve;
                // otherwise this throws before anything is written to the event log or deleted.
                VolumeProvisioningManager.ValidateRequest(request);

                PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_PROVISION, MessageID.MSG_SDW_VOLUME_DELETION, new string[] { request.Name });

                // The relation list is fetched separately for each lookup because each filtered
                // result replaces its own variable, so the second lookup below starts from a full
                // list rather than from the first lookup's matches.
                StorageSystemSnapMirrorInfoList destSnapMirrorRelationList = SnapMirrorHelper.GetStorageSystemSnapMirrorInfoList();
                if (null != destSnapMirrorRelationList &&
                     null != destSnapMirrorRelationList.StorageSystemSnapMirrorList &&
                     destSnapMirrorRelationList.StorageSystemSnapMirrorList.Count<StorageSystemSnapMirrorInfo>() > 0)
                {
                    // Filtering is skipped for a null or empty list. The two lookups differ only
                    // in the third argument, which is false here and true in the lookup for
                    // sourceSnapMirrorRelationList.
                    destSnapMirrorRelationList = destSnapMirrorRelationList.GetSnapMirrorInfo(request.StorageSystem,
                                                                                              request.Name,
                                                                                              false,
                                                                                              GetMirrorRelationShipScope.GET_WRT_DESTINATION);
                }

                StorageSystemSnapMirrorInfoList sourceSnapMirrorRelationList = SnapMirrorHelper.GetStorageSystemSnapMirrorInfoList();
                if (null != sourceSnapMirrorRelationList &&
                     null != sourceSnapMirrorRelationList.StorageSystemSnapMirrorList &&
                     sourceSnapMirrorRelationList.StorageSystemSnapMirrorList.Count<StorageSystemSnapMirrorInfo>() > 0)
                {
                    sourceSnapMirrorRelationList = sourceSnapMirrorRelationList.GetSnapMirrorInfo(request.StorageSystem,
                                                                                                  request.Name,
                                                                                                  true,
                                                                                                  GetMirrorRelationShipScope.GET_WRT_DESTINATION);
                }

                // A volume found in any SnapMirror relation by either lookup is refused. The
                // thrown PelnetiaException is caught below and returned through
                // ProcessRemoveError, so DeleteVolume is never called for it.
                if ((null != destSnapMirrorRelationList && destSnapMirrorRelationList.GetSnapMirrorInfo().Count > 0) ||
                    (null != sourceSnapMirrorRelationList && sourceSnapMirrorRelationList.GetSnapMirrorInfo().Count > 0))
                {
                    PelnetiaException ex = new PelnetiaException(string.Format(SDResources.VOLUMEDEL_IS_SNAPMIRR, request.Name));
                    PelnetiaLogger.LogError(ex);
                    throw ex;
                }
                else
                {
                    PelnetiaLogger.LogTrace("Removing the volume");
                    // DeleteVolume dismounts the volume, takes it offline and removes it,
                    // returning a response whose SDError is non-zero if any step failed.
                    result = VolumeProvisioningManager.DeleteVolume(request);
                }
            }
            catch (Exception ex)
            {
                result = VolumeProvisioningManager.ProcessRemoveError(ex);
            }
            finally
            {
                // The finally block runs both after success and after the catch, so result here
                // comes either from DeleteVolume or from ProcessRemoveError. SDError 0 logs a
                // completion event; any other value logs an error event with the volume name,
                // storage system, error code and message.
                if (result.Result.SDError == 0)
                {
                    PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_PROVISION, MessageID.MSG_SDW_VOLUME_DELETION_COMPLETE, new string[] { request.Name });
                }
                else
                {
                    PelnetiaLogger.LogEvent(EventLogEntryType.Error, MessageID.CAT_SDW_SVCEVENT_PROVISION, MessageID.ERR_SDW_VOLUME_DELETION, new string[] { request.Name, request.StorageSystem, result.Result.SDError.ToString(), result.Result.Message });
                }
                PelnetiaLogger.LogEndFunction();
            }
            return result;
        }

    }
}
