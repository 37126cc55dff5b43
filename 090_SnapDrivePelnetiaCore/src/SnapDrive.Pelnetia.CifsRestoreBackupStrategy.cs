/*
 * CIFS strategy for restoring backups. Both of its flags return false, declaring that no
 * pre-restore or post-restore processing step is needed, and the class holds no state.
 */
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.Configuration;

namespace SnapDrive.Pelnetia.Core
{
    public class CifsRestoreBackupStrategy : IRestoreBackupStrategy
    {
        public bool PreRestoreBackupProcessingNeeded
        {
            get { return false; }
        }

        public bool PostRestoreBackupProcessingNeeded
        {
            get { return false; }
        }

    }
}
