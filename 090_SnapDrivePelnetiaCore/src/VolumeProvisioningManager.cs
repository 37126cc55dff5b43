/*
 * Carries the volume side of provisioning as static steps that ProvisioningManager calls in order.
 * For creation, ValidateRequest builds the settings, either from an XML template overlaid with the
 * request's VolumeInfo or from VolumeInfo alone, and checks the required fields through
 * ValidateSettings. ProvisionVolume then passes those settings to the storage service provider.
 * For removal, the second ValidateRequest checks the name and storage system, and DeleteVolume
 * dismounts, takes offline and removes the volume, stopping at the first failed step. ProcessError
 * and ProcessRemoveError turn any exception from these steps into a response with an error code
 * and message.
 */
using System;
using System.Linq;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.Infrastructure;
using System.Diagnostics;
using System.Management.Automation;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Class methods for VolumeProvisioningManager
    /// </summary>
    public static class VolumeProvisioningManager
    {
        /// <summary>
        /// Validate the request before the volume provisioning
        /// </summary>
        /// <param name="request"></param>
        /// <returns>VolumeSettings</returns>
        public static VolumeSettings ValidateRequest(ProvisionVolumeRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // A request must carry a template name or VolumeInfo; with neither there is
                // nothing to build settings from.
                if (null == request || (null == request.Template && null == request.VolumeInfo))
                {
                    PelnetiaException ex = new PelnetiaException(SDResources.CIFSSHAR_ERRORINVAL_383,
                        SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError(ex);
                    throw ex;
                }

                VolumeSettings settings = null;
                // An empty template string counts as no template. With Template "" and no
                // VolumeInfo, the request passes the check above, but settings stay null and
                // ValidateSettings fails on them.
                if (!string.IsNullOrEmpty(request.Template))
                {
                    PelnetiaLogger.LogTrace(string.Format("Template [{0}]", request.Template));
                    //get settings from xml template
                    VolumeProvisioningSettings templateSettings = ProvisioningHelper.GetTemplateSettings<VolumeProvisioningSettings>(request.Template);
                    // The template must contain a VolumeProvisioningSettings entry with
                    // VolumeSettings; a null from GetTemplateSettings, returned for a template
                    // with no such entry, is turned into an exception here.
                    if (null == templateSettings || null == templateSettings.VolumeSettings)
                    {
                        PelnetiaException ex = new PelnetiaException(SDResources.VOLUMEPR_ERRORPROVI_386,
                            SDResources.VOLUMEPR_PLEASEMAKE_387);
                        PelnetiaLogger.LogError(ex.ToString());
                        throw ex;
                    }

                    PelnetiaLogger.LogTrace("Overlaying settings");
                    //overlay it with input file settings
                    settings = OverlaySettings(templateSettings.VolumeSettings, request.VolumeInfo);
                }
                else
                {
                    PelnetiaLogger.LogTrace("No template has been specified");
                    // Without a template, VolumeInfo is used directly and must therefore carry
                    // every required field on its own.
                    settings = request.VolumeInfo;
                }

                PelnetiaLogger.LogTrace("Validating settings");
                //verify the data are present
                ValidateSettings(settings);

                // The returned settings are what ProvisionVolume later sends to the storage
                // provider.
                return settings;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Overlay the template settings with the passed settings
        /// </summary>
        /// <param name="templateSettings"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        private static VolumeSettings OverlaySettings(VolumeSettings templateSettings,
                                                        VolumeSettings settings)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (null == settings)
                {
                    PelnetiaLogger.LogTrace("No settings are overriden from the template");
                    return templateSettings;
                }

                if (null == templateSettings)
                {
                    PelnetiaLogger.LogTrace("No template is specified");
                    return settings;
                }

                PelnetiaLogger.LogTrace("Overriding settings..");

                // The object returned is the template's own settings instance after
                // OverrideSettings has been called on it with the passed settings, not a new
                // object.
                templateSettings.OverrideSettings(settings);

                return templateSettings;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Validates the volume settings
        /// </summary>
        /// <param name="settings"></param>
        public static void ValidateSettings(VolumeSettings settings)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Every check runs, so all missing fields are reported together in one message
                // rather than only the first.
                string err = string.Empty;
                if (null == settings)
                {
                    err = SDResources.VOLUMEPR_THEVOLUMEP_388;
                }
                else
                {
                    // StorageSystem is tested first and assigns err, while the later checks append
                    // a line break plus their message. For example, with StorageSystem and Size
                    // both empty, err becomes the storage system message, a line break, then the
                    // size message. If StorageSystem is set but Name is empty, err begins with a
                    // line break.
                    if (string.IsNullOrEmpty(settings.StorageSystem))
                    {
                        err = SDResources.VOLUMEPR_STORAGESYS_389;
                    }
                    if (string.IsNullOrEmpty(settings.Name))
                    {
                        err += Environment.NewLine + SDResources.VOLUMEPR_THENAMEOFT_390;
                    }
                    if (string.IsNullOrEmpty(settings.Size))
                    {
                        err += Environment.NewLine + SDResources.VOLUMEPR_THESIZEOFT_391;
                    }
                    if (string.IsNullOrEmpty(settings.JunctionPath))
                    {
                        err += Environment.NewLine + SDResources.VOLUMEPR_THEJUNCTIO_392;
                    }
                }

                if (!string.IsNullOrEmpty(err))
                {
                    // The general invalid-input header goes in front of the collected messages, on
                    // its own line.
                    err = SDResources.VOLUMEPR_INVALIDINP_393 + Environment.NewLine + err;

                    PelnetiaException ex = new PelnetiaException(err);
                    PelnetiaLogger.LogError(ex);
                    throw ex;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Method to Provision the volume on given storage system
        /// </summary>
        /// <param name="settings"></param>
        /// <returns>ProvisionVolumeResponse</returns>
        public static ProvisionVolumeResponse ProvisionVolume(VolumeSettings settings)
        {
            ProvisionVolumeResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // The settings are wrapped in a new ProvisionVolumeRequest for the volume
                // management provider; exceptions from the provider pass out of this method and
                // reach ProvisioningManager's catch.
                response = Core.Storage.StorageServiceProviderFactory.VolumeManagementServiceProvider.ProvisionVolume(new ProvisionVolumeRequest(settings));

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Process the exception thrown in volume provisioning
        /// </summary>
        /// <param name="ex"></param>
        /// <returns>ProvisionVolumeResponse</returns>
        public static ProvisionVolumeResponse ProcessError(Exception ex)
        {
            // The response is created before the try, and one is returned whichever branch runs.
            ProvisionVolumeResponse response = new ProvisionVolumeResponse();
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // An PelnetiaException already carries its own error code and message, so it is
                // returned as the result directly.
                PelnetiaException pelnetiaEx = ex as PelnetiaException;
                if (null != pelnetiaEx)
                {
                    response.Result = pelnetiaEx;
                }
                else
                {
                    // Any other exception is reported with SDIMPORT_ERR_APP_ERROR, and its message
                    // joins the provisioning-failure text with a description of the exception on
                    // the next line.
                    response.Result = new SDMessage();
                    response.Result.SDError = (int)SDImportError.SDIMPORT_ERR_APP_ERROR;
                    response.Result.Message = string.Format(
                        "{0}{1}{2}",
                        SDResources.VOLUMEPR_PROVISIONI_394,
                        Environment.NewLine,
                        PelnetiaException.GetErrorDescription(ex, false)
                        );
                }

                // The hint to check the logs is added in both branches, including to the message
                // of a reused PelnetiaException.
                response.Result.Message += Environment.NewLine + SDResources.CHECK_LOGS;

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        # region RemoveVolume

        /// <summary>
        /// Method to validate the volume removal request
        /// </summary>
        /// <param name="request"></param>
        
        public static void ValidateRequest(SDGetRemoveVolumeRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Both the volume name and the storage system name are required; a null request,
                // or either value null or empty, throws before any lookup.
                if (null == request ||
                    string.IsNullOrEmpty(request.Name) ||
                    string.IsNullOrEmpty(request.StorageSystem))
                {
                    PelnetiaException ex = new PelnetiaException(SDResources.VOLUMEDEL_INVALIDINP,
                        SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError(ex);
                    throw ex;
                }

                // The storage system name must resolve through NetworkResourceIdCache; a name that
                // does not resolve to a resource id is rejected here, before any SnapMirror lookup
                // or deletion is tried.
                SDNetworkResourceId storageSystemId = NetworkResourceIdCache.Resolve(request.StorageSystem);
                if (null == storageSystemId)
                {
                    PelnetiaException ex = new PelnetiaException(string.Format(SDResources.SNAPSHOT_NOSTORAGEV_449, request.StorageSystem));
                    PelnetiaLogger.LogError(ex);
                    throw ex;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Method to Delete the volume
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static SDGetRemoveVolumeResponse DeleteVolume(SDGetRemoveVolumeRequest request)
        {            
            SDGetRemoveVolumeResponse response = new SDGetRemoveVolumeResponse();
            // The response starts as success, so it is returned unchanged when all three steps
            // below succeed.
            response.Result.SDError = 0;
            try
            {
                PelnetiaLogger.LogBeginFunction();                

                // The volume is dismounted first; if that fails, the provider's result is returned
                // as this response and the offline and remove steps do not run.
                DismountVolumeRequest sdsvcDismountRequest = new DismountVolumeRequest();
                sdsvcDismountRequest.StorageSystem = request.StorageSystem;
                sdsvcDismountRequest.Name = request.Name;
                DismountVolumeResponse sdsvcDismountResponse = Core.Storage.StorageServiceProviderFactory.VolumeManagementServiceProvider.DismountVolume(sdsvcDismountRequest);
                
                if (null == sdsvcDismountResponse || sdsvcDismountResponse.Result.SDError != 0)
                {
                    PelnetiaLogger.LogError(string.Format(SDResources.SNAPDISCON_VOLDISMNT_FAILD,request.Name));
                    response.Result = sdsvcDismountResponse.Result;                    
                    return response;
                }
                
                // After a successful dismount the volume is set to VOLUME_OFFLINE; a failure here
                // likewise returns the provider's result and skips the removal.
                SetVolumeStateRequest sdsvcOfflineRequest = new SetVolumeStateRequest();
                sdsvcOfflineRequest.StorageSystem = request.StorageSystem;
                sdsvcOfflineRequest.Name = request.Name;
                sdsvcOfflineRequest.VolumeState = VolumeState.VOLUME_OFFLINE;
                SetVolumeStateResponse sdsvcOfflineResponse = Core.Storage.StorageServiceProviderFactory.VolumeManagementServiceProvider.SetVolumeState(sdsvcOfflineRequest);

                if (null == sdsvcOfflineResponse || sdsvcOfflineResponse.Result.SDError != 0)
                {
                    PelnetiaLogger.LogError(string.Format(SDResources.SNAPDISCON_VOLOFF_FAILD,request.Name));
                    response.Result = sdsvcOfflineResponse.Result;                    
                    return response;
                }

                SDGetRemoveVolumeRequest sdsvcRemoveRequest = new SDGetRemoveVolumeRequest();
                sdsvcRemoveRequest.StorageSystem = request.StorageSystem;
                sdsvcRemoveRequest.Name = request.Name;
                // Removal is the last step and runs only after the volume has been dismounted and
                // taken offline; its failure result is returned in the same way.
                SDGetRemoveVolumeResponse sdsvcRemoveResponse = Core.Storage.StorageServiceProviderFactory.VolumeManagementServiceProvider.RemoveVolume(request);

                if (null == sdsvcRemoveResponse || sdsvcRemoveResponse.Result.SDError != 0)
                {
                    PelnetiaLogger.LogError(string.Format(SDResources.SNAPDISCON_VOLREM_FAILD,request.Name));
                    response.Result = sdsvcRemoveResponse.Result;                    
                    return response;
                }

            }
            finally
            {
                // Exceptions from any provider call are not caught here; they propagate to the
                // caller after the function end is logged.
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Process the exception thrown in volume removal
        /// </summary>
        /// <param name="ex"></param>
        /// <returns>SDGetRemoveVolumeResponse</returns>
        public static SDGetRemoveVolumeResponse ProcessRemoveError(Exception ex)
        {
            SDGetRemoveVolumeResponse response = new SDGetRemoveVolumeResponse();
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // The handling matches ProcessError, but uses the removal failure text for
                // non-PelnetiaException errors.
                PelnetiaException pelnetiaEx = ex as PelnetiaException;
                if (null != pelnetiaEx)
                {
                    response.Result = pelnetiaEx;
                }
                else
                {
                    // Other exceptions get SDIMPORT_ERR_APP_ERROR, so
                    // ProvisioningManager.RemoveVolume sees a non-zero SDError and logs a deletion
                    // error event.
                    response.Result = new SDMessage();
                    response.Result.SDError = (int)SDImportError.SDIMPORT_ERR_APP_ERROR;
                    response.Result.Message = string.Format(
                        "{0}{1}{2}",
                        SDResources.VOLUMEPR_PROVISIONI_REM,
                        Environment.NewLine,
                        PelnetiaException.GetErrorDescription(ex, false)
                        );
                }

                response.Result.Message += Environment.NewLine + SDResources.CHECK_LOGS;

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion
    }    
}
