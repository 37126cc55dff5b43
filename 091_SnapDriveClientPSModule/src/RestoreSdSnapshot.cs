/*
 * Restores a snapshot onto files or directories given as paths, and optionally narrows where the
 * snapshot is found by storage system and volume. ProcessRecord checks its input, builds a
 * confirmation text listing every path, and prompts unless ForceRestore is set. After confirming,
 * it resolves the paths to storage resources and, for storage system objects, rejects UNC share
 * roots. All resources go into one restore parameter with a parallel array of snapshot locators.
 * The request is sent in-process or through the web service proxy, and an OperationState string
 * built from the response is written. The bOperationSuccess field drives the verbose status
 * message written in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using SDErrors = SnapDrive.Pelnetia.Interfaces.SDError;
using ErrorCategory = System.Management.Automation.ErrorCategory;
using System.IO;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Proxy;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.Logging;


namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// This cmdlet is used to restore snapshot(s).
    /// </summary>
    #region Restore-SdSnapshot command
    [Cmdlet(VerbsData.Restore, "SdSnapshot", SupportsShouldProcess = true, SupportsTransactions = false, ConfirmImpact = ConfirmImpact.High), OutputType("SnapDrive.Pelnetia.Interfaces.SDSnapshot")]
    public class RestoreSdSnapshot : SdCmdlet
    {
        // operation status in verbose messages
        private bool bOperationSuccess = true;

        #region Param 0: Path parameter
        /// <summary>
        /// Like the rename cmdlet, this accepts raw objects that GetResources resolves; there are
        /// no parameter sets here, so storage system and volume are optional extras rather than an
        /// alternative.
        /// </summary>
        [Alias("ids", "file", "directory"),
        Parameter(Position = 0, Mandatory = true, ValueFromPipelineByPropertyName = true, HelpMessage = "Comma separated list of Ids for resources to restore. The resources could be directories and files objects")]
        public object[] Path { get; set; }
        #endregion

        #region Param 1: snapshot Name parameter
        /// <summary>
        /// Gets or sets the name of the snapshot to be restored
        /// </summary>
        [Alias("snap", "SnapshotName", "snapname"),
        Parameter(Position = 1, Mandatory = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the snapshot to be restored.")]
        public string Snapshot { get; set; }
        #endregion

        #region Param 2 for StorageSystem
        /// <summary>
        /// Gets or sets the storage system name
        /// </summary>
        [Alias("vsserver"),
        Parameter(Position = 2, Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Name of the storage system in which the specified snapshot is located")]
        public string StorageSystem { get; set; }
        #endregion

        #region Param 3 for VolumeName
        /// <summary>
        /// Gets or sets volume name for scapshot operation
        /// </summary>
        [Alias("vol", "volume"),
        Parameter(Position = 3, Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Name of the storage system volume in which the snapshot is located")]
        public string VolumeName { get; set; }
        #endregion

        #region Param: Force Restore
        /// <summary>
        /// Force Restore Flag to enable/disable disk group checks before restore operation.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The flag indicates if the snapshot was forcely restored.")]
        public SwitchParameter ForceRestore
        { get; set; }

        #endregion

        #region Cmdlet Block Overrides
        /// <summary>
        /// The begin stage of cmdlet execution
        /// </summary>
        protected override void BeginProcessing()
        {
            // The logger's begin and end calls bracket the stage, and any failure in the base
            // class becomes a terminating error with the snapshot name as its target.
            try
            {
                PelnetiaLogger.LogBeginFunction();
                WriteDebug(string.Format("Begin {0} begin processing", MyCmdletName));
               
                base.BeginProcessing();
               
            }
            catch (Exception ex)
            {
                ThrowTerminatingError(new ErrorRecord(ex, SDResources.RESTORES_RESTORESNA_67, ErrorCategory.InvalidArgument, Snapshot.ToString()));
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The end stage of cmdlet execution
        /// </summary>
        protected override void EndProcessing()
        {
            // Unlike the begin stage, there is no try/finally and no end debug line here.
            WriteDebug(string.Format("Begin {0} end processing", MyCmdletName));
           
            base.EndProcessing();
            
        }

        /// <summary>
        /// The processing stage of cmdlet execution
        /// </summary>
        protected override void ProcessRecord()
        {

            try
            {
                PelnetiaLogger.LogBeginFunction();
                WriteDebug("Restore-SdSnapshot ProcessRecord");
                // A null path or snapshot name ends the record with a warning and a terminating
                // error, before any prompt or resource lookup.
                if ((Path == null) || (Snapshot == null))
                {
                    bOperationSuccess = false;
                    WriteWarning(SDResources.REMOVESD_THEPATHORS_47);
                    ThrowTerminatingError(new ErrorRecord(new Exception(SDResources.REMOVESD_INPUTISNUL_48), SDResources.RESTORES_RESTORESNA_68, ErrorCategory.InvalidArgument, this));
                }
                // The text is a header line naming the snapshot followed by one indented line per
                // path, for example the header, then " C:\\data", then " D:\\logs".
                string resourceString = string.Format(SDResources.RESTORE_FOLLOWING_SNAPSHOTS, Snapshot) + Environment.NewLine;
                foreach(object o in Path)
                {
                    // Items that are not strings give null from the cast, which formats as empty,
                    // leaving a line with only a space.
                    resourceString += string.Format(" {0}", (o as string)) + Environment.NewLine;
                }
                WriteVerbose(resourceString);
                WriteVerbose(string.Format(SDResources.RESTORES_SNAPSHOT0_69, new object[1]{ Snapshot}));
                // With ForceRestore set, ShouldProcess is never called, so -WhatIf and -Confirm
                // are not consulted and the restore goes ahead after the verbose note.
                if (ForceRestore == true) 
                {
                    WriteVerbose(SDResources.RESTORES_FORCERESTO_70);
                }
                else
                {
                    ShouldProcessReason shouldProcessReason;
                    if (!ShouldProcess(resourceString, resourceString + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out shouldProcessReason))
                    {
                        WriteDebug(String.Format("Should process returned false for reason: {0}", shouldProcessReason));
                        return;
                    }
                }

                WriteDebug(String.Format("Proceeding with {0} after confirmation", MyCmdletNameBracketed));
                // Resolution happens only after confirmation, so a declined prompt never touches
                // the storage layer.
                List<SDStorageResource> resources = GetResources(Path);

                if (resources == null || resources.Count == 0)
                {
                    bOperationSuccess = false;
                    string errmsg = SDResources.RENAMESD_NOQUALIFYI_63;
                    ThrowTerminatingError(new ErrorRecord(new Exception(errmsg), errmsg, ErrorCategory.OperationStopped, this));
                }

                // Only the first resolved resource's type is checked, but when it matches, every
                // entry in Path is validated.
                if (resources.First().ResourceType == ResourceType.StorageSystemObject)
                {
                    foreach (object o in Path)
                    {
                        //Validate the path whether it is root or not
                        Uri pathUri;
                        // A path such as \\server\share parses to segments "/" and "share", a
                        // count of 2, and is rejected; \\server\share\dir has three segments and
                        // passes. Non-UNC and unparsable paths are not checked.
                        if (Uri.TryCreate(Convert.ToString(o), UriKind.Absolute, out pathUri) && pathUri.IsUnc)
                        {
                            if (pathUri.Segments != null)
                            {
                                if (pathUri.Segments.Count() <= 2)
                                {
                                    bOperationSuccess = false;
                                    WriteVerbose(string.Format(SDResources.RESTORES_PATH0_71, o.ToString()));
                                    WriteWarning(SDResources.RESTORES_THEPATHINP_72);
                                    ThrowTerminatingError(new ErrorRecord(new Exception(SDResources.RESTORES_PATHINPUTI_73), SDResources.RESTORES_RESTORESNA_68, ErrorCategory.InvalidArgument, this));
                                }
                            }
                        }
                    }
                }

                // One request wraps exactly one restore parameter that holds every resource, not
                // one parameter per resource.
                SDSnapshotRestoreRequest1 SDSnapshotRestoreRequest = new SDSnapshotRestoreRequest1();
                //Generate the list of parameters
                List<SnapshotRestoreParam1> RestoreParamsList = new List<SnapshotRestoreParam1>();
                SnapshotRestoreParam1 RestoreParams = new SnapshotRestoreParam1();
                List<SnapshotLocator> SnapshotList = new List<SnapshotLocator>();
                SnapshotLocator SnapLoc;

                // Each resource gets its own locator with the same snapshot name, so the locator
                // array lines up index-by-index with the resource array.
                foreach (SDStorageResource sr in resources)
                {
                    SnapLoc = new SnapshotLocator();
                    SnapLoc.SnapshotName = Snapshot;
                    SnapLoc.AccessPoint = sr;
                    // The storage system and volume are applied only when both are non-empty;
                    // giving just one of them leaves both unset on every locator.
                    if (!string.IsNullOrEmpty(StorageSystem) && !string.IsNullOrEmpty(VolumeName))
                    {
                        SnapLoc.StorageSystemName = StorageSystem;
                        SnapLoc.StorageVolumeName = VolumeName;
                    }
                    SnapshotList.Add(SnapLoc);
                }

                RestoreParams.StorageResources = resources.ToArray();
                RestoreParams.Snapshots = SnapshotList.ToArray();
                RestoreParams.ForceRestore = ForceRestore;
                // The companion Specified flag follows the switch, so it is true only when
                // ForceRestore is set.
                RestoreParams.ForceRestoreSpecified = ForceRestore;
                RestoreParamsList.Add(RestoreParams);
                SDSnapshotRestoreRequest.SnapshotRestoreParams = RestoreParamsList.ToArray();

                SDSnapshotRestoreResponse1 response = null;

                // Both branches send the same request; they differ only in whether the service is
                // called in-process or through the proxy to Host.
                if (IsStandaloneMode())
                {
                    // If SDW framework is in standalone mode, invoke the SDW API
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    WriteVerbose(SDResources.RESTORES_RESTORINGT_74);
                    response = ServiceProviderFactory.SnapshotServiceProvider.SDSnapshotRestore(SDSnapshotRestoreRequest);
                }
                else
                {
                    // If SDW framework is in Webservice mode, invoke the Webservice API
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    WriteDebug(String.Format("SnapDriveHost: {0}", Host));
                    // The proxy is disposed as soon as the restore call returns; the port 808 is
                    // passed to the factory as given.
                    using (SDSnapshot_v1_1Proxy proxy = SdProxyFactory.GetSdSnapshotProxy(Host, 808))
                    { 
                        WriteVerbose(SDResources.RESTORES_RESTORINGT_74);
                        response = proxy.SDSnapshotRestore(SDSnapshotRestoreRequest);                        
                    }
                }

                // The state starts as Failed with no details; only a response with a Message sets
                // Details, so a null response or null Message writes these initial values.
                OperationState opstate = new OperationState(OpState.Failed, null);

                if (response != null)
                {
                    if (response.Message != null)
                    {
                        // On success only the details text changes; the state value set at
                        // construction is left as it is.
                        if (response.Message.SDError == SDErrors.Success)
                        {
                            opstate.Details = SDResources.RESTORES_THERESTORE_75;
                        }
                        else
                        {
                            // The base failure text gets the service's own message appended on a
                            // new line when there is one, for example the base text followed by
                            // the service's reason.
                            string errmsg = SDResources.RESTORES_RESTORESNA_77;

                            if (!string.IsNullOrEmpty(response.Message.Message))
                            {
                                errmsg += Environment.NewLine;
                                errmsg += response.Message.Message;
                            }

                            opstate.Details = errmsg;
                            bOperationSuccess = false;
                            ThrowTerminatingError(new ErrorRecord(new Exception(errmsg), response.Message.SDError.ToString(), ErrorCategory.InvalidResult, this));
                        }
                    }
                }

                // The output is the state's string form, not a snapshot object.
                WriteObject(opstate.ToString());
                base.ProcessRecord();
            }
            catch (Exception ex)
            {
                bOperationSuccess = false;
                // Any exception is reported under the fixed restore error id with only its message
                // kept, and the target is the cmdlet.
                ThrowTerminatingError(new ErrorRecord(new Exception(ex.Message), SDResources.RESTORES_RESTORESNA_68, ErrorCategory.InvalidResult, this));
            }
            finally
            {
                // This runs on every exit, including the declined prompt, so the logger's end call
                // and the status message always happen.
                PelnetiaLogger.LogEndFunction();
                // Need to provide information message as operation status
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }
        #endregion
    }
    #endregion
}
