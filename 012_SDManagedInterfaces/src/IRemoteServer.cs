/*
 * Declares two WCF service contracts for setting the remote server a service works against. Other
 * contracts in this namespace inherit one of them, so those operations travel on the same channel
 * as each service's own operations.
 */
using System.ServiceModel;

namespace SDManagedInterfaces
{
    //----------------------------------------------------------------------//
    // Interface:               IRemoteServer
    // 
    // Description:             This interface will be inherited by all WCF service contracts
    //----------------------------------------------------------------------//
    [ServiceContract]
    public interface IRemoteServer
    {
        [OperationContract]
        SDResult SetRemoteServer(string RemoteServer);

        [OperationContract]
        SDResult GetRemoteServer(ref string protocol);
    }

    /// <summary>
    /// IRemoteServer2 has SetRemoteServer but no GetRemoteServer. ISpaceReservationsMonitorService
    /// inherits this one instead of IRemoteServer.
    /// </summary>
    [ServiceContract]
    public interface IRemoteServer2
    {
        [OperationContract]
        SDResult SetRemoteServer(string RemoteServer);
    }
}
