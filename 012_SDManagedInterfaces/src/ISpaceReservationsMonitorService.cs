/*
 * WCF contract that reads and writes the space reservation monitor settings as one
 * SpaceReservationSettings object. Because it inherits IRemoteServer2, clients get SetRemoteServer
 * but not GetRemoteServer. The read returns the settings through an out parameter, with SDResult
 * as the status.
 */
using System.ServiceModel;

namespace SDManagedInterfaces
{
    //----------------------------------------------------------------------//
    // Class:               ISpaceReservationsMonitorService
    // 
    // Description:         Wrapper interface for WCF service to handle Space reservation monitor settings.
    //----------------------------------------------------------------------//
    [ServiceContract(CallbackContract = typeof(IGenericEvent))]
    public interface ISpaceReservationsMonitorService : IRemoteServer2
    {
        [OperationContract]
        SDResult GetSpaceReservationMonitorSettings(
            out SpaceReservationSettings pBuffer
                                                   );

        [OperationContract]
        SDResult SetSpaceReservationMonitorSettings(
                                                        SpaceReservationSettings pBuffer
                                                   );
    }
}
