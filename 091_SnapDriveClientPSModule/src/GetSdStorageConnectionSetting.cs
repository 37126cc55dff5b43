using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Proxy;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.ServiceProviders;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// PowerShell cmdlet class for get-sdstorageconnectionsetting
    /// </summary>
    [CmdletAttribute("Get", "SdStorageConnectionSetting", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None, DefaultParameterSetName = "ByNameSet")]
    [OutputType(typeof(SDStorageConnectionSetting))]
    public class GetSdStorageConnectionSetting : SdCmdlet
    {
        /// <summary>
        /// Internal class members
        /// </summary>
        private List<SDConfigurationStorageConnectionSetting> cmdletSettingsToGet = new List<SDConfigurationStorageConnectionSetting>();
        /// <summary>
        /// The fields back the parameter properties so that InitializeDefaultPropertyValues can
        /// reset them between records.
        /// </summary>
        private string[] storageSystemNames;
        private bool configureDefaultSettings;
        private bool exclude7ModeSettings;

        /// <summary>
        /// Gets or sets name of the Storage system name or 'main' for default setting.
        /// </summary>
        [ValidateNotNullOrEmpty()]
        [ParameterAttribute(Mandatory = false, Position = 1, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true, ParameterSetName = "ByNameSet", HelpMessage = "StorageController or virtual storage server name(s) (ip or dns) that the settings to retieve are for, if not specified all settings are retieved")]
        [AliasAttribute("StorageControllerName")]
        public string[] Name
        {
            set
            {
                this.storageSystemNames = value;
            }

            get
            {
                return this.storageSystemNames;
            }
        }

        /// <summary>
        /// Gets or sets Exclude7ModeSettings.
        /// Set to true to exclude 7-Mode settings when all settings are retrieved.
        /// Only used when retrieving all settings AND mixed mode environment.
        /// </summary>
        [ParameterAttribute(Mandatory = false, ValueFromPipeline = false, ValueFromPipelineByPropertyName = false, HelpMessage = "Indicates to exclude 7-Mode settings when all settings are retrieved")]
        public SwitchParameter Exclude7ModeSettings
        {
            set
            {
                this.exclude7ModeSettings = value;
            }

            get
            {
                return this.exclude7ModeSettings;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to get settings for the default setting.
        /// </summary>
        [ParameterAttribute(Mandatory = true, ValueFromPipeline = false, ValueFromPipelineByPropertyName = false, ParameterSetName = "ByDefaultSet", HelpMessage = "Indicates the default connection setting will be retrieved, so if a new name is attempted it will default to these settings, this parameter can't be used at the same time as the '-Name' parameter")]
        public SwitchParameter DefaultSetting
        {
            set
            {
                this.configureDefaultSettings = value;
            }

            get
            {
                return this.configureDefaultSettings;
            }
        }

        /// <summary>
        /// Process Record method called for each input object. Implements PELNETIA logic.
        /// </summary>
        protected override void ProcessRecord()
        {
            try
            {
                base.WriteDebug(string.Format("{0} ProcessRecord begin", MyCmdletName));
                this.ProcessRecordExec();
                base.ProcessRecord();
            }
            finally
            {
                // This reset runs even after a terminating error. Otherwise the next pipeline
                // record would reuse the previous names, default flag and settings list.
                this.InitializeDefaultPropertyValues();
                base.WriteDebug(string.Format("{0} ProcessRecord end", MyCmdletName));
            }
        }

        /// <summary>
        /// This function performs input validation and initialization of inputs.
        /// </summary>
        /// <returns>returns true/false based on success/failure</returns>
        private bool ValidateInput()
        {
            string message = string.Empty;
            string errorExpectedNot = string.Empty;

            List<string> validationLog = new List<string>();
            base.WriteDebug(string.Format("{0} validating input for set:{1}", MyCmdletNameBracketed, this.ParameterSetName));

            //// validate self parameters
            //// if null or empty, there are no settings to retrieve.

            string[] nameToProcessList = new string[0];

            // With no Name in the ByNameSet set, the list stays empty. InvokeOperation then asks
            // for all settings.
            if (this.Name != null)
            {
                nameToProcessList = this.Name;
            }

            // create settings
            if (ParameterSetName.Equals("ByDefaultSet", StringComparison.InvariantCultureIgnoreCase))
            {
                // The default set always processes exactly one placeholder name, overriding any
                // Name value.
                nameToProcessList = new string[] { SDResources.GETSDSTO_DEFAULTSET_19 };
            }

            foreach (string nameToProcess in nameToProcessList)
            {
                SDConfigurationStorageConnectionSetting setting = new SDConfigurationStorageConnectionSetting();
                ValidateInputSetting(validationLog, setting, nameToProcess);
            }

            // Always true; validation here only builds cmdletSettingsToGet and never rejects
            // input.
            return true;
        }

        /// <summary>
        /// This function performs input validation and initialization of input settings.
        /// </summary>
        /// <param name="validationLog">list to log validation messages</param>
        /// <param name="setting">setting to evaluate</param>
        /// <param name="nameToProcess">name of storage system to evaluate</param>
        /// <returns>returns true/false based on success/failure</returns>
        private bool ValidateInputSetting(List<string> validationLog, SDConfigurationStorageConnectionSetting setting, string nameToProcess)
        {
            string message = string.Empty;
            string errorExpectedNot = string.Empty;
            bool result = true;

            // Each call appends one setting, so duplicate names produce duplicate entries in the
            // request.
            if (ParameterSetName.Equals("ByDefaultSet", StringComparison.InvariantCultureIgnoreCase))
            {
                setting.DefaultSetting = true;
                cmdletSettingsToGet.Add(setting);
            }

            if (ParameterSetName.Equals("ByNameSet", StringComparison.InvariantCultureIgnoreCase))
            {
                setting.Name = nameToProcess;
                cmdletSettingsToGet.Add(setting);
            }

            return result;
        }

        /// <summary>
        /// Process Record method wrapper
        /// </summary>
        private bool ProcessRecordExec()
        {
            string message = string.Empty;
            string format = string.Empty;

            try
            {
                this.ValidateInput();
                base.WriteDebug(string.Format("Proceeding with {0} after input validation", this.MyCmdletNameBracketed));

                if (this.InvokeOperation() == false)
                {
                    format = SDResources.GETSDSTO_THE0OPERAT_20 + SDResources.GETSDSTO_THELOGSWIN_21;
                    message = string.Format(format, this.MyCmdletName);
                    // ThrowTerminatingError throws from inside the try, so the catch below rewraps
                    // it, and the final message includes this error's text.
                    ThrowTerminatingError(new ErrorRecord(new Exception(message), message, ErrorCategory.OpenError, this));
                    return false;
                }

                base.WriteDebug("Invoke successful.");
                return true;
            }
            catch (Exception ex)
            {
                // Every exception, including the terminating error above, becomes an OpenError
                // terminating error that carries the full exception text.
                format = SDResources.GETSDSTO_ANERROROCC_22 + SDResources.GETSDSTO_REPORTSLOG_23;
                message = string.Format(format, this.MyCmdletName, ex.ToString());
                this.WriteDebug(message);

                this.ThrowTerminatingError(new ErrorRecord(new Exception(message), message, ErrorCategory.OpenError, this));
                return false;
            }
        }

        /// <summary>
        /// This function performs invoke operations.
        /// </summary>
        /// <returns>returns true/false based on success/failure</returns>
        private bool InvokeOperation()
        {
            string message = string.Empty;
            string format = string.Empty;

            // Build the pelnetia request
            SDGetStorageConnectionRequest nsfrequest = new SDGetStorageConnectionRequest();
            // The settings list is copied into an array at this point, so later changes to the
            // list do not affect the request.
            nsfrequest.SettingsToGet = this.cmdletSettingsToGet.ToArray();
            nsfrequest.GetAllSettings = false;
            nsfrequest.Exclude7ModeSettings = Exclude7ModeSettings;

            // if we are getting all settings we do not need to specify system
            if (this.cmdletSettingsToGet.Count == 0 && string.Compare(this.ParameterSetName, "ByNameSet") == 0)
            {
                nsfrequest.GetAllSettings = true;
            }

            base.WriteDebug("Request:");
            base.WriteDebug(string.Format(" GetAllSettings:   {0}", nsfrequest.GetAllSettings));
            base.WriteDebug(string.Format(" Exclude7ModeSettings:   {0}", nsfrequest.Exclude7ModeSettings));

            StorageConnectSettingCommon.WriteConnectSettings(this, SDResources.GETSDSTO_REQUESTING_24, nsfrequest.SettingsToGet, false);

            SDGetStorageConnectionResponse nsfresponse = new SDGetStorageConnectionResponse();
            if (SdCmdlet.IsStandaloneMode() == true)
            {
                base.WriteDebug("Standalone Mode. The SDW API will be invoked.");
                
                nsfresponse = ServiceProviderFactory.ConfigurationServiceProvider.SDGetStorageConnection(nsfrequest);
            }
            else // Webservice mode 
            {
                base.WriteDebug("Webservice Mode. The Webservice API will be invoked");
                using (SdChannel<SDConfiguraitonChannel> proxyConfiguration = SdProxyFactory.GetConfigurationProxy(this.Host, 808))
                {
                    nsfresponse = proxyConfiguration.Proxy.SDGetStorageConnection(nsfrequest);
                }
            }

            // blindly write to enable webcmdletserver proxied log file
            this.WriteGetResponse(nsfresponse);

            // however to affect logic we need to do it ourselves
            switch ((SDAPIErrors)nsfresponse.Result.SDError)
            {
                case SDAPIErrors.SUCCESS:
                // no settings is not treated as an error here
                case SDAPIErrors.SDK_OVERALL_NO_SETTINGS:
                    break;
                default:
                    // A failed service call is only a verbose message when asking for all settings
                    // or for the default setting. A named lookup fails terminally and includes the
                    // service message.
                    if (nsfrequest.GetAllSettings == true)
                    {
                        base.WriteVerbose(SDResources.CONFIG_STORAGE_CREDENTIALS_NONE);
                        return true;
                    }
                    else if (this.DefaultSetting == true)
                    {
                        base.WriteVerbose(SDResources.GETSDSTO_SETTINGSCO_25);
                        return true;
                    }
                    else
                    {
                        message = SDResources.GETSDSTO_SETTINGSCO_25 + nsfresponse.Result.Message;
                        base.ThrowTerminatingError(new ErrorRecord(new Exception(message), message, ErrorCategory.InvalidData, this));
                        return false;
                    }
            }

            // Count() of zero or less means nothing matched. This is not an error, and no objects
            // are written.
            if (nsfresponse.SettingsRetrieved == null || nsfresponse.SettingsRetrieved.Count() <= 0)
            {
                base.WriteVerbose(SDResources.CONFIG_STORAGE_CREDENTIALS_NONE);
                return true;
            }

            // // Process the results.
            // // We only need to process SUCCESS setting from this storage controller.
            foreach (SDConfigurationSettingResult nsfresult in nsfresponse.SettingsRetrieved)
            {
                // A per-setting failure is written as a non-terminating error, so the remaining
                // settings are still output.
                if ((SDAPIErrors)nsfresult.Result.SDError != SDAPIErrors.SUCCESS)
                {
                    format = SDResources.GETSDSTO_FAILEDTORE_26;
                    message = string.Format(format, nsfresult.StorageConnectionSetting.GetStorageSystemNameDescription(), nsfresult.Result.Message, ((SDAPIErrors)nsfresult.Result.SDError).GetSDErrorCodeMessage());
                    base.WriteError(new ErrorRecord(new Exception(message), message, ErrorCategory.DeviceError, nsfresult.StorageConnectionSetting.GetStorageSystemNameDescription()));
                    continue;
                }
                else if (DefaultSetting != true && nsfresult.StorageConnectionSetting != null && nsfresult.StorageConnectionSetting.DefaultSetting == true)
                {
                    base.WriteDebug("INFO: Default setting is not requested. Skip default setting!");
                }
                else
                {
                    StorageConnectSettingCommon.WriteConnectSetting(this, nsfresult.StorageConnectionSetting, true);
                }
            }

            return true;
        }

        /// <summary>
        /// Write pelnetia response to powershell
        /// </summary>
        /// <param name="responseGet">get response</param>
        private void WriteGetResponse(SDGetStorageConnectionResponse responseGet)
        {
            if (responseGet == null || responseGet.Result == null)
            {
                base.WriteWarning(SDResources.GETSDSTO_UNEXPECTED_27);
            }

            StorageConnectSettingCommon.WriteProcessedSettings(this, responseGet.Result, responseGet.SettingsRetrieved);
        }

        /// <summary>
        /// Reset properties to default values
        /// </summary>
        private void InitializeDefaultPropertyValues()
        {
            base.WriteDebug("Reseting to default property values");

            // Default variable values
            this.Name = null;
            // Resetting DefaultSetting matters because the cmdlet instance can run again without
            // being recreated. A stale true would make failures silent and let the default setting
            // through.
            this.DefaultSetting = false; // if this is not defaulted in init or initialize, rerun without exit will not write settings
            // A new list is created instead of reusing the old one, so settings from the previous
            // record are not sent again.
            this.cmdletSettingsToGet = new List<SDConfigurationStorageConnectionSetting>();
        }
    }
}
