/*
 * Handles client requests to save, validate, read and remove storage system connection settings.
 * Each request type has its own static method. Each method checks its request, then works through
 * a configuration provider from ConfigurationFactory, which it disposes before returning. Save and
 * remove can also forward the request to the legacy helper, and get can merge legacy connections
 * into its results. Validate looks each setting up in the configuration and then tests a
 * non-default setting by building a StorageConnection from it. Every method catches any exception
 * and returns an error response instead of throwing, and logs the end of the function in its
 * finally block.
 */
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using SnapDriveEventMsgs;

namespace SnapDrive.Pelnetia.Core.Storage
{
    /// <summary>
    /// Holds no fields, so calls share no state here. Each call opens and disposes its own
    /// provider, so concurrent calls do not share a provider instance through this class.
    /// </summary>
    public static class StorageConnectionManager
    {
        /// <summary>
        /// Saves a storage connection based on the settings supplied by the client.
        /// </summary>
        public static SDSetStorageConnectionResponse SetStorageConnection(SDSetStorageConnectionRequest request)
        {
            // Passes false for setLegacyOnly, so a client save always goes through the
            // configuration provider. The legacy step is still decided by the request's forwarding
            // flag.
            SDSetStorageConnectionResponse response = SetStorageConnection(request, false);
            return response;
        }

