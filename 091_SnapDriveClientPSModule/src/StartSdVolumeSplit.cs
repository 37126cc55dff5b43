using System;
using System.Management.Automation;
using ErrorCategory = System.Management.Automation.ErrorCategory;
using System.Management.Automation.Runspaces;

using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;
using System.Linq;
using SnapDrive.Proxy;
using SnapDrive.Resources;

/*********************************************************
 * Example : To start split of a cloned LUN
 * PS> Start-SdVolumeCloneSplit -Path e:\ , -Path f:\
 */
namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// ConfirmImpact is Low, so starting a split does not prompt under the default confirmation
    /// preference.
    /// </summary>
    [Cmdlet(VerbsLifecycle.Start, "SdVolumeCloneSplit", SupportsShouldProcess = true, SupportsTransactions = false, ConfirmImpact = ConfirmImpact.Low)]
    [OutputType("SnapDrive.Pelnetia.Interfaces.SplitStartResult")]
    public class StartSdVolumeSplit : SdVolumeSplitCmdlet
    {
        protected override void ProcessRecord()
        {
            try
            {
                var splitStartRequest = new SDCloneSplitStartRequest();
                var paths              = GetResources();
                // Paths are validated before the request is sent, so a bad path throws into the
                // catch and no split is started.
                ValidatePath(paths);
                splitStartRequest.StorageResources = paths.ToArray();
                // Verbose output lists every requested resource name joined by commas, for example
                // "e:\,f:\".
                string target = String.Join(",", splitStartRequest.StorageResources.Select(SDStorageResource => SDStorageResource.ResourceName).ToArray());
                WriteVerbose(String.Format(SDResources.VOLUMESPLIT_START, target));
                ShouldProcessReason reason;
                if (!ShouldProcess(target, target + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out reason))
                {
                    return;
                }

                SDCloneSplitStartResponse splitStartResponse = null;
                if (SdCmdlet.IsStandaloneMode())
                {
                    // Work in standalone mode
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    splitStartResponse = ServiceProviderFactory.CloneSplitServiceProvider.SDCloneSplitStart(splitStartRequest);
                }
                else
                {
                    // Work with web service
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    // Remote mode always connects to Host on port 808, and the proxy is disposed
                    // as soon as the single call returns.
                    using (SDCloneSplit_v10_Proxy proxy = SdProxyFactory.GetSDCloneSplitProxy(Host, 808))
                    {
                        splitStartResponse = proxy.SDCloneSplitStart(splitStartRequest);
                    }
                }
                // Every failed result's error is reported, and only as a non-terminating error,
                // so the loop below still writes every result. An empty or null result list skips
                // this check entirely.
                if (splitStartResponse.SplitStartResults != null)
                {
                    foreach (var failedResult in splitStartResponse.SplitStartResults.Where(r => r.Message.SDError != 0))
                    {
                        this.bOperationSuccess = false;
                        this.WriteError(new ErrorRecord(new Exception(failedResult.Message.Message), ((failedResult.Message).ToString()), ErrorCategory.InvalidResult, this));
                    }
                }
                // A null SplitStartResults passes the check above but throws here, which the catch
                // turns into a terminating VOLUMESPLIT_FAILED error.
                foreach (var splitstartresult in splitStartResponse.SplitStartResults)
                {
                    // This logs the whole request's resource list on every pass, not the current
                    // result's resource.
                    WriteDebug(String.Format("Start Split for resource: {0}", target));
                    WriteObject(splitstartresult);
                }
                base.ProcessRecord();
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                // Any other exception, including a null response, ends the command with
                // VOLUMESPLIT_FAILED and keeps only the original message.
                this.bOperationSuccess = false;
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
