/*
 * Reports the clone split status of the paths given in Path and writes one SplitStatusResult per
 * entry in the response to the pipeline. ProcessRecord turns Path into storage resources through
 * the inherited GetResources and ValidatePath. It sends a single status request, either in process
 * through the service provider factory or through a web service proxy on Host, as IsStandaloneMode
 * decides. The inherited bOperationSuccess flag is cleared on any reported or thrown failure and
 * read in the finally block to print the verbose outcome.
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
    [Cmdlet(VerbsCommon.Get, "SdVolumeCloneSplit", SupportsShouldProcess = true, SupportsTransactions = false,
        ConfirmImpact = ConfirmImpact.Low)]
    [OutputType("SnapDrive.Pelnetia.Interfaces.SplitStatusResults")]
    public class GetSdVolumeSplit : SdVolumeSplitCmdlet
    {        
        protected override void ProcessRecord()
        {
            try
            
            {
                SDCloneSplitStatusRequest sdCloneSplitStatusRequest = new SDCloneSplitStatusRequest();
                // GetResources returns null for an empty Path, and ValidatePath then raises the
                // terminating error, so the request is only built from a non-empty list of SMB
                // share or LUN resources.
                List<SDStorageResource> lStorageResources = GetResources();
                ValidatePath(lStorageResources);
                sdCloneSplitStatusRequest.StorageResources = lStorageResources.ToArray();
                // Resource names are joined with commas, so resources named A and B show as "A,B"
                // in the verbose text.
                WriteVerbose(string.Format(SDResources.VOLUMESPLIT_STATUS, string.Join(",", 
                                    (from SDStorageResource in sdCloneSplitStatusRequest.StorageResources select SDStorageResource.ResourceName).ToArray<string>())));
                SDCloneSplitStatusResponse sdCloneSplitStatusResponse = null;
                if (SdCmdlet.IsStandaloneMode())
                {
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    sdCloneSplitStatusResponse = ServiceProviderFactory.CloneSplitServiceProvider.SDCloneSplitStatus(sdCloneSplitStatusRequest);
                }
                else
                {
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    // The proxy is created for this one call and disposed by the using block as
                    // soon as the status call returns.
                    using (SDCloneSplit_v10_Proxy sdCloneSplitProxy = SdProxyFactory.GetSDCloneSplitProxy(Host, 808))
                    {
                        sdCloneSplitStatusResponse = sdCloneSplitProxy.SDCloneSplitStatus(sdCloneSplitStatusRequest);
                    }
                }
                // A non-zero SDError is written as a non-terminating error whose id is the error
                // number; the code then still goes on to write the results carried by the
                // response.
                if (sdCloneSplitStatusResponse.Message.SDError != 0)
                {
                    bOperationSuccess = false;
                    WriteError(new ErrorRecord(new Exception(sdCloneSplitStatusResponse.Message.Message),
                        sdCloneSplitStatusResponse.Message.SDError.ToString(),
                        ErrorCategory.InvalidResult,
                        this));
                }
                foreach (SplitStatusResult sdSplitStatusResult in sdCloneSplitStatusResponse.SplitStatusResults)
                {
                    // The debug text is built from the request's full resource list, so it reads
                    // the same for every result.
                    WriteDebug(string.Format("Status Split for resource: {0}", string.Join(",", (from SDStorageResource in sdCloneSplitStatusRequest.StorageResources select SDStorageResource.ResourceName).ToArray<string>())));
                    WriteObject(sdSplitStatusResult);
                }
                base.ProcessRecord();
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // An exception from the try block is raised again as a terminating error that
                // carries only its message and the VOLUMESPLIT_FAILED id. PipelineStoppedException
                // is passed on as is above, so stopping the pipeline does not become a
                // VOLUMESPLIT_FAILED error.
                bOperationSuccess = false;
                ThrowTerminatingError(new ErrorRecord(new Exception(ex.Message),
                    SDResources.VOLUMESPLIT_FAILED,
                    ErrorCategory.InvalidResult,
                    this));
            }
            finally
            {
                // Runs on success, error and stop alike, so the verbose outcome matches the flag
                // as it stands when processing ends.
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }
    }
}
