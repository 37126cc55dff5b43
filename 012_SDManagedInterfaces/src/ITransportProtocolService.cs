/*
 * Duplex WCF contract for a list of TransportProtocol entries. Clients can read the whole list,
 * delete one entry by its protocol string, add a list under a bAppend flag, or verify one entry.
 * The SDResult return is the status, and data travels through out and ref parameters.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace SDManagedInterfaces
{
    //----------------------------------------------------------------------//
    // Class:               ITransportProtocolService
    // 
    // Description:         Wrapper interface for WCF service to handle Transport protocols operations.
    //----------------------------------------------------------------------//

    [ServiceContract(CallbackContract = typeof(IGenericEvent))]
    public interface ITransportProtocolService : IRemoteServer
    {
        [OperationContract]
        SDResult GetProtocolInfo(
                                        out List<TransportProtocol> protocolBuffer
                                );

        [OperationContract]
        SDResult DeleteProtocol(
                                    string protocol
                               );

        [OperationContract]
        SDResult AddProtocol(
                                    bool bAppend,
            List<TransportProtocol> protocolBuffer
                            );

        /// <summary>
        /// VerifyProtocol takes the entry by ref, so the service can return an altered entry. Over
        /// WCF a ref parameter is serialized in both directions, so the caller gets a new value
        /// rather than a shared object.
        /// </summary>
        [OperationContract]
        SDResult VerifyProtocol(
                                    ref TransportProtocol protocol
                               );
    }
}
