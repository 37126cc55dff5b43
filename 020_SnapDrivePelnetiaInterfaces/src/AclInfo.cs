/*
 * Holds one user's access rights together with a UNIX group name and a user name.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class AclInfo
	{
		#region Property
		public string AccessRights { get; set; }
		public string UnixGroupName { get; set; }
		public string UserName { get; set; } 
		#endregion
	}
}
