/*
 * Pairs a shadow copy set id with a shadow copy id as a serializable data contract;
 * AddFilesToShadowCopyResponse returns it.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class StorageControllerShadowCopyId
    {
        [DataMember]
        public String ShadowCopySetId { get; set; }

        [DataMember]
        public String ShadowCopyId { get; set; }

        #region StorageControllerShadowCopyId Constructors
        /// <summary>
        /// Leaves both ids null until they are set.
        /// </summary>
        public StorageControllerShadowCopyId() { }

        public StorageControllerShadowCopyId(String shadowcopySetId, String shadowcopyId)
        {
            this.ShadowCopySetId = shadowcopySetId;
            this.ShadowCopyId = shadowcopyId;
        }
        #endregion
    }
}
