/*
 * Reports the result of saving a shadow copy snapshot as a single SDMessage.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    #region Using directives.

    using System.Runtime.Serialization;

    #endregion
    #region Serialization Contracts

    [DataContract]
    public class SaveCifsShadowCopySnapshotResponse
    {
        [DataMember]
        public SDMessage Result { get; set; }

        #region  SaveCifsShadowCopySnapshotResponse Constructors
        /// <summary>
        /// A new SDMessage has SDError 0, which its ToString reports as success.
        /// </summary>
        public SaveCifsShadowCopySnapshotResponse()
        {
            this.Result = new SDMessage();
        }

        /// <summary>
        /// Keeps the given result as passed, null included.
        /// </summary>
        public SaveCifsShadowCopySnapshotResponse(SDMessage result)
        {
            this.Result = result;
        }
        #endregion
    }
    #endregion
}
