/*
 * Renames a snapshot, given either share or filesystem paths or a storage system and volume, and
 * writes each renamed snapshot to the pipeline. ProcessRecord first rejects a new name equal to
 * the old one, then asks for confirmation. It builds a rename request: one entry per resolved
 * resource for the SharePath set, or a single entry located by storage system and volume. The
 * request goes either to the in-process snapshot service provider or to a web service proxy,
 * depending on the mode. The bOperationSuccess field is cleared on any failure and reported as a
 * verbose status message in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using SDErrors = SnapDrive.Pelnetia.Interfaces.SDError;
using System.IO;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Proxy;
using SnapDrive.Resources;


namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// This cmdlet is used to rename snapshot(snapshots).
    /// </summary>
    #region Rename-Sdsnapshot: Rename-sdsnapshot command
    [Cmdlet(VerbsData.Rename, "SdSnapshot", SupportsShouldProcess = true, SupportsTransactions = false, ConfirmImpact = ConfirmImpact.High), OutputType("SnapDrive.Pelnetia.Interfaces.SDSnapshot")]
    public class RenameSdSnapshot : SdCmdlet
    {
        // operation status in verbose messages
        private bool bOperationSuccess = true;

        #region Param 0: Path parameter for SharePath param set
        /// <summary>
        /// Takes raw objects rather than strings, because GetResources turns them into storage
        /// resources later. It belongs only to the SharePath parameter set, so it can't be combined
        /// with StorageSystem or VolumeName.
        /// </summary>
        [Alias("ids", "volumes", "shares", "AccessPoint"),
        Parameter(ParameterSetName = "SharePath", Position = 0, Mandatory = true,
            ValueFromPipelineByPropertyName = true, HelpMessage = "Comma separated list of Ids for resources to snapshot. The resources could be volumes, files, CIFS shares, NTFS filesystem objects")]
        public object[] Path { get; set; }
        #endregion

        #region Param: 0 StorageSystem for StorageSystem param set
        /// <summary>
        /// Gets or sets the storage system name
        /// </summary>
        [Alias("vsserver", "cserver"),
        Parameter(ParameterSetName = "StorageSystem", Position = 0, Mandatory = true,
           ValueFromPipelineByPropertyName = true, HelpMessage = "Storage system name to snapshot.")]
        public string StorageSystem { get; set; }
        #endregion

        #region Param: 1 VolumeName for StorageSystem param set
        /// <summary>
        /// Gets or sets volume name for scapshot operation
        /// </summary>
        [Alias("vol", "volume"),
        Parameter(ParameterSetName = "StorageSystem", Position = 1, Mandatory = true,
           ValueFromPipelineByPropertyName = true, HelpMessage = "Volume name for snapshot.")]
        public string VolumeName { get; set; }
        #endregion

        #region Param: 1/2 Snapshot
        /// <summary>
        /// Gets or sets the snapshot name which is to be renamed.
        /// </summary>
        [Alias("snap", "SnapshotName", "snapname"),
        Parameter(ParameterSetName = "SharePath", Position = 1, Mandatory = true,
            ValueFromPipelineByPropertyName = true, HelpMessage = "Name of snapshot to be renamed."),
        Parameter(ParameterSetName = "StorageSystem", Position = 2, Mandatory = true,
            ValueFromPipelineByPropertyName = true, HelpMessage = "Name of snapshot to be renamed.")]
        public string Snapshot
        { get; set; }
        #endregion

        #region Param: 2/3 NewName
        /// <summary>
        /// Gets or sets the new name for the snapshot.
        /// </summary>
         [Parameter(ParameterSetName = "SharePath", Position = 2, Mandatory = true,
            ValueFromPipelineByPropertyName = true, HelpMessage = "New name of snapshot."),
        Parameter(ParameterSetName = "StorageSystem", Position = 3, Mandatory = true,
            ValueFromPipelineByPropertyName = true, HelpMessage = "New name of snapshot.")]
        public string NewName { get; set; }
        #endregion


        #region Cmdlet Block Overrides
        /// <summary>
        /// The begin stage of cmdlet execution
        /// </summary>
        protected override void BeginProcessing()
        {
            // The debug lines bracket the base call, and the finally block writes the end line
            // even if base.BeginProcessing throws.
            try
            {
                WriteDebug(string.Format("Begin {0} begin processing", MyCmdletName));
                
                base.BeginProcessing();
               
            }

            finally
            {
                WriteDebug(string.Format("End {0} begin processing", MyCmdletName));                
            }
        }

        /// <summary>
        /// The processing stage of cmdlet execution
        /// </summary>
        protected override void ProcessRecord()
        {
            try
            {
                WriteDebug("Begin RenameSdSnapshot ProcessRecord");
                // The comparison is case-sensitive, so renaming "Snap1" to "snap1" is let through,
                // while "Snap1" to "Snap1" stops here.
                if (String.Compare(Snapshot, NewName, false) == 0)
                {
                    string s = SnapDrive.Resources.SDResources.RENAMESD_NEWNAMEFOR_62;
                    // Throwing here ends the record before any confirmation prompt or service call
                    // is made.
                    ThrowTerminatingError(new ErrorRecord(new Exception(s), s, ErrorCategory.OperationStopped, this));
                }

                // The same text is used as the verbose message and as the ShouldProcess target,
                // and the confirmation query adds the question resource to it.
                string resourceString = string.Format(SnapDrive.Resources.SDResources.SNAPSHOT_TO_BE_RENAMED, Snapshot, NewName);
                WriteVerbose(resourceString);
                ShouldProcessReason shouldProcessReason;
                // The check fails under -WhatIf or when the user declines. The early return skips
                // the request, but the finally block still reports the status with
                // bOperationSuccess unchanged.
                if (!ShouldProcess(resourceString, resourceString + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out shouldProcessReason))
                {
                    WriteDebug(String.Format("Should process returned false for reason: {0}", shouldProcessReason));
                    return;
                }
                WriteDebug(String.Format("Proceeding with {0} after confirmation", MyCmdletNameBracketed));

                SDSnapshotsRenameRequest sDSnapshotRenameRequest = new SDSnapshotsRenameRequest();
                List<SnapshotRenameParams> ReqList = new List<SnapshotRenameParams>();

                // The parameter set decides how the snapshot is located: by access point for
                // SharePath, or by storage system and volume names otherwise.
                if (ParameterSetName.Equals("SharePath", StringComparison.InvariantCultureIgnoreCase))
                {
                    //Path is given. Get storage resource(s) for this.
                    List<SDStorageResource> resources = GetResources(Path);
                    // Paths that resolve to nothing end the record with a terminating error
                    // instead of sending an empty request.
                    if (resources == null || resources.Count == 0)
                    {
                        string errmsg = SDResources.RENAMESD_NOQUALIFYI_63;
                        ThrowTerminatingError(new ErrorRecord(new Exception(errmsg), errmsg, ErrorCategory.OperationStopped, this));
                    }
                    //For each of the resource create a SnapshotRenameParams.
                    //This is the Storageresource-snapshot combination that will be renamed.
                    foreach (SDStorageResource sr in resources)
                    {
                        // Each resource gets its own entry with the same old and new names, so
                        // three resolved resources produce three entries in one request.
                        SnapshotRenameParams renreq = new SnapshotRenameParams();
                        renreq.OldSnapshot = new SnapshotLocator();
                        renreq.OldSnapshot.AccessPoint = sr;
                        renreq.OldSnapshot.SnapshotName = Snapshot;
                        renreq.NewSnapshotName = NewName;
                        ReqList.Add(renreq);
                    }
                }
                else
                {
                    // Volume and storage system information is given instead of path
                    SnapshotRenameParams renreq = new SnapshotRenameParams();
                    renreq.OldSnapshot = new SnapshotLocator();
                    // With no access point, the service has to locate the snapshot from the
                    // storage system and volume names alone.
                    renreq.OldSnapshot.AccessPoint = null;
                    renreq.OldSnapshot.StorageSystemName = StorageSystem;
                    renreq.OldSnapshot.StorageVolumeName = VolumeName;
                    renreq.OldSnapshot.SnapshotName = Snapshot;
                    renreq.NewSnapshotName = NewName;
                    ReqList.Add(renreq);
                }

                // All entries travel in a single request, in the order they were built.
                sDSnapshotRenameRequest.inParams = ReqList.ToArray();

                SDSnapshotsRenameResponse SDSnapshotsRenameResponse = null;
                // Standalone mode calls the service provider in-process; otherwise the call goes
                // through a proxy to the web service on Host.
                if (IsStandaloneMode())
                {
                    // If SDW framework is in standalone mode, invoke the SDW API
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    SDSnapshotsRenameResponse = ServiceProviderFactory.SnapshotServiceProvider.SDSnapshotsRename(sDSnapshotRenameRequest);
                }
                else
                {
                    // If SDW framework is in Webservice mode, invoke the Webservice API
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");

                    // The using block disposes the proxy as soon as the single call returns; the
                    // port 808 is passed to the factory as given.
                    using (SDSnapshot_v1_1Proxy sDSnapshotProxy = SdProxyFactory.GetSdSnapshotProxy(Host, 808))
                    {
                        SDSnapshotsRenameResponse = sDSnapshotProxy.SDSnapshotsRename(sDSnapshotRenameRequest);
                    }
                }

                // A null response carries no per-entry results, so it is treated as a failure of
                // the whole operation.
                if (SDSnapshotsRenameResponse == null)
                {
                    string errmsg = SDResources.RENAMESD_INVALIDRES_64;
                    ThrowTerminatingError(new ErrorRecord(new Exception(errmsg), errmsg, ErrorCategory.OperationStopped, this));
                }

                // We are renaming the snapshot and not removing any resource.
                //So no need to check for host name details or dismount the dependents
                //Process the response
                foreach (SnapshotRenameResult snapResponse in SDSnapshotsRenameResponse.renameResults)
                {
                    // Null entries in the results are skipped without writing either output or an
                    // error.
                    if (snapResponse != null)
                    {
                        // A missing Message counts as success, so only an explicit non-Success
                        // error code produces a failure.
                        if (snapResponse.Message == null || snapResponse.Message.SDError == SDErrors.Success)
                        {
                            WriteObject(snapResponse.Snapshot);
                        }
                        else
                        {
                            bOperationSuccess = false;
                            // The failure message and error target use the access point; a
                            // result located only by storage system and volume carries none.
                            string errMsg = string.Format(SDResources.RENAMESD_RENAMEOPER_65, Convert.ToString(snapResponse.Snapshot.AccessPoint), snapResponse.Message.Message);
                            WriteError(new ErrorRecord(new Exception(errMsg), errMsg, ErrorCategory.InvalidResult, snapResponse.Snapshot.AccessPoint));
                        }
                    }
                }
                // The base class runs only after all results have been written.
                base.ProcessRecord();
            }
            catch (PipelineStoppedException pse)
            {
                bOperationSuccess = false;
                // PipelineStoppedException is caught first so that its own ErrorRecord is rethrown
                // unchanged, instead of being wrapped by the generic handler below.
                ThrowTerminatingError(pse.ErrorRecord);
            }
            catch (Exception ex)
            {
                bOperationSuccess = false;
                // Only the message of the original exception is kept; the error id is the fixed
                // resource string and the target is the cmdlet itself.
                ThrowTerminatingError(new ErrorRecord(new Exception(ex.Message), SDResources.RENAMESD_RENAMESNAP_66, ErrorCategory.OperationStopped, this));
            }
            finally
            {
                // The finally block runs on every exit, including the early return and terminating
                // errors, so a status message is always emitted.
                WriteDebug("End RenameSdSnapshot ProcessRecord");

                // Need to provide information message as operation status
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }

        /// <summary>
        /// The end stage of cmdlet execution
        /// </summary>
        protected override void EndProcessing()
        {
            // The try/finally makes sure the end debug line is written even if base.EndProcessing
            // throws.
            try
            {
                WriteDebug("Begin RenameSdSnapshot.EndProcessing.");
                base.EndProcessing();
            }
            finally
            {
                WriteDebug("End RenameSdSnapshot.EndProcessing.");
            }
        }
        #endregion
    }
    #endregion
}
