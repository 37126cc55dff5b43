namespace SnapDrive.Pelnetia.Interfaces
{
    using System.ServiceModel;

    /// <summary>
    /// Created data.structure and api to manage ShadowCopy from pelneTia
    /// </summary>
    [ServiceContract]
    public interface SDCIFSShadowCopyManagement
    {
        /// <summary>
        /// Adding files to shadow copy.
        /// </summary>
        /// <param name="request">request for adding files.</param>
        /// <returns>response of operation.</returns>
        [OperationContract]
        AddFilesToShadowCopyResponse AddFilesToShadowCopy(AddFilesToShadowCopyRequest request);

        /// <summary>
        /// Saving shadow copy snapshot.
        /// </summary>
        /// <param name="request">SaveCifsShadowCopySnapshotRequest.</param>
        /// <returns>SaveCifsShadowCopySnapshotResponse.</returns>
        [OperationContract]
        SaveCifsShadowCopySnapshotResponse SaveCifsShadowCopySnapshot(SaveCifsShadowCopySnapshotRequest request);

        /// <summary>
        /// Getting messages from ShadowCopyService.
        /// </summary>
        /// <param name="request">GetCifsShadowCopyEmsMessageRequest.</param>
        /// <returns>GetCifsShadowCopyEmsMessageResponse.</returns>
        [OperationContract]
        GetCifsShadowCopyEmsMessageResponse GetCifsShadowCopyEmsMessage(GetCifsShadowCopyEmsMessageRequest request);
    }

    public interface SDCIFSShadowCopyManagementChannel : SDCIFSShadowCopyManagement, System.ServiceModel.IClientChannel { }
}
