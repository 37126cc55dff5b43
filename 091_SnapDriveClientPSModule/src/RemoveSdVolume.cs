/*
 * Deletes a named storage volume on a given storage system. ProcessRecord builds a remove request
 * from Volume and StorageSystem and asks for confirmation with a caution message. It then sends
 * the request either to the in-process provisioning service provider in standalone mode or through
 * a web-service channel to Host. A failed result becomes a non-terminating error, and any
 * exception becomes a terminating one. The bOperationSuccess field links these paths and is
 * reported in the finally block.
 */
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
    /// <para type="synopsis">Deletes a storage volume from the host computer.</para>
    /// <para type="description">The Remove-SdVolume cmdlet deletes a storage volume from the host computer.</para>    
    /// 
    /// <example>
    ///     <code>PS C:\> Remove-SdVolume -Volume Vol1</code> 
    ///     <para>Deletes storage volume named as Vol1.</para>
    /// </example>
    /// 
    /// <example>
    ///     <code>PS C:\> Get-SdVolume Vol1 | Remove-SdVolume </code> 
    ///     <para>Deletes storage volume specified as value of the output of Get-SdVolume.</para>
    /// </example>
    /// 
    /// <para type="link">remove-sddisk</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "SdVolume", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High, SupportsTransactions = false)]
    public class RemoveSdVolume : SdCmdlet
    {
        /// <summary>
        /// The name of the volume to be removed.
        /// 
        /// </summary>
        [Parameter(Mandatory = true, Position = 0, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the volume to be removed.")]
        [Alias("vol")]
        public string Volume
        { get; set; }
        

        /// <summary>
        /// Both mandatory string parameters are copied into the request as given. No emptiness
        /// check is made here, so the service receives whatever values PowerShell binds.
        /// </summary>
        [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "Storage system name or IP address for which snapshots are requested")]
        [Alias("vsserver")]
        public String StorageSystem
        {
            get;
            set;
        }

        /// <summary>
        /// Starts true and is cleared only on a failed result or a caught exception. The finally
        /// block in ProcessRecord reads it to write the closing verbose status.
        /// </summary>
        private bool bOperationSuccess = true; 

        /// <summary>
        /// Begin Processing
        /// </summary>
        protected override void BeginProcessing()
        {
            WriteDebug(String.Format("{0} begin processing", MyCmdletName));
            base.BeginProcessing();
        }

        /// <summary>
        /// Runs once per bound input record, so each piped volume gets its own confirmation and
        /// remove call.
        /// </summary>
        protected override void ProcessRecord()
        {
            try
            {
                SDGetRemoveVolumeRequest request = new SDGetRemoveVolumeRequest();
                request.Name = this.Volume;
                request.StorageSystem = this.StorageSystem;
                // Build confirmation msg.
                string actionMsg = String.Empty;
                // The same text serves as the verbose message, the ShouldProcess action
                // description and the start of the confirmation query.
                actionMsg = string.Format("Storage volume '{0}' will be removed. \nCAUTION: Any active luns or shares present on the volume are lost.", this.Volume);

                WriteVerbose(actionMsg);

                // Check for confirmation and take appropriate action.
                ShouldProcessReason reason = ShouldProcessReason.None;
                // ShouldProcess returns false under -WhatIf or when the user declines. The early
                // return skips the remove call, and the finally block still reports success
                // because the flag was not cleared.
                if (!ShouldProcess(actionMsg, actionMsg + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out reason))
                {
                    WriteDebug(String.Format("Should process returned false for reason: {0}", reason));
                    return;
                }

                WriteDebug(string.Format("Proceeding with {0} after confirmation", MyCmdletNameBracketed));

                WriteVerbose(String.Format(SDResources.VOL_REMOVAL, this.Volume));
                {
                    SDGetRemoveVolumeResponse response = null;

                    if (IsStandaloneMode())
                    {
                        WriteDebug("Standalone Mode. The SDW API will be invoked.");
                        response = ServiceProviderFactory.ProvisioningServiceProvider.RemoveVolume(request);
                    }
                    else
                    {
                        WriteDebug("Webservice Mode. The Webservice API will be invoked");
                        // Disposing the channel in this using block closes it right after the
                        // single RemoveVolume call.
                        using (SdChannel<SDProvisioningManagementChannel> ssc = SdProxyFactory.GetProvisioningManagementProxy(Host, 808))
                        {
                            response = ssc.Proxy.RemoveVolume(request);
                        }
                    }

                    // The response is used without a null check. A null response or Result throws
                    // here, and the catch below turns that into a terminating error.
                    if (response.Result.SDError != Result.CommandSucceeded)
                    {
                        bOperationSuccess = false;
                        // This error is non-terminating, so later pipeline records are still
                        // processed.
                        WriteError(new ErrorRecord(new Exception(response.Result.Message), response.Result.SDError.ToString(), ErrorCategory.NotSpecified, this));
                    }
                    base.ProcessRecord();
                }
            }
            catch (Exception ex)
            {
                bOperationSuccess = false;
                // Only the inner exception's message is kept, and the resource string becomes the
                // error id. ThrowTerminatingError stops the pipeline.
                ThrowTerminatingError(new ErrorRecord(new Exception(ex.Message), SDResources.VOLUMEDEL_FAILEDTOREM, ErrorCategory.NotSpecified, this));
            }
            finally
            {
                // Runs after the early return and after ThrowTerminatingError, so a status message
                // is always attempted.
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
