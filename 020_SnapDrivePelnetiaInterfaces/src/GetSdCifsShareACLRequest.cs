namespace SnapDrive.Pelnetia.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// SnapDrive.Pelnetia.Interfaces.GetSdCifsShareACLRequest (Class to convey the request to GetSdCifsShareACL web method)
    /// </summary>
    public class GetSdCifsShareACLRequest
	{
		#region Property
		public List<string> Shares { get; set; }
		public string StorageSystem { get; set; }
		#endregion

		#region  GetSdCifsShareACLRequest Constructor
		public GetSdCifsShareACLRequest() { }

		/// <summary>
		/// The list is kept as passed, not copied, so later changes by the caller show up here.
		/// </summary>
		public GetSdCifsShareACLRequest(string storageSystem, List<string> shares)
		{
			StorageSystem = storageSystem;
			Shares = shares;
		}
		#endregion
	}
}
