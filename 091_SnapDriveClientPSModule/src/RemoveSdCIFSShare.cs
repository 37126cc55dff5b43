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
    /// <para type="synopsis">Deletes one or more CIFS shares from one or more host paths.</para>
    /// <para type="description">The Remove-SdSMBShare cmdlet deletes one or more CIFS shares from one or more host paths.</para>    
    /// 
    /// <example>
    ///     <code>PS C:\> Remove-SdSMBShare -Path Sd_1</code> 
    ///     <para>Deletes CIFS share with the name Sd_1.</para>
    /// </example>
    /// 
    /// <example>
    ///     <code>PS C:\> Remove-SdSMBShare -Path Sd_1, Sd2, ...</code> 
    ///     <para>Deletes multiple CIFS shares with names Sd_1, Sd_2 ...</para>
    /// </example> 
    /// 
    /// <example>
    ///     <code>PS C:\> Get-SdCIFSShare -Path Sd_1 | Remove-SdSMBShare </code> 
    ///     <para>Deletes the CIFS share named "Sd_1".</para>
    /// </example>
    /// 
    /// <para type="link">get-sdcifsshare</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "SdSMBShare", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High, SupportsTransactions = false)]
    public class RemoveSdCIFSShare : SdCmdlet
    {

        /// <summary>
        /// <para type="synopsis">The file system path that is shared through this CIFS share.</para>
        /// 
        /// <para type="description">Specifies the file system path that is shared through this CIFS share.</para>
        /// <para type="description">Ex: C:\>Remove-SdSMBShare -path sd_1</para>
        /// <para type="description">Ex: C:\> Remove-SdSMBShare -path sd_1, sd_2, ...</para>
        /// 
        /// </summary>

        [Parameter(Mandatory = true, Position = 0, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true, HelpMessage = "The file system path that is shared through this CIFS share.")]
        [Alias("ids", "shares","HostResource")]
        public object[] Path
        { get; set; }

        /// <summary>
        /// Begin Processing
        /// </summary>
        protected override void BeginProcessing()
        {
            WriteDebug(String.Format("{0} begin processing", MyCmdletName));
            base.BeginProcessing();
        }

        /// <summary>
        /// Instance-wide and never reset, so a failure in one pipeline record carries over to the
        /// status of later records.
        /// </summary>
        private bool bOperationSuccess = true; 
        /// <summary>
        /// Removes the shares resolved from Path after a single confirmation covering all of them.
        /// A failed result writes a non-terminating error.
        /// </summary>
        protected override void ProcessRecord()
        {
            try
            {
                SDGetRemoveCIFSShareRequest request = new SDGetRemoveCIFSShareRequest();
                // Path items may be names or pipeline objects. GetResources resolves them, and an
                // empty result stops the record.
                List<SDStorageResource> resources = GetResources(this.Path);
                if ((null == resources) || (resources.Count <= 0))
                {
                    ThrowTerminatingError(new ErrorRecord(new ArgumentNullException(SDResources.GETSDSNA_RESOURCESS_1), SDResources.GETSDSNA_PLEASECHEC_2,
                                                                ErrorCategory.InvalidData, this));
                    // Never reached, because ThrowTerminatingError does not return.
                    return;
                }
                request.CIFSShares = resources;

                // Build confirmation msg.
                string actionMsg = String.Empty;
                // Every resolved resource must be an SDCIFSShare. Any other type throws an invalid
                // cast here, and the catch turns it into a terminating error.
                foreach (SDCIFSShare sdshare in resources)
                {
                    // One line per share; for example, two shares give a two-line prompt listing
                    // both names.
                    actionMsg += String.Format("cifsShares '{0}' will be removed", sdshare.ShareName) + Environment.NewLine;
                }
                
                WriteVerbose(actionMsg);

                // Check for confirmation and take appropriate action.
                ShouldProcessReason reason = ShouldProcessReason.None;
                // When declined or run with -WhatIf, no shares are removed and only a debug line
                // is written.
                if (!ShouldProcess(actionMsg, actionMsg + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out reason))
                {
                    WriteDebug(String.Format("Should process returned false for reason: {0}", reason));
                    return;
                }

                WriteDebug(string.Format("Proceeding with {0} after confirmation", MyCmdletNameBracketed));

                WriteVerbose(SDResources.CIFS_REMOVING);
                {
                    SDGetRemoveCIFSShareResponse response = null;

                    if (IsStandaloneMode())
                    {
                        WriteDebug("Standalone Mode. The SDW API will be invoked.");
                        response = ServiceProviderFactory.ProvisioningServiceProvider.RemoveCIFSShare(request);
                    }
                    else
                    {
                        WriteDebug("Webservice Mode. The Webservice API will be invoked");
                        // The channel is disposed before the response is inspected.
                        using (SdChannel<SDProvisioningManagementChannel> ssc = SdProxyFactory.GetProvisioningManagementProxy(Host, 808))
                        {
                            response = ssc.Proxy.RemoveCIFSShare(request);
                        }
                    }

                    // Only the overall Result is checked. No per-share outcome is reported.
                    if (response.Result.SDError != Result.CommandSucceeded)
                    {
                        bOperationSuccess = false;
                        WriteError(new ErrorRecord(new Exception(response.Result.Message), response.Result.SDError.ToString(), ErrorCategory.NotSpecified, this));
                    }
                    base.ProcessRecord();
                }
            }
            catch (Exception ex)
            {
                bOperationSuccess = false;
                // The error keeps only the message; the original exception type and stack are
                // dropped.
                ThrowTerminatingError(new ErrorRecord(new Exception(ex.Message), SDResources.CIFSSERV_FAILEDTOREM, ErrorCategory.NotSpecified, this));
            }
            finally 
            {
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }

        protected override void EndProcessing()
        {
            WriteDebug(string.Format("{0} end processing", MyCmdletName));
            base.EndProcessing();
        }
    }
}
