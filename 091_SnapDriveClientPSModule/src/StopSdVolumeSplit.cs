/*
 * Stops the split of clones for the resources named by the cmdlet's paths. The paths are resolved
 * and validated, then sent in one stop request after a ShouldProcess confirmation. The request
 * goes either to the local clone-split service provider or to the web-service proxy, depending on
 * standalone mode. A failure in the single response message is reported as a non-terminating
 * error, and the response is still written. Any other exception except a pipeline stop becomes a
 * terminating VOLUMESPLIT_FAILED error, and the finally block always reports the outcome from
 * bOperationSuccess.
 */
using System;
using System.Linq;
using System.Management.Automation;
using ErrorCategory = System.Management.Automation.ErrorCategory;
using System.Management.Automation.Runspaces;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Proxy;


/*********************************************************
 * Example : To stop a split of a clone
 * PS> Stop-SdVolumeCloneSplit -Path c:\volume0\lun0,c:\volume0\lun1
 */
namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// ConfirmImpact.High means PowerShell prompts before stopping under the default
    /// $ConfirmPreference of High, unlike the Low impact of the start cmdlet.
    /// </summary>
    [Cmdlet(VerbsLifecycle.Stop, "SdVolumeCloneSplit", SupportsShouldProcess = true, SupportsTransactions = false, ConfirmImpact = ConfirmImpact.High)]
    [OutputType("SnapDrive.Pelnetia.Interfaces.SDCloneSplitStopResponse")]
    public class StopSdVolumeSplit : SdVolumeSplitCmdlet
    {
        protected override void ProcessRecord()
        {
            try
            {
                var splitStopRequest = new SDCloneSplitStopRequest();
                var paths              = GetResources();
                ValidatePath(paths);
                splitStopRequest.StorageResources = paths.ToArray();
                // Comma-joined resource names, e.g. resources lun0 and lun1 give "lun0,lun1"; the
                // same string is used for the verbose message and the confirmation prompt.
                string target = String.Join(",", splitStopRequest.StorageResources.Select(SDStorageResource => SDStorageResource.ResourceName).ToArray());
                WriteVerbose(String.Format(SDResources.VOLUMESPLIT_STOP, target));
                ShouldProcessReason reason;
                if (!ShouldProcess(target, target + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out reason))
                {
                    // Declining skips the service call, but the finally block still runs and
                    // reports bOperationSuccess unchanged.
                    return;
                }

                SDCloneSplitStopResponse splitStopResponse = null;
                if (SdCmdlet.IsStandaloneMode())
                {
                    // Work in standalone mode
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    splitStopResponse = ServiceProviderFactory.CloneSplitServiceProvider.SDCloneSplitStop(splitStopRequest);
                }
                else
                {
                    // Work with web service
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    // The using block disposes the proxy as soon as the single stop call returns.
                    using (SDCloneSplit_v10_Proxy proxy = SdProxyFactory.GetSDCloneSplitProxy(Host, 808))
                    {
                        splitStopResponse = proxy.SDCloneSplitStop(splitStopRequest);
                    }
                }
                // The stop response carries one overall Message rather than per-resource results;
                // a null response or Message throws here and ends in the terminating error below.
                if (splitStopResponse.Message.SDError != 0)
                {
                    this.bOperationSuccess = false;
                    this.WriteError(new ErrorRecord(new Exception(splitStopResponse.Message.Message),
                            splitStopResponse.Message.SDError.ToString(),
                            ErrorCategory.InvalidResult,
                            this));
                }
                // The response is written even after a failure, so the caller gets both the error
                // record and the returned object.
                WriteObject(splitStopResponse);
                base.ProcessRecord();

            }
            catch (PipelineStoppedException)
            {
                // Rethrown so a stopped pipeline is not turned into a VOLUMESPLIT_FAILED error.
                throw;
            }
            catch (Exception e)
            {
                this.bOperationSuccess = false;
                // Only the message is carried over; the original exception type and stack are
                // dropped.
                ThrowTerminatingError(new ErrorRecord(new Exception(e.Message), SDResources.VOLUMESPLIT_FAILED, ErrorCategory.InvalidResult, this));
            }
            finally
            {
                // Write the Success/Failure Log to the powershell prompt
                this.WriteVerboseOperationStatusMessage(this.bOperationSuccess);

            }

        }
    }
}
