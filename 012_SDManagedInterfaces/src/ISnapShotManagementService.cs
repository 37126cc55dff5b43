/*
 * Declares the duplex WCF contract for snapshot operations addressed by a volume path, its
 * callback interface, and an extension that adds mounting. Most operations return SDResult as
 * their status and pass data back through out parameters. Subscribe and UnSubscribe work
 * differently: they return void and report errors as faults. The service sends progress and ready
 * notifications to the client through ISnapShotManagementServiceEvent, so the channel must be
 * duplex.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace SDManagedInterfaces
{
    //----------------------------------------------------------------------//
    // Class:               ISnapShotManagementService
    // 
    // Description:         Wrapper interface for WCF service to handle snapshot operations.
    //----------------------------------------------------------------------//

    [ServiceContract(CallbackContract = typeof(ISnapShotManagementServiceEvent))]
    public interface ISnapShotManagementService : IRemoteServer
    {
        /// <summary>
        /// Besides the snapshot list, EnumSnapShot2 returns three block counters for the volume,
        /// all as out parameters, so one call gets both the list and the space figures.
        /// </summary>
        [OperationContract]
        SDResult EnumSnapShot2(
                                    string strVolPathName,
            out List<SnapSVCStat3> pSnapList,
            out ulong pBlocksUsed,
            out ulong pBlocksTotal,
            out ulong pBlocksReserved
                              );

        [OperationContract]
        SDResult CreateSnapShot(
                                    SnapShotDriveInput pDriveInfo,
            string strSnapName,
            bool bInitiateSnapMirrorUpdate
                               );

        [OperationContract]
        SDResult RestoreSnapShot(
                                    string strVolPathName,
            string strSnapName,
            M_ERESTORETYPE eRestoreType
                                );

        [OperationContract]
        SDResult DeleteSnapShot(
                                    string strVolPathName,
            string strSnapName,
            out bool bQueued
                               );

        [OperationContract]
        SDResult RenameSnapShot(
                                    string strVolPathName,
            string strOldSnapName,
            string strNewSnapName
                               );

        [OperationContract]
        SDResult UpdateSnapMirror(
                                    string strVolPathName
                                 );

        /// <summary>
        /// Subscribe and UnSubscribe return nothing. A failure reaches the client as a
        /// FaultException&lt;SDResult&gt;, as declared by FaultContract, not as a returned
        /// SDResult.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void Subscribe();

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void UnSubscribe();
    }

    /// <summary>
    /// Callback interface implemented by the client. Both operations are one-way, so the service
    /// does not wait for the client to handle them and gets no result or fault back.
    /// </summary>
    public interface ISnapShotManagementServiceEvent
    {
        [OperationContract(IsOneWay = true)]
        void SnapShotProgressEvent(string strSnapName, string szMachineName, M_EPROGTYPE eProgress);

        [OperationContract(IsOneWay = true)]
        void SnapShotReadyEvent(SnapShotDriveInput pDriveInfo, string strSnapName, string szMachineName);
    }



    /// <summary>
    /// Names the same callback contract as its base. WCF requires a derived duplex contract's
    /// callback to be the base's callback or to derive from it. Every operation of
    /// ISnapShotManagementService is inherited unchanged.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(ISnapShotManagementServiceEvent))]
    public interface ISnapShotManagementService_v11 : ISnapShotManagementService
    {
        /// <summary>
        /// MountSnapShot takes a remote machine name in addition to the volume, the snapshot and
        /// the target path, while UnMountSnapShot needs only the volume and the snapshot name.
        /// </summary>
        [OperationContract]
        SDResult MountSnapShot(
                                    string strRemoteMachine,
                                    string strVolPathName,
                                    string strSnapName,
                                    string strSnapVolPathName
                              );

        [OperationContract]
        SDResult UnMountSnapShot(
                                    string strVolPathName,
                                    string strSnapName
                                );
    }
}
