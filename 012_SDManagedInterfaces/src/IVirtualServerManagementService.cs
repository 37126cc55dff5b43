/*
 * Two duplex WCF contracts for virtual-server settings. The base stores credentials given as IP,
 * user name and password and returns them as one UserCredentials object. It also answers a
 * guest-OS query and deletes the stored configuration. Neither contract inherits IRemoteServer.
 */
using System.ServiceModel;

namespace SDManagedInterfaces
{
    //----------------------------------------------------------------------//
    // Class:               IVirtualServerManagementService
    // 
    // Description:         Wrapper interface for WCF service to handle Virtual server operations.
    //----------------------------------------------------------------------//

    [ServiceContract(CallbackContract = typeof(IGenericEvent))]
    public interface IVirtualServerManagementService
    {
        [OperationContract]
        SDResult SetVirtualServerAuthentication(
                                                    string strIp,
            string strUserName,
            string strPassword
                                               );

        [OperationContract]
        SDResult GetVirtualServerAuthentication(
                                                out UserCredentials usrCrd
                                               );

        [OperationContract]
        SDResult IsGuestOs(
            out bool boolGuestOs
                          );
        [OperationContract]
        SDResult DeleteVSConfig();
    }

    /// <summary>
    /// The _v11 contract adds a second IP and port setting with its own set, list and delete
    /// operations. The port is a uint, so a negative number cannot be sent.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IGenericEvent))]
    public interface IVirtualServerManagementService_v11 : IVirtualServerManagementService
    {
        [OperationContract]
        SDResult SetSMVIConfig(
                                    string strIp,
            uint iPortNumber
                               );

        /// <summary>
        /// ListSMVIConfig returns the stored IP and port as two separate out parameters, not as a
        /// data object.
        /// </summary>
        [OperationContract]
        SDResult ListSMVIConfig(
                                out string strIp,
            out uint iPortNumber
                               );

        [OperationContract]
        SDResult DeleteSMVIConfig();
    }
}
