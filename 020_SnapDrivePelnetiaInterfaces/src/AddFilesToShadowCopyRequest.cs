/*
 * Carries a request to add CIFS files to a shadow copy. It holds a share path, a client shadow
 * copy id, the list of file paths and an optional storage system, and every property is a
 * serialized data member. Callers fill it through a constructor or the setters, then call IsValid
 * before they use it.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    #endregion

    #region Serialization Contracts
    [DataContract]
    public class AddFilesToShadowCopyRequest
    {
        [DataMember]
        public string CifsSharePath { get; set; }

        [DataMember]
        public string ShadowcopyClientId { get; set; }

        [DataMember]
        public List<String> CifsFilePaths { get; set; }

        [DataMember]
        public string StorageSystem { get; set; }

        #region AddFilesToShadowCopyRequest constructors

        /// <summary>
        /// Leaves every property null, so IsValid returns false until the path, id and file list
        /// are set.
        /// </summary>
        public AddFilesToShadowCopyRequest() { }

        /// <summary>
        /// The shadowCopyId argument is stored in ShadowcopyClientId, and the list is kept by
        /// reference rather than copied.
        /// </summary>
        public AddFilesToShadowCopyRequest(string cifsSharePath, string shadowCopyId, List<String> cifsFilePaths)
		{
			CifsSharePath = cifsSharePath;
			ShadowcopyClientId = shadowCopyId;
			CifsFilePaths = cifsFilePaths;
		}

        public AddFilesToShadowCopyRequest(string cifsSharePath, string shadowCopyId, List<String> cifsFilePaths, string storageSystem)
		{
			CifsSharePath = cifsSharePath;
			ShadowcopyClientId = shadowCopyId;
			CifsFilePaths = cifsFilePaths;
			StorageSystem = storageSystem;
		}
        #endregion

        #region Validation methods.
        /// <summary>
        /// SnapDrive.Pelnetia.Interfaces.AddFilesToShadowCopyRequest.IsValid (checks to verify input parameters of AddFilesToShadowCopyRequest for valid values)
        /// </summary>
        /// <returns>Valid (true) or Not valid (false)</returns>
        public bool IsValid()
        {
            // For example, a path and an id with an empty file list give false, while a path, an
            // id and one file give true even when StorageSystem is null.
            if (String.IsNullOrEmpty(this.CifsSharePath)
                || String.IsNullOrEmpty(this.ShadowcopyClientId)
                || (this.CifsFilePaths == null || this.CifsFilePaths.Count <= 0))
            {
                return false;
            }

            return true;
        }
        #endregion
    }
    #endregion
}
