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
    /// <para type="synopsis">Gets the SnapMirror Policy Rules of source and destination vservers in a SnapMirror relationship.</para>
    /// <para type="description">The Get-SdSnapMirrorPolicyRule cmdlet gets the SnapMirror Policy rules of source and destination vservers in a SnapMirror relationship</para>    
    /// <example>
    ///     <code>PS C:\> Get-SdSnapMirrorPolicyRule -SourceStorageSystem Vserver1 -SourceStorageSystemVolume Vol1_src -DestinationStorageSystem Vserver2 -DestinationStorageSystemVolume Vol1_dst</code> 
    ///     <para>Get the SnapMirror policy rules of source and destination vservers in a SnapMirror relationship</para>
    /// </example>
    /// <example>
    ///     <code>PS C:\> Get-SdSnapMirrorPolicyRule -SourceStorageSystem Vserver1 -SourceStorageSystemVolume Vol1_src -DestinationStorageSystem Vserver2 -DestinationStorageSystemVolume Vol1_dst -Verbose</code> 
    ///     <para>Get the SnapMirror policy rules of source and destination vservers in a SnapMirror relationship with verbose details</para>
    /// </example>
    /// <para type="link">remove-sdsnapmirrorpolicyrule</para>
    /// </summary>
    [OutputType(typeof(RetentionPolicyRule))]
    [Cmdlet(VerbsCommon.Get, "SdSnapMirrorPolicyRule", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Medium, SupportsTransactions = false)]
    public class GetSdSnapMirrorPolicyRule : SdCmdlet
    {
        /// <summary>
        /// Never reset, so one failed record marks every later pipeline record as failed in the
        /// verbose status.
        /// </summary>
        private bool bOperationSuccess = true; 

        /// <summary>
        /// <para type="synopsis">The SnapMirror source storage system name or IP address.</para>
        /// <para type="description">Specifies the name or IP address of the Vserver on which the Retention Policy rule to be retrieved is set.</para>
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
        /// <para type="description">Specifies the name of the source volume on the Vserver on which the retention policy rule to be retrieved is set.</para>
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
        /// <para type="description">Specifies the name or IP address of the Vserver on which the Retention rule to be retrieve should be set.</para> 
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
        /// <para type="description">Specifies the destination volume name on the Vserver (mentioned in the DestinationStorageSystem) on which the retention policy rule to be retrieved is set.</para>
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
        /// An exception from the base is swallowed into a debug line, so processing continues.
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
        /// Reads the retention rules of one relationship and writes each rule object to the
        /// pipeline, followed by one status string.
        /// </summary>
        protected override void ProcessRecord()
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                // All four names must be non-empty. The same resource message as the remove cmdlet
                // is reused for the error text.
                if (String.IsNullOrEmpty(SourceStorageSystem) || String.IsNullOrEmpty(SourceStorageSystemVolume) || String.IsNullOrEmpty(DestinationStorageSystem) || String.IsNullOrEmpty(DestinationStorageSystemVolume))
                {
                    WriteWarning(SDResources.INVALID_INPUT_FOR_SNAPMIRROR_POLICYRULES_OP);
                    bOperationSuccess = false;
                    ThrowTerminatingError(new ErrorRecord(new Exception(SDResources.REMOVESD_INPUTISNUL_48), SDResources.GET_SNAPMIRROR_POLICYRULES_FAILED, ErrorCategory.InvalidArgument, this));
                }

                String msgDebug = String.Empty;
                msgDebug += String.Format(SDResources.GET_SNAPMIRROR_POLICYRULES_ON, SourceStorageSystem, SourceStorageSystemVolume, DestinationStorageSystem, DestinationStorageSystemVolume);
                // The query target is shown only as verbose output, since this cmdlet does not ask
                // for confirmation.
                WriteVerbose(msgDebug);

                SDRetentionPolicyRuleGetRequest request = new SDRetentionPolicyRuleGetRequest();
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

                SDRetentionPolicyRuleGetResponse response = null;

                // Standalone mode
                if (IsStandaloneMode())
                {
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    WriteVerbose(SDResources.GET_SNAPMIRROR_POLICYRULES);
                    response = ServiceProviderFactory.SnapRemoteServiceProvider.SDRetentionPolicyRuleGet(request);
                }
                else // Web service mode.
                {
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    // The proxy is disposed right after the call, and only the returned response
                    // is used afterwards.
                    using (SDSnapRemote_v1_3Proxy sdProxy = SdProxyFactory.GetSdSnapRemoteProxy(Host, 808))
                    {
                        WriteVerbose(SDResources.GET_SNAPMIRROR_POLICYRULES);
                        response = sdProxy.SDRetentionPolicyRuleGet(request);
                    }
                }
                // Check the response check if the operation was success or failure
                bool stateSuccessful = true;
                OperationState state = new OperationState(OpState.Failed, null);

                // Top-level success still requires checking each relationship's own Result.
                if ((null != response) && (null != response.Message) && (response.Message.SDError == Result.CommandSucceeded))
                {
                    // With no rules the method returns before writing any status string, so
                    // callers get no output at all.
                    if (response.RelationshipRetentionPolicyRuleInfo == null || response.RelationshipRetentionPolicyRuleInfo.Count() == 0)
                    {
                        WriteDebug("No SnapMirror policy rules is set.");
                        return;
                    }

                    foreach (RelationshipRetentionPolicyRuleInfo relationshipPolicyRuleInfo in response.RelationshipRetentionPolicyRuleInfo)
                    {
                        // A relationship with a failed Result writes an error, and its rules are
                        // not emitted. Null entries, or entries without a Result, fall through to
                        // the rule check.
                        if ((null != relationshipPolicyRuleInfo) 
                            && (null != relationshipPolicyRuleInfo.Result)
                            && (relationshipPolicyRuleInfo.Result.SDError != Result.CommandSucceeded))
                        {
                            stateSuccessful = false;
                            if (!String.IsNullOrEmpty(relationshipPolicyRuleInfo.Result.Message))
                            {
                                state.Details = string.Format(SDResources.GET_SNAPMIRROR_POLICYRULE_FAILED, relationshipPolicyRuleInfo.Result.Message);
                            }
                            bOperationSuccess = false;
                            WriteError(new ErrorRecord(new Exception(relationshipPolicyRuleInfo.Result.Message),
                                                                     relationshipPolicyRuleInfo.Result.SDError.ToString(), ErrorCategory.NotSpecified, this));
                        }
                        else if (null != relationshipPolicyRuleInfo.RetentionPolicyRules)
                        {
                            foreach (RetentionPolicyRule policyrule in relationshipPolicyRuleInfo.RetentionPolicyRules)
                            {
                                // The header debug line is written once before every rule, not
                                // once per list.
                                WriteDebug("SnapMirror Label\tKeep \tPreserve\tWarn");
                                WriteObject(policyrule);
                            }
                        }
                    }
                }
                else
                {
                    // A null response or null Message also counts as failure, but only an explicit
                    // error code produces an error record.
                    stateSuccessful = false;
                    bOperationSuccess = false;
                    if ((null != response) && (null != response.Message) && (response.Message.SDError != Result.CommandSucceeded))
                    {
                        WriteError(new ErrorRecord(new Exception(SDResources.GET_SNAPMIRROR_POLICYRULES_FAILED),
                                                            string.Format(SDResources.GET_SNAPMIRROR_POLICYRULE_FAILED, response.Message.Message), ErrorCategory.NotSpecified, this));
                    }
                }

                // Check for Operation Status
                if (stateSuccessful)
                {
                    state.State = OpState.Successful;
                    state.Details = SDResources.GET_SNAPMIRROR_POLICYRULES_OK;
                }

                // Rule objects and the status string share the same output stream, so consumers
                // receive mixed types.
                WriteObject(state.ToString());
                base.ProcessRecord();
            }
            catch (Exception ex)
            {
                // Only the message of the original exception is kept in the terminating error.
                bOperationSuccess = false;
                PelnetiaLogger.LogCriticalError(SDResources.GET_SNAPMIRROR_POLICYRULE_FAILED, ex);
                ThrowTerminatingError(new ErrorRecord(new Exception(ex.Message), SDResources.GET_SNAPMIRROR_POLICYRULES_FAILED,
                                                                            ErrorCategory.NotSpecified, this));
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
                // Runs on every path, including the early return when no rules are set.
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }
    }
}
