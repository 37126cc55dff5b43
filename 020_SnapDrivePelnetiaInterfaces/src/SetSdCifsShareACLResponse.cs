/*
 * Returns an overall SDMessage plus one SetSdCifsShareACLResult per share, each carrying its own
 * status.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.Collections.Generic;

    public class SetSdCifsShareACLResponse
	{
		#region Property
		public SDMessage Result { get; set; }
		public List<SetSdCifsShareACLResult> ShareAclInfo { get; set; }
		#endregion

		#region SetSdCifsShareACLResponse constructor
		/// <summary>
		/// Leaves Result and the list null, unlike the responses here that create an SDMessage.
		/// </summary>
		public SetSdCifsShareACLResponse()
		{
		}

		public SetSdCifsShareACLResponse(SDMessage result)
		{
			Result = result;
		}
		#endregion
	}
}
