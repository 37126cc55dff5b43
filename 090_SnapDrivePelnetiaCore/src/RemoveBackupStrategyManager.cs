/*
 * Maps a resource type to a removal strategy: SMBFileShare gets a single shared CIFS strategy
 * instance created once with the class, and every other type gets null.
 */
using System.Dynamic;

using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    public static class RemoveBackupStrategyManager
    {
        private static CifsRemoveBackupStrategy cifsRemoveStrategy = new CifsRemoveBackupStrategy();

        public static IRemoveBackupStrategy GetRemoveBackupStrategy(SnapDrive.Pelnetia.Interfaces.ResourceType resourcetype)
        {
            if (resourcetype == ResourceType.SMBFileShare)
            {
                return cifsRemoveStrategy;
            }

            return null;
        }

     
    }
}
