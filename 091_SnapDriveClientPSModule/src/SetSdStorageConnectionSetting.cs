/*
 * Implements a PowerShell cmdlet that turns each pipeline record's parameters into one storage
 * connection setting and saves it through a configuration service, which runs either in-process or
 * behind a proxy to the host. For each record, ProcessRecord runs ProcessRecordExec. That method
 * may first load the stored default setting into the parameters, then validates input into a
 * setting appended to cmdletSettingsToSave, asks ShouldProcess and calls InvokeOperation.
 * InvokeOperation hands the request to a thread-pool worker and polls a shared completion flag,
 * writing progress until the worker has stored its response in responseSet. After every record,
 * the finally block in ProcessRecord resets the per-record state and restores the port to the
 * value captured in BeginProcessing.
 */
namespace SnapDrive.Client.PSModule
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
    using System.Security;
    using System.Threading;

    using SnapDrive.Pelnetia.Common.Configuration;
    using SnapDrive.Pelnetia.Interfaces;
    using SnapDrive.Pelnetia.ServiceProviders;
    using SnapDrive.Proxy;
    using SnapDrive.Pelnetia.Common.Infrastructure;

    /// <summary>
    /// Sets storage connection settings. 
    /// Lets you define a new set of settings and change or overwrite existing ones. 
    /// The settings that you define will then apply when SnapDrive for Windows connects and issues commands to a specified storage controller or virtual storage server.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "SdStorageConnectionSetting", DefaultParameterSetName = "ByNameSet",
        SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Medium, SupportsTransactions = false)]
    [OutputType("SnapDrive.Pelnetia.Interfaces.SDStorageConnectionSetting")]
    public class SetSdStorageConnectionSetting : SdCmdlet
    {
        /// <summary>
        /// Name of the storage controller.
        /// </summary>
        private string storageControllerName;

        /// <summary>
        /// Wheather to configure default settings.
        /// </summary>
        private bool configureDefaultSettings = false;

        /// <summary>
        /// Set by the UseDefaultSetting switch. When true, ProcessRecordExec first copies the
        /// stored default setting's credential, protocol and port into this cmdlet's parameters,
        /// before any validation runs.
        /// </summary>
        private bool useDefaultSettings = false;

        /// <summary>
        /// Set by the HostOnly switch and only copied into the request's HostOnly flag by
        /// InvokeOperation; how it is honoured is decided by the service.
        /// </summary>
        private bool hostOnly = false;

        /// <summary>
        /// Accesss credentials.
        /// </summary>
        private PSCredential credential;

        /// <summary>
        /// Port for the connection.
        /// </summary>
        private Nullable<UInt16> port = null;

        /// <summary>
        /// Port bound on the command line, which applies to every record.
        /// </summary>
        private Nullable<UInt16> boundPort = null;

        /// <summary>
        /// Time out connection.
        /// </summary>
        private Int32 timeout = 60000;

        /// <summary>
        /// Storage Connection Protocol.
        /// </summary>
        private ConnectProtocol protocol = ConnectProtocol.HTTPS;

        /// <summary>
        /// Whether to force overwrite.
        /// </summary>
        private bool force = false;

        /// <summary>
        /// The invoked by SnapDrive legacy.
        /// </summary>
        private bool invokedBySnapDriveLegacy = false;

        /// <summary>
        /// The is request completed.
        /// </summary>
        private bool isRequestCompleted = false;

        /// <summary>
        /// The response set.
        /// </summary>
        private SDSetStorageConnectionResponse responseSet;             

        /// <summary>
        /// Cmdlet settings to save.
        /// </summary>
        private List<SDConfigurationStorageConnectionSetting> cmdletSettingsToSave = new List<SDConfigurationStorageConnectionSetting>();

        /// <summary>
        /// Operation's success status.
        /// </summary>
        private bool bOperationSuccess = true;

        /// <summary>
        /// Gets or sets name (or IP) of the storage controller or virtual storage server that these connection settings will be saved for
        /// </summary>
        [ValidateNotNullOrEmpty]
        [Parameter(
            Mandatory = true,
            Position = 1,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            ParameterSetName = "ByNameSet",
            HelpMessage = "Name (or IP) of the storage controller or virtual storage server that these connection settings will be saved for")]
        [Parameter(
            Mandatory = true,
            Position = 1,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            ParameterSetName = "UseDefaultSetting",
            HelpMessage = "Name (or IP) of the storage controller or virtual storage server that these connection settings will be saved for")]
        [Alias("StorageControllerName", "Name")]
        public string StorageSystem
        {
            get
            {
                return this.storageControllerName;
            }

            set
            {
                this.storageControllerName = value;
            }
        }

        /// <summary>
        /// Gets or sets indicates a default connection setting will be saved, so if a new name is attempted it will use these default settings to connect.
        /// </summary>
        [Parameter(
            Mandatory = true,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            ParameterSetName = "ByDefaultSet",
            HelpMessage = "Indicates a default connection setting will be saved, so if a new name is attempted it will use these default settings to connect.")]
        public SwitchParameter DefaultSetting
        {
            get { return this.configureDefaultSettings; }
            // The switch is cast to bool and stored. ValidateInputSetting chooses the
            // default-setting path from ParameterSetName, not from this field.
            set { this.configureDefaultSettings = (bool)value; }
        }

        /// <summary>
        /// Gets or sets indicates default connection setting will be used for storage system connection.
        /// </summary>
        [Parameter(
            Mandatory = true,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            ParameterSetName = "UseDefaultSetting",
            HelpMessage = "Indicates default connection setting will be used for storage system connection.")]
        public SwitchParameter UseDefaultSetting
        {
            get { return this.useDefaultSettings; }
            // In the UseDefaultSetting set, Credential and Protocol are not parameters, so
            // GetDefaultSettings is where they get their values for that set.
            set { this.useDefaultSettings = (bool)value; }
        }

        /// <summary>
        /// Gets or sets if specified, in case of cluster the storage system credentials will set only in the specified node. It won't be pushed to all the nodes of the cluster
        /// </summary>
        [Parameter(
            Mandatory = false,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            HelpMessage = "If specified, in case of cluster the storage system credentials will set only in the specified node. It won't be pushed to all the nodes of the cluster ")]
        public SwitchParameter HostOnly
        {
            get { return this.hostOnly; }
            set { this.hostOnly = (bool)value; }
        }

        /// <summary>
        /// Gets or sets protocol (e.g. HTTPS, HTTP) to use to communicate with the storage controller or virtual storage server
        /// </summary>
        [Parameter(
            Mandatory = false,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            ParameterSetName = "ByDefaultSet",
            HelpMessage = "Protocol (e.g. HTTPS, HTTP) to use to communicate with the storage controller or virtual storage server")]
        [Parameter(
            Mandatory = false,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            ParameterSetName = "ByNameSet",
            HelpMessage = "Protocol (e.g. HTTPS, HTTP) to use to communicate with the storage controller or virtual storage server")]
        public ConnectProtocol Protocol
        {
            get { return this.protocol; }
            set { this.protocol = value; }
        }

        /// <summary>
        /// Gets or sets port address to use to communicate with the storage controller or virtual storage server (defaults are HTTPS:443, HTTP:80)
        /// </summary>
        [ValidateRange(1, Int32.MaxValue)]
        [Parameter(
            Mandatory = false,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            ParameterSetName = "ByNameSet",
            HelpMessage = "Port address to use to communicate with the storage controller or virtual storage server (defaults are HTTPS:443, HTTP:80)")]
        [Parameter(
            Mandatory = false,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            ParameterSetName = "ByDefaultSet",
            HelpMessage = "Port address to use to communicate with the storage controller or virtual storage server (defaults are HTTPS:443, HTTP:80)")]
        public ushort Port
        {
            // Reads as 0 while no port is set. Code that must tell an unset port from an explicit
            // one tests the port field's HasValue instead, as ValidateInputSetting does.
            get { return this.port.HasValue ? this.port.Value : (ushort)0; }
            // Any assignment makes the field non-null for the rest of the record, including the
            // defaults chosen in ValidateInputSetting and the stored port copied by
            // GetDefaultSettings.
            set { this.port = value; }
        }

        /// <summary>
        /// Gets or sets user Name and Password for login to the storage controller or virtual storage server
        /// </summary>
        [Credential]
        [Parameter(
            Mandatory = true,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            ParameterSetName = "ByNameSet",
            HelpMessage = "User name and Password for login to the storage controller or virtual storage server")]
        [Parameter(
            Mandatory = true,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            ParameterSetName = "ByDefaultSet",
            HelpMessage = "User name and Password for login to the storage controller or virtual storage server")]
        public PSCredential Credential
        {
            get { return this.credential; }
            set { this.credential = value; }
        }

        /// <summary>
        /// Gets or sets connection timeout.
        /// Specify the communication timeout for http/web service communication in milliseconds.
        /// </summary>
        [Parameter(
            Mandatory = false,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            HelpMessage = "Connection timeout in milliseconds.")]
        [ValidateRange(0, Int32.MaxValue)]
        public Int32 Timeout
        {
            // Copied unchanged into the setting's Timeout. The default of 60000 milliseconds is 60
            // seconds, and 0 is allowed by the range attribute.
            get { return timeout; }
            set { timeout = value; }
        }

        /// <summary>
        /// Whether to force overwrite.
        /// </summary>   
        [Parameter(
            Mandatory = false,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            HelpMessage = "Whether to force overwrite of any settings that exist under the same storage system name.")]
        public SwitchParameter Force
        {
            get { return this.force; }
            // When set, both the invalid-input prompt and the prompt to overwrite a same-name
            // setting are skipped, and the operation proceeds.
            set { this.force = (bool)value; }
        }

        /// <summary>
        /// This is a hidden parameter, used internally when the CLI passes parameters to the MMC MMC snappin
        /// Indicates to SDFW that operation is initiated by legacy SnapDrive and set storage connection in RBAC enabled. 
        /// </summary>   
        [Parameter(
            Mandatory = false,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = false,
            HelpMessage = "For internal user only. Indicates that you are using SDCLI or the SnapDrive for Windows Microsoft Management Console to set storage connection.")]
        public SwitchParameter LegacyContext
        {
            get { return this.invokedBySnapDriveLegacy; }
            // InvokeOperation inverts this into the request's IsForwardRequest flag, so a
            // legacy-context request is sent with forwarding turned off.
            set { this.invokedBySnapDriveLegacy = (bool)value; }
        }

        protected override void BeginProcessing()
        {
            // Captures the port bound before any record is processed.
            // InitializeDefaultPropertyValues restores it after every record, so a port defaulted
            // for one record does not carry into the next. For example, with no -Port given, an
            // HTTP record sets port to 80. The reset puts it back to null, and a later HTTPS
            // record then defaults to 443 rather than keeping 80.
            this.boundPort = this.port;
            base.BeginProcessing();
        }

        /// <summary>
        /// Sets the storage connection setting 
        /// </summary>
        protected override void ProcessRecord()
        {
            // The finally block runs even when a step throws a terminating error, so per-record
            // state is always reset before the next pipeline record is bound.
            try
            {
                this.WriteDebug(string.Format("{0} ProcessRecord begin", this.MyCmdletNameBracketed));

                // The boolean from ProcessRecordExec is not examined. Failures reach the caller as
                // written or terminating errors and through bOperationSuccess.
                this.ProcessRecordExec();
                base.ProcessRecord();
            }
            finally
            {
                //Cleanup Input ready for the next time the pipeline is used, also all for any auto set parameters by powershell
                this.InitializeDefaultPropertyValues();
                // Logged after the reset, then the status message reports the bOperationSuccess
                // value that the steps for this record have left.
                this.WriteDebug(string.Format("{0} ProcessRecord end", this.MyCmdletNameBracketed));
                this.WriteVerboseOperationStatusMessage(this.bOperationSuccess);
            }
        }
        
        /// <summary>
        /// Validate input.
        /// </summary>
        /// <returns>returns True, if input validation success</returns>
        private bool ValidateInput()
        {
            // Collects soft problems that the user may override. Hard problems throw a terminating
            // error inside ValidateInputSetting instead of being logged here.
            List<string> validationLog = new List<string>();
            // A fresh setting is built for every call. ValidateInputSetting fills it in and
            // appends it to cmdletSettingsToSave, where ProcessRecordExec later reads it as
            // element 0.
            SDConfigurationStorageConnectionSetting setting = new SDConfigurationStorageConnectionSetting();

            this.WriteDebug(string.Format("{0} validating input for set:{1}", this.MyCmdletNameBracketed, this.ParameterSetName));

            bool validationSuccess = this.ValidateInputSetting(validationLog, setting);

            if (!validationSuccess)
            {
                // Only reached when soft problems were logged. The user, or -Force, decides
                // whether to go on, and declining ends in a terminating error rather than a false
                // return.
                validationSuccess = this.ShouldContinueOnInvalidInput(validationLog);
            }

            return validationSuccess;
        }        

        /// <summary>
        /// Validate input setting
        /// </summary>
        /// <param name="validationLog">validation log</param>
        /// <param name="setting">setting object</param>
        /// <returns>returns true/false based on validate input setting.</returns>
        private bool ValidateInputSetting(List<string> validationLog, SDConfigurationStorageConnectionSetting setting)
        {
            // Turns false only for soft problems recorded in validationLog. A missing name, a
            // missing credential or an unsupported protocol throws a terminating error instead.
            bool validationSuccess = true;
            string cmdMessage = string.Empty;
            string finalMsg = string.Empty;
            this.WriteDebug(string.Format("protocol type requested {0}.", this.Protocol));

            // Only HTTPS, HTTP and ANY are copied into the setting. Any other value sets
            // bOperationSuccess to false and throws a terminating InvalidArgument error formatted
            // with the requested protocol.
            switch (this.Protocol)
            {
                case ConnectProtocol.HTTPS:
                case ConnectProtocol.HTTP:
                case ConnectProtocol.ANY:
                    setting.Protocol = this.Protocol;
                    break;
                default:
                    this.bOperationSuccess = false;
                    cmdMessage = Resources.SDResources.SETSDSTO_UNSUPPORTE_81 + Resources.SDResources.SETSDSTO_THESUPPORT_82;
                    finalMsg = string.Format(cmdMessage, this.Protocol);
                    this.ThrowTerminatingError(new ErrorRecord(new Exception(finalMsg), Resources.SDResources.CONFIG_CATEGORY_NAME, ErrorCategory.InvalidArgument, this));
                    break;
            }

            // Picks a port only when none was given, either on the command line, by pipeline
            // property or by GetDefaultSettings. HTTPS gives 443, HTTP gives 80 and ANY gives 0,
            // while an explicit port is always kept.
            switch (setting.Protocol)
            {
                case ConnectProtocol.HTTPS:
                    if (!this.port.HasValue)
                    {
                        // For example, running with -Protocol HTTPS and no -Port leaves port null,
                        // so Port becomes 443 and that value is written into the setting below.
                        this.Port = 443;
                        this.WriteDebug(string.Format("Defaulting to port: {0}", this.Port));
                    }
                    break;

                case ConnectProtocol.HTTP:
                    if (!this.port.HasValue)
                    {
                        this.Port = 80;
                        this.WriteDebug(string.Format("Defaulting to port: {0}", this.Port));
                    }
                    break;

                // For ANY, the debug text states that a port is not applicable. An explicit port
                // is still kept and passed on, and only a debug and a verbose message are written
                // about it.
                case ConnectProtocol.ANY:
                    if (!this.port.HasValue)
                    {
                        this.Port = 0;
                        this.WriteDebug(string.Format("Defaulting to port: {0}. Port not applicable for RPC.", this.Port));
                    }
                    else
                    {
                        this.WriteDebug(string.Format("Port not applicable for RPC. {0}", this.Port));
                        this.WriteVerbose(string.Format("Port not applicable for RPC. {0}", this.Port));
                    }

                    break;

                // Any other protocol logs an explicitly given port as a soft validation problem
                // and then forces the port to 0.
                default:
                    if (this.port.HasValue)
                    {
                        cmdMessage = Resources.SDResources.SETSDSTO_SPECIFIEDP_83 + Resources.SDResources.SETSDSTO_PLEASEDONO_84;
                        validationLog.Add(string.Format(cmdMessage, this.Port, this.Protocol));
                        validationSuccess = false;
                    }
                    
                    this.Port = 0;
                    break;
            }

            // The setting receives the final port value, so the defaulting above decides what is
            // saved. For example, HTTP with no port saves 80.
            setting.Port = this.Port;
            this.WriteDebug(string.Format("Set Name:{0} Protocol:{1} Port:{2}", this.StorageSystem, this.Protocol, this.Port));

            setting.Timeout = this.Timeout;

            // Both name-based sets need a storage system name, which becomes the setting's Name.
            // The ByDefaultSet set leaves the name for the block further down.
            if (this.ParameterSetName.CompareTo("ByNameSet") == 0 || this.ParameterSetName.CompareTo("UseDefaultSetting") == 0)
            {
                // An empty or null name sets bOperationSuccess to false and throws a terminating
                // error whose message is formatted with the current parameter set name.
                if (string.IsNullOrEmpty(this.StorageSystem))
                {
                    this.bOperationSuccess = false;
                    cmdMessage = Resources.SDResources.SETSDSTO_TOUSETHE0P_85;
                    finalMsg = string.Format(cmdMessage, this.ParameterSetName);
                    this.ThrowTerminatingError(new ErrorRecord(new Exception(finalMsg), Resources.SDResources.CONFIG_CATEGORY_NAME, ErrorCategory.InvalidArgument, this));
                }

                setting.Name = this.StorageSystem;
            }

            switch (setting.Protocol)
            {
                case ConnectProtocol.HTTPS:
                case ConnectProtocol.HTTP:
                case ConnectProtocol.ANY:
                    // All three accepted protocols need a credential. In the UseDefaultSetting
                    // set, the credential comes from GetDefaultSettings, so a stored default
                    // without one never reaches this check.
                    if (this.Credential == null)
                    {
                        this.bOperationSuccess = false;
                        cmdMessage = Resources.SDResources.SETSDSTO_CREDENTIAL_86 + Resources.SDResources.SETSDSTO_PLEASEPLEA_87;
                        finalMsg = string.Format(cmdMessage, this.Protocol);
                        this.ThrowTerminatingError(new ErrorRecord(new Exception(finalMsg), Resources.SDResources.CONFIG_CATEGORY_NAME, ErrorCategory.InvalidArgument, this));
                    }

                    // Hands the credential to the setting with the update action and the
                    // password-encryption option. The form in which it is stored is decided by
                    // that method.
                    setting.MarshalClientServerCredential(this.Credential, ConnectAction.update, ConfigEncryption.EncryptPassword);
                    break;

                default:
                    // Any other protocol logs a supplied credential as a soft validation problem
                    // instead of attaching it to the setting.
                    if (this.Credential != null)
                    {
                        cmdMessage = Resources.SDResources.SETSDSTO_CREDENTIAL_88 + Resources.SDResources.SETSDSTO_0REQUESTED_89 + Resources.SDResources.SETSDSTO_DEFAULTWIT_90;
                        finalMsg = string.Format(cmdMessage, this.Protocol);
                        validationLog.Add(finalMsg);
                        validationSuccess = false;
                    }

                    break;
            }

            if (this.ParameterSetName.CompareTo("ByDefaultSet") == 0)
            {
                ////NOTE: this should not be done, but at this time we are trying to accomodate powershell parameter sets in our current API.
                setting.Name = string.Empty;
                // In the ByDefaultSet set, the setting is sent with an empty name and marked as
                // the default, so the service treats it as the fallback for names that have no
                // setting of their own.
                setting.DefaultSetting = true;
            }

            // The setting is appended before the caller decides whether soft problems may be
            // overridden. Because the list is reset after each record, it is element 0 for this
            // record.
            this.cmdletSettingsToSave.Add(setting);

            return validationSuccess;
        }

        /// <summary>
        /// Process record.
        /// </summary>
        /// <returns>returns bool, true|false based on committing the record.</returns>
        private bool ProcessRecordExec()
        {
            string sRequestMessage = string.Empty;
            string cmdMessage = string.Empty;

            try
            {
                // GetDefaultSettings runs only when the switch is set, because of the
                // short-circuit. If no usable default is stored, a non-terminating error is
                // written and this record is skipped without validation or a service call.
                if (this.UseDefaultSetting && !this.GetDefaultSettings())
                {
                    this.WriteError(new ErrorRecord(new Exception(Resources.SDResources.SDCONFIG_DEFAULT_SETTINGS_NOT_FOUND), Resources.SDResources.CONFIG_CATEGORY_NAME, ErrorCategory.InvalidArgument, this));
                    return false;
                }

                // Either returns with this record's setting queued in cmdletSettingsToSave or
                // throws a terminating error. Its boolean is not examined here.
                this.ValidateInput();

                this.WriteDebug(string.Format("Proceeding with {0} after input validation", this.MyCmdletNameBracketed));

                ShouldProcessReason shouldProcessReason;

                // The confirmation text describes the setting queued by ValidateInputSetting for
                // this record, which is always at index 0 because the list is recreated after each
                // record.
                string confirmContext = cmdletSettingsToSave[0].GetStorageSystemNameDescription();
                cmdMessage = Resources.SDResources.SETSDSTO_CONNECTION_91;
                sRequestMessage = string.Format(cmdMessage, confirmContext);

                // With -WhatIf, or when the user declines the confirmation, ShouldProcess returns
                // false. The record then ends without contacting the service, and only the reason
                // is logged.
                if (!this.ShouldProcess(
                    sRequestMessage,
                    sRequestMessage + Resources.SDResources.REMOVESD_DOYOUWANTT_56,
                    this.MyCmdletName,
                    out shouldProcessReason))
                {
                    this.WriteDebug(string.Format("Should process returned false for reason: {0}", shouldProcessReason));
                    return false;
                }

                this.WriteDebug(string.Format("Proceeding with {0} after confirmation", this.MyCmdletNameBracketed));

                // InvokeOperation submits the queued settings, waits for the response and reports
                // the outcome of each setting itself.
                if (!this.InvokeOperation())
                {
                    this.bOperationSuccess = false;
                    cmdMessage = Resources.SDResources.GETSDSTO_THE0OPERAT_20 + Resources.SDResources.GETSDSTO_THELOGSWIN_21;
                    sRequestMessage = string.Format(cmdMessage, this.MyCmdletName);
                    this.ThrowTerminatingError(new ErrorRecord(new Exception(sRequestMessage), Resources.SDResources.CONFIG_CATEGORY_NAME, ErrorCategory.OpenError, this));
                    return false;
                }

                this.WriteDebug("Invoke successful.");
            }
            catch (Exception ex)
            {
                // Any exception raised by the steps above is turned into a terminating OpenError.
                // Its message is formatted with the cmdlet name and the exception's full ToString
                // text.
                this.bOperationSuccess = false;
                cmdMessage = Resources.SDResources.GETSDSTO_ANERROROCC_22 + Resources.SDResources.SETSDSTO_LOGSREPORT_92;
                sRequestMessage = string.Format(cmdMessage, this.MyCmdletName, ex.ToString());
                this.WriteDebug(sRequestMessage);
                this.ThrowTerminatingError(new ErrorRecord(new Exception(sRequestMessage), Resources.SDResources.CONFIG_CATEGORY_NAME, ErrorCategory.OpenError, this));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validate setting Work.
        /// </summary>
        /// <param name="settings">List of Configuration Setting.</param>
        /// <returns>returns true, if settings work.</returns>
        private bool ValidateSettingsWork(List<SDConfigurationStorageConnectionSetting> settings)
        {
            string finalMessage = string.Empty;
            string cmdMessage = string.Empty;
            string settingsName = string.Empty;

            // All given settings go into one validation request, and the request text is written
            // through the shared helper before it is sent.
            SDValidateStorageConnectionRequest validateRequest = new SDValidateStorageConnectionRequest(settings.ToArray());
            StorageConnectSettingCommon.WriteConnectSettings(this, Resources.SDResources.SETSDSTO_REQUESTING_93, validateRequest.SettingsToValidate, false);

            SDValidateStorageConnectionResponse responseValidate = new SDValidateStorageConnectionResponse();

            // In standalone mode, the configuration service provider is called in-process.
            // Otherwise a configuration proxy is opened to this.Host and disposed by the using
            // block once the call returns.
            if (SdCmdlet.IsStandaloneMode())
            {
                this.WriteDebug("Standalone Mode. The SDW API will be invoked.");
                responseValidate = ServiceProviderFactory.ConfigurationServiceProvider.SDValidateStorageConnection(validateRequest);
            }
            else
            {
                this.WriteDebug("Webservice Mode. The Webservice API will be invoked");

                using (SdChannel<SDConfiguraitonChannel> scopedConfigurationProxy = SdProxyFactory.GetConfigurationProxy(this.Host, 808))
                {
                    responseValidate = scopedConfigurationProxy.Proxy.SDValidateStorageConnection(validateRequest);
                }
            }

            // Writes the processed settings, or a warning when the response or its result is null.
            // This runs before the result code is checked.
            this.WriteValidateResponse(responseValidate);
            // Apart from success, only the import-settings validation code is accepted at the top
            // level. Any other code sets bOperationSuccess to false and throws a terminating
            // InvalidData error that names the first setting.
            if (responseValidate.Result.SDError != (int)SDAPIErrors.SD_API_ERR_SUCCESS && responseValidate.Result.SDError != (int)SDAPIErrors.SD_API_ERR_VALIDATION_IMPORT_SETTINGS)
            {
                // Unexpected, this should be a fatal error
                this.bOperationSuccess = false;
                cmdMessage = Resources.SDResources.SETSDSTO_SETTINGSCO_94 + Resources.SDResources.SETSDSTO_PLEASEADJU_95;
                string sCmdMessage = string.Format(cmdMessage, settings[0].GetStorageSystemNameDescription());
                finalMessage = this.MyCmdletNameBracketed + responseValidate.Result.Message;
                this.ThrowTerminatingError(new ErrorRecord(new Exception(sCmdMessage), Resources.SDResources.CONFIG_CATEGORY_NAME, ErrorCategory.InvalidData, settingsName));
                return false;
            }

            foreach (SDValidatingSettingResult validSettings in responseValidate.SettingsValidated)
            {
                // A setting that fails validation gets a non-terminating DeviceError, and the loop
                // continues, so the remaining settings are still checked.
                if (validSettings.Result.SDError != (int)SDAPIErrors.SD_API_ERR_SUCCESS)
                {
                    this.bOperationSuccess = false;
                    cmdMessage = Resources.SDResources.SETSDSTO_FAILEDTOVA_96;
                    finalMessage = string.Format(cmdMessage, validSettings.StorageConnectionSetting.GetStorageSystemNameDescription(), validSettings.Result.Message + " " + ((SDAPIErrors)responseValidate.Result.SDError).GetSDErrorCodeMessage());
                    this.WriteError(new ErrorRecord(new Exception(finalMessage), finalMessage, ErrorCategory.DeviceError, validSettings.StorageConnectionSetting.GetStorageSystemNameDescription()));

                    continue; 
                }

                settingsName = validSettings.StorageConnectionSetting.GetStorageSystemNameDescription();

                // An identical setting already stored for this name is a hard stop with a
                // ResourceExists terminating error, whatever the value of -Force.
                if (validSettings.SettingDetailsExistInConfiguration)
                {
                    this.bOperationSuccess = false;
                    cmdMessage = Resources.SDResources.SETSDSTO_ACONNECTIO_97 + Resources.SDResources.SETSDSTO_SOITWILLNO_98 + Resources.SDResources.SETSDSTO_REMOVEEXIS_99;
                    finalMessage = string.Format(cmdMessage, settingsName);
                    cmdMessage = Resources.SDResources.SETSDSTO_SETTINGSTO_100;
                    this.ThrowTerminatingError(new ErrorRecord(new Exception(cmdMessage), Resources.SDResources.CONFIG_CATEGORY_NAME, ErrorCategory.ResourceExists, settingsName));
                    return false;
                }
                else if (validSettings.SettingNameExistsInConfiguration)
                {
                    // Reached when the name exists with different details. The user is asked to
                    // overwrite unless -Force is set, and declining throws a ResourceExists
                    // terminating error.
                    this.WriteDebug(validSettings.StorageConnectionSetting.ToString());
                    cmdMessage = Resources.SDResources.SETSDSTO_ACONNECTIO_101 + Resources.SDResources.SETSDSTO_EQUIVALENT_102;
                    finalMessage = string.Format(cmdMessage, settingsName);
                    if (!this.Force && !this.ShouldContinue(finalMessage + Resources.SDResources.SETSDSTO_DOYOUWANTT_103, this.MyCmdletName))
                    {
                        this.bOperationSuccess = false;
                        finalMessage = this.MyCmdletNameBracketed + finalMessage;
                        this.ThrowTerminatingError(new ErrorRecord(new Exception(finalMessage), Resources.SDResources.CONFIG_CATEGORY_NAME, ErrorCategory.ResourceExists, settingsName));
                        return false;
                    }
                }
            }

            // The closing verbose message is written only when the first setting is not the
            // default setting.
            if (!validateRequest.SettingsToValidate[0].DefaultSetting)
            {
                this.WriteVerbose(Resources.SDResources.SETSDSTO_VALIDATEDT_104);
            }

            return true;
        }

        /// <summary>
        /// Invoke set storage connection operation.
        /// </summary>
        /// <returns>returns true, if operation success</returns>
        private bool InvokeOperation()
        {
            string cmdMessage = string.Empty;
            string sCmdMessage = string.Empty;
            string confirmContext = string.Empty;

            SDSetStorageConnectionRequest request = new SDSetStorageConnectionRequest();
            request.HostOnly = this.HostOnly;
            // With LegacyContext set, IsForwardRequest is false; otherwise the request is marked
            // for forwarding.
            request.IsForwardRequest = !this.LegacyContext; // if this is a legacy request then we do not forward it to other cluster nodes
            // The queued settings are copied into an array, so the request carries exactly the
            // settings validated for this record.
            request.settingsToSave = this.cmdletSettingsToSave.ToArray();

            StorageConnectSettingCommon.WriteConnectSettings(this, Resources.SDResources.SETSDSTO_REQUESTING_106, request.SettingsToSave, false);

            if (SdCmdlet.IsStandaloneMode())
            {
                this.WriteDebug("Standalone Mode. The SDW API will be invoked.");
            }
            else
            {
                this.WriteDebug("Webservice Mode. The Webservice API will be invoked");
            }
            
            // Both shared fields are reset before the worker is queued, so the loop below cannot
            // see the previous record's response or completion flag.
            this.responseSet = new SDSetStorageConnectionResponse();
            this.isRequestCompleted = false;
            // The service call runs on a thread-pool thread. This pipeline thread stays free to
            // write progress, which cmdlets must do from the pipeline thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.ProcessStorageConnectionRequest), request);
            int percentComplete = 0;
            // Polls the completion flag that ProcessStorageConnectionRequest sets in both its
            // success and failure paths. There is no upper bound on the wait.
            while (!this.isRequestCompleted)
            {
                // Show Progress in 100ms interval
                int activityId = 100; // to uniquely identify the progress
                string progressActivity = Resources.SDResources.PROGRESS_SET_STORAGE_CONNECTION;
                string progressStatusDescription = Resources.SDResources.PROGRESS_WAIT;
                ProgressRecord progress = new ProgressRecord(activityId, progressActivity, progressStatusDescription);
                // The percentage cycles from 0 to 99 and then wraps. For example, the 151st
                // iteration, about 15 seconds in, shows 50 percent.
                progress.PercentComplete = percentComplete++ % 100;
                // Each pass sleeps for 100 milliseconds before writing progress, so progress
                // appears roughly ten times a second while the request runs.
                Thread.Sleep(100);
                this.WriteProgress(progress);
            }

            // Writes the processed settings, or a warning when the response or its result is null.
            this.WriteSetResponse(this.responseSet);

            // Success, the import-settings validation code and the not-set transport-list code are
            // all accepted at the top level. Any other code, including the -1 set by the worker on
            // an exception, ends the record with a terminating error carrying the service message.
            if (this.responseSet.Result.SDError != (int)SDAPIErrors.SD_API_ERR_SUCCESS
                && this.responseSet.Result.SDError != (int)SDAPIErrors.SD_API_ERR_VALIDATION_IMPORT_SETTINGS
                && this.responseSet.Result.SDError != (int)SDAPIErrors.SD_API_ERR_TRANSPLIST_NOT_SET)
            {
                // Unexpected, this should be a fatal error
                this.bOperationSuccess = false;
                cmdMessage = this.responseSet.Result.Message;
                this.ThrowTerminatingError(new ErrorRecord(new Exception(cmdMessage), Resources.SDResources.CONFIG_CATEGORY_NAME, ErrorCategory.InvalidData, this));
                return false;
            }

            // Each saved-setting result is reported separately. A failed setting sets
            // bOperationSuccess to false but does not stop the others from being reported.
            foreach (SDConfigurationSettingResult setResult in this.responseSet.SettingsSaved)
            {
                if (setResult.Result.SDError != (int)SDAPIErrors.SD_API_ERR_SUCCESS)
                {
                    this.bOperationSuccess = false;

                    if (setResult.Result.SDError == (int)SDAPIErrors.SD_API_ERR_TRANSPLIST_NOT_SET)
                    {
                        // The not-set transport-list code for a single setting produces a warning
                        // formatted with the storage system name, rather than an error.
                        cmdMessage = Resources.SDResources.LEGACY_SET_STORAGE_CONNECTION_MIXED_LIF;
                        sCmdMessage = string.Format(cmdMessage, setResult.StorageConnectionSetting.GetStorageSystemNameDescription());
                        this.WriteWarning(sCmdMessage);
                    }
                    else
                    {
                        cmdMessage = Resources.SDResources.SETSDSTO_FAILEDTOSA_108;
                        // The error text combines the per-setting message with the message for the
                        // top-level error code, not the per-setting code.
                        sCmdMessage = string.Format(cmdMessage, setResult.StorageConnectionSetting.GetStorageSystemNameDescription(), setResult.Result.Message + " " + ((SDAPIErrors)this.responseSet.Result.SDError).GetSDErrorCodeMessage());
                        this.WriteError(new ErrorRecord(new Exception(sCmdMessage), sCmdMessage, ErrorCategory.DeviceError, setResult.StorageConnectionSetting.GetStorageSystemNameDescription()));
                    }
                }
                else
                {
                    // A successfully saved setting is echoed through the shared helper with its
                    // final values.
                    StorageConnectSettingCommon.WriteConnectSetting(this, setResult.StorageConnectionSetting, true);
                }
            }

            // Returns true even when some settings failed; those failures are recorded only in
            // bOperationSuccess and the written errors.
            return true;
        }

        /// <summary>
        /// Write Validate response.
        /// </summary>
        /// <param name="responseValidate">responseValidate object</param>
        private void WriteValidateResponse(SDValidateStorageConnectionResponse responseValidate)
        {
            // A missing response or result produces only a warning here. The callers then read the
            // result themselves.
            if (null == responseValidate || null == responseValidate.Result)
            {
                this.WriteWarning(Resources.SDResources.SETSDSTO_UNEXPECTED_109);
                return;
            }

            StorageConnectSettingCommon.WriteProcessedSettings(this, responseValidate.Result, responseValidate.SettingsValidated);
        }

        /// <summary>
        /// Write Set response.
        /// </summary>
        /// <param name="responseSet">responseSet object.</param>
        private void WriteSetResponse(SDSetStorageConnectionResponse responseSet)
        {
            // A missing response or result produces only a warning here, and nothing is passed to
            // the shared writer.
            if (null == responseSet || null == responseSet.Result)
            {
                this.WriteWarning(Resources.SDResources.SETSDSTO_UNEXPECTED_110);
                return;
            }

            StorageConnectSettingCommon.WriteProcessedSettings(this, responseSet.Result, responseSet.SettingsSaved);
        }

        /// <summary>
        /// Should continue on invalid input.
        /// Need User prompt.
        /// </summary>
        /// <param name="validationLog">validation log</param>
        /// <returns>returns True/False</returns>
        private bool ShouldContinueOnInvalidInput(List<string> validationLog)
        {
            bool okToContinue = false;
            string message = string.Empty;
            string sCmdMessage = string.Empty;

            // Every soft validation problem is shown as a warning before the single prompt, so the
            // user sees all of them at once.
            foreach (string sMessage in validationLog)
            {
                this.WriteWarning(sMessage);
            }

            message = Resources.SDResources.SETSDSTO_INPUTVALID_111 + Resources.SDResources.SETSDSTO_RESULTSOFT_112 + Resources.SDResources.SETSDSTO_DOYOUSTILL_113;
            sCmdMessage = string.Format(message, this.MyCmdletName);

            // With -Force, the prompt is skipped and the method returns true. If the user
            // declines, bOperationSuccess is set to false and a terminating InvalidArgument error
            // is thrown.
            if (!this.Force && !this.ShouldContinue(sCmdMessage, this.MyCmdletName))
            {
                this.bOperationSuccess = false;
                this.ThrowTerminatingError(new ErrorRecord(new Exception(Resources.SDResources.SETSDSTO_INPUTNOTVA_114), Resources.SDResources.CONFIG_CATEGORY_NAME, ErrorCategory.InvalidArgument, this));
                return false;
            }

            this.WriteDebug("Input parameter validation failed, however the operator has requested to continue with the operation anyway");
            okToContinue = true;
            return okToContinue;
        }

        /// <summary>
        /// For Reset default property values.
        /// </summary>
        private void InitializeDefaultPropertyValues()
        {
            this.WriteDebug("Reseting to default property values");
            // Only the name, the default-setting switch, the port and the queued settings are
            // reset. Protocol, Credential, Timeout and the other switches keep the last values
            // bound to them.
            this.StorageSystem = null;
            this.DefaultSetting = false;
            // Restores the port captured in BeginProcessing, which is null unless -Port was given
            // on the command line.
            this.port = this.boundPort;
            // A new list is created, so the next record's setting becomes element 0.
            this.cmdletSettingsToSave = new List<SDConfigurationStorageConnectionSetting>();
        }

        /// <summary>
        /// Process storage connection request.
        /// </summary>
        /// <param name="request">Request of Storage Connection setting.</param>
        private void ProcessStorageConnectionRequest(object request)
        {
            try
            {
                // Runs on a thread-pool thread. It only assigns responseSet and the completion
                // flag and never calls the cmdlet's Write methods.
                this.isRequestCompleted = false;
                if (SdCmdlet.IsStandaloneMode())
                {
                    this.responseSet = ServiceProviderFactory.ConfigurationServiceProvider.SDSetStorageConnection(request as SDSetStorageConnectionRequest);
                }
                else
                {
                    // In webservice mode, the proxy is opened and disposed on this worker thread,
                    // around the single call.
                    using (SdChannel<SDConfiguraitonChannel> scopedConfigurationProxy = SdProxyFactory.GetConfigurationProxy(this.Host, 808))
                    {
                        this.responseSet = scopedConfigurationProxy.Proxy.SDSetStorageConnection(request as SDSetStorageConnectionRequest);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception, a synthetic result with SDError -1 is stored. InvokeOperation
                // treats that value as fatal and ends the record with this message, which includes
                // the request text and the exception's ToString output.
                if (null == this.responseSet)
                {
                    this.responseSet = new SDSetStorageConnectionResponse();
                }

                this.responseSet.result = new SDMessage();
                this.responseSet.result.SDError = -1;
                this.responseSet.result.Message = string.Format(
                    Resources.SDResources.SDCONFIG_FAILEDTOPR_486,
                    (request != null ? request.ToString() : "null"), ex.ToString());
            }

            // Set after the try and the catch, so the polling loop in InvokeOperation ends whether
            // the call succeeded or threw.
            this.isRequestCompleted = true;
        }

         /// <summary>
        /// Gets the default settings.
        /// This updates the user and password as well.
        /// </summary>
        /// <returns>True, if the call succeeds.</returns>
        private bool GetDefaultSettings()
        {
            const string METHODNAME = "GetDefaultSettings()";
            this.WriteDebug(METHODNAME);

            try
            {
                List<SDConfigurationStorageConnectionSetting> lstSettingsToGet = new List<SDConfigurationStorageConnectionSetting>();
                // The query asks for exactly one entry, the default setting, with GetAllSettings
                // turned off and settings of the excluded mode left out.
                var settingsToGet = new SDConfigurationStorageConnectionSetting();
                settingsToGet.DefaultSetting = true;
                SDGetStorageConnectionRequest requestGet = new SDGetStorageConnectionRequest();

                // default to 1 entry
                lstSettingsToGet.Add(settingsToGet);
                requestGet.SettingsToGet = lstSettingsToGet.ToArray();
                requestGet.GetAllSettings = false;
                requestGet.Exclude7ModeSettings = true;

                SDGetStorageConnectionResponse responseGet = new SDGetStorageConnectionResponse();
                if (SdCmdlet.IsStandaloneMode())
                {
                    this.WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    responseGet = ServiceProviderFactory.ConfigurationServiceProvider.SDGetStorageConnection(requestGet);
                }
                else
                {
                    this.WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    using (SdChannel<SDConfiguraitonChannel> scopedConfigurationProxy = SdProxyFactory.GetConfigurationProxy(this.Host, 808))
                    {
                        responseGet = scopedConfigurationProxy.Proxy.SDGetStorageConnection(requestGet);
                    }
                }

                // Any of a null response, a null result, a non-success code or an empty result
                // list means that no default could be loaded, and the caller then skips the
                // record.
                if (null == responseGet || null == responseGet.Result || responseGet.Result.SDError != (int)SDAPIErrors.SD_API_ERR_SUCCESS || responseGet.SettingsRetrieved.Length <= 0)
                {
                    this.WriteDebug(string.Format("ERROR: {0} - invalid response.", METHODNAME));
                    return false;
                }

                var firstSetting = responseGet.SettingsRetrieved[0];
                // The first retrieved entry must itself have succeeded and carry a setting with a
                // non-empty user name, or it is rejected.
                if (null == firstSetting || null == firstSetting.Result || firstSetting.Result.SDError != (int)SDAPIErrors.SD_API_ERR_SUCCESS ||
                    firstSetting.StorageConnectionSetting == null || String.IsNullOrEmpty(firstSetting.StorageConnectionSetting.UserName))
                {
                    this.WriteDebug(string.Format("ERROR: {0} - invalid settings result.", METHODNAME));
                    return false;
                }

                // Decrypts the stored password so that a usable credential can be built from the
                // setting.
                firstSetting.StorageConnectionSetting.UnmarshalClientServerCredential(ConfigEncryption.DecryptPassword);

                // The credential, protocol and port are written through the cmdlet's properties.
                // The port setter makes the port non-null, so ValidateInputSetting keeps the
                // stored port instead of defaulting it; a stored 8443 for HTTPS stays 8443 rather
                // than becoming 443.
                this.Credential = firstSetting.StorageConnectionSetting.Credential;
                this.Protocol = firstSetting.StorageConnectionSetting.Protocol;
                this.Port = firstSetting.StorageConnectionSetting.Port;
                
                // Even after a user name has been found, a null credential is treated as a failed
                // load.
                if (this.Credential == null)
                {
                    this.WriteDebug(string.Format("ERROR: {0} - invalid credential.", METHODNAME));
                    return false;
                }
                if (this.Credential != null && (!String.IsNullOrEmpty(this.Credential.UserName)))
                {
                    this.WriteDebug(string.Format("INFO: {0} - user:{1}", METHODNAME, this.Credential.UserName));
                }
                
                this.WriteDebug(string.Format("INFO: {0} - Protocol:{1}", METHODNAME, this.Protocol.ToString()));
                this.WriteDebug(string.Format("INFO: {0} - Port:{1}", METHODNAME, this.Port));

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged at debug level and reported only as false.
                // ProcessRecordExec then writes its settings-not-found error.
                this.WriteDebug(string.Format("ERROR: {0} - exception {1}", METHODNAME, ex.Message));
                return false;
            }
        }
    }
}
