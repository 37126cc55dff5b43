using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Management.Automation;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Resources;
using SnapDrive.Proxy;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// Removal is destructive, so High impact makes PowerShell prompt for confirmation by default;
    /// ByNameSet is chosen when no set-specific switch is given.
    /// </summary>
    [CmdletAttribute("Remove", "SdStorageConnectionSetting", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High, SupportsTransactions = false, DefaultParameterSetName = "ByNameSet")] 
    [OutputType(typeof(SDStorageConnectionSetting))]
    public class RemoveSdStorageConnectionSetting : SdCmdlet
    {
        private string[] storageControllerNames;
        /// <summary>
        /// property holding removeAllSettings value passed as command line parameter
        /// </summary>
        private bool removeAllSettings = false;
       
        /// <summary>
        /// property holding HostOnly value passed as command line parameter
        /// </summary>
        private bool hostOnly = false;
    
        /// <summary>
        /// property holding configureDefaultSettings value passed as command line parameter
        /// </summary>
        private bool configureDefaultSettings = false;

        /// <summary>
        /// property holding PassThru value passed as command line parameter
        /// </summary>
        private bool passThru = false;

        /// <summary>
        /// Holds the list of SDConfigurationStorageConnectionSetting to be removed specified by
        /// the command line parameters. This is populated in validate input stage
        /// </summary>
        private List<SDConfigurationStorageConnectionSetting> cmdletSettingsToRemove
            = new List<SDConfigurationStorageConnectionSetting>();

        /// <summary>
        /// To indicate the status of the api execution
        /// </summary>
        private bool bOperationSuccess = true;

        /// <summary>
        /// Property to hold the undocumented option to indicate that the API call has been made
        /// from SnapDrive Legacy layer
        /// </summary>
        private bool invokedBySnapDriveLegacy = false;

        /// <summary>
        /// Specifies the name or names of the storage controller whose settings are removed.
        /// </summary>
        [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true,
            ParameterSetName = "ByNameSet",
            HelpMessage = "This specifies the StorageController or virtual storage server name(s) to remove settings for.")]
        [ValidateNotNullOrEmpty()]
        [Alias("StorageControllerName", "Name")]
        public string[] StorageSystem
        {
            get { return storageControllerNames; }
            set { storageControllerNames = value; }
        }

        /// <summary>
        /// Flag to indicate if all settings to be removed
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true,
            ParameterSetName = "ByAllSet",
            HelpMessage = "Indicates that all connection settings will be removed from the configuration repository.")]
        public SwitchParameter All
        {
            get { return this.removeAllSettings; }
            set { removeAllSettings = value; }
        }

        /// <summary>
        /// Flag to indicate if the default host setting to be removed
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = false, ValueFromPipelineByPropertyName = false,
            ParameterSetName = "ByDefaultSet",
            HelpMessage = "Indicates the default connection setting will be removed")]
        public SwitchParameter DefaultSetting
        {
            get { return this.configureDefaultSettings; }
            set { configureDefaultSettings = value; }
        }

        /// <summary>
        /// Property that specifies that the credentials be removed only on the current 
        /// host and not in all the nodes of a cluster
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true,
           HelpMessage = "If specified, in case of cluster the storage system credentials will remove only in the specified node. It won't be pushed to all the nodes of the cluster ")]
        public SwitchParameter HostOnly
        {
            get { return this.hostOnly; }
            set { hostOnly = value; }
        }

        /// <summary>
        /// Flag to indicate if the command needs to output the settings to remove
        /// back to the commandline
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true,
            HelpMessage = "Indicates to output objects that were removed")]
        public SwitchParameter PassThru
        {
            get { return this.passThru; }
            set { passThru = value; }
        }

        [Parameter(Mandatory = false, ValueFromPipeline = false, ValueFromPipelineByPropertyName = false, HelpMessage = "For internal user only. Indicates that you are using SDCLI or the SnapDrive for Windows Microsoft Management Console to set storage connection.")]
        public SwitchParameter LegacyContext
        {
            get { return invokedBySnapDriveLegacy; }
            set { invokedBySnapDriveLegacy = value; }
        }

        /// <summary>
        /// main function where execution begins
        /// </summary>
        protected override void ProcessRecord()
        {
            try
            {
                WriteDebug(string.Format("{0} ProcessRecord begin", MyCmdletNameBracketed));

                ProcessRecordExec();
                base.ProcessRecord();
            }
            finally
            {
                // Runs even when a terminating error is thrown, so a reused cmdlet instance does
                // not carry names or queued settings into the next pipeline record. All, HostOnly
                // and PassThru are not reset here.
                InitializeDefaultPropertyValues();
                WriteDebug(string.Format("{0} ProcessRecord end", MyCmdletNameBracketed));
                // Reports the flag as left by this record; it starts true and is never set back to
                // true, so one failed record marks later ones as failed too.
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }

        /// <summary>
        /// Function to perform input validations
        /// </summary>
        /// <returns>true in case validation succeeds without errors false otherwise</returns>
        private bool ValidateInput()
        {
            string errMsg = string.Empty;
            string failMsg = string.Empty;
            bool validationSuccess = true;

            List<string> lastValidationFailureMsgs = new List<string>();

            WriteDebug(string.Format("{0} validating input for set:{1}", MyCmdletNameBracketed, ParameterSetName));

            // validate the input. there are 3 groups of input params 
            // in each group we can determine the specified param using the set keyword
            if (ParameterSetName.Equals("ByNameSet", StringComparison.InvariantCultureIgnoreCase))
            {
                // StorageSystem is mandatory and ValidateNotNullOrEmpty in this set, but the null
                // check still guards against a reset instance.
                if (StorageSystem != null)
                {
                    foreach (string sysName in StorageSystem)
                    {
                        SDConfigurationStorageConnectionSetting cmdletNameSetting = new SDConfigurationStorageConnectionSetting();
                        cmdletNameSetting.Name = sysName;
                        // Uses &= so one failed name makes the whole result false while the
                        // remaining names are still queued.
                        validationSuccess &= ValidateInputSetting(lastValidationFailureMsgs, cmdletNameSetting);
                    }
                }
            }

            else if (ParameterSetName.Equals("ByAllSet", StringComparison.InvariantCultureIgnoreCase))
            {
                // The empty setting is only passed for logging symmetry; for ByAllSet nothing is
                // queued, and the service removes everything instead.
                SDConfigurationStorageConnectionSetting cmdletAllSetting = new SDConfigurationStorageConnectionSetting();
                validationSuccess = ValidateInputSetting(lastValidationFailureMsgs, cmdletAllSetting);
            }

            else if (ParameterSetName.Equals("ByDefaultSet", StringComparison.InvariantCultureIgnoreCase))
            {
                SDConfigurationStorageConnectionSetting defaultSetting = new SDConfigurationStorageConnectionSetting();
                // An unnamed setting flagged DefaultSetting identifies the default entry;
                // GetTargetName later reads it back as element 0.
                defaultSetting.DefaultSetting = true;
                validationSuccess = ValidateInputSetting(lastValidationFailureMsgs, defaultSetting);
            }

            return validationSuccess;
        }

        /// <summary>
        /// Validates the given settings object and collects it for removal
        /// </summary>
        /// <param name="validationLog">Holds validation notes; cleared on each call</param>
        /// <param name="setting">Configuration record to be removed</param>
        /// <returns>true in case validation succeeds</returns>
        private bool ValidateInputSetting(List<string> validationLog, SDConfigurationStorageConnectionSetting setting)
        {
            bool validationSuccess = true;

            // The log is shared across calls, so only notes from the last setting survive.
            validationLog.Clear();

            if (ParameterSetName.Equals("ByDefaultSet", StringComparison.InvariantCultureIgnoreCase))
            {
                cmdletSettingsToRemove.Add(setting);
            }
            else if (ParameterSetName.Equals("ByAllSet", StringComparison.InvariantCultureIgnoreCase))
            {
                //nothing here as all settings is handled at the API layer
            }
            else if (ParameterSetName.Equals("ByNameSet", StringComparison.InvariantCultureIgnoreCase))
            {
                cmdletSettingsToRemove.Add(setting);
            }
            return validationSuccess;
        }

        /// <summary>
        /// Process the actions needed 
        /// </summary>
        /// <returns></returns>
        private bool ProcessRecordExec()
        {
            string message = string.Empty;
            string errMsg = string.Empty;
           
            try
            {
                // validate the input arguments
                ValidateInput();
                
                WriteDebug(string.Format("Proceeding with {0} after input validation", MyCmdletNameBracketed));

                // Check whether the user meant to execute the cmdlet at all using the WhatIf and Confim
                // options available because the call derives from PSCmdlet
                ShouldProcessReason reason = ShouldProcessReason.None;
                string formatString = SDResources.REMOVESD_0STORAGECO_55;
                message = string.Format(formatString, GetTargetName());
                // Returning false here skips the service call for -WhatIf or a declined prompt and
                // leaves bOperationSuccess true.
                if (!ShouldProcess(message, message + SDResources.REMOVESD_DOYOUWANTT_56,
                        MyCmdletName, out reason))
                {
                    WriteDebug(String.Format("Should process returned false for reason: {0}", reason));
                    // we just return failure here 
                    // to exit from processing this cmdlet
                    return false;
                }

                // the user has confirmed the execution, we invoke the operation
                WriteDebug(string.Format("Proceeding with {0} after confirmation", MyCmdletNameBracketed));

                if (InvokeOperation() == false)
                {
                    bOperationSuccess = false;
                    errMsg = SDResources.GETSDSTO_THE0OPERAT_20 + SDResources.GETSDSTO_THELOGSWIN_21;
                    message = string.Format(errMsg, MyCmdletName);
                    // ThrowTerminatingError raises, so the following return is never reached; the
                    // catch below then wraps this error a second time.
                    ThrowTerminatingError(new ErrorRecord(new Exception(message), message, ErrorCategory.OpenError, this));
                    return false;
                }

                // the operation completion is successful. we set the result accordingly
                WriteDebug("Invoke successful.");

                return true;
            }
            catch (Exception e)
            {
                bOperationSuccess = false;
                errMsg = SDResources.GETSDSTO_ANERROROCC_22 + SDResources.GETSDSTO_REPORTSLOG_23;
                message = String.Format(errMsg, MyCmdletName, e.ToString());
                WriteDebug(message);
                // we do not want the exceptions resulting from cmdlet invocation to be returned
                // to powershell. we handle the exception and make it a graceful error to be printed
                // and terminate the cmdlet
                ThrowTerminatingError(new ErrorRecord(new Exception(message), message, ErrorCategory.OpenError, this));
                return false;
            }
        }

        /// <summary>
        /// Invoke the Remove storage connection request either to the server or to standalone services
        /// </summary>
        /// <returns></returns>
        private bool InvokeOperation()
        {
            string message = string.Empty;
            string failureMsg = string.Empty;

            //game plan is to invoke the API request either in standalone mode or webservice mode
            //and collect the variables in common declaration for the result written to the console

            SDRemoveStorageConnectionRequest removeRequest = new SDRemoveStorageConnectionRequest();
            removeRequest.HostOnly = HostOnly;
            // Requests are forwarded unless LegacyContext is set, in which case the caller is the
            // legacy layer itself.
            removeRequest.IsForwardRequest = (this.invokedBySnapDriveLegacy == false ? true : false);
            // Copied before the ByAllSet branch clears the list, so clearing the list does not
            // alter this array.
            removeRequest.SettingsToRemove = cmdletSettingsToRemove.ToArray();
            removeRequest.RemoveAllSettings = false;

            // wipe off all the settings in SettingsToRemove if RemoveAllSettings 
            // is true
            if (0 == string.Compare(this.ParameterSetName, "ByAllSet"))
            {
                cmdletSettingsToRemove.Clear();
                removeRequest.RemoveAllSettings = true;
            }
            WriteDebug(string.Format("  RemoveAllSettings:{0}", removeRequest.RemoveAllSettings));

            StorageConnectSettingCommon.WriteConnectSettings(this, SDResources.REMOVESD_REQUESTING_57,
                removeRequest.SettingsToRemove, false);

            SDRemoveStorageConnectionResponse responseRemove = new SDRemoveStorageConnectionResponse();
            if (SdCmdlet.IsStandaloneMode() == true)
            {
                WriteDebug("Standalone Mode. The SDW API will be invoked.");
                responseRemove = ServiceProviderFactory.ConfigurationServiceProvider.
                    SDRemoveStorageConnection(removeRequest);
            }
            else
            {
                WriteDebug("Webservice Mode. The Webservice API will be invoked");
                // Port 808 is passed to the proxy factory; the using block disposes the channel
                // after the single call.
                using (SdChannel<SDConfiguraitonChannel> proxy = SdProxyFactory.GetConfigurationProxy(this.Host, 808))
                {
                    responseRemove = proxy.Proxy.SDRemoveStorageConnection(removeRequest);
                }
            }

            WriteRemoveResponse(responseRemove);
            // A null Result makes WriteRemoveResponse only warn, after which this line throws and
            // the outer catch reports it.
            SDAPIErrors resultStatus = (SDAPIErrors)responseRemove.Result.SDError;
            // The generic terminal error is not fatal here; the per-setting results below still
            // get reported.
            if (resultStatus != SDAPIErrors.SD_SUCCESS && (SDAPIErrors.SD_CONFIGURATION_CONNSET_GENERIC_TERMINAL_ERROR != resultStatus))
            {
                bOperationSuccess = false;
                failureMsg = SDResources.REMOVESD_SETTINGSCO_58;
                message = MyCmdletNameBracketed + failureMsg + responseRemove.Result.Message;
                ThrowTerminatingError(new ErrorRecord(
                    new Exception(failureMsg), message, ErrorCategory.InvalidData, this));
                return false;
            }
            // Per-setting failures become non-terminating errors so the rest of the removed
            // settings are still written; the method still returns true.
            foreach (SDConfigurationSettingResult removedSetting in responseRemove.SettingsRemoved)
            {
                resultStatus = (SDAPIErrors)removedSetting.Result.SDError;
                if (resultStatus != SDAPIErrors.SD_SUCCESS)
                {
                    bOperationSuccess = false;
                    failureMsg = SDResources.REMOVESD_FAILEDTORE_59;
                    message = string.Format(failureMsg,
                        removedSetting.StorageConnectionSetting.GetStorageSystemNameDescription(), removedSetting.Result.Message,
                        resultStatus.GetSDErrorCodeMessage());

                    base.WriteError(new ErrorRecord(new Exception(message), message, ErrorCategory.DeviceError,
                        removedSetting.StorageConnectionSetting.GetStorageSystemNameDescription()));
                }
                else
                {
                    // PassThru decides whether the removed setting is written to the pipeline.
                    StorageConnectSettingCommon.WriteConnectSetting(this, removedSetting.StorageConnectionSetting, this.PassThru);
                }
            }

            return true;
        }

        /// <summary>
        /// Get the target name  that we applied our remove operations
        /// </summary>
        /// <returns>a string object with multiple StorageController/Virtual storage server names concatenated with commas</returns>
        private string GetTargetName()
        {
            StringBuilder targetName = new StringBuilder();
            // Empty names keep their comma slot, so names "a", "", "b" give "a, , b".
            if (StorageSystem != null && StorageSystem.Length > 0)
            {
                foreach (string name in StorageSystem)
                {
                    if (targetName.Length > 0)
                    {
                        targetName.Append(", ");
                    }
                    if (!string.IsNullOrEmpty(name))
                    {
                        targetName.Append(name);
                    }
                    else
                    {
                        targetName.Append("");
                    }
                }
            }
            // All and Default ignore the joined names and use their own description.
            if (ParameterSetName.Equals("ByAllSet", StringComparison.InvariantCultureIgnoreCase))
            {
                return SDResources.REMOVESD_ALL_60;
            }

            if (ParameterSetName.Equals("ByDefaultSet", StringComparison.InvariantCultureIgnoreCase))
            {
                return cmdletSettingsToRemove[0].GetStorageSystemNameDescription();
            }
            return targetName.ToString();
        }

        /// <summary>
        /// Helper function to print the response object to the consolse
        /// </summary>
        /// <param name="responseRemove"></param>
        private void WriteRemoveResponse(SDRemoveStorageConnectionResponse responseRemove)
        {
            if (responseRemove == null || responseRemove.Result == null)
            {
                base.WriteWarning(SDResources.REMOVESD_UNEXPECTED_61);
                return;
            }
            StorageConnectSettingCommon.WriteProcessedSettings(this, responseRemove.Result, responseRemove.SettingsRemoved);
        }

        /// <summary>
        /// Helper function to init cmdlet parameters to default values
        /// </summary>
        private void InitializeDefaultPropertyValues()
        {
            // HostOnly, All, PassThru and LegacyContext are left as they are; only the name list,
            // the queued settings and DefaultSetting are reset.
            WriteDebug("Reseting to default property values");
            this.StorageSystem = null;
            cmdletSettingsToRemove = new List<SDConfigurationStorageConnectionSetting>();
            this.DefaultSetting = false;
        }
    }
}
