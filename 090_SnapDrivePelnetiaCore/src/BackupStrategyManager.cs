/*
 * Maps a resource type to its backup strategy: CIFS share and CIFS replica share one instance
 * created once, and any other type gets null.
 */
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    public static class BackupStrategyManager
    {
        static CifsBackupStrategy cifsBackupStrategy = new CifsBackupStrategy();
        public static IBackupStrategy GetBackupStrategy(ResourceType resourcetype)
        {           
            if (resourcetype == ResourceType.CIFS_SHARE || resourcetype == ResourceType.CIFS_REPLICA)
            {
                return cifsBackupStrategy;
            }

            return null;
        }
    }
}
