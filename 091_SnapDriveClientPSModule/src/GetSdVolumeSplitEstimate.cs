/*
 * Asks for an estimate of what splitting the clones behind the paths in Path would take, and
 * writes each returned SplitEstimateResult to the pipeline. ProcessRecord resolves and checks Path
 * through the inherited GetResources and ValidatePath before building the request. The request
 * goes to the in-process service provider or to a web service proxy on Host, depending on
 * IsStandaloneMode. Service errors become non-terminating error records, while exceptions become a
 * terminating error. Each failure clears the shared bOperationSuccess flag, which the finally
 * block reads for the verbose outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Proxy;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Resources;

namespace SnapDrive.Client.PSModule
{
    [Cmdlet(VerbsCommon.Get, "SdVolumeCloneSplitEstimate", SupportsShouldProcess = true, SupportsTransactions = false,
        ConfirmImpact = ConfirmImpact.Low)]
    [OutputType("SnapDrive.Pelnetia.Interfaces.SplitEstimateResult")]
    public class GetSdVolumeSplitEstimate : SdVolumeSplitCmdlet
    {        
        protected override void ProcessRecord()
        {
            try
            
            {
                // Path is resolved and validated before the request object exists, so a bad or
                // empty Path stops the cmdlet before any service is contacted.
                List<SDStorageResource> lStorageResources = GetResources();
                ValidatePath(lStorageResources);
                SDCloneSplitEstimateRequest sdCloneSplitEstimateRequest = new SDCloneSplitEstimateRequest();
                sdCloneSplitEstimateRequest.StorageResources = lStorageResources.ToArray();
                // The verbose line lists every resource name joined by commas, e.g. "A,B" for two
                // resources named A and B.
                WriteVerbose(string.Format(SDResources.VOLUMESPLIT_ESTIMATE, string.Join(",", 
                                        (from SDStorageResource in sdCloneSplitEstimateRequest.StorageResources select SDStorageResource.ResourceName).ToArray<string>())));
                SDCloneSplitEstimateResponse sdCloneSplitEstimateResponse = null;
                if (SdCmdlet.IsStandaloneMode())
                {
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    sdCloneSplitEstimateResponse = ServiceProviderFactory.CloneSplitServiceProvider.SDCloneSplitEstimate(sdCloneSplitEstimateRequest);
                }
                else
                {
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    // The proxy lives only for the single estimate call and is disposed by the
                    // using block right after it.
                    using (SDCloneSplit_v10_Proxy sdCloneSplitProxy = SdProxyFactory.GetSDCloneSplitProxy(Host, 808))
                    {
                        sdCloneSplitEstimateResponse = sdCloneSplitProxy.SDCloneSplitEstimate(sdCloneSplitEstimateRequest);
                    }
                }
                // A non-zero SDError is reported with the error number as the error id and clears
                // the success flag, but the loop below still writes whatever estimate results came
                // back.
                if (sdCloneSplitEstimateResponse.Message.SDError != 0)
                {
                    bOperationSuccess = false;
                    WriteError(new ErrorRecord(new Exception(sdCloneSplitEstimateResponse.Message.Message),
                        sdCloneSplitEstimateResponse.Message.SDError.ToString(),
                        ErrorCategory.InvalidResult,
                        this));
                }
                foreach (SplitEstimateResult sdSplitEstimateResult in sdCloneSplitEstimateResponse.SplitEstimateResults)
                {
                    // The debug text comes from the request's whole resource list, not from the
                    // current result, so it repeats unchanged for each result.
                    WriteDebug(string.Format("Estimate for resource: {0}", string.Join(",", (from SDStorageResource in sdCloneSplitEstimateRequest.StorageResources select SDStorageResource.ResourceName).ToArray<string>())));
                    WriteObject(sdSplitEstimateResult);
                }
            }
            catch (PipelineStoppedException)
            {
                // A stopped pipeline is passed on untouched so that it is not turned into a
                // VOLUMESPLIT_FAILED error.
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception, including terminating errors thrown above in the try block, is
                // raised again with the VOLUMESPLIT_FAILED id and only the original message.
                bOperationSuccess = false;
                ThrowTerminatingError(new ErrorRecord(new Exception(ex.Message),
                    SDResources.VOLUMESPLIT_FAILED,
                    ErrorCategory.InvalidResult,
                    this));
            }
            finally
            {
                // Runs on every exit path, including the terminating error above, so a verbose
                // success or failure line is always written.
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }
    }
}
