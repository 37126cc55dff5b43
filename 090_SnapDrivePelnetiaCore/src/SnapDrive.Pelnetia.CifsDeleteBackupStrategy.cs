/*
 * CIFS strategy for removing backups. Both of its flags return false, declaring that no processing
 * step is needed before or after a backup is removed.
 */
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Common.Logging;

namespace SnapDrive.Pelnetia.Core
{
    public class CifsRemoveBackupStrategy : IRemoveBackupStrategy
    {
        public bool PreRemoveBackupProcessingNeeded
        {
            get { return false; }
        }

        public bool PostRemoveBackupProcessingNeeded
        {
            get { return false; }
        }

    }
}
