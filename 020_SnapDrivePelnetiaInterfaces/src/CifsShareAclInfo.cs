/*
 * Pairs a share name with the list of per-user ACL entries for that share.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.Collections.Generic;

    public class CifsShareAclInfo
	{
		#region Property
		public string ShareName { get; set; }
		public List<AclInfo> UserAclInfo { get; set; } 
		#endregion
	}
}
