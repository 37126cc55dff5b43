/*
 * Duplex WCF contract for iSCSI targets and sessions. As in the iGroup contract, every operation
 * returns void and reports failure as a SDResult fault. Targets can be listed per filer or as
 * connected to a host, and sessions are set up and torn down on a host through SDISCSISession
 * objects.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace SDManagedInterfaces
{
    //----------------------------------------------------------------------//
    // Class:               IiSCSIManagementService
    // 
    // Description:         Wrapper Interface for iSCSI Management WCF service 
    //----------------------------------------------------------------------//

    [ServiceContract(CallbackContract = typeof(IGenericEvent))]
    public interface IiSCSIManagementService : IRemoteServer
    {
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void EnumerateFilerTargets(
                        string sFilerName,
             out List<ISCSITarget> ppTargets
                                  );

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void EnumerateConnectedTargets(
                        string hostName,
            out List<SDConnectedISCITarget> ppTargets
                                      );

        /// <summary>
        /// EstablishSession sends the session and AuthParams by value. Neither is ref or out, so
        /// changes the service makes to them never reach the caller.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void EstablishSession(
                        string hostName,
            string targetNodename,
            SDISCSISession managedsession,
            AuthParams managedauthParams
                             );

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void TerminateSession(
                        string hostName,
                        SDISCSISession managedsession
                             );

        /// <summary>
        /// DisconnectTarget identifies the target by node name alone, while TerminateSession needs
        /// the SDISCSISession that describes the session.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void DisconnectTarget(
                        string hostName,
            string targetNodename
                             );
    }
}
