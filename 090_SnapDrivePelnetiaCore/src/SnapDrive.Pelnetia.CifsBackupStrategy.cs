/*
 * CIFS backup strategy whose three flags all return false. It declares that CIFS backups need no
 * sub-grouping and no pre-backup or post-backup processing step, so it carries no state or logic
 * of its own.
 */
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Infrastructure;

namespace SnapDrive.Pelnetia.Core
{
    public class CifsBackupStrategy : IBackupStrategy
    {
        public bool IsSubGroupingNeeded
        {
            get
            {
                return false;
            }
        }

        public bool PreBackupProcessingNeeded
        {
            get
            {
                return false;
            }
        }

        public bool PostBackupProcessingNeeded
        {
            get
            {
                return false;
            }
        }
    }
}
