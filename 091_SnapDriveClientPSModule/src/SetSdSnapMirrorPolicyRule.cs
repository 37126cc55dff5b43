/*
 * Sets one SnapMirror retention policy rule (label, retention count, optional preserve and warning
 * threshold) on the relationship between a source and a destination storage volume. ProcessRecord
 * checks the inputs and asks for confirmation through ShouldProcess. It then builds a request with
 * one relationship and one rule and sends it in process or through a web service proxy on Host, as
 * IsStandaloneMode decides. The response becomes an OperationState whose string form is written to
 * the pipeline. Failures are written as error records and tracked in bOperationSuccess, which the
 * finally block reads to print the verbose outcome.
 */
using System;
using System.Management.Automation;
using ErrorCategory = System.Management.Automation.ErrorCategory;
using System.Collections.Generic;
using System.Linq;

using SnapDrive.Proxy;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Common.Logging;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// High impact means PowerShell prompts for confirmation under the default $ConfirmPreference
    /// of High, unless -Confirm:$false or -WhatIf is given.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "SdSnapMirrorPolicyRule", SupportsShouldProcess = true, SupportsTransactions = false,
        ConfirmImpact = ConfirmImpact.High)]
    [OutputType("SnapDrive.Pelnetia.Interfaces.RetentionPolicyRule")]
    public class SetSdSnapMirrorPolicyRule : SdCmdlet
    {
        /// <summary>
        /// This cmdlet derives directly from SdCmdlet, so it keeps its own flag; the flag starts
        /// true and is cleared on any failure.
        /// </summary>
        private bool bOperationSuccess = true;

        /// <summary>
        /// Binds from a piped value or from a property of that name or its src_vsserver alias.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
        HelpMessage = "The SnapMirror source storage system name")]
        [Alias("src_vsserver")]
        public string SourceStorageSystem
        {
            get;
            set;
        }

        [Parameter(Position = 1, Mandatory = true, ValueFromPipelineByPropertyName = true,
        HelpMessage = "The SnapMirror source volume name")]
        [Alias("srcvolume")]
        public string SourceStorageSystemVolume
        {
            get;
            set;
        }

        /// <summary>
        /// Binds from a piped value or from a property of that name or its dest_vsserver alias.
        /// </summary>
        [Parameter(Position = 2, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
        HelpMessage = "The SnapMirror destination storage system name")]
        [Alias("dest_vsserver")]
        public string DestinationStorageSystem
        {
            get;
            set;
        }

        [Parameter(Position = 3, Mandatory = true, ValueFromPipelineByPropertyName = true,
        HelpMessage = "The SnapMirror destination volume name")]
        [Alias("destvolume")]
        public string DestinationStorageSystemVolume
        {
            get;
            set;
        }

        [Parameter(Position = 4, Mandatory = true, ValueFromPipelineByPropertyName = true,
        HelpMessage = "Specifies the Snapshot copy label")]
        [Alias("label")]
        public string SnapMirrorLabel
        {
            get;
            set;
        }

        /// <summary>
        /// Sent to the service as a string, e.g. 7 becomes "7"; no range check is made here.
        /// </summary>
        [Parameter(Position = 5, Mandatory = true, ValueFromPipelineByPropertyName = true,
        HelpMessage = "Specifies the Snapshot copy retention count")]
        [Alias("keep")]
        public int Retention
        {
            get;
            set;
        }

        /// <summary>
        /// When the switch is absent, the rule is sent with PreserveSnaps and
        /// PreserveSnapsSpecified both false.
        /// </summary>
        [Parameter(Position = 6, Mandatory = false, ValueFromPipelineByPropertyName = true,
        HelpMessage = "Specifies whether Snapshot copy preserve is enabled, which determines the behavior when the Snapshot copy retention count is reached on the SnapMirror Vault destination.")]
        public SwitchParameter Preserve
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable so that leaving it out can be told apart from 0; it is only accepted together
        /// with Preserve.
        /// </summary>
        [Parameter(Position = 7, Mandatory = false, ValueFromPipelineByPropertyName = true,
        HelpMessage = "Specifies the warning threshold count.")]
        [Alias("warn")]
        public int? WarnThreshold
        {
            get;
            set;
        }
        
        /// <summary>
        /// Exceptions from base setup are written to debug and swallowed, so processing still goes
        /// on.
        /// </summary>
        protected override void BeginProcessing()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                WriteDebug(string.Format("{0} begin processing", MyCmdletNameBracketed));
                base.BeginProcessing();
            }
            catch (Exception)
            {
                WriteDebug("Catch an exception.");
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        protected override void EndProcessing()
        {
            base.EndProcessing();
        }

        protected override void ProcessRecord()
        {
            // Logged before the try so that the end call in finally pairs with it on every path.
            PelnetiaLogger.LogBeginFunction();
            try
            {
                #region validate input params
                // Only the four system and volume names are checked here; label and retention are
                // passed on as bound.
                if (string.IsNullOrEmpty(SourceStorageSystem) || string.IsNullOrEmpty(SourceStorageSystemVolume) ||
                    string.IsNullOrEmpty(DestinationStorageSystem) || string.IsNullOrEmpty(DestinationStorageSystemVolume))
                {
                    WriteWarning(SDResources.INVALID_INPUT_FOR_SNAPMIRROR_POLICYRULES_OP);
                    bOperationSuccess = false;
                    // Thrown inside the try, so the catch below logs it as critical and raises it
                    // again with the same SET_SNAPMIRROR_POLICYRULE_FAILED id and the caught
                    // exception's message.
                    ThrowTerminatingError(new ErrorRecord(new Exception(SDResources.REMOVESD_INPUTISNUL_48),
                        SDResources.SET_SNAPMIRROR_POLICYRULE_FAILED,
                        ErrorCategory.InvalidArgument,
                        this));
                }
                // Giving -WarnThreshold 5 without -Preserve stops here. A threshold of 0 also
                // counts as given, because only HasValue is tested.
                if (WarnThreshold.HasValue && !Preserve)
                {
                    WriteWarning(SDResources.WARNTHRESHOLD_PRESERVE_ERROR);
                    bOperationSuccess = false;
                    ThrowTerminatingError(new ErrorRecord(new Exception(SDResources.WARNTHRESHOLD_PRESERVE_ERROR),
                        SDResources.SET_SNAPMIRROR_POLICYRULE_FAILED,
                        ErrorCategory.InvalidArgument,
                        this));
                }
                #endregion

                // Names the source and destination system and volume; the appended newline puts
                // the confirmation question on its own line.
                string strTarget = string.Format(SDResources.SET_SNAPMIRROR_POLICYRULE_ON,
                   SourceStorageSystem,
                   SourceStorageSystemVolume,
                   DestinationStorageSystem,
                   DestinationStorageSystemVolume);
                strTarget = strTarget + Environment.NewLine;
                ShouldProcessReason processReason = ShouldProcessReason.None;
                // With -WhatIf or a declined prompt this returns false. The record then ends with
                // nothing sent and no object written, and bOperationSuccess is left unchanged.
                if (!ShouldProcess(strTarget, strTarget + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out processReason))
                {
                    WriteDebug(string.Format("Should process returned false for reason: {0}", processReason));
                    return;
                }
                
                WriteDebug(string.Format("Proceeding with {0} after confirmation", MyCmdletNameBracketed));
            
                #region SDWS API request building
                // The request always carries exactly one relationship and one rule, both built
                // from the parameters.
                SnapDrive.Pelnetia.Interfaces.SDRetentionPolicyRuleSetRequest request = new SnapDrive.Pelnetia.Interfaces.SDRetentionPolicyRuleSetRequest();
                SnapDrive.Pelnetia.Interfaces.SnapMirrorRelationship relationship = new SnapDrive.Pelnetia.Interfaces.SnapMirrorRelationship();
                relationship.SourceStorageLocation = new SnapDrive.Pelnetia.Interfaces.StorageVolume();
                relationship.SourceStorageLocation.StorageSystemName = SourceStorageSystem;
                relationship.SourceStorageLocation.StorageVolumeName = SourceStorageSystemVolume;
                relationship.DestinationStorageLocation = new SnapDrive.Pelnetia.Interfaces.StorageVolume();
                relationship.DestinationStorageLocation.StorageSystemName = DestinationStorageSystem;
                relationship.DestinationStorageLocation.StorageVolumeName = DestinationStorageSystemVolume;
                List<SnapDrive.Pelnetia.Interfaces.SnapMirrorRelationship> relationShips = new List<SnapDrive.Pelnetia.Interfaces.SnapMirrorRelationship>();
                relationShips.Add(relationship);
                request.SnapMirrorRelationships = relationShips.ToArray();
                List<SnapDrive.Pelnetia.Interfaces.RetentionPolicyRule> rules = new List<SnapDrive.Pelnetia.Interfaces.RetentionPolicyRule>();
                SnapDrive.Pelnetia.Interfaces.RetentionPolicyRule rule = new SnapDrive.Pelnetia.Interfaces.RetentionPolicyRule();
                rule.SnapLabel = SnapMirrorLabel;
                // Values go out as decimal strings, e.g. Retention 30 gives "30".
                rule.NumberOfSnapsToKeep = Retention.ToString();
                rule.PreserveSnaps = Preserve;
                // The Specified flag follows the switch, so PreserveSnaps is marked as set only
                // when -Preserve is present.
                rule.PreserveSnapsSpecified = Preserve;
                if (Preserve)
                {
                    // The earlier check already stops a threshold given without Preserve, so here
                    // a threshold is copied whenever one was given, e.g. 5 becomes "5".
                    if (WarnThreshold.HasValue)
                    {
                        rule.WarnThreshold = WarnThreshold.ToString();
                    }
                }
                rules.Add(rule);
                request.RetentionPolicyRules = rules.ToArray();
                SnapDrive.Pelnetia.Interfaces.SDRetentionPolicyRuleSetResponse response = null;
                #endregion

                #region Standalone mode or webservice mode
                if (SdCmdlet.IsStandaloneMode())
                {
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    WriteVerbose(SDResources.SET_SNAPMIRROR_POLICYRULES);
                    response = ServiceProviderFactory.SnapRemoteServiceProvider.SDRetentionPolicyRuleSet(request);
                }
                else
                {
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    // Disposed in finally even if the call throws; the exception still reaches the
                    // outer catch.
                    SDSnapRemote_v1_3Proxy sdSnapRemoteProxy = SdProxyFactory.GetSdSnapRemoteProxy(Host, 808);
                    try
                    {
                        WriteVerbose(SDResources.SET_SNAPMIRROR_POLICYRULES);
                        response = sdSnapRemoteProxy.SDRetentionPolicyRuleSet(request);
                    }
                    finally
                    {
                        if (sdSnapRemoteProxy != null)
                        {
                            sdSnapRemoteProxy.Dispose();
                        }                        
                    }
                }
                #endregion

                #region evaluate results
                bool setSnapMirrorPolicyRuleSuccess = true;
                // Starts as Failed with no details and is switched to Successful only if no
                // failure is found below.
                OperationState operationState = new OperationState(OpState.Failed, null);
                if (response != null && response.Message != null && response.Message.SDError == 0)
                {
                    // A successful response without per-rule results ends the record here with no
                    // object written; the finally block still runs.
                    if (response.SetRetentionPolicyRuleResults == null)
                    {
                        WriteDebug("No SnapMirror policy rules is set.");
                        return;
                    }
                    foreach (SnapDrive.Pelnetia.Interfaces.SetRetentionPolicyRuleResult result in response.SetRetentionPolicyRuleResults)
                    {
                        // Null results and results without a Result are skipped. Each failing
                        // result is written as its own error and, when it has a message, sets the
                        // details, so with several failures the last message wins.
                        if (result != null && result.Result != null && result.Result.SDError != 0)
                        {
                            setSnapMirrorPolicyRuleSuccess = false;
                            if (!string.IsNullOrEmpty(result.Result.Message))
                            {
                                operationState.Details = string.Format(SDResources.SET_SNAPMIRROR_POLICYRULE_FAILED_DETAILS, result.Result.Message);
                            }
                            bOperationSuccess = false;
                            WriteError(new ErrorRecord(new Exception(result.Result.Message),
                                result.Result.SDError.ToString(),
                                ErrorCategory.InvalidResult,
                                this));
                        }
                    }
                }
                else
                {
                    setSnapMirrorPolicyRuleSuccess = false;
                    bOperationSuccess = false;
                    // When the response or its message is null, no error record is written; the
                    // failure then shows only through the Failed state written below.
                    if (response != null && response.Message != null && response.Message.SDError != 0)
                    {
                        WriteError(new ErrorRecord(new Exception(SDResources.SET_SNAPMIRROR_POLICYRULE_FAILED),
                            string.Format(SDResources.SET_SNAPMIRROR_POLICYRULE_FAILED_DETAILS, response.Message.Message),
                            ErrorCategory.InvalidResult,
                            this));
                    }
                }
                if (setSnapMirrorPolicyRuleSuccess)
                {
                    operationState.State = OpState.Successful;
                    operationState.Details = SDResources.SET_SNAPMIRROR_POLICYRULES_OK;
                }
                // The pipeline receives the string form of the OperationState rather than a rule
                // object.
                WriteObject(operationState.ToString());            
                base.ProcessRecord();
                #endregion
            }
            catch (Exception e)
            {
                bOperationSuccess = false;
                // Every exception from the try block, including the terminating errors raised for
                // bad input, is logged as critical and raised again as a terminating error with
                // only the original message.
                PelnetiaLogger.LogCriticalError(SDResources.SET_SNAPMIRROR_POLICYRULE_FAILED_DETAILS, e);
                ThrowTerminatingError(new ErrorRecord(new Exception(e.Message),
                    SDResources.SET_SNAPMIRROR_POLICYRULE_FAILED,
                    ErrorCategory.InvalidResult,
                    this));
            }
            finally
            {
                // Runs after the early returns as well, so the log end call and the verbose
                // outcome are written on every path.
                PelnetiaLogger.LogEndFunction();
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }
    }
}
