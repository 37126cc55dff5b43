using System.Collections.Generic;
using System.ServiceModel;

namespace SDManagedInterfaces
{
    //----------------------------------------------------------------------//
    // Class:               ISnapVaultManagementService
    // 
    // Description:         Wrapper interface for WCF service to handle snapvault operations.
    //----------------------------------------------------------------------//
    [ServiceContract(CallbackContract = typeof(IGenericEvent))]
    public interface ISnapVaultManagementService : IRemoteServer
    {
        /// <summary>
        /// The primary system name and path together select the relationship that is checked.
        /// </summary>
        [OperationContract]
        SDResult GetSnapvaultRelationshipStatus(
                                                    string szPrimaryFilerName, //IN: Primary Filer containing the paths to be checked
            string szPrimaryFilerPath,     //IN: Source path to be checked for snapvault relationship
            out SnapVaultStatusInfo snapVaultStatusInfo
                                               );

        /// <summary>
        /// Takes back a status object that GetSnapvaultRelationshipStatus returned.
        /// </summary>
        [OperationContract]
        SDResult FreeSnapVaultStatus(
                                        SnapVaultStatusInfo p
                                    );

        /// <summary>
        /// Resolves a LUN identification into the primary system name and qtree path, both returned
        /// as out values.
        /// </summary>
        [OperationContract]
        SDResult GetPrimaryFilerNameandPath(
                                        string LUNIdentification,
            out string swzFilerName,
            out string swzQtreePath
                                           );

        /// <summary>
        /// Takes the same backup set as SnapVaultArchive, so it can be called first to check the
        /// configuration.
        /// </summary>
        [OperationContract]
        SDResult VerifySnapVaultConfiguration(InputBackupSet pBackupSet);

        /// <summary>
        /// If bForceSecondarySnapshot is true, a secondary snapshot is requested even when it might
        /// otherwise be skipped.
        /// </summary>
        [OperationContract]
        SDResult SnapVaultArchive(
                                        InputBackupSet pBackupSet,
            string SecondarySnapShotName,
            bool bForceSecondarySnapshot
                                 );

        /// <summary>
        /// The LUN is named by its identification on the primary, and the snapshots are renamed on
        /// the secondary.
        /// </summary>
        [OperationContract]
        SDResult RenameSecondarySnapshot(
                        string LUNIdentification,          //Identification for LUN at the primary filer (eg. <filer-name>:/vol/vol0/q2/Hard Disk 3)
            string SecondarySnapShotName,      //Old name of the Snapshot at the secondary filer
            string SecondarySnapShotNewName    //New name of the Snapshot at the secondary filer
                                        );

        /// <summary>
        /// Deletes only the named snapshot on the secondary side of the LUN's relationship.
        /// </summary>
        [OperationContract]
        SDResult DeleteSecondarySnapshot(
                        string LUNIdentification,           //Identification for LUN at the primary filer (eg. <filer-name>:/vol/vol0/q2/Hard Disk 3)
            string SecondarySnapShotName       //Name of the Snapshot at the secondary filer to be deleted
                                        );

        /// <summary>
        /// Returns the same shape as EnumSnapShot2, but lists the secondary's snapshots.
        /// </summary>
        [OperationContract]
        SDResult EnumSnapvaultSecondarySnapShot(
                        string strVolPathName,             //filer:/vol/vol0/q0/disk/Hard Disk 0
            out List<SnapSVCStat3> pSnapList,
            out ulong pBlocksUsed,
            out ulong pBlocksTotal,
            out ulong pBlocksReserved
                                               );
    }

    /// <summary>
    /// This interface has no OperationContract attributes, so it is not exposed as a WCF callback.
    /// </summary>
    public interface ISnapVaultManagementServiceEvent
    {
        /// <summary>
        /// Reports the source and destination of both sides, plus the progress step, for one LUN.
        /// </summary>
        SDResult OnSnapVaultArchiveProgress(
                    string strLunId,
            string strSourceSnapName,
            string strPrimarySystem,
            string strSecondarySystem,
            string strPrimaryPath,
            string strSecondaryPath,
            string strSecondarySnapName,
            SnapVaultProgress snapvaultProgress
                                           );
    }
}
