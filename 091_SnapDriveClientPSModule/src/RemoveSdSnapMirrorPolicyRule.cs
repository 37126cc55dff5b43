using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using Result = SnapDrive.Pelnetia.Interfaces.SDError;
using ErrorCategory = System.Management.Automation.ErrorCategory;                

using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;
using SnapDrive.Proxy;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// <para type="synopsis">Removes the SnapMirror Policy Rules of source and destination vservers in a SnapMirror relationship.</para>
    /// <para type="description">The Remove-SdSnapMirrorPolicyRule cmdlet removes the SnapMirror Policy rules of source and destination vservers in a SnapMirror relationship</para>    
    /// <example>
    ///     <code>PS C:\> Remove-SdSnapMirrorPolicyRule -SourceStorageSystem Vserver1 -SourceStorageSystemVolume Vol1_src -DestinationStorageSystem Vserver2 -DestinationStorageSystemVolume Vol1_dst -SnapMirrorLabel mon</code> 
    ///     <para>Removes the SnapMirror policy rules with the label mon from source and destination vservers in a SnapMirror relationship</para>
    /// </example>
    /// <para type="link">get-sdsnapmirrorpolicyrule</para>
    /// </summary>
    [OutputType(typeof(RetentionPolicyRule))]
    [Cmdlet(VerbsCommon.Remove, "SdSnapMirrorPolicyRule", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High, SupportsTransactions = false)]
    public class RemoveSdSnapMirrorPolicyRule : SdCmdlet
    {
        /// <summary>
        /// Set false by any failure and never reset, so after one failed pipeline record every
        /// later record also reports failure in the closing verbose status.
        /// </summary>
        private bool bOperationSuccess = true; 

        /// <summary>
        /// <para type="synopsis">The SnapMirror source storage system name or IP address.</para>
        /// <para type="description">Specifies the name or IP address of the Vserver on which the Retention Policy Rule to be removed is set.</para>
        /// <para type="description">Ex: Vserver1</para>
        /// </summary>
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The SnapMirror source storage system name")]
        [Alias("src_vsserver")]
        public String SourceStorageSystem
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="synopsis">The SnapMirror source volume name.</para>
        /// <para type="description">Specifies the name of the source volume on the Vserver on which the Retention Policy Rule to be removed is set.</para>
        /// <para type="description">Ex: SVMVOl_src</para>
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The SnapMirror source volume name")]
        [Alias("srcvolume")]
        public String SourceStorageSystemVolume
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="synopsis">The SnapMirror destination storage system name or IP address.</para>
        /// <para type="description">Specifies the name or IP address of the Vserver on which the Retention rule to be removed should be set.</para> 
        /// <para type="description">Ex: Vserver2</para>
        /// </summary>
        [Parameter(Position = 2, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The SnapMirror destination storage system name")]
        [Alias("dest_vsserver")]
        public String DestinationStorageSystem
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="synopsis">The SnapMirror destination volume name.</para>
        /// <para type="description">Specifies the destination volume name on the Vserver (mentioned in the DestinationStorageSystem) on which the SnapMirror policy rule to be Set.</para>
        /// <para type="description">Ex: SVMVOl_dst</para>
        /// </summary>
        [Parameter(Position = 3, Mandatory = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The SnapMirror destination volume name")]
        [Alias("destvolume")]
        public String DestinationStorageSystemVolume
        {
            get;
            set;
        }

        /// <summary>
        /// <para type="synopsis">The SnapMirror-label</para>
        /// <para type="description">Specifies the SnapMirror labels for which the policy rules should be removed.</para>
        /// <para type="description">Ex: mon</para>
        /// <para type="description">Ex: daily</para>
        /// <para type="description">Ex: weekly</para>
        /// </summary>
        [Parameter(Position = 4, Mandatory = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The SnapMirror-label")]
        [Alias("label")]
        public String[] SnapMirrorLabel
        {
            get;
            set;
        }

        /// <summary>
        /// Only logs and calls the base. An exception from the base is written as a debug line and
        /// not rethrown, so processing still goes on to ProcessRecord.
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

        /// <summary>
        /// Removes the rules named by SnapMirrorLabel from one source and destination volume pair.
        /// It asks for confirmation first, then calls either the local provider or the remote
        /// proxy. It writes one status string per record unless the call returns no result list.
        /// </summary>
        protected override void ProcessRecord()
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                // All four endpoint names must be non-empty. Mandatory binding still accepts such
                // values when they come through the pipeline by property name.
                if (String.IsNullOrEmpty(SourceStorageSystem) || String.IsNullOrEmpty(SourceStorageSystemVolume) || String.IsNullOrEmpty(DestinationStorageSystem) || String.IsNullOrEmpty(DestinationStorageSystemVolume))
                {
                    WriteWarning(SDResources.INVALID_INPUT_FOR_SNAPMIRROR_POLICYRULES_OP);
                    bOperationSuccess = false;
                    // ThrowTerminatingError does not return, so the request is never built from
                    // partial input.
                    ThrowTerminatingError(new ErrorRecord(new Exception(SDResources.REMOVESD_INPUTISNUL_48), SDResources.REMOVE_SNAPMIRROR_POLICYRULE_FAILED, ErrorCategory.InvalidArgument, this));
                }

                // A null or empty label array would remove nothing, so it is rejected before the
                // confirmation prompt.
                if (SnapMirrorLabel == null || SnapMirrorLabel.Count() <= 0)
                {
                    WriteWarning(SDResources.SNAPMIRRORLABEL_EMPTY);
                    bOperationSuccess = false;
                    ThrowTerminatingError(new ErrorRecord(new Exception(SDResources.REMOVESD_INPUTISNUL_48), SDResources.REMOVE_SNAPMIRROR_POLICYRULE_FAILED, ErrorCategory.InvalidArgument, this));
                }

                // The prompt names the volume pair but not the labels.
                String confirmMessage = String.Format(SDResources.REMOVE_SNAPMIRROR_POLICYRULE_ON, SourceStorageSystem, SourceStorageSystemVolume, DestinationStorageSystem, DestinationStorageSystemVolume);
                confirmMessage = confirmMessage + Environment.NewLine;

                ShouldProcessReason reason = ShouldProcessReason.None;
                // Returns false for -WhatIf or when the user declines. In that case nothing is
                // sent and no status object is written.
                if (!ShouldProcess(confirmMessage, confirmMessage + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out reason))
                {
                    WriteDebug(String.Format("Should process returned false for reason: {0}", reason));
                    return;
                }

                WriteDebug(String.Format("Proceeding with {0} after confirmation", MyCmdletNameBracketed));

                // Get the inputs for operation
                SDRetentionPolicyRuleRemoveRequest request = new SDRetentionPolicyRuleRemoveRequest();
                // The request always carries exactly one relationship, built from the four
                // parameters.
                SnapMirrorRelationship sm_relationship = new SnapMirrorRelationship();
                sm_relationship.SourceStorageLocation = new StorageVolume();
                sm_relationship.SourceStorageLocation.StorageSystemName = SourceStorageSystem;
                sm_relationship.SourceStorageLocation.StorageVolumeName = SourceStorageSystemVolume;
                sm_relationship.DestinationStorageLocation = new StorageVolume();
                sm_relationship.DestinationStorageLocation.StorageSystemName = DestinationStorageSystem;
                sm_relationship.DestinationStorageLocation.StorageVolumeName = DestinationStorageSystemVolume;

                List<SnapMirrorRelationship> snapmirror_relationships = new List<SnapMirrorRelationship>();
                snapmirror_relationships.Add(sm_relationship);
                request.SnapMirrorRelationships = snapmirror_relationships.ToArray();

                List<RetentionPolicyRule> policy_rules = new List<RetentionPolicyRule>();

                // Labels keep their input order, and duplicates are passed through unchanged. A
                // single empty entry aborts the whole record, including valid labels that come
                // before it.
                foreach (String policyrule in SnapMirrorLabel)
                {
                    if (String.IsNullOrEmpty(policyrule))
                    {
                        WriteWarning(SDResources.SNAPMIRRORLABEL_EMPTY);
                        bOperationSuccess = false;
                        ThrowTerminatingError(new ErrorRecord(new Exception(SDResources.REMOVESD_INPUTISNUL_48), SDResources.REMOVE_SNAPMIRROR_POLICYRULE_FAILED, ErrorCategory.InvalidArgument, this));
                    }

                    RetentionPolicyRule policyrule_obj = new RetentionPolicyRule();
                    policyrule_obj.SnapLabel = policyrule;
                    policy_rules.Add(policyrule_obj);
                }
                request.RetentionPolicyRules = policy_rules.ToArray();

                // The bare block below only scopes the call and the result handling; it has no
                // condition.
                SDRetentionPolicyRuleRemoveResponse response = null;
                {
                    if (IsStandaloneMode())
                    {
                        WriteDebug("Standalone Mode. The SDW API will be invoked.");
                        WriteVerbose(SDResources.REMOVE_SNAPMIRROR_POLICYRULES);
                        response = ServiceProviderFactory.SnapRemoteServiceProvider.SDRetentionPolicyRuleRemove(request);
                    }
                    else
                    {
                        WriteDebug("Webservice Mode. The Webservice API will be invoked");
                        // In web service mode the proxy is disposed as soon as the call returns.
                        // The response is read only after that.
                        using (SDSnapRemote_v1_3Proxy sdProxy = SdProxyFactory.GetSdSnapRemoteProxy(Host, 808))
                        {
                            WriteVerbose(SDResources.REMOVE_SNAPMIRROR_POLICYRULES);
                            response = sdProxy.SDRetentionPolicyRuleRemove(request);
                        }
                    }


                    // stateSuccessful tracks the status written to the pipeline, and bOperationSuccess
                    // tracks the final verbose message. Both must be cleared on every failure path.
                    bool stateSuccessful = true;
                    OperationState state = new OperationState(OpState.Failed, null);

                    // Top-level success here still allows individual relationship results to fail.
                    // Those are checked below.
                    if ((null != response) && (null != response.Message) && (response.Message.SDError == Result.CommandSucceeded))
                    {
                        // A null result list means success with nothing to report. The method
                        // returns without writing a status string, and the finally block still
                        // runs.
                        if (response.RemoveRetentionPolicyRuleResults == null)
                        {
                            WriteDebug("No SnapMirror policy rules is removed.");
                            return;
                        }

                        foreach (RemoveRetentionPolicyRuleResult relationshipPolicyRuleResult in response.RemoveRetentionPolicyRuleResults)
                        {
                            // Null entries, or entries without a Result, are treated as success.
                            // Each failed entry writes its own non-terminating error.
                            // state.Details keeps only the message of the last failed entry.
                            if ((null != relationshipPolicyRuleResult)
                                && (null != relationshipPolicyRuleResult.Result)
                                && (relationshipPolicyRuleResult.Result.SDError != Result.CommandSucceeded))
                            {
                                stateSuccessful = false;
                                if (!String.IsNullOrEmpty(relationshipPolicyRuleResult.Result.Message))
                                {
                                    state.Details = string.Format(SDResources.REMOVE_SNAPMIRROR_POLICYRULE_FAILED_DETAILS, relationshipPolicyRuleResult.Result.Message);
                                }
                                bOperationSuccess = false;
                                WriteError(new ErrorRecord(new Exception(relationshipPolicyRuleResult.Result.Message), relationshipPolicyRuleResult.Result.SDError.ToString(), ErrorCategory.NotSpecified, this));
                            }
                        }
                    }
                    else
                    {
                        // This covers a null response or a null Message as well as an error code.
                        // An error record is written only when an error code is present.
                        stateSuccessful = false;
                        bOperationSuccess = false;
                        if ((null != response) && (null != response.Message) && (response.Message.SDError != Result.CommandSucceeded))
                        {
                            WriteError(new ErrorRecord(new Exception(SDResources.REMOVE_SNAPMIRROR_POLICYRULE_FAILED),
                                                                string.Format(SDResources.REMOVE_SNAPMIRROR_POLICYRULE_FAILED_DETAILS, response.Message.Message), ErrorCategory.NotSpecified, this));
                        }
                    }

                    // Check for Operation Status
                    if (stateSuccessful)
                    {
                        state.State = OpState.Successful;
                        state.Details = SDResources.REMOVE_SNAPMIRROR_POLICYRULES_OK;
                    }

                    // The status goes out as a formatted string, not as a RetentionPolicyRule,
                    // even though that type is declared as the output.
                    WriteObject(state.ToString());
                    base.ProcessRecord();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including those thrown by the input checks above, ends here. It
                // is rethrown as a terminating error that keeps only the message text.
                bOperationSuccess = false;
                PelnetiaLogger.LogCriticalError(SDResources.REMOVE_SNAPMIRROR_POLICYRULE_FAILED_DETAILS, ex);
                ThrowTerminatingError(new ErrorRecord(new Exception(ex.Message), SDResources.REMOVE_SNAPMIRROR_POLICYRULE_FAILED,
                                                                            ErrorCategory.NotSpecified, this));
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
                // Runs on every path, including the early returns after a declined confirmation.
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }
    }
}
