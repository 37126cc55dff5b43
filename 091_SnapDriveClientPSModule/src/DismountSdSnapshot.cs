/*
 * Dismounts storage resources that were mounted from a snapshot, using either an in-process
 * service provider or a remote web service proxy. ProcessRecord turns the Path input into storage
 * resources. When the input is not a CIFS share, it adds the snapshot as one more resource. It
 * then asks for confirmation, twice when parent clones are to be deleted, and sends one disconnect
 * request. A field records success or failure, and a finally block passes it to the base class
 * after every record.
 */
using System;
using System.Linq;
using System.Management.Automation;
using System.ServiceModel.Channels;
using System.Collections.Generic;
using SnapDrive.Proxy;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;
using System.Security.Permissions;
using SnapDrive.Resources;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// ConfirmImpact High means the ShouldProcess calls below prompt by default, because
    /// PowerShell's default $ConfirmPreference is High.
    /// </summary>
    [Cmdlet("Dismount", "SdSnapshot", ConfirmImpact = ConfirmImpact.High, SupportsShouldProcess = true, SupportsTransactions = false)]
    public class DismountSdSnapshot : SdCmdlet
    {
        /// <summary>
        /// Starts true and is set false on each failure path, and the finally block in
        /// ProcessRecord reports it. Nothing sets it back to true between pipeline records, so
        /// after one failure, later records of the same invocation also report false.
        /// </summary>
        private bool bOperationSuccess = true;
        /// <summary>
        /// List of CIFS shares to be dismounted
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, Position = 0, HelpMessage = "Comma separated list of shares to dismount from the snapshot. The following types are allowed string, 'SnapDrive.Pelnetia.Interfaces.SDCIFSShare', 'SDStorageResource' of type 'SDSMBShare'")]
        [Alias("ids")]
        public object[] Path
        {
            get;
            set;
        }
        /// <summary>
        /// Name of the snapshot which is mounted on the drive or mount point
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, Position = 1, HelpMessage = "Snapshot name which is mounted on the drive/mount point.")]
        [Alias("snap")]
        public string Snapshot
        {
            get;
            set;
        }
        /// <summary>
        /// When present, a second confirmation is asked and the request gets CascadeDelete set to
        /// true. When absent, CascadeDelete is left untouched.
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true, Position = 2, HelpMessage = "Cascade dismount and delete to offline parent volumes.")]
        [Alias("cascadedelete")]
        public SwitchParameter DeleteParentClones
        {
            get;
            set;
        }

        protected override void BeginProcessing()
        {
            WriteDebug(string.Format("{0} begin processing", MyCmdletName));
            base.BeginProcessing();
        }

        protected override void ProcessRecord()
        {
            try
            {
                WriteDebug("dismount-sisnapshot processrecord");

                // Get Storage resources
                List<SDStorageResource> storageResources;

                // The type of the first resource decides how the request is built. An empty list
                // makes First throw, and the catch turns that into a terminating error.
                storageResources = GetResources(Path);

                SDSnapshotDisconnectRequest1 disconnectRequest = new SDSnapshotDisconnectRequest1();

                // For anything other than a CIFS share, the snapshot name travels as one more
                // resource whose only set field is ResourceName. Snapshot is therefore required
                // here even though the parameter is optional.
                if (storageResources.First().ResourceType != ResourceType.STORAGE_RESOURCE_CIFS_SHARE)
                {
                    if (string.IsNullOrEmpty(Snapshot))
                    {
                        bOperationSuccess = false;
                        ThrowTerminatingError(new System.Management.Automation.ErrorRecord(new Exception(SDResources.REMOVESD_INPUTISNUL_48), SDResources.SNAPDISCONNECT_CMDLET_ERROR,
                                                            ErrorCategory.InvalidArgument, this));
                    }

                    SDStorageResource sdSnapshot = new SDStorageResource();
                    sdSnapshot.ResourceName = Snapshot;
                    storageResources.Add(sdSnapshot);

                }


                // One confirmation line per resource: for example, one drive plus the appended
                // snapshot gives two DISMOUNT_RESOURCE lines.
                string paths = string.Empty;
                foreach (SDStorageResource resource in storageResources)
                {
                    paths += string.Format(SDResources.DISMOUNT_RESOURCE, resource.ResourceName) + System.Environment.NewLine;
                }
                ShouldProcessReason reason = ShouldProcessReason.None;
                // Returning here sends nothing. With -WhatIf, ShouldProcess returns false and
                // reason says WhatIf, which goes to the debug stream.
                if (!ShouldProcess(paths, paths + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out reason))
                {
                    WriteDebug(string.Format("Should process returned false for reason: {0}", reason));
                    return;
                }

                WriteDebug(string.Format("Proceeding with {0} after confirmation", MyCmdletNameBracketed));
                if (DeleteParentClones.IsPresent)
                {
                    // Declining this second prompt cancels the whole dismount, not just the
                    // cascade.
                    if (!ShouldProcess(paths, paths + SDResources.REMOVESD_DOYOUWANTTPARENTS, MyCmdletName, out reason))
                    {
                        WriteDebug(string.Format("Parricide should process returned false for reason: {0}", reason));
                        return;
                    }
                    WriteDebug(string.Format("Proceeding with ParricideDismount {0} after confirmation", MyCmdletNameBracketed));
                    disconnectRequest.CascadeDelete = true;
                }

                disconnectRequest.StorageResources = storageResources.ToArray();
                WriteVerbose(SDResources.SNAPCONNECT_CMDLET_DISMOUNTIN);
                SDSnapshotDisconnectResponse1 wsResponse = null;
                // Standalone mode calls the provider inside this process. Otherwise the same
                // request goes to Host through a proxy, which the using block disposes after the
                // call.
                if (IsStandaloneMode())
                {
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    wsResponse = ServiceProviderFactory.SnapshotServiceProvider.SDSnapshotDisconnect(disconnectRequest);
                }
                else
                {
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    // Remote mode uses port 808.
                    using (SDSnapshot_v1_1Proxy proxy = SdProxyFactory.GetSdSnapshotProxy(Host, 808))
                    {
                        wsResponse = proxy.SDSnapshotDisconnect(disconnectRequest);
                    }
                }

                // A failure reported by the service becomes a non-terminating error, so the
                // pipeline continues. On success, both the service message and a fixed success
                // text are written as output.
                if (wsResponse.Message.SDError != SDError.SUCCESS)
                {
                    bOperationSuccess = false;
                    WriteError(new System.Management.Automation.ErrorRecord(new Exception(wsResponse.Message.Message), wsResponse.Message.SDError.ToString(),
                                        ErrorCategory.InvalidResult, this));
                }
                else
                {
                    WriteObject(wsResponse.Message.Message);
                    WriteObject(SDResources.SNAPDISCONNECT_CMDLET_SUCCESS);
                }

                base.ProcessRecord();
            }
            catch (Exception ex)
            {
                bOperationSuccess = false;
                // Any exception, including one caused by a null response, becomes a terminating
                // error that keeps only the original message.
                ThrowTerminatingError(new System.Management.Automation.ErrorRecord(new Exception(ex.Message), SDResources.SNAPDISCONNECT_CMDLET_ERROR,
                                                    ErrorCategory.InvalidResult, this));
            }
            finally
            {
                // Also runs after the early ShouldProcess returns, so a declined prompt still
                // reports the current flag value.
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }

        protected override void EndProcessing()
        {
            WriteDebug("dismount-sisnapshot end processing");
            base.EndProcessing();
        }


    }
}
