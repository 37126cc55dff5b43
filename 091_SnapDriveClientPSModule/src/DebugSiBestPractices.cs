/*
 * Implements the Debug-SdHost cmdlet, which requests best-practice check results, optionally
 * limited to one rule category, and writes each result to the pipeline. ProcessRecord wraps
 * ProcessRecordExec in begin and end debug messages. ProcessRecordExec calls InvokeOperation and
 * turns any exception into a terminating error built from resource strings. InvokeOperation builds
 * the request from RuleCategory and sends it either in-process or over a proxy channel, depending
 * on standalone mode. It then passes each returned item to WriteGetResponse.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Management.Automation;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Resources;
using SnapDrive.Proxy;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// Confirmation is not supported, so ShouldProcess is never consulted before the request is
    /// sent.
    /// </summary>
    [CmdletAttribute("Debug", "SdHost", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None, DefaultParameterSetName = "ByNameSet")] 
    [OutputType(typeof(SDDebugSystem))]
    public class DebugSiBestPractices : SdCmdlet
    {
        /// <summary>
        /// Rule category for best practice filtering. 
        /// </summary>
        [Parameter(ParameterSetName = "Category", Position = 0, Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public Category? RuleCategory { get; set; }

        #region Main Function Implementation
        protected override void ProcessRecord()
        {
            try
            {
                WriteDebug(string.Format("{0} ProcessRecord begin", MyCmdletName));
                ProcessRecordExec();
                base.ProcessRecord();
            }
            finally
            {
                // Because this runs in finally, the end message is written even when a terminating
                // error leaves ProcessRecordExec.
                WriteDebug(string.Format("{0} ProcessRecord end", MyCmdletName));
            }
        }

        private bool ProcessRecordExec()
        {
            string message = string.Empty;
            string errMsg = string.Empty;
           
            try
            {
                WriteDebug(string.Format("Proceeding with {0} after input validation", MyCmdletNameBracketed));
                if (InvokeOperation() == false)
                {
                     errMsg = SDResources.GETSDSTO_THE0OPERAT_20 + SDResources.GETSDSTO_THELOGSWIN_21;
                    message = string.Format(errMsg, MyCmdletName);
                    ThrowTerminatingError(new ErrorRecord(new Exception(message), message, ErrorCategory.OpenError, this));
                    return false;
                }

                // the operation completion is successful. we set the result accordingly
                WriteDebug("Invoke successful.");

                return true;
            }
            catch (Exception e)
            {
                errMsg = SDResources.GETSDSTO_ANERROROCC_22 + SDResources.GETSDSTO_REPORTSLOG_23;
                // The format receives the cmdlet name and the full exception text, including the
                // stack trace, so the debug stream shows where the failure arose.
                message = String.Format(errMsg, MyCmdletName, e.ToString());
                WriteDebug(message);
                // we do not want the exceptions resulting from cmdlet invocation to be returned
                // to PowerShell. we handle the exception and make it a graceful error to be printed
                // and terminate the cmdlet
                ThrowTerminatingError(new ErrorRecord(new Exception(message), message, ErrorCategory.OpenError, this));
                return false;
            }
        }

        private bool InvokeOperation()
        {
            string message = string.Empty;
            string failureMsg = string.Empty;

            SdBestPracticeRequest bestPracticeRequest = new SdBestPracticeRequest();
            // When the parameter is omitted, RuleCategory stays null and is passed to the request
            // unchanged.
            bestPracticeRequest.RuleCategory = this.RuleCategory;
            SdBestPracticeResponse result = new SdBestPracticeResponse();

            // Standalone mode calls the provider in the same process; otherwise the same request
            // goes to the host named by this.Host through a proxy channel.
            if (SdCmdlet.IsStandaloneMode() == true)
            {
                WriteDebug("Standalone Mode. The SDW API will be invoked.");
                result = ServiceProviderFactory.DebugServiceProvider.DebugBestPractice(bestPracticeRequest);
            }
            else
            {
                WriteDebug("Webservice Mode. The Webservice API will be invoked");
                // The using block disposes the channel once the single call returns.
                using (SdChannel<SDDebugSystemChannel> proxy = SdProxyFactory.GetSDDebugSystemProxy(this.Host, 808))
                {
                    result = proxy.Proxy.DebugBestPractice(bestPracticeRequest);
                }
            }
            // Each result becomes a separate pipeline object. A null BestPracticeResultList throws
            // here, and the catch in ProcessRecordExec turns that into a terminating error.
            foreach (var bestPracticeResult in result.BestPracticeResultList)
            {
                WriteGetResponse(bestPracticeResult);
            }
            return true;
        }

        /// <summary>
        /// Helper function to print the response object to the consolse
        /// </summary>
        /// <param name="bestPracticeResult"></param>
        private void WriteGetResponse(BestPracticeResult bestPracticeResult)
        {
            if (bestPracticeResult == null)
            {
                // A null item only raises a warning; WriteObject below still runs for it.
                base.WriteWarning(SDResources.GETSDSTO_UNEXPECTED_27);
            }
            WriteObject(bestPracticeResult);
        }
        #endregion
    }
}
