/*
 * Serves the virtual machine listing operation by delegating to the Hyper-V management layer and
 * wrapping its result, or any failure, in a response that carries an error code and a user
 * message. Each call prepares the host-to-storage converter first. The list returned by the
 * Hyper-V layer is passed to a release helper once the response has been filled or the call has
 * failed.
 */
using System;
using System.Collections.Generic;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core;
using SnapDrive.Pelnetia.Core.Hypervisor.HyperV;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Interfaces.Virtualization;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.ServiceProviders
{
    /// <summary>
    /// A new provider instance is created for every call, so no state is shared between requests
    /// through instance fields.
    /// </summary>
    [System.ServiceModel.ServiceBehaviorAttribute(
        ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Reentrant,
        InstanceContextMode = System.ServiceModel.InstanceContextMode.PerCall)]
    public class SDVirtualizationServiceProvider : IVirtualMachineManagement
    {
        /// <summary>
        /// This method gets all information about Virtual Machines in the cluster.
        /// </summary>
        /// <param name="request">Information about vm search for host</param>
        /// <returns>List of Virtual Machines in the cluster.</returns>
        public SDGetVirtualMachinesResponse SDGetVirtualMachines(
            SDGetVirtualMachinesRequest request)
        {
            PelnetiaLogger.LogBeginFunction();
            HostToStorageConverter.Initialize();

            List<VirtualMachine> virtualMachines = null;
            if (request == null)
            {
                // This check sits before the try block, so a null request reaches the caller as an
                // exception instead of as an error response.
                throw new System.ArgumentNullException(SDResources.SDVIRTUA_SDGETVIRTU_514);
            }

            var responce = new SDGetVirtualMachinesResponse();

            try
            {
                var hyperVVMManagement = new HyperVVMManagement();
                virtualMachines = hyperVVMManagement.SDGetVirtualMachines(request);

                responce.VirtualMachines = new List<VirtualMachine>();
                // The response gets its own list filled from the Hyper-V result, which keeps it
                // apart from the list handed to the release helper in finally.
                responce.VirtualMachines.AddRange(virtualMachines);
                responce.Message = new SDMessage();
                responce.Message.SDError = 0;
                responce.Message.Message = SDResources.SDVIRTUA_SUCCESSFUL_515;
            }
            catch (PelnetiaException ex)
            {
                // Pelnetia failures report their Description and other exceptions their Message;
                // both set code 102.
                responce.Message = new SDMessage();
                responce.Message.Message = String.Format(SDResources.SDVIRTUA_FAILEDTORE_516, ex.Description);
                responce.Message.SDError = 102;

                PelnetiaLogger.LogCriticalError(
                    string.Format("Failed to retrieve the virtual machine information, exception: {0}",
                                  ex.Description), ex);
            }
            catch (Exception ex)
            {
                responce.Message = new SDMessage();
                responce.Message.Message = String.Format(SDResources.SDVIRTUA_FAILEDTORE_517, ex.Message);
                responce.Message.SDError = 102;

                PelnetiaLogger.LogCriticalError(
                    string.Format("Failed to retrieve the virtual machine information, unknown exception: {0}",
                                  ex.Message), ex);
            }
            finally
            {
                // Runs on success and failure alike; the local variable is reassigned to whatever
                // the release helper returns.
                virtualMachines = CoreExtension.Release(virtualMachines);
                PelnetiaLogger.LogEndFunction();
            }

            return responce;
        }
    }
}
