/*
 * Returns the strategy object used for snapshot connect operations.
 */
namespace SnapDrive.Pelnetia.Core
{
	public class SnapConnectStrategyManager
	{
		public static ISnapConnectStrategy GetSnapConnectStrategy()
		{
			return new SMBSnapConnectStrategy();
		}
	}
}
