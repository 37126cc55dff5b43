namespace SnapDrive.Pelnetia.Interfaces
{
	using System;
	using System.Runtime.Serialization;

	#region Serialization Contract
	/// <summary>
	/// SnapDrive.Pelnetia.Interfaces.GetCifsShadowCopyEmsMessageRequest (Class to hold input parameters of GetCifsShadowCopyEmsMessage method)
	/// </summary>
	[DataContract]
	public class GetCifsShadowCopyEmsMessageRequest
	{
		#region Parameter Properties
		[DataMember]
		public String CifsSharePath { get; set; }

		[DataMember]
		public String SearchPattern { get; set; }

		[DataMember]
		public string StorageSystem { get; set; }
		#endregion

		#region GetCifsShadowCopyEmsMessageRequest Constructors
		public GetCifsShadowCopyEmsMessageRequest() { }

		public GetCifsShadowCopyEmsMessageRequest(String cifsSharePath, String searchPattern)
		{
			this.CifsSharePath = cifsSharePath;
			this.SearchPattern = searchPattern;
		}

		public GetCifsShadowCopyEmsMessageRequest(String cifsSharePath, String searchPattern, string storageSystem)
		{
			this.CifsSharePath = cifsSharePath;
			this.SearchPattern = searchPattern;
			this.StorageSystem = storageSystem;
		}
		#endregion

		#region Validation methods
		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.GetCifsShadowCopyEmsMessageRequest.IsValid (checks to verify input parameters of GetCifsShadowCopyEmsMessageRequest for valid values)
		/// </summary>
		/// <returns>Valid (true) or Not valid (false)</returns>
		public bool IsValid()
		{
			// Both the share path and the search pattern are required; StorageSystem may be left
			// empty.
			if (String.IsNullOrEmpty(this.CifsSharePath) || String.IsNullOrEmpty(this.SearchPattern))
			{
				return false;
			}

			return true;
		}
        #endregion
    }
    #endregion
}
