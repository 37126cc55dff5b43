/*
 * Retrieves shadow copy EMS messages for the CIFS server behind a given share, filters them by a
 * regular-expression pattern, and writes each returned entry to the pipeline. For each pipeline
 * input, ProcessRecord resolves Path through GetResources and takes the first resolved resource's
 * name as the share path. It then builds a request with SearchPattern and sends it either
 * in-process or through a proxy channel, depending on IsStandaloneMode. A nonzero SDError in the
 * reply becomes a non-terminating error, so later inputs still run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Management.Automation;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Proxy;
using SnapDrive.Resources;

namespace SnapDrive.Client.PSModule
{
    /// <summary>This Cmdlet gets all the EMS messages based on the user provided search pattern. </summary>
    [Cmdlet(VerbsCommon.Get, "SdSMBShadowCopyEmsMessage")]
    [OutputType("SnapDrive.Pelnetia.Interfaces.ShadowCopyEmsInfo")]
    public class GetSdCIFSShadowCopyEmsMessage : SdCmdlet
    {
        /// <summary> Path to CIFS share.</summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "CIFS share path which provides the CIFS server context for shadow copy EMS messages.")]
        [Alias("id")]
        public object Path { get; set; }

        /// <summary> Regular expression search pattern to filter shadow copy event messages. </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true,
           HelpMessage = "Regular expression search pattern to filter shadow copy event messages.")]
        [Alias("search")]
        public string SearchPattern { get; set; }

        /// <summary>BeginProcessing Method</summary>
        protected override void BeginProcessing()
        {
            WriteDebug(String.Format("{0} BeginProcessing", MyCmdletName));
            base.BeginProcessing();
        }
        /// <summary>ProcessRecord Method</summary>
        protected override void ProcessRecord()
        {
            try
            {
                WriteDebug(String.Format("{0} ProcessRecord begin", MyCmdletName));
                // Path is wrapped in a one-element array for GetResources; only the first resolved
                // resource is used, even if several come back.
                List<SDStorageResource> answer = GetResources(new List<Object>() { Path }.ToArray());
                // An empty or null resolution ends the cmdlet through the PelnetiaException handler
                // below, which makes it a terminating error rather than a per-record one.
                if (answer == null || answer.Count() <= 0 || answer[0] == null)
                {
                    throw new PelnetiaException(SDResources.GETSDCIF_NOVALIDCIF_300);
                }
                var CIFSFileSharePath = answer[0].ResourceName;
                // The pattern is passed on unchanged; no matching happens in this cmdlet.
                GetCifsShadowCopyEmsMessageRequest cifsShadowCopyEmsMessageRequest = new GetCifsShadowCopyEmsMessageRequest(CIFSFileSharePath, this.SearchPattern);
                WriteVerbose(SDResources.GETSDCIF_REQUESTING_301);
                GetCifsShadowCopyEmsMessageResponse responseCifsShadowCopyEmsRetrieve = null;
                if (IsStandaloneMode())
                {
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    responseCifsShadowCopyEmsRetrieve = Pelnetia.ServiceProviders.ServiceProviderFactory.CIFSShadowCopyManagementServiceProvider.GetCifsShadowCopyEmsMessage(cifsShadowCopyEmsMessageRequest);
                }
                else
                {
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    // The channel is disposed as soon as the one call returns, so each pipeline
                    // input opens its own connection to Host on port 808.
                    using (SdChannel<SDCIFSShadowCopyManagementChannel> cifsChannel = SdProxyFactory.GetShadowCopyManagementProxy(Host, 808))
                        responseCifsShadowCopyEmsRetrieve = (cifsChannel.Proxy).GetCifsShadowCopyEmsMessage(cifsShadowCopyEmsMessageRequest);
                }
                // An SDError of 0 means success, and only then is the message list read and
                // written.
                if (responseCifsShadowCopyEmsRetrieve.Result.SDError == 0)
                {
                    // An empty list is reported only on the verbose stream, not as an error, so a
                    // pattern with no matches produces no output objects.
                    if (responseCifsShadowCopyEmsRetrieve.ShadowCopyEmsInfoList.Count() <= 0)
                        WriteVerbose(SDResources.GETSDCIF_NOMATCHING_303);

                    foreach (ShadowCopyEmsInfo shadowCopy in responseCifsShadowCopyEmsRetrieve.ShadowCopyEmsInfoList)
                    {
                        // enumerateCollection is true, so an entry that is itself a collection has
                        // its items written one by one rather than as a single object.
                        WriteObject(shadowCopy, true);
                    }
                }
                else
                {
                    // The numeric SDError, as text, becomes the error id and the service's message
                    // becomes the exception text; WriteError lets the pipeline go on with later
                    // inputs.
                    ErrorRecord err = new ErrorRecord(new Exception(responseCifsShadowCopyEmsRetrieve.Result.Message), responseCifsShadowCopyEmsRetrieve.Result.SDError.ToString(), ErrorCategory.InvalidResult, this);
                    WriteError(err);
                }
                base.ProcessRecord();
            }
            catch (PelnetiaException e)
            {
                // The resource string, not the exception text, is used as the error id, so every
                // resolution failure shares one id.
                ErrorRecord err = new ErrorRecord(new Exception(e.Message), SDResources.CIFSSHAD_EMSFAIL_286, ErrorCategory.InvalidResult, this);
                // Only PelnetiaException is caught here; other exceptions propagate unchanged, and
                // ThrowTerminatingError stops the whole pipeline.
                ThrowTerminatingError(err);
            }
            finally
            {
                WriteDebug(String.Format("{0} ProcessRecord end", MyCmdletName));
            }
        }

        /// <summary>EndProcessing Method</summary>
        protected override void EndProcessing()
        {
            WriteDebug(String.Format("{0} EndProcessing", MyCmdletName));
            base.EndProcessing();
        }
    }
}
