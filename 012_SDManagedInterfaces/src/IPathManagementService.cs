using System.Collections.Generic;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceProcess;

namespace SDManagedInterfaces
{
    //----------------------------------------------------------------------//
    // Class:               IPathManagementService
    // 
    // Description:         Wrapper interface for WCF service to handle path operations.
    //----------------------------------------------------------------------//

    [ServiceContract(CallbackContract = typeof(IGenericEvent))]
    public interface IPathManagementService : IRemoteServer
    {
        /// <summary>
        /// Returns a status code rather than faulting, so callers must check the SDResult before
        /// reading info.
        /// </summary>
        [OperationContract]
        SDResult GetNTAPDSMInfo(
                                    string hostName,            // Local Volume/Mount Point Name or IP Address of the Target Machine
                                out MPIOInfo info
                               );

        /// <summary>
        /// Paths are returned only for the LUN named by lunSerialNumber on the given host.
        /// </summary>
        [OperationContract]
        SDResult EnumeratePaths(
                                    string hostName,			// Local Volume/Mount Point Name or IP Address of the Target Machine
            string lunSerialNumber,     // Serial number for the LUN for which paths are to be enumerated.
            out List<VDPathInfo> paths
                               );


        /// <summary>
        /// Adds the paths described by param on the host, and returns an SDResult instead of
        /// raising a fault.
        /// </summary>
        [OperationContract]
        SDResult AddPaths(
                                    string hostName,			// Local Volume/Mount Point Name or IP Address of the Target Machine
            VDPathsParam param
                         );

        /// <summary>
        /// The inverse of AddPaths, taking the same VDPathsParam shape.
        /// </summary>
        [OperationContract]
        SDResult RemovePaths(
                                    string hostName,			// Local Volume/Mount Point Name or IP Address of the Target Machine
            VDPathsParam param
                            );
    }


}
