namespace SnapDrive.Pelnetia.Interfaces
{
    using System.ServiceModel;

    /// <summary>
    /// Management of host storage connection configurations.
    /// </summary>
    [ServiceContract]
    public interface SDConfiguraiton
    {
        /// <summary>
        /// Set storage connection configurations for filer communication.
        /// </summary>
        /// <param name="request">Set storage connection configurations request.</param>
        /// <returns>Set storage connection configurations response.</returns>
        [OperationContract]
        SDSetStorageConnectionResponse SDSetStorageConnection(SDSetStorageConnectionRequest request);

        /// <summary>
        /// Get storage connection configurations.
        /// </summary>
        /// <param name="request">Get storage connection configurations request.</param>
        /// <returns>Get storage connection configurations response.</returns>
        [OperationContract]
        SDGetStorageConnectionResponse SDGetStorageConnection(SDGetStorageConnectionRequest request);

        /// <summary>
        /// Remove storage connection.
        /// </summary>
        /// <param name="request">Remove storage connection request.</param>
        /// <returns>Remove storage connection repsonse.</returns>
        [OperationContract]
        SDRemoveStorageConnectionResponse SDRemoveStorageConnection(SDRemoveStorageConnectionRequest request);

        /// <summary>
        /// Validate storage connection configurations.        
        /// </summary>
        /// <param name="request">Validate storage connection configurations request.</param>
        /// <returns>Validate storage connection configurations response.</returns>
        [OperationContract]
        SDValidateStorageConnectionResponse SDValidateStorageConnection(SDValidateStorageConnectionRequest request);
    }

    public interface SDConfiguraitonChannel : SDConfiguraiton, System.ServiceModel.IClientChannel { }
}
