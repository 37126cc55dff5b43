/*
 * Asks to save a snapshot for the shadow copy set of a CIFS share. It holds the share path, the
 * shadow copy set id and an optional storage system, all serialized as data members. IsValid
 * checks only the path and the set id.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    #region Using directives

    using System;
    using System.Runtime.Serialization;

    #endregion

    #region Serialization Contracts
    [DataContract]
    public class SaveCifsShadowCopySnapshotRequest
    {
        [DataMember]
        public string CifsSharePath { get; set; }

        [DataMember]
        public string ShadowcopySetId { get; set; }

        [DataMember]
        public string StorageSystem { get; set; }

        #region SaveCifsShadowCopySnapshotRequest Constructors
        /// <summary>
        /// Leaves both required fields null, so IsValid returns false until they are set.
        /// </summary>
        public SaveCifsShadowCopySnapshotRequest() { }

        public SaveCifsShadowCopySnapshotRequest(string cifsSharePath, string shadowCopySetId)
		{
			CifsSharePath = cifsSharePath;
			ShadowcopySetId = shadowCopySetId;
		}

        public SaveCifsShadowCopySnapshotRequest(string cifsSharePath, string shadowCopySetId, string storageSystem)
		{
			CifsSharePath = cifsSharePath;
			ShadowcopySetId = shadowCopySetId;
			StorageSystem = storageSystem;
		}
        #endregion

        #region Validation methods
        /// <summary>
        /// SnapDrive.Pelnetia.Interfaces.SaveCifsShadowCopySnapshotRequest.IsValid (checks to verify input parameters of SaveCifsShadowCopySnapshotRequest for valid values)
        /// </summary>
        /// <returns>Valid (true) or Not valid (false)</returns>
        public bool IsValid()
        {
            // For example, a path with an empty set id returns false, while a path and a set id
            // with no storage system return true.
            if (String.IsNullOrEmpty(this.CifsSharePath) || String.IsNullOrEmpty(this.ShadowcopySetId))
            {
                return false;
            }

            return true;
        }
        #endregion
    }
    #endregion
}
