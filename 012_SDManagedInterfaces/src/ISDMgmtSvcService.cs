/*
 * WCF contract whose two operations hand their results back through ref parameters, with the
 * SDResult return value carrying only the status. Because IGenericEvent is named as the callback
 * contract, a client must use a duplex-capable binding.
 */
using System.ServiceModel;

namespace SDManagedInterfaces
{
    //----------------------------------------------------------------------//
    // Class:               ISDMgmtSvcService
    // 
    // Description:         Wrapper Interface for WCF service to handle Common operations.
    //----------------------------------------------------------------------//
    [ServiceContract(CallbackContract = typeof(IGenericEvent))]
    public interface ISDMgmtSvcService
    {
        [OperationContract]
        SDResult GetConnectionString(string ServerName, string ConnectionString, ref string Modifiedconnectionstring);

        /// <summary>
        /// For one server name, GetProxy fills three ref values: a proxy string, a host name and a
        /// server-core flag.
        /// </summary>
        [OperationContract]
        SDResult GetProxy(string ServerName, ref string Proxy, ref string szHostName, ref bool bServerCore);
    }
}
