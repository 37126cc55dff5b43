/*
 * Asks to set ACLs on the CIFS shares of one storage system, with one CifsShareAclInfo per share.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
	using System.Collections.Generic;

	public class SetSdCifsShareACLRequest
	{
		#region Property
		public List<CifsShareAclInfo> ShareAclInfo { get; set; }
		public string StorageSystem { get; set; }
		#endregion

		#region  SetSdCifsShareACLRequest constructor
		/// <summary>
		/// Leaves ShareAclInfo and StorageSystem null until they are assigned.
		/// </summary>
		public SetSdCifsShareACLRequest()
		{
		}

		public SetSdCifsShareACLRequest(string storageSystem)
		{
			StorageSystem = storageSystem;
		}
		#endregion
	}
}
