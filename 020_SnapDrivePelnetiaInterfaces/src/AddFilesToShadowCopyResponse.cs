/*
 * Returns the outcome of adding files to a shadow copy as an SDMessage result, optionally with the
 * shadow copy ids for the storage controller. Constructors that take no result create a fresh
 * SDMessage, so Result is non-null unless a caller passes null.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    #region Using directives

    using System.Runtime.Serialization;

    #endregion

    #region Serialization Contracts

    [DataContract]
    public class AddFilesToShadowCopyResponse
    {
        [DataMember]
        public StorageControllerShadowCopyId ShadowCopyId { get; set; }

        [DataMember]
        public SDMessage Result { get; set; }

        #region AddFilesToShadowCopuRepsonse Constructors

        /// <summary>
        /// A new SDMessage has SDError 0, which SDMessage.ToString reports as "Success.".
        /// </summary>
        public AddFilesToShadowCopyResponse()
        {
            this.Result = new SDMessage();
        }

        /// <summary>
        /// Stores the passed result as it is, so a null argument leaves Result null.
        /// </summary>
        public AddFilesToShadowCopyResponse(SDMessage result)
        {
            this.Result = result;
        }

        public AddFilesToShadowCopyResponse(StorageControllerShadowCopyId shadowCopyId)
        {
            this.Result = new SDMessage();
            this.ShadowCopyId = shadowCopyId;
        }

        public AddFilesToShadowCopyResponse(SDMessage result, StorageControllerShadowCopyId shadowCopyId)
        {
            this.Result = result;
            this.ShadowCopyId = shadowCopyId;
        }
        #endregion
    }

    #endregion
}
