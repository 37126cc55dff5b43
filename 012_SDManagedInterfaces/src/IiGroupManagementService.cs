/*
 * Duplex WCF contract for initiator groups on a named filer. Every operation returns void and
 * reports failure as a FaultException carrying SDResult; results come back through out parameters.
 * CanCreateFilerIGroup and CanRenameIGroup let a caller check before calling CreateFilerIGroup or
 * RenameIGroup.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace SDManagedInterfaces
{
    //----------------------------------------------------------------------//
    // Class:               IiGroupManagementService
    // 
    // Description:         Wrapper Interface for WCF iGroup management service .
    //----------------------------------------------------------------------//
    [ServiceContract(CallbackContract = typeof(IGenericEvent))]
    public interface IiGroupManagementService : IRemoteServer
    {
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetLunMappedIGroups(
                                    string lpszFilerName,
                                    string lpszLunPath,
            out List<IGroupInformation> pIGroupsArr
                                    );

        /// <summary>
        /// In GetFilerIGroups the bLocalNode flag comes after the out list, so a caller passes the
        /// list before the flag.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetFilerIGroups(
                                    string lpszFilerName,
            out List<IGroupInformation> pIGroupsArr,
            bool bLocalNode
                            );

        /// <summary>
        /// CreateFilerIGroup takes the whole IGroupInformation object along with a host name, while
        /// the delete and rename operations identify the group by name only.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void CreateFilerIGroup(
                                    string lpszFilerName,
            IGroupInformation IGroupInformation,
            string lpszHostName
                              );

        /// <summary>
        /// CanCreateFilerIGroup needs only the filer and the group name, so it can run before an
        /// IGroupInformation is built for CreateFilerIGroup. Its answer comes back in
        /// pbIGroupExist.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void CanCreateFilerIGroup(
                                    string lpszFilerName,
            string lpszIGroupName,
            out bool pbIGroupExist
                                 );

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void DeleteIGroup(
                                    string lpszFilerName,
            string lpszIGroupName
                         );

        /// <summary>
        /// CanRenameIGroup takes only a filer name and no group, so one answer applies to every
        /// group on that filer.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void CanRenameIGroup(
                                    string lpszFilerName,
            out bool pbRenameSupported
                            );

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void RenameIGroup(
                                    string lpszFilerName,
            string lpszIGroupName,
            string lpszIGroupNewName
                         );
    }
}
