/*
 * Gives one share's ACL together with the SDMessage status fields it inherits.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
	public class SetSdCifsShareACLResult : SDMessage
	{
		#region Property
		public CifsShareAclInfo ShareAcl { get; set; }
		#endregion
	}
}