        /// <summary>
        /// Save a storage system. 
        /// </summary>
        /// <param name="request">Set storage request</param>
        /// <param name="setLegacyOnly">If set to true, will only save legacy setting.</param>
        public static SDSetStorageConnectionResponse SetStorageConnection(SDSetStorageConnectionRequest request, bool setLegacyOnly)
        {
            // Stays null until either the normal path or the catch block assigns it. Every exit
            // therefore returns a built response.
            SDSetStorageConnectionResponse response = null;
            try
            {
                // The three checks below all throw into the catch block at the end of the method.
                // A null request, a null list or an empty list all end as an SD_ERROR response
                // rather than an exception reaching the caller.
                if (request == null)
                {
                    throw new ArgumentNullException(Resources.SDResources.SDCONFIG_REQUESTFOR_481);
                }

                if (request.settingsToSave == null)
                {
                    throw new ArgumentNullException(Resources.SDResources.SDCONFIG_REQUESTSET_482);
                }

                if (request.SettingsToSave.Length == 0)
                {
                    throw new ArgumentNullException(Resources.SDResources.SDCONFIG_REQUESTSET_483);
                }

                // results is filled later by ProcessConfigurationResult through its ref parameter.
                // overallResult starts as success and is only changed by that helper.
                List<SDConfigurationSettingResult> results = new List<SDConfigurationSettingResult>();
                SDMessage overallResult = new SDMessage();
                overallResult.SDError = SDErrorCode.SD_SUCCESS;
                overallResult.Message = Resources.SDResources.SDCONFIG_SUCCESSFUL_484;

                // Builds one provider-model entry per requested setting, in request order. The
                // helpers below take this list and request.SettingsToSave together, so the two
                // stay index-aligned.
                var inputSettings = new List<SettingStorageConnection>();
                foreach (SDConfigurationStorageConnectionSetting setting in request.SettingsToSave)
                {
                    // Convert public object model object to the config provider object model
                    var formattedSetting = new SettingStorageConnection(setting);

                    // Unmarshal the credential password
                    formattedSetting.Data.UnmarshalClientServerCredential(ConfigEncryption.DecryptPassword);

                    // Trim off any leading backslashes from the user name
                    formattedSetting.UserName = formattedSetting.UserName.TrimStart('\\');

                    inputSettings.Add(formattedSetting);
                }

                // When setLegacyOnly is true the provider save is skipped entirely. The method can
                // then still write to legacy, but only if the request is forwarded and forwarding
                // is allowed.
                if (!setLegacyOnly)
                {
                    // Hook into the SIW configuration provider.
                    using (var configManager = ConfigurationFactory.GetStorageConnectionProvider())
                    {
                        // Save the config using the SIW configuration service
                        try
                        {
                            // DontOverwrite is passed as the save option, so the provider is asked
                            // not to replace a setting that is already stored.
                            configManager.Instance.SaveSettings(inputSettings, ConfigOption.DontOverwrite);
                        }
                        catch (Common.Configuration.ConfigurationException e)
                        {
                            PelnetiaLogger.LogError("Failed to save configuration settings", e, null);
                            // A configuration failure does not abort the method. The exception is
                            // logged and handed to SetRemainingSettingsFailed with both lists, and
                            // processing continues to the legacy step and result evaluation.
                            StorageConnectionHelper.SetRemainingSettingsFailed(inputSettings, request.SettingsToSave, e);
                        }
                    }
                }

                List<SDConfigurationSettingResult> legacyResults = null;
                // IsForwardRequest is nullable. Null or false both skip the legacy save, and true
                // also needs SiConfigSettings.CanForwardStorageConnectionRequest.
                if (request.IsForwardRequest.HasValue)
                {
                    // Hook into the legacy services only if explicitly allowed
                    if (request.IsForwardRequest.Value && SiConfigSettings.CanForwardStorageConnectionRequest)
                    {
                        // legacyResults stays null when the legacy step is skipped.
                        // ProcessConfigurationResult receives that null as its legacy input.
                        legacyResults = StorageConnectionLegacyHelper.SetStorageConnectionLegacy(inputSettings);
                    }
                }

                // Evaluate the responses to return an overall result
                StorageConnectionHelper.ProcessConfigurationResult(ref overallResult, ref results, legacyResults, Resources.SDResources.SDCONFIG_SAVESTORAG_485, inputSettings, request.SettingsToSave);
                // By this point ProcessConfigurationResult has written overallResult and results
                // through its ref parameters. The response simply packages them, with the
                // per-setting results as an array.
                response = new SDSetStorageConnectionResponse(overallResult, results.ToArray());
            }
            catch (Exception e)
            {
                // Reached for the argument checks above and for any other exception, including
                // ones from the provider factory or the legacy helper. The message embeds the
                // request text, or "null", plus the full exception text. An error event is also
                // written.
                response = new SDSetStorageConnectionResponse();
                response.result = new SDMessage();
                response.result.Message = string.Format(Resources.SDResources.SDCONFIG_FAILEDTOPR_486, (request == null ? "null" : request.ToString()), e.ToString());
                response.result.SDError = SDErrorCode.SD_ERROR;
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, MessageID.CAT_SDW_SVCEVENT_GENERIC, MessageID.ERR_SDW_SETSTORAGE_CONNECTION, new string[] { response.result.SDError.ToString(), response.result.Message });
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Validate the storage connection settings.
        /// </summary>
        public static SDValidateStorageConnectionResponse ValidateStorageConnection(SDValidateStorageConnectionRequest request)
        {
            // Mirrors the save method: every failure, including the argument checks, lands in the
            // outer catch and becomes an SD_ERROR response.
            SDValidateStorageConnectionResponse response = null;
            try
            {
                if (request == null)
                {
                    throw new ArgumentNullException(Resources.SDResources.SDCONFIG_VALIDATEST_487);
                }

                if (request.SettingsToValidate == null)
                {
                    throw new ArgumentNullException(Resources.SDResources.SDCONFIG_VALIDATEST_488);
                }

                if (request.SettingsToValidate.Length == 0)
                {
                    throw new ArgumentNullException(Resources.SDResources.SDCONFIG_VALIDATEST_489);
                }

                List<SDValidatingSettingResult> results = new List<SDValidatingSettingResult>();
                // Only the message is set here. The overall result is replaced later by the result
                // of any non-default setting that fails its connection test.
                SDMessage validationResult = new SDMessage();
                validationResult.Message = Resources.SDResources.SDCONFIG_SUCCESSFUL_490;

                // Each setting gets its own result entry and its own provider. The loop works on
                // the request's own setting objects, so the password unmarshalling and the
                // renaming below change the objects the caller passed in.
                foreach (SDConfigurationStorageConnectionSetting setting in request.SettingsToValidate)
                {
                    SDValidatingSettingResult response2 = new SDValidatingSettingResult();

                    //Unmarshall the password
                    setting.UnmarshalClientServerCredential(ConfigEncryption.DecryptPassword);

                    // The result carries the same setting object, so it reflects the decrypted
                    // credential and any default-name substitution made below.
                    response2.StorageConnectionSetting = setting;

                    using (var configManager = ConfigurationFactory.GetStorageConnectionProvider())
                    {
                        var configSettingProvider = configManager.Instance;
                        try
                        {
                            // Set the correct name for the configuration system
                            if (setting.DefaultSetting)
                            {
                                // A default setting is looked up under the provider's default
                                // name. The replaced name is also the one used in the success
                                // message and the result.
                                setting.Name = configSettingProvider.DefaultSettingName;
                            }

                            // SIW config provider load
                            List<SettingStorageConnection> loadedSetting = configSettingProvider.LoadSettings(new List<string>() { setting.Name }, ConfigOption.DontOverwrite);

                            // A non-failed load means the name is already stored. A matching load
                            // also means the stored details equal the requested ones. Both flags
                            // start false and stay false on a failed load.
                            if (!loadedSetting[0].IsFailed)
                            {
                                response2.SettingNameExistsInConfiguration = true;

                                if (loadedSetting[0].IsSettingsMatch(setting))
                                {
                                    response2.SettingDetailsExistInConfiguration = true;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            PelnetiaLogger.LogError(string.Format("Failed to read configuration settings to check for settings overwrite: {0}", setting.Name), e, null);
                            // Rethrowing here abandons the whole validation. The outer catch
                            // returns one SD_ERROR response with no per-setting results, even for
                            // settings already checked.
                            throw;
                        }
                    }

                    // Every setting starts with a success result formatted with its name. Default
                    // settings keep this result because the connection test below skips them.
                    SDMessage response2Result = new SDMessage();
                    string message = Resources.SDResources.SDCONFIG_SUCCESSFUL_491;
                    response2Result.Message = string.Format(message, setting.Name);
                    response2Result.SDError = SDErrorCode.SD_SUCCESS;
                    response2.Result = response2Result;

                    // The connection test runs only for named settings. It resolves the name to a
                    // network resource id and builds an SDStorageSystemId from the setting's
                    // credential, protocol, port and timeout.
                    if (!setting.DefaultSetting)
                    {
                        // Declared outside the try so the catch blocks can describe the id in
                        // their log lines. It is still null there if resolving the name or
                        // building the id threw.
                        SDStorageSystemId param = null;
                        try
                        {
                            var  networkResourceId  =  StorageConnectionHelper.ResolveNetworkResourceId(setting.Name);
                            param = new SDStorageSystemId(networkResourceId, setting.Credential.UserName, setting.Credential.Password,  setting.Protocol, setting.Port,  setting.Timeout);
                            PelnetiaLogger.LogTrace(string.Format("Resolved network resource id for Storage System : {0} is : {1}", setting.Name, param.ToString()), null, null);
                            // The connection object is not used afterwards. Its construction is
                            // the test itself: success means only that neither the resolve step
                            // nor the constructor threw.
                            StorageConnection storageConnection = new StorageConnection(param);

                            message = Resources.SDResources.SDCONFIG_SUCCESSFUL_491;
                            response2Result.Message = String.Format(message, setting.Name);
                            response2Result.SDError = SDErrorCode.SD_SUCCESS;
                            response2.Result = response2Result;
                            PelnetiaLogger.LogTrace(String.Format("Successfully validated storage connection settings work for: {0}", setting.Name), null, null);
                        }
                        catch (PelnetiaException e)
                        {
                            PelnetiaLogger.LogError(string.Format("Failed to connect to storage system : {0} with id : {1}", setting.Name, StorageConnectionHelper.GetStorageSystemIdDesciption(param)), e, null);
                            // The PelnetiaException itself is assigned as the setting's result.
                            // Other exceptions are converted with ToSDMessage instead.
                            response2Result = e;
                            response2.Result = response2Result;
                        }
                        catch (Exception e)
                        {
                            PelnetiaLogger.LogError(string.Format("Failed to connect to storage system : {0} with id : {1}", setting.Name, StorageConnectionHelper.GetStorageSystemIdDesciption(param)), e, null);
                            response2Result = e.ToSDMessage();
                            response2.Result = response2Result;
                        }

                        // Any non-success result replaces the overall result. With several
                        // failures the last failing setting wins: if settings one and three fail,
                        // the overall result is setting three's.
                        if (response2Result.SDError != SDErrorCode.SD_SUCCESS)
                        {
                            validationResult = response2Result;
                        }
                    }

                    results.Add(response2);
                }

                // Evaluate the responses to return an overall result
                StorageConnectionHelper.CheckForPartialSuccess(validationResult, results, Resources.SDResources.SDCONFIG_0OFTHE1REQ_492);

                // GetSuccessfulCount is taken over the per-setting results. With 3 settings of
                // which 1 failed, the trace reads "Validated 2 of the 3 requested settings",
                // provided the helper counts successes that way.
                PelnetiaLogger.LogTrace(String.Format("Validated {0} of the {1} requested settings for the configuration repository, status: {2}", StorageConnectionHelper.GetSuccessfulCount(results),
                                                 request.SettingsToValidate.Length, validationResult.Message), null, null);

                response = new SDValidateStorageConnectionResponse(validationResult, results.ToArray());
            }
            catch (Exception e)
            {
                // Unlike save and get, this catch writes no event log entry. It only builds the
                // SD_ERROR response with the request and exception text.
                response = new SDValidateStorageConnectionResponse();
                response.Result = new SDMessage();
                string message = Resources.SDResources.SDCONFIG_FAILEDTOPR_519;
                response.Result.Message = string.Format(message, (request == null ? "null" : request.ToString()), e.ToString());
                response.Result.SDError = SDErrorCode.SD_ERROR;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Retrieve the storage connections from storage.
        /// </summary>
        public static SDGetStorageConnectionResponse GetStorageConnection(SDGetStorageConnectionRequest request)
        {
            SDGetStorageConnectionResponse response = null;

            try
            {
                // Marks the start for the logger; the finally block marks the end.
                PelnetiaLogger.LogBeginFunction();

                if (request == null)
                {
                    throw new ArgumentNullException(Resources.SDResources.SDCONFIG_GETSTORAGE_493);
                }

                if (request.SettingsToGet == null)
                {
                    throw new ArgumentNullException(Resources.SDResources.SDCONFIG_GETSTORAGE_494);
                }

                // An empty name list is accepted only when GetAllSettings is set. In that case the
                // name list is ignored and everything is loaded.
                if (request.SettingsToGet.Length == 0 && !request.GetAllSettings)
                {
                    throw new ArgumentNullException(Resources.SDResources.SDCONFIG_GETSTORAGE_495);
                }

                List<SDConfigurationSettingResult> results = new List<SDConfigurationSettingResult>();
                SDMessage overallResult = new SDMessage();
                overallResult.SDError = SDErrorCode.SD_SUCCESS;
                overallResult.Message = Resources.SDResources.SDCONFIG_SUCCESSFUL_496;

                // settingNames is filled for every requested setting, with default settings mapped
                // to the provider's default name. It is used only when GetAllSettings is false.
                var settingNames = new List<string>();
                List<SettingStorageConnection> retrievedSettings = new List<SettingStorageConnection>();

                using (var configManager = ConfigurationFactory.GetStorageConnectionProvider())
                {
                    var configSettingProvider = configManager.Instance;

                    foreach (SDConfigurationStorageConnectionSetting setting in request.SettingsToGet)
                    {
                        if (setting.DefaultSetting)
                        {
                            settingNames.Add(configSettingProvider.DefaultSettingName);
                        }
                        else
                        {
                            settingNames.Add(setting.Name);
                        }
                    }

                    // Get settings from SIW Configuration Service
                    try
                    {
                        // GetAllSettings takes precedence over the named list. LoadAllSettings
                        // replaces retrievedSettings outright, while the named path asks the
                        // provider for just the collected names.
                        if (request.GetAllSettings)
                        {
                            retrievedSettings = configSettingProvider.LoadAllSettings();
                        }
                        else
                        {
                            // Hook into SD config provider via the SIW configuration provider object
                            retrievedSettings = configSettingProvider.LoadSettings(settingNames, ConfigOption.DontOverwrite);
                        }
                    }
                    catch (Common.Configuration.ConfigurationException e)
                    {
                        // A missing key is tolerated only when all settings were requested and
                        // legacy settings are included. In that case overallResult stays success,
                        // retrievedSettings stays as it was, and the legacy merge below supplies
                        // results.
                        if (e.InnerException != null 
                                && e.InnerException.GetType() == typeof(KeyNotFoundException) 
                                    && request.GetAllSettings && !request.Exclude7ModeSettings)
                        {
                            // no SIW settings found. proceed with legacy.
                            PelnetiaLogger.LogError("Error: ConfigurationException. Failed to load SIW configuration settings, proceed with legacy.", e, null);
                        }
                        else
                        {
                            PelnetiaLogger.LogError("Error: ConfigurationException. Failed to load SIW configuration settings, create failed setting.", e, null);
                            // Any other configuration failure becomes the overall result. The
                            // remaining settings are marked failed through the helper, and
                            // processing continues rather than throwing.
                            overallResult = e;
                            StorageConnectionHelper.SetRemainingSettingsFailed(retrievedSettings, request.SettingsToGet, e);
                        }
                    }
                    catch (PelnetiaException e)
                    {
                        PelnetiaLogger.LogError("Failed to load configuration settings", e, null);
                        overallResult = e;
                        StorageConnectionHelper.SetRemainingSettingsFailed(retrievedSettings, request.SettingsToGet, e);
                    }
                }

                // Legacy connections are merged only for a get-all request that does not exclude
                // them. A named request never consults the legacy helper.
                if (request.GetAllSettings && !request.Exclude7ModeSettings)
                {
                    // Get settings from legacy
                    // Get storage connections from services
                    int errorCode = 0;
                    List<SDConfigurationStorageConnectionSetting> configList = StorageConnectionLegacyHelper.GetStorageConnectionLegacy(out errorCode);
                    // A null list from the legacy helper means nothing is merged. The out error
                    // code is not examined here.
                    if (configList != null)
                    {
                        //Add to list those configurations that are not duplicates
                        List<string> retreivedSettingStorageSystemName = retrievedSettings.Select(retrievedSetting => retrievedSetting.StorageSystemName).ToList();
                        foreach (SDConfigurationStorageConnectionSetting storageConnection in configList)
                        {
                            //create storage connection setting.
                            SettingStorageConnection objSettingStorageConnection = new SettingStorageConnection(storageConnection);
                            if (!retreivedSettingStorageSystemName.Contains(objSettingStorageConnection.StorageSystemName))
                            {
                                retrievedSettings.Add(objSettingStorageConnection);
                            }
                        }
                    }
                }

                // Legacy results are passed as null because legacy connections have already been
                // merged into retrievedSettings as ordinary entries.
                StorageConnectionHelper.ProcessConfigurationResult(ref overallResult, ref results, null, Resources.SDResources.SDCONFIG_RETRIEVEST_497, retrievedSettings, request.SettingsToGet);

                response = new SDGetStorageConnectionResponse(overallResult, results.ToArray());
            }
            catch (Exception e)
            {
                // Same pattern as the save failure path: an SD_ERROR result with the request and
                // exception text, plus an error event for the get operation.
                response = new SDGetStorageConnectionResponse();
                response.result = new SDMessage();
                response.result.Message = string.Format(Resources.SDResources.SDCONFIG_FAILEDTOPR_498, (request == null ? "null" : request.ToString()), e.ToString());
                response.result.SDError = SDErrorCode.SD_ERROR;
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, MessageID.CAT_SDW_SVCEVENT_GENERIC, MessageID.ERR_SDW_GETSTORAGE_CONNECTION, new string[] { response.result.SDError.ToString(), response.result.Message });
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Remove storage connection. 
        /// </summary>
        public static SDRemoveStorageConnectionResponse RemoveStorageConnection(SDRemoveStorageConnectionRequest request)
        {
            SDRemoveStorageConnectionResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (request == null)
                {
                    throw new ArgumentNullException(Resources.SDResources.SDCONFIG_REMOVESTOR_499);
                }

                if (request.settingsToRemove == null)
                {
                    throw new ArgumentNullException(Resources.SDResources.SDCONFIG_REMOVESTOR_500);
                }

                // An empty removal list is accepted only together with RemoveAllSettings.
                if (request.SettingsToRemove.Length == 0 && !request.RemoveAllSettings)
                {
                    throw new ArgumentNullException(Resources.SDResources.SDCONFIG_REMOVESTOR_501);
                }

                // Starts empty so that later steps still have a list if the provider call throws
                // before assigning one.
                List<SettingStorageConnection> settingsRemoved = new List<SettingStorageConnection>();
                SDMessage overallResult = new SDMessage();
                overallResult.SDError = SDErrorCode.SD_SUCCESS;
                overallResult.Message = Resources.SDResources.SDCONFIG_SUCCESSFUL_182;

                using (var configManager = ConfigurationFactory.GetStorageConnectionProvider() )
                {
                    var configSettingProvider = configManager.Instance;

                    var settingNames = new List<string>();
                    foreach (SDConfigurationStorageConnectionSetting setting in request.SettingsToRemove)
                    {
                        // A default setting uses the default setting name
                        if (setting.DefaultSetting)
                        {
                            // The name is set based on the provider
                            settingNames.Add(configSettingProvider.DefaultSettingName);
                        }
                        else
                        {
                            settingNames.Add(setting.Name);
                        }
                    }

                    //Remove settings from SIW Configuration Service
                    try
                    {
                        // Remove-all ignores the collected names and deletes with the
                        // ResetToDefaults option. A named removal uses DontOverwrite.
                        if (request.removeAllSettings)
                        {
                            settingsRemoved = configSettingProvider.DeleteAllSettings(ConfigOption.ResetToDefaults);
                        }
                        else
                        {
                            settingsRemoved = configSettingProvider.DeleteSettings(settingNames, ConfigOption.DontOverwrite);

                            // if fail with key not found exception, clear the error and proceed without error.
                            if (settingsRemoved != null)
                            {
                                // Selects only failed entries whose LastError wraps a
                                // KeyNotFoundException, meaning a name that was not stored.
                                // Clearing LastError on those entries lets a missing name go
                                // through result generation without that error attached. They
                                // remain in settingsRemoved.
                                IEnumerable<SettingStorageConnection> settingsRemovedWithKeyNotFoundError = settingsRemoved.Where(item =>
                                    (item.IsFailed
                                        && item.LastError != null
                                            && item.LastError.InnerException != null
                                                && item.LastError.InnerException.GetType() == typeof(KeyNotFoundException)));

                                foreach (SettingStorageConnection item in settingsRemovedWithKeyNotFoundError)
                                {
                                    item.LastError = null;
                                }
                            }
                        }
                    }
                    catch (Common.Configuration.ConfigurationException e)
                    {
                        // A provider failure during a forwarded remove-all is only logged.
                        // overallResult stays success so the legacy remove-all result can decide
                        // the outcome.
                        if (request.removeAllSettings
                             && (request.IsForwardRequest.HasValue
                                 && request.IsForwardRequest.Value
                                 && SiConfigSettings.CanForwardStorageConnectionRequest))
                        {
                            // Don't fail the entire remove operation if it's "remove all" as the legacy remove result should be returned.
                            PelnetiaLogger.LogError("Failed to remove SIW configuration settings", e, null);
                        }
                        else
                        {
                            PelnetiaLogger.LogError("Failed to remove SIW configuration settings", e, null);
                            // In every other case the configuration exception becomes the overall
                            // result, and the unprocessed settings are marked failed through the
                            // helper.
                            overallResult = e;
                            StorageConnectionHelper.SetRemainingSettingsFailed(settingsRemoved, request.SettingsToRemove, e);
                        }
                    }
                }

                // The legacy step uses the same gate as the save method: the nullable forwarding
                // flag must be true and forwarding must be allowed.
                List<SDConfigurationSettingResult> legacyResults = null;
                if (request.IsForwardRequest.HasValue)
                {
                    // Hook into the legacy services only if explicitly allowed
                    if (request.IsForwardRequest.Value && SiConfigSettings.CanForwardStorageConnectionRequest)
                    {
                        if (request.removeAllSettings)
                        {
                            // Remove-all calls the legacy helper with no arguments, so legacy
                            // removes everything independently of what the provider removed.
                            legacyResults = StorageConnectionLegacyHelper.RemoveStorageConnectionLegacy();
                        }
                        else
                        {
                            // A named removal passes the entries returned by the provider step.
                            // The legacy side therefore works from that list, including entries
                            // whose missing-key error was cleared above.
                            legacyResults = StorageConnectionLegacyHelper.RemoveStorageConnectionLegacy(settingsRemoved);
                        }
                    }
                }

                // Evaluate the responses to return an overall result
                response = SDConfigurationStorageConnectionSettingExtensions.GenerateReponse(request, settingsRemoved, legacyResults, Resources.SDResources.SDCONFIG_REMOVESTOR_502);
            }
            catch (Exception e)
            {
                // Any exception, including a failed argument check, ends here. The result finally
                // returned is the one built by e.ToSDMessage(). No event log entry is written on
                // this path.
                response = new SDRemoveStorageConnectionResponse();
                response.result = new SDMessage();
                string message = Resources.SDResources.SDCONFIG_FAILEDTOPR_520;
                response.result.Message = string.Format(message, (request == null ? "null" : request.ToString()), e.ToString());
                response.result = e.ToSDMessage();
            }
            finally
            {
                // Runs on both the normal and the failure path, matching the LogBeginFunction call
                // at the top of the method.
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }
        
    }
}
