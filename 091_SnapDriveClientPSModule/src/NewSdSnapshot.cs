/*
 * Creates snapshots over all resources given in a record, after confirmation, and writes each
 * snapshot locator the service returns. ProcessRecord converts Path into storage resources, fills
 * one create request, and sends it in process or through a web-service proxy. A non-OK result code
 * yields a non-terminating error, while any exception ends the cmdlet. The bOperationSuccess field
 * is shared by every record of the pipeline and decides the final verbose status message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using SnapDrive.Proxy;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;

namespace SnapDrive.Client.PSModule
{
    [Cmdlet(VerbsCommon.New, "SdSnapshot",
                                      ConfirmImpact = ConfirmImpact.Medium,
                                      SupportsShouldProcess = true,
                                      SupportsTransactions = false)]
    [OutputType("SnapDrive.Pelnetia.Interfaces.SDSnapshot")]
    public class NewSdSnapshot : SdCmdlet
    {

        /// <summary>
        /// Accepts whole pipeline objects as well as property values; each record's array is
        /// snapshotted as one batch.
        /// </summary>
        [Alias("ids", "volumes", "shares")]
        [Parameter(Position = 0,
                            Mandatory = true,
                            ValueFromPipeline = true,
                            ValueFromPipelineByPropertyName = true,
                            HelpMessage = "Comma separated list of Ids for resources to snapshot. " +
                                            "The resources could be volumes, files, CIFS shares, NTFS filesystem objects")]
        public object[] Path { get; set; }

        /// <summary>
        /// Copied into the request as is, null included.
        /// </summary>
        [Alias("snap")]
        [Parameter(Position = 1, 
                            ValueFromPipelineByPropertyName = true, 
                            HelpMessage = "The name of the new snapshot to be created. " +
                                            "If not specified a GUID appended with timestamp will be generated and used as snapshot name.")]
        public string Snapshot { get; set; }

        /// <summary>
        /// Set false by any failure and never reset, so after one failed record every later record
        /// in the same pipeline also reports failure in its status message.
        /// </summary>
        bool bOperationSuccess = true;

        /// <summary>
        /// Inverted into DeleteAllOnOneFailure, so by default the request asks for all snapshots of
        /// the batch to be deleted when one fails; the switch turns that off.
        /// </summary>
        [Alias("nocleanup")]
        [Parameter(ValueFromPipelineByPropertyName = true, 
                    HelpMessage = "Indicates if the created snapshots need to be deleted if there is an error in one of the elements in the batch to be snaped")]
        public SwitchParameter NoCleanUpOnError { get; set; }

        /// <summary>
        /// Only when present are UpdateSnapmirror and its Specified flag set; otherwise both keep
        /// their defaults.
        /// </summary>
        [Alias("mirror")]
        [Parameter(HelpMessage = "Indicates if the a snapmirror update needs to be initiated after the snapshot operation")]
        public SwitchParameter UpdateMirror { get; set; }

        #region Cmdlet processing
        /// <summary>
        /// Handle the processing of SD storage operations
        /// </summary>
        protected override void BeginProcessing()
        {
            WriteDebug(String.Format("{0} begin processing", MyCmdletName));
            base.BeginProcessing();
        }

        protected override void ProcessRecord()
        {
            ShouldProcessReason reason;
            // Path items are joined through their ToString, so "E:\" and "F:\" give "E:\, F:\".
            // Declining returns before the try, so no status message is written.
            string target = String.Join(", ", Path);
            if (!ShouldProcess(target, target + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out reason))
            {
                return;
            }
            try
            {
                WriteDebug("new-sdsnapshot processrecord");
                List<SDStorageResource> resources = GetResources(Path);

                SDSnapshotCreateRequest request = new SDSnapshotCreateRequest();
                request.SnapshotCreateParams = new SnapshotCreateParams();
                request.SnapshotCreateParams.StorageResources = resources.ToArray();
                request.SnapshotCreateParams.SnapshotName = Snapshot;
                request.SnapshotCreateParams.DeleteAllOnOneFailure = !NoCleanUpOnError;
                // The Specified flag is set unconditionally so that the value is marked as given
                // even when it is false.
                request.SnapshotCreateParams.DeleteAllOnOneFailureSpecified = true;

                if (UpdateMirror)
                {
                    request.SnapshotCreateParams.UpdateSnapmirrorSpecified = true;
                    request.SnapshotCreateParams.UpdateSnapmirror = true;
                }

                WriteVerbose(SDResources.NEWSDSNA_BACKINGUPC_36);



                SDSnapshotCreateResponse response = null;
                if (SdCmdlet.IsStandaloneMode())
                {
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    response = ServiceProviderFactory.SnapshotServiceProvider.SDSnapshotCreate(request);
                }
                else
                {
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    using (var proxy = SdProxyFactory.GetSdSnapshotProxy(Host, 808))
                    {
                        response = proxy.SDSnapshotCreate(request);
                    }
                }

                // A non-OK code raises a non-terminating error, but any locators returned are
                // still written below, so partial results reach the pipeline.
                if (response.Message.SDError != (int)SDAPIErrors.S_OK)
                {
                    bOperationSuccess = false;
                    WriteError(new ErrorRecord(new Exception(response.Message.Message), response.Message.SDError.ToString(), ErrorCategory.InvalidResult, this));
                }

                if (response.SnapshotsCreated != null)
                {
                    foreach (SnapshotLocator locator in response.SnapshotsCreated)
                    {
                        WriteObject(locator);
                    }
                }

                base.ProcessRecord();
            }
            catch (Exception ex)
            {
                bOperationSuccess = false;
                // Any exception becomes a terminating error whose id is a fixed resource text. The
                // finally block still runs as it propagates, so the failure status message is
                // written.
                ThrowTerminatingError(new ErrorRecord(new Exception(ex.Message), SDResources.NEWSDSNA_BACKUPFAIL_38, ErrorCategory.InvalidResult, this));
            }
            finally
            {
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }

        protected override void EndProcessing()
        {
            WriteDebug("new-sdsnapshot end processing");
            base.EndProcessing();
        }
        #endregion Cmdlet processing

    }

}
