/*
 * Deletes the named snapshots from every given path in one batch request after confirmation, then
 * writes a single text line summing up the outcome. ProcessRecord checks the inputs and builds a
 * confirmation text and one delete parameter for each path and snapshot pair. It sends the batch
 * in process or through a web-service proxy and folds each per-snapshot result into an
 * OperationState. Failed results become non-terminating errors, while exceptions end the cmdlet.
 * Logger begin and end calls bracket BeginProcessing and ProcessRecord, and bOperationSuccess,
 * shared by all records, feeds the final verbose status message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using ErrorCategory = System.Management.Automation.ErrorCategory;
using SnapDrive.Proxy;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.ServiceProviders;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// Remove Snapshot cmdlet.
    /// </summary>
    [OutputType("SnapDrive.Pelnetia.Interfaces.SDSnapshot")]

    [Cmdlet(VerbsCommon.Remove, "SdSnapshot",
                                      ConfirmImpact = ConfirmImpact.High,
                                      SupportsShouldProcess = true,
                                      SupportsTransactions = false)]
    public class RemoveSdSnapshot : SdCmdlet
    {
        /// <summary>
        /// Starts true, is set false by any failure and is never reset across records.
        /// </summary>
        bool bOperationSuccess = true;
        // Parameters
        [Alias("ids", "volumes", "shares", "AccessPoint")]
        [Parameter(Position = 0, Mandatory = true, ValueFromPipelineByPropertyName = true, HelpMessage = "Comma separated list of path to the snapshot. " +
                                            "It could be volumes, files, CIFS shares, NTFS filesystem objects")]
        public object[] Path { get; set; }
        /// <summary>
        ///  The remove-sdsnapshot cmdlet has been extended to accept <b>name</b> ofthe array of snapshots to be processed.
        /// The property can be used to pipeline the value, ie. value from get-sdsnapshot or new-sdsnapshot cmdlet <br/>
        /// </summary>
        [Alias("name", "SnapshotName", "snapname")]
        [Parameter(Position = 1, Mandatory = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The list of snapshot name to be deleted.")]
        public String[] Snapshot { get; set; }

        /// <summary>
        /// Handle the processing of SD storage operations
        /// </summary>
        protected override void BeginProcessing()
        {
            // Any failure while starting up becomes a terminating error with the Snapshot array as
            // its target object, and the logger end call runs either way.
            try
            {
                PelnetiaLogger.LogBeginFunction();
                WriteDebug(string.Format("{0} begin processing", MyCmdletNameBracketed));
                base.BeginProcessing();
            }
            catch (Exception e)
            {
                ThrowTerminatingError(new ErrorRecord(e, SDResources.REMOVESD_REMOVESNAP_46, ErrorCategory.InvalidArgument, Snapshot));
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
            PelnetiaLogger.LogBeginFunction();
            try
            {
                // Both arrays are required; a missing one first writes a warning, then ends the
                // cmdlet.
                if ((Path == null) || (Snapshot == null))
                {
                    WriteWarning(SDResources.REMOVESD_THEPATHORS_47);
                    bOperationSuccess = false;
                    ThrowTerminatingError(new ErrorRecord(new Exception(SDResources.REMOVESD_INPUTISNUL_48), SDResources.REMOVESD_REMOVESNAP_49, ErrorCategory.InvalidArgument, this));
                }

                // Adds one line per path and snapshot pair, so 2 paths and 3 names give 6 lines,
                // and a null path item shows as empty text. The same text serves as the
                // confirmation target and the prompt.
                string messageStr = string.Empty;
                foreach (object item in Path)
                    foreach (String snapItem in Snapshot)
                    {
                        messageStr += String.Format(SDResources.SNAPSHOT_TO_BE_REMOVED, snapItem, ((item != null) ? item.ToString() : String.Empty)) + Environment.NewLine;
                    }

                WriteVerbose(messageStr);

                ShouldProcessReason reason;
                // Declining returns without sending anything; the finally block still writes the
                // status message with the current flag.
                if (!this.ShouldProcess(messageStr, (messageStr + SDResources.REMOVESD_DOYOUWANTT_56), this.MyCmdletName, out reason))
                {
                    WriteDebug(String.Format("Should process returned false for reason: {0}", reason));
                    return;
                }

                WriteDebug(String.Format("Proceeding with {0} after confirmation", this.MyCmdletNameBracketed));

                SDSnapshotsDeleteRequest request = new SDSnapshotsDeleteRequest();
                request.bAbortOnError = false;
                request.iConcurrencyLevel = 0;

                List<SDStorageResource> resourceList = GetResources(Path);
                List<SnapshotDeleteParam> snapList = new List<SnapshotDeleteParam>();
                SnapshotDeleteParam snapDeleteParam;

                // Builds the same cross product as the message: resources A and B with names s1
                // and s2 give A/s1, A/s2, B/s1, B/s2. Each locator pairs the name with the
                // resource as its AccessPoint.
                foreach (SDStorageResource item in resourceList)
                {
                    foreach (String snapItem in Snapshot)
                    {
                        snapDeleteParam = new SnapshotDeleteParam();
                        snapDeleteParam.SnapshotLocator = new SnapshotLocator();
                        snapDeleteParam.SnapshotLocator.SnapshotName = snapItem;
                        snapDeleteParam.SnapshotLocator.AccessPoint = item;
                        snapList.Add(snapDeleteParam);
                    }
                }

                request.inParams = snapList.ToArray();

                SDSnapshotsDeleteResponse response = null;
                if (SdCmdlet.IsStandaloneMode())
                {
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    WriteVerbose(SDResources.REMOVESD_REMOVINGTH_50);
                    response = ServiceProviderFactory.SnapshotServiceProvider.SDSnapshotsDelete(request);
                }
                else
                {
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    using (var proxy = SdProxyFactory.GetSdSnapshotProxy(Host, 808))
                    {
                        WriteVerbose(SDResources.REMOVESD_REMOVINGTH_50);

                        response = proxy.SDSnapshotsDelete(request);
                    }
                }
                // The state starts as Failed and switches to Successful only when no result
                // reports a non-OK code.
                bool isSnapshotDeleted = true;
                OperationState state = new OperationState(OpState.Failed);
                if (response != null && response.deleteResults != null && response.deleteResults.Count() > 0)
                {
                    foreach (SnapshotDeleteResult item in response.deleteResults)
                    {
                        // Null results and results without a message are not counted as failures.
                        if (item != null && item.Message != null &&
                            item.Message.SDError != (int)SDAPIErrors.S_OK)
                        {
                            isSnapshotDeleted = false;

                            if (!string.IsNullOrEmpty(item.Message.Message))
                            {
                                // Details keeps the latest non-empty failure message, so with
                                // several failures only the last appears in the output. If every
                                // failed message is empty, ToString falls back to the generic
                                // failed text.
                                state.Details = String.Format(SDResources.REMOVESD_THEREMOVES_51, item.Message.Message);
                            }

                            bOperationSuccess = false;
                            WriteError(new ErrorRecord(new Exception(item.Message.Message), item.Message.SDError.ToString(), ErrorCategory.InvalidResult, this));
                        }
                    }
                }
                else
                {
                    // A null or empty result list counts as failure and raises an invalid-argument
                    // error.
                    isSnapshotDeleted = false;
                    bOperationSuccess = false;
                    WriteError(new ErrorRecord(new Exception(SDResources.REMOVEBA_ERRORINVAL_397), SDResources.REMOVESD_REMOVESNAP_49, ErrorCategory.InvalidArgument, this));
                }
                if (isSnapshotDeleted == true)
                {
                    state.State = OpState.Successful;
                    state.Details = SDResources.REMOVESD_THEREMOVES_53;
                }

                // Writes exactly one string per record: the details when set, otherwise a text
                // chosen by State.
                WriteObject(state.ToString());

                base.ProcessRecord();
            }
            catch (System.ServiceModel.FaultException fex)
            {
                // Service faults are logged with the exception and then ended like any other
                // error; both handlers build the same kind of error record.
                bOperationSuccess = false;
                PelnetiaLogger.LogCriticalError(SDResources.REMOVESD_FAILEDTODE_54, fex);
                ThrowTerminatingError(new ErrorRecord(new Exception(fex.Message), SDResources.REMOVESD_REMOVESNAP_49, ErrorCategory.InvalidResult, this));
            }
            catch (Exception ex)
            {
                bOperationSuccess = false;
                PelnetiaLogger.LogCriticalError(SDResources.REMOVESD_FAILEDTODE_54, ex);
                ThrowTerminatingError(new ErrorRecord(new Exception(ex.Message), SDResources.REMOVESD_REMOVESNAP_49, ErrorCategory.InvalidResult, this));
            }
            finally
            {
                // Pairs with the LogBeginFunction call at the start and reports the combined
                // success flag for this record.
                PelnetiaLogger.LogEndFunction();
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }
    }
}
