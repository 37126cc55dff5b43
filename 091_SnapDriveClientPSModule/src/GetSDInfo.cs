/*
 * Queries the SnapDrive service for its version and, with -Details, the names and interfaces of
 * its web services, and writes them as pipeline output. ProcessRecord wraps ProcessRecordExec in
 * begin and end debug messages. ProcessRecordExec calls InvokeOperation, which sends one request
 * either in-process or over a proxy channel, depending on IsStandaloneMode, and passes the
 * response to WriteGetResponse for output. A failure on that path becomes a terminating error with
 * the OpenError category, and the bOperationSuccess field carries the outcome to the verbose
 * status message written in the finally block.
 */
using System;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;
using System.Management.Automation;
using SnapDrive.Resources;
using SnapDrive.Proxy;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// This cmdlet is used to query SnapDrive-Windows Webservice for its version and available capabilities. This should be the first cmdlet to be executed by any SnapDrive PowerShell programming clients.
    /// </summary>
    [OutputType("SnapDrive.Pelnetia.Interfaces.SDAdmin")]
    [Cmdlet(VerbsCommon.Get, "SdInfo", SupportsShouldProcess = false,
        ConfirmImpact = ConfirmImpact.None, DefaultParameterSetName = "ByNameSet")]

    public class GetSdInfo : SdCmdlet
    {
        /// <summary>
        /// Starts true and is set to false on either failure path in ProcessRecordExec; the finally
        /// block there reads it to choose the verbose success or failure status message.
        /// </summary>
        private bool bOperationSuccess = true;
        /// <summary>
        /// the details flag
        /// </summary>
        [Parameter(
        ParameterSetName = "Details",
        Position = 0,
        Mandatory = false,
        ValueFromPipelineByPropertyName = true)]
        public SwitchParameter Details
        {
            get;
            set;
        }
        /// <summary>
        /// ProcessRecord method
        /// </summary>
        protected override void ProcessRecord()
        {
            try
            {
                WriteDebug(String.Format("{0} ProcessRecord begin", MyCmdletName));
                // Runs before base.ProcessRecord, so the base behaviour only runs after the query
                // and its output succeed; a terminating error from here skips it, while the
                // finally block still logs the end.
                ProcessRecordExec();
                base.ProcessRecord();
            }
            finally
            {
                WriteDebug(String.Format("{0} ProcessRecord end", MyCmdletName));
            }
        }
        /// <summary>
        /// ProcessRecords
        /// </summary>
        /// <returns></returns>
        private Boolean ProcessRecordExec()
        {
            String strErrMsg = String.Empty;
            String strExceptionMessage = String.Empty;
            try
            {
                WriteDebug(string.Format("Proceeding with {0} after input validation", MyCmdletNameBracketed));
                // As shown, InvokeOperation either returns true or throws, so a failure normally
                // arrives at the catch below rather than through this false branch.
                if (!InvokeOperation())
                {
                    bOperationSuccess = false;
                    strExceptionMessage = SDResources.GETSDSTO_THE0OPERAT_20 + SDResources.GETSDSTO_THELOGSWIN_21;
                    strErrMsg = String.Format(strExceptionMessage, MyCmdletName);
                    ThrowTerminatingError(new ErrorRecord(new Exception(strErrMsg), strErrMsg, ErrorCategory.OpenError, this));
                    return false;
                }
                WriteDebug("Invoke successful.");
                return true;
            }
            catch (System.Exception e)
            {
                bOperationSuccess = false;
                strExceptionMessage = SDResources.GETSDSTO_ANERROROCC_22 + SDResources.GETSDSTO_REPORTSLOG_23;
                // The resource string is formatted with two arguments: the cmdlet name and the
                // full exception text from e.ToString(), which includes the stack trace.
                strErrMsg = String.Format(strExceptionMessage, MyCmdletName, e.ToString());
                WriteDebug(strErrMsg);
                ThrowTerminatingError(new ErrorRecord(new Exception(strErrMsg), strErrMsg, ErrorCategory.OpenError, this));
                return false;
            }
            finally
            {
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }
        /// <summary>
        /// the invokeoperations method
        /// </summary>
        /// <returns></returns>
        private Boolean InvokeOperation()
        {
            Boolean opStatus = false;
            SDAdminGetWebServicesInfoRequest sDAdminGetWebServicesInfoRequest;
            sDAdminGetWebServicesInfoRequest = new SDAdminGetWebServicesInfoRequest();
            WriteDebug("Request:");
            // This placeholder is replaced in both branches below, so the output always comes from
            // the service's reply.
            SDAdminGetWebServicesInfoResponse getResponse = new SDAdminGetWebServicesInfoResponse();
            WriteVerbose("Retrieving WebServicesInfo");
            // Standalone mode calls the admin service provider directly in this process; otherwise
            // a proxy channel to Host on port 808 is opened for the single call and disposed by
            // the using block right after it.
            if (IsStandaloneMode())
            {
                WriteDebug("Standalone Mode. The SDW API will be invoked.");
                getResponse = ServiceProviderFactory.AdminServiceProvider.SDAdminGetWebServicesInfo(sDAdminGetWebServicesInfoRequest);
            }
            else
            {
                WriteDebug("Webservice Mode. The Webservice API will be invoked");
                using (SdChannel<SDAdminChannel> channel = SdProxyFactory.GetSDAdminInfoProxy(Host, 808))
                {
                    getResponse = channel.Proxy.SDAdminGetWebServicesInfo(sDAdminGetWebServicesInfoRequest);
                }
            }
            // opStatus is only set after the response has been written; any exception from the
            // call or from writing escapes to ProcessRecordExec.
            WriteGetResponse(getResponse);
            opStatus = true;
            return opStatus;
        }

        /// <summary>
        /// method to write the response fields for SDAdminGetWebServicesInfoResponse
        /// </summary>
        /// <param name="responseGet"></param>
        private void WriteGetResponse(SDAdminGetWebServicesInfoResponse responseGet)
        {
            if (responseGet == null || responseGet.SnapDriveVersion == null || responseGet.WebServicesInfo == null)
            {
                WriteWarning(SDResources.GETSDSTO_UNEXPECTED_27);
            }
            // The version goes out as one formatted string ending in a newline, and everything
            // after it is plain strings rather than the response objects.
            String cmdLetOutputString = string.Format("Version: {0}\n", responseGet.SnapDriveVersion.ToString());
            WriteObject(cmdLetOutputString);
            // Without -Details only the version line is emitted; with it, each service name is
            // written followed by one string per interface, so a service with two interfaces
            // yields three more output objects.
            if (Details == true)
            {
                WriteVerbose("Getting Webservice details.");
                foreach (WebServiceInfo wbInfo in responseGet.WebServicesInfo)
                {
                    WriteObject(wbInfo.ServiceName);
                    foreach (var webInterf in wbInfo.Interfaces)
                    {
                        WriteObject(webInterf.ToString());
                    }
                }
            }
        }
    }//end of class
}
