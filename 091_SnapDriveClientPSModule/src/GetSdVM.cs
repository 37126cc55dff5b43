/*
 * Builds one virtual-machine query from the cmdlet's name and host arguments and sends it either
 * to the in-process virtualization service provider or to a web-service proxy. It then writes each
 * returned virtual machine to the pipeline in sorted order. ProcessRecord fills the request,
 * ShowRequest dumps it to the debug stream before the call, and WriteResponse turns the reply into
 * output objects or a terminating error. A failure while fetching or reading the reply ends the
 * cmdlet with a terminating error whose message is a fixed resource text followed by the
 * underlying exception's message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using SnapDrive.Proxy;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Interfaces.Virtualization;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Resources;

namespace SnapDrive.Client.PSModule
{
    [Cmdlet(VerbsCommon.Get, "SdVM",
                                  ConfirmImpact = ConfirmImpact.Low,
                                  SupportsShouldProcess = true,
                                  SupportsTransactions = false
                                  )
    ]
    [OutputType("SnapDrive.Pelnetia.Interfaces.Virtualization.VirtualMachine")]
    public class GetSdVM : SdCmdlet
    {

        /// <summary>
        /// Setting this switch only clears GetVMStorageFootPrint; without it the request asks for
        /// the storage footprint of every returned machine.
        /// </summary>
        [Alias("NoOntap")]
        [Parameter(ParameterSetName = "List", HelpMessage = "Specify to not get the Data ONTAP storage footprint of a share or mount.")]
        public SwitchParameter NoStorage { get; set; }

        /// <summary>
        /// When present, GetSnapShots is set on the request; when absent it stays false.
        /// </summary>
        [Parameter(ParameterSetName = "List", HelpMessage = "Specify to get the SnapShot VHDs.")]
        [Alias("GetSnaps")]
        public SwitchParameter GetHyperVSnapshot { get; set; }

        /// <summary>
        /// Can be bound by property name from pipeline input; a non-empty array switches the query
        /// from all machines to just these names or GUIDs.
        /// </summary>
        [Parameter(Position = 0,
            Mandatory = false,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true,
            HelpMessage = "The name or guid of the virtual machine to get.")]
        [Alias("VM")]
        public string[] Name { get; set; }

        /// <summary>
        /// A non-empty array sets GetNodeVMs so the request is aimed at machines on these hosts.
        /// </summary>
        [Alias("HostName")]
        [Parameter(Position = 1,
                    Mandatory = false,
                    ValueFromPipeline = false,
                    ValueFromPipelineByPropertyName = true,
                    HelpMessage = "The name of the Hyper-V server on which virtual machine(s) will be returned.")]
        public string[] ComputerName { get; set; }

        protected override void ProcessRecord()
        {
            WriteDebug(string.Format("{0} ProcessRecord begin", this.MyCmdletNameBracketed));
            WriteVerbose(string.Format(SDResources.GETSDVM_PROCESSING_28));

            // Starting flags: disks, storage footprint and all machines are requested, while node
            // machines, controllers and snapshots are not. The blocks below only narrow or widen
            // from these values.
            SDGetVirtualMachinesRequest request = new SDGetVirtualMachinesRequest();
            request.NameOrGUID = Name;
            request.ComputerName = ComputerName;

            request.GetVMStorageFootPrint = true;
            request.GetVMDisk = true;
            request.GetAllVMs = true;
            request.GetNodeVMs = false;
            request.GetVMController = false;
            request.GetSnapShots = false;
            // If the guid is available, then all vms would not be needed
            // This check will improve the performance, when calling this cmdlet
            // with a guid, which is the mode used by unified snap flow
            if ((Name != null) &&
                (Name.Length > 0))
            {
                // The request gets its own copy of the array, so the parameter array and the
                // request do not share storage.
                request.NameOrGUID = new String[Name.Length];
                Name.CopyTo(request.NameOrGUID, 0);
                request.GetAllVMs = false;
            }
            {
                if ((ComputerName != null) &&
                (ComputerName.Length > 0))
                {
                    // GetAllVMs is left as the name check set it, so passing only ComputerName
                    // sends GetAllVMs = true together with GetNodeVMs = true.
                    request.ComputerName = new String[ComputerName.Length];
                    ComputerName.CopyTo(request.ComputerName, 0);
                    request.GetNodeVMs = true;
                }

            }

            if (NoStorage)
            {
                request.GetVMStorageFootPrint = false;
            }

            if (this.GetHyperVSnapshot.IsPresent)
            {
                request.GetSnapShots = true;
            }
            // Runs before the call so the debug log shows the flags actually sent, even when the
            // call then fails.
            ShowRequest(request);
            try
            {
                SDGetVirtualMachinesResponse responseGetVm = null;
                // Standalone mode calls the provider directly; otherwise a proxy is created for
                // this single call and disposed right after it.
                if (SdCmdlet.IsStandaloneMode())
                {
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    SDVirtualizationServiceProvider vmServiceProvider = new SDVirtualizationServiceProvider();
                    responseGetVm = vmServiceProvider.SDGetVirtualMachines(request);
                }
                else
                {
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    using (var proxy = SdProxyFactory.GetVirtualizationProxy(Host, 808))
                    {
                        responseGetVm = proxy.Proxy.SDGetVirtualMachines(request);
                    }
                }
                // Kept inside the try, so an exception raised while sorting or writing the reply
                // also reaches the handlers below.
                WriteResponse(responseGetVm);
            }
            catch (PipelineStoppedException)
            {
                // A stopped pipeline is passed on unchanged instead of being reported as a lookup
                // failure.
                throw;
            }
            catch (Exception ex)
            {
                string exceptionMsg = String.Format(SDResources.GETSDVM_GETSDVMFAI_29);
                exceptionMsg += ex.Message;
                // The ErrorRecord exception carries the fixed resource text followed by the
                // original exception message; the record id is the fixed resource text.
                ThrowTerminatingError(new ErrorRecord(new ArgumentException(exceptionMsg), SDResources.GETSDVM_GETSDVMFAI_29, ErrorCategory.InvalidOperation, this));
            }

            WriteDebug(string.Format("{0} ProcessRecord end", this.MyCmdletNameBracketed));
        }

        /// <summary>
        /// Writes the request only to the verbose and debug streams, and swallows any exception so
        /// that diagnostics cannot stop the cmdlet. A null request produces just the verbose line.
        /// </summary>
        private void ShowRequest(SDGetVirtualMachinesRequest request)
        {
            try
            {
                WriteVerbose(SDResources.GETSDVM_REQUESTING_30);
                if (request == null)
                {
                    return;
                }

                WriteDebug("Request: ");
                WriteDebug(string.Format("  ParameterSet:           {0}", ParameterSetName));
                WriteDebug(string.Format("  GetAllVms:              {0}", request.GetAllVMs));
                WriteDebug(string.Format("  GetNodeVms:             {0}", request.GetNodeVMs));
                WriteDebug(string.Format("  GetVMDisk:              {0}", request.GetVMDisk));
                WriteDebug(string.Format("  GetVMController:        {0}", request.GetVMController));
                WriteDebug(string.Format("  GetVMStorageFootPrint:  {0}", request.GetVMStorageFootPrint));
                WriteDebug(string.Format("  GetSnapShots:           {0}", request.GetSnapShots));

                // Both arrays are shortened by GetArrayDescription so long lists do not flood the
                // debug output.
                WriteDebug(string.Format("  NameOrGuid:             {0}", GetArrayDescription(request.NameOrGUID)));
                WriteDebug(string.Format("  Computer:               {0}", GetArrayDescription(request.ComputerName)));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns an empty string for a null or empty array and returns a single-element array's
        /// item as is. Otherwise it adds ",item" while the accumulated text is at most 30
        /// characters, then appends "..." if the result is longer than 30. For example,
        /// "vm-alpha-0001" (13) plus ",vm-beta-0002" gives 26, which still allows ",vm-gamma-0003"
        /// and reaches 40, so the result ends in "...". Exceptions are swallowed, and whatever text
        /// was built so far is returned.
        /// </summary>
        private string GetArrayDescription(string[] arrayToProcess)
        {
            string listOfArrayItems = string.Empty;
            try
            {
                if ((arrayToProcess == null) || (arrayToProcess.Length <= 0))
                {
                    return listOfArrayItems;
                }

                listOfArrayItems = arrayToProcess.Aggregate((allArray, arrayItem) => (allArray.Length > 30) ? allArray : allArray + "," + arrayItem);

                if (listOfArrayItems.Length > 30)
                {
                    listOfArrayItems += "...";
                }
            }
            catch
            {
            }

            return listOfArrayItems;
        }

        /// <summary>
        /// Generic implementation for displaying output from SD 4.0 for remote hosts versions.
        /// </summary>
        /// <param name="responseGetVm">The response object recieved from the SD 4.0 implementations.</param>
        private void WriteResponse(SDGetVirtualMachinesResponse responseGetVm)
        {
            string errMsg = string.Empty;
            // A missing response, message or message text ends the cmdlet, using the fixed
            // resource text as both message and error id.
            if (responseGetVm == null || responseGetVm.Message == null || responseGetVm.Message.Message == null)
            {
                errMsg = string.Format(SDResources.GETSDVM_FAILEDTOGE_31);
                ThrowTerminatingError(new ErrorRecord(new ArgumentException(errMsg), errMsg, ErrorCategory.InvalidOperation, this));
            }
            else
            {
                // S_OK and S_FILER_NOT_PRIVILEGED_USER are both treated as success, so the
                // machines are still output for the second code.
                switch ((SDAPIErrors)responseGetVm.Message.SDError)
                {
                    case SDAPIErrors.S_OK:
                    case SDAPIErrors.S_FILER_NOT_PRIVILEGED_USER:
                        // The list is sorted in place with its default comparer before each
                        // machine is written as its own pipeline object.
                        responseGetVm.VirtualMachines.Sort();

                        foreach (VirtualMachine item in responseGetVm.VirtualMachines)
                        {
                            WriteObject(item);
                        }

                        return;
                }
                // Any other code gives a terminating error whose text combines the service message
                // with the description of the error code.
                errMsg = string.Format(SDResources.GETSDVM_FAILEDTOGE_32, responseGetVm.Message.Message, ((SDAPIErrors)responseGetVm.Message.SDError).GetSDErrorCodeMessage());
                ThrowTerminatingError(new ErrorRecord(new ArgumentException(errMsg), errMsg, ErrorCategory.InvalidOperation, this));
            }
        }
    }
}
