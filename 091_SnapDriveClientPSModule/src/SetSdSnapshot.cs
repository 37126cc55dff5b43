/*
 * Attaches a SnapMirror label to one snapshot on one or more volumes of a storage system, and
 * writes out the updated snapshots. ProcessRecord builds one snapshot locator per volume name and
 * sends a single set-attributes request, either to the in-process provider or to a remote net.tcp
 * channel on Host. It then writes each successful per-snapshot result, and writes a
 * non-terminating error if the overall reply reports failure. There is no confirmation step.
 */
using System;
using System.Linq;
using System.Management.Automation;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Proxy;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Resources;
using System.Collections.Generic;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// SupportsShouldProcess is false, so -WhatIf and -Confirm are not offered and the label is
    /// applied without prompting.
    /// </summary>
    [Cmdlet("Set", "SdSnapshot", ConfirmImpact = ConfirmImpact.None, SupportsShouldProcess = false, SupportsTransactions = false)]
    [OutputType(new string[] { "SnapDrive.Pelnetia.Interfaces.SDSnapshot" })]
    public class SetSdSnapshot : SdCmdlet
    {
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, Position = 0, HelpMessage = "The name of the snapshot for which the label needs to be attached. The snapshot needs to exists in all the specified volumes.")]
        [Alias(new string[] { "snap", "SnapshotName" })]
        public string Snapshot
        {
            get;
            set;
        }

        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, Position = 1, HelpMessage = "Name of the Storage System in which the specified snapshot exists")]
        [Alias(new string[] { "vsserver", "StorageSystemName" })]
        public string StorageSystem
        {
            get;
            set;
        }

        // Each name becomes its own locator, sharing the same Snapshot and StorageSystem.
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, Position = 2, HelpMessage = "The list of volumes in which the specified snapshot exists")]
        [Alias(new string[] { "vol", "volume", "StorageVolumeName" })]
        public string[] VolumeName
        {
            get;
            set;
        }

        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, Position = 3, HelpMessage = "The label to be attached to the snapshot")]
        [Alias(new string[] { "label" })]
        public string SnapMirrorLabel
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
                WriteDebug(string.Format("{0} processrecord", MyCmdletName));

                SDSnapshotSetAttributesRequest snapAttrRequest = new SDSnapshotSetAttributesRequest();
                snapAttrRequest.Label = SnapMirrorLabel;

                List<SnapshotLocator> snapshotlist = new List<SnapshotLocator>();
                SnapshotLocator snapLocator;
                // Example: Snapshot s, StorageSystem A and VolumeName v1, v2 give two locators,
                // (A, v1, s) and (A, v2, s). The single Label on the request applies to both.
                foreach (string vol in VolumeName)
                {
                    snapLocator = new SnapshotLocator();
                    snapLocator.StorageSystemName = StorageSystem;
                    snapLocator.StorageVolumeName = vol;
                    snapLocator.SnapshotName = Snapshot;
                    snapshotlist.Add(snapLocator);
                }
                snapAttrRequest.Snapshots = snapshotlist.ToArray();

                SDSnapshotSetAttributesResponse snapAttrResponse = null;
                if (IsStandaloneMode())
                {
                    snapAttrResponse = ServiceProviderFactory.SnapshotServiceProvider.SDSnapshotSetAttributes(snapAttrRequest);
                }
                else
                {
                    // The remote path wraps a channel built from a net.tcp address template with
                    // host and port placeholders. The using block disposes it after the call.
                    using (SdChannel<SDSnapshot_v1_1Channel> proxy = SdProxyFactory.GetSnapshotProxy(Host, 808, "net.tcp://{0}:{1}/SnapDrive/Snapshot"))
                    {
                        snapAttrResponse = proxy.Proxy.SDSnapshotSetAttributes(snapAttrRequest);
                    }
                }

                // Per-snapshot outcomes are checked one by one. Only results whose SDError is 0
                // and that carry a snapshot are written, and failed results produce no output of
                // their own.
                if (snapAttrResponse != null && snapAttrResponse.setSnapshotAttributesResults != null && snapAttrResponse.setSnapshotAttributesResults.Count() > 0)
                {
                    foreach(SDSnapshotSetAttributesResult res in snapAttrResponse.setSnapshotAttributesResults)
                    {
                        if(res != null && res.Message != null && res.Message.SDError == 0 && res.Snapshot != null)
                        {
                            WriteObject (res.Snapshot);
                        }
                    }
                }

                // The overall status is checked separately, so one call can produce both output
                // and an error. The service message is used when present, otherwise the fixed
                // SETLABEL_ERROR text. A null response produces neither output nor error.
                if (snapAttrResponse != null && snapAttrResponse.Message != null && snapAttrResponse.Message.SDError != 0)
                {
                    string msg = SDResources.SETLABEL_ERROR;
                    if (!string.IsNullOrEmpty(snapAttrResponse.Message.Message))
                    {
                        msg = snapAttrResponse.Message.Message;
                    }

                    WriteError(new System.Management.Automation.ErrorRecord(new Exception(msg), snapAttrResponse.Message.SDError.ToString(),
                                        ErrorCategory.InvalidResult, this));
                }
                base.ProcessRecord();
            }
            catch (Exception ex)
            {
                // Any exception, for example from a null VolumeName, becomes a terminating error
                // that keeps only the original message.
                ThrowTerminatingError(new System.Management.Automation.ErrorRecord(new Exception(ex.Message), SDResources.SETLABEL_ERROR,
                                        ErrorCategory.InvalidResult, this));
            }
        }

        protected override void EndProcessing()
        {
            WriteDebug(string.Format("{0} end processing", MyCmdletName));
            base.EndProcessing();
        }
    }
}
