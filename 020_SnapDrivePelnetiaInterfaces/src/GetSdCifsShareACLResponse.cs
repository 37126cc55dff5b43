namespace SnapDrive.Pelnetia.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// SnapDrive.Pelnetia.Interfaces.GetSdCifsShareACLResponse (Class to convey the response from GetSdCifsShareACL web method)
    /// </summary>
    public class GetSdCifsShareACLResponse
	{
		#region Property
		public SDMessage Result { get; set; }
		public List<CifsShareAclInfo> ShareAclInfo { get; set; }
		#endregion

		#region GetSdCifsShareACLResponse Constructors
		public GetSdCifsShareACLResponse()
		{
		}

		/// <summary>
		/// ShareAclInfo stays null unless assigned after construction.
		/// </summary>
		public GetSdCifsShareACLResponse(SDMessage result)
		{
			Result = result;
		}
		#endregion
	}
}
