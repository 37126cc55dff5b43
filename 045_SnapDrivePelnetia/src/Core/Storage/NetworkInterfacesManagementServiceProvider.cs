/*
 * Lists the network interfaces of one storage system by taking a pooled connection for the
 * requested system, building a Get-NcNetInterface PowerShell command from the request and running
 * it through that connection's invoker. Each returned object is mapped to an SDNetworkInterface,
 * keeping its vserver, name, address and the NFS, CIFS and iSCSI entries among its data protocols.
 * A mirror of the command text is built alongside the command and is used only for trace logging.
 * Failures come back to the caller in the response's Result with an error code and message instead
 * of as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Interfaces.Network;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core.Storage
{    
    public class NetworkInterfacesManagementServiceProvider : SDNetworkInterfacesManagement   
    {
        /// <summary>
        /// The result is always a response object: a successful call returns one result per
        /// interface, and a null request or any caught exception returns an empty response with its
        /// error set.
        /// </summary>
        public SDGetNetworkInterfacesResponse SDGetNetworkInterfaces(SDGetNetworkInterfacesRequest request)
        {
            SDGetNetworkInterfacesResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // validate
                if (request == null)
                {
                    // Returning inside the try still runs the finally block, so LogEndFunction
                    // stays paired with the LogBeginFunction above.
                    response = new SDGetNetworkInterfacesResponse();
                    response.Result.SDError = SDError.SDErrTypes.PELNETIA_E_INVALID_ARG;
                    response.Result.Message = SDResources.NETWORKI_THEGETNETW_256;
                    PelnetiaLogger.LogCriticalError(response.Result.Message);
                    return response;
                }
                PelnetiaLogger.LogTrace(request.ToString());
                // The handle comes from the shared pool keyed by storage system id, and the using
                // block disposes it once mapping ends, including when an exception leaves the
                // block.
                using (var handle = PoolFactory.StorageConnectionPool.GetResource(request.StorageSystemId))
                {
                    if (handle == null)
                    {
                        // Throwing here leaves the using block before handle.Instance is read.
                        throw new NullReferenceException(String.Format(SDResources.CIFSSERV_FAILEDTOGE_219, request.StorageSystemId.ToString()));
                    }
                    // This text is only logged and is never executed; the command itself is built
                    // from psCommand.
                    StringBuilder output = new StringBuilder();
                    var connection = handle.Instance;
                    
                    var psCommand = new System.Management.Automation.Runspaces.Command("Get-NcNetInterface");
                    output.Append("Get-NcNetInterface");

                    // The connection's storage system object is passed as the Controller
                    // parameter, while the trace shows its string form.
                    psCommand.Parameters.Add("Controller", connection.StorageSystem);
                    output.Append(string.Concat(" -Controller ", connection.StorageSystem));
                    if (request.InterfaceNames != null && request.InterfaceNames.Count() != 0)
                    {
                        // The names are passed as an array; the traced text joins them with
                        // commas, e.g. {"lif1","lif2"} is traced as "lif1,lif2". Aggregate would
                        // throw on an empty sequence, which the Count check above prevents.
                        string multipleInterfaceNames = request.InterfaceNames.Aggregate((name, nameappend) => name + "," + nameappend);
                        psCommand.Parameters.Add("Name", request.InterfaceNames.ToArray());
                        output.Append(" -Name " + multipleInterfaceNames);
                    }

                    PelnetiaLogger.LogTrace("Command : " + output.ToString());

                    // A null result is treated as a failure, but an empty result is not: the loop
                    // then adds nothing and the response holds an empty list.
                    var result = connection.PSInvoker.RunCommand(psCommand);

                    if (result == null)
                    {
                        // - Failed to get network interface.
                        throw new PelnetiaException(string.Format(SDResources.NETWORKI_FAILEDTOGE_257, request.StorageSystemId.Name));
                    }

                    // collect interface details
                    List<SDGetNetworkInterfacesResult> intResults = new List<SDGetNetworkInterfacesResult>();
                    foreach (var networkInt in result)
                    {
                        SDNetworkInterface networkInterface = new SDNetworkInterface();
                        // Values are read with "as", so a property holding another type becomes
                        // null rather than causing a cast exception.
                        networkInterface.Vserver = networkInt.Properties["Vserver"].Value as string;
                        networkInterface.InterfaceName = networkInt.Properties["InterfaceName"].Value as string;
                        networkInterface.Address = networkInt.Properties["Address"].Value as string;
                        // Protocols stays unset unless DataProtocols holds a string array.
                        string[] dataProtocols = networkInt.Properties["DataProtocols"].Value as string[];
                        if (dataProtocols != null)
                        {
                            networkInterface.Protocols = new List<SDNetworkInterfaceProtocol>();
                            foreach (string dataProtocol in dataProtocols)
                            {
                                // Matching ignores case against the enum names, so "nfs" or "Nfs"
                                // maps to NFS; a protocol matching none of the three names, such
                                // as "fcp", is dropped.
                                if (string.Compare(dataProtocol, SDNetworkInterfaceProtocol.NFS.ToString(), true) == 0)
                                    networkInterface.Protocols.Add(SDNetworkInterfaceProtocol.NFS);
                                else if (string.Compare(dataProtocol, SDNetworkInterfaceProtocol.CIFS.ToString(), true) == 0)
                                    networkInterface.Protocols.Add(SDNetworkInterfaceProtocol.CIFS);
                                else if (string.Compare(dataProtocol, SDNetworkInterfaceProtocol.ISCSI.ToString(), true) == 0)
                                    networkInterface.Protocols.Add(SDNetworkInterfaceProtocol.ISCSI);
                            }
                        }
                        intResults.Add(new SDGetNetworkInterfacesResult(networkInterface));
                    }

                    // The response is built only after every interface is mapped, so an exception
                    // partway through returns no partial list.
                    response = new SDGetNetworkInterfacesResponse(intResults);
                }
                PelnetiaLogger.LogTrace(response.ToString());
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError("caught an exception in SDGetNetworkInterfaces ", ex);
                response = new SDGetNetworkInterfacesResponse();
                // An PelnetiaException keeps its own error code and message. Any other exception,
                // including the NullReferenceException for a missing handle, is reported as
                // PELNETIA_E_FAILED_TO_GET.
                if (ex is PelnetiaException)
                    response.Result = (ex as PelnetiaException);
                else
                {
                    response.Result.SDError = SDError.SDErrTypes.PELNETIA_E_FAILED_TO_GET;
                    // The request can still be null here only in theory, since the null case
                    // returned earlier; the check keeps formatting from throwing inside the catch.
                    response.Result.Message = string.Format(SDResources.NETWORKI_FAILEDTOGE_258, request != null ? request.ToString() : SDResources.CIFSSERV_NULL_234);
                }
            }
            finally
            {
                // This runs on every path, including the early return for a null request and the
                // catch path.
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }                   
    }
}
